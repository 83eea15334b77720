/*
 * Hides text by adding a repeating offset of 1, 2, 3, 4 to each UTF-8 byte, and reverses it by
 * subtracting the same cycle. The two encode overloads differ only in where the result goes: one
 * returns the shifted text with a trailing newline, the other writes it as a line to a file. The
 * two decode methods read the encoded text from a file or from a string. They strip all line
 * breaks and then undo the shift, so the output of either encoder can be passed to either decoder.
 */
using System;
using System.Text;
using System.IO;

namespace CaldeVo.Common
{
    /// <summary>
    /// Has no fields; every method works only on its arguments and a UTF8Encoding it creates
    /// itself.
    /// </summary>
    public class UTF8twedf
    {
        public UTF8twedf()
        {

        }
        #region "UTF8 Encoded Fn - to get the encoded string using UTF8 Encoding"
        /// <summary>
        /// Returns the shifted text followed by one newline; for example "AB" gives bytes 65,66,
        /// which become 66,68, so the result is "BD\n".
        /// </summary>
        public void UTF8EncodedFn(string unicodeString, out string encodedStr)
        {
            try
            {
                encodedStr = "";
                UTF8Encoding encoder = new UTF8Encoding();
                byte[] encodedBytes = encoder.GetBytes(unicodeString);

                try
                {
                    byte[] key = new byte[encodedBytes.Length];
                    int j = 1;
                    for (int i = 0; i < encodedBytes.Length; i++)
                    {
                        // Convert.ToByte throws OverflowException when a byte plus its offset
                        // passes 255, instead of wrapping around.
                        key[i] = Convert.ToByte(encodedBytes[i] + j);
                        j++;

                        // Offsets cycle 1,2,3,4,1,... by byte position, and the decoders rely on
                        // the same cycle starting at the first byte.
                        if (j > 4)
                        {
                            j = 1;
                        }
                    }

                    string s = encoder.GetString(key);

                    encodedStr = encodedStr + s + "\n";
                }
                catch
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region "UTF8 Encoded Fn - to get the encoded string using UTF8 Encoding"
        /// <summary>
        /// Applies the same shift as the string overload, but writes the result as one line to
        /// filePath, replacing any earlier content there.
        /// </summary>
        public void UTF8EncodedFn(string unicodeString, string filePath)
        {
            try
            {
                UTF8Encoding encoder = new UTF8Encoding();
                byte[] encodedBytes = encoder.GetBytes(unicodeString);
                StreamWriter streamWriter = new StreamWriter(filePath);

                try
                {
                    if (!File.Exists(filePath))
                    {
                        File.Create(filePath);
                    }
                    byte[] key = new byte[encodedBytes.Length];
                    int j = 1;
                    for (int i = 0; i < encodedBytes.Length; i++)
                    {
                        key[i] = Convert.ToByte(encodedBytes[i] + j);  //If , To get an Encrypt using UTF8, join key (j) with Encoded Bytes Value
                        j++;

                        if (j > 4)
                        {
                            j = 1;
                        }
                    }

                    string s = encoder.GetString(key);


                    streamWriter.WriteLine(s);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Closing in finally flushes the written line and releases the file even when
                    // the shift throws.
                    streamWriter.Close();
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region "UTF8 Decoded Fn - to get the decoded file using UTF8 Encoding"
        public void UTF8DecodedFilePathFn(string filePath, out string decodedString)
        {
            try
            {
                decodedString = "";
                UTF8Encoding encoder = new UTF8Encoding();
                StreamReader streamReader = new StreamReader(filePath);
                string text = streamReader.ReadToEnd();
                streamReader.Close();

                // Splitting on both "\r\n" and "\n" removes the line breaks from the file text,
                // whichever form was used; empty pieces are dropped and the rest are joined before
                // decoding.
                string[] arrDecodeString = text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < arrDecodeString.Length; i++)
                {
                    if (arrDecodeString[i] != "")
                    {
                        sb.Append(arrDecodeString[i]);
                    }
                }

                Byte[] encodedBytes = encoder.GetBytes(sb.ToString());
                byte[] key = new byte[encodedBytes.Length];
                int j = 1;
                for (int i = 0; i < encodedBytes.Length; i++)
                {
                    // Subtracting the same offsets undoes the encoding, and a byte smaller than
                    // its offset makes Convert.ToByte throw OverflowException. Because all lines
                    // are joined first, the cycle runs on across line boundaries. Several
                    // separately encoded lines therefore decode correctly only when each line's
                    // byte length is a multiple of four.
                    key[i] = Convert.ToByte(encodedBytes[i] - j); //If , To get an Decrypt using UTF8, Subtract key (j) with Decoded Bytes Value
                    j++;

                    if (j > 4)
                    {
                        j = 1;
                    }
                }

                string s = encoder.GetString(key);

                decodedString = s;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region "UTF8 Decoded Fn - to get the decoded string using UTF8 Encoding"
        /// <summary>
        /// Works like the file decoder but takes the encoded text directly, such as the string
        /// UTF8EncodedFn returns with its trailing newline.
        /// </summary>
        public void UTF8DecodedStringFn(string sourceStr, out string decodedString)
        {
            try
            {
                decodedString = "";
                UTF8Encoding encoder = new UTF8Encoding();

                string[] arrDecodeString = sourceStr.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < arrDecodeString.Length; i++)
                {
                    if (arrDecodeString[i] != "")
                    {
                        sb.Append(arrDecodeString[i]);
                    }
                }

                Byte[] encodedBytes = encoder.GetBytes(sb.ToString());
                byte[] key = new byte[encodedBytes.Length];
                int j = 1;
                for (int i = 0; i < encodedBytes.Length; i++)
                {
                    // The same position-based offsets as the file decoder, so the result for a
                    // given text is identical whichever decoder is used.
                    key[i] = Convert.ToByte(encodedBytes[i] - j); //If , To get an Decrypt using UTF8, Subtract key (j) with Decoded Bytes Value
                    j++;

                    if (j > 4)
                    {
                        j = 1;
                    }
                }

                string s = encoder.GetString(key);

                decodedString = s;
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}

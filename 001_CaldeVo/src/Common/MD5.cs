using System.Text;

namespace CaldeVo.Common
{
    /// <summary>
    /// MD5 digest of a string as 32 upper-case hex digits, the form the passwords and the
    /// file checks are stored in.
    /// </summary>
    public class MD5
    {
        public string getMD5ofStr(string inbuf)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] digest = md5.ComputeHash(Encoding.UTF8.GetBytes(inbuf ?? ""));
                StringBuilder sb = new StringBuilder(32);
                foreach (byte b in digest)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}

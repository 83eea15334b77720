/*
 * Turns loosely typed values, which may be null or DBNull.Value, into primitive types, returning a
 * default for those cases instead of throwing. The numeric converters also treat an empty string
 * as empty. Every method follows the same pattern: test for the empty cases, otherwise pass the
 * value to the matching System.Convert method. The two integer converters also map the text "NST"
 * to 30000. ToInt32, ToInt16, ToDecimal and ToBool are extension methods on object, while the
 * others must be called through the class.
 */
using System;

namespace CaldeVo.Common
{
    public static class myConvertor
    {
        public static Int32 ToInt32(this object obj)
        {
            Int32 result;
            try
            {
                result = 0;
                // obj.Equals("") is true only for an exactly empty string, so whitespace such as "
                // " reaches Convert.ToInt32 and throws FormatException.
                if (obj == null || obj.Equals(DBNull.Value) || obj.Equals(""))
                {
                    result = 0;
                }
                else if (obj.ToString() == "NST")
                {
                    // The check compares ToString output, so any object whose text is exactly
                    // "NST" (case-sensitive) gives 30000.
                    result = 30000;
                }
                else
                {
                    // Convert.ToInt32 rounds a boxed fractional number to even, so 2.5 gives 2 and
                    // 3.5 gives 4, but the string "2.5" throws FormatException and out-of-range
                    // values throw OverflowException.
                    result = Convert.ToInt32(obj);
                }
            }
            catch
            {
                // A bare throw keeps the original stack trace, so callers see Convert's exception
                // as raised.
                throw;
            }
            return result;
        }
        
        public static Int16 ToInt16(this object obj)
        {
            Int16 result;
            try
            {
                result = 0;
                if (obj == null || obj.Equals(DBNull.Value) || obj.Equals(""))
                {
                    result = 0;
                }
                else if (obj.ToString() == "NST")
                {
                    // 30000 fits in Int16, whose maximum is 32767.
                    result = 30000;
                }
                else
                {
                    // Values outside -32768 to 32767, for example 40000, throw OverflowException.
                    result = Convert.ToInt16(obj);
                }
            }
            catch
            {
                throw;
            }
            return result;
        }

        public static DateTime ToDateTime(object obj)
        {
            DateTime result;
            try
            {
                // An empty string is not treated as empty here, so "" reaches Convert.ToDateTime
                // and throws FormatException.
                if (obj == null || obj.Equals(DBNull.Value))
                {
                    // The parameterless constructor gives DateTime.MinValue.
                    result = new DateTime();
                }
                else
                {
                    result = Convert.ToDateTime(obj);
                }
            }
            catch
            {
                throw;
            }
            return result;
        }

        public static String ToString(object obj)
        {
            string result;
            try
            {
                if (obj == null || obj.Equals(DBNull.Value))
                {
                    // Null and DBNull both become string.Empty, so this method never returns null.
                    result = string.Empty;
                }
                else
                {
                    result = Convert.ToString(obj);
                }
            }
            catch
            {
                throw;
            }
            return result;
        }

        public static float ToSingle(object obj)
        {
            float result;
            try
            {
                if (obj == null || obj.Equals(DBNull.Value) || obj.Equals(""))
                {
                    result = 0;
                }
                else
                {
                    // Strings are parsed with the current culture, so "1,5" and "1.5" can give
                    // different results depending on the culture.
                    result = Convert.ToSingle(obj);
                }
            }
            catch
            {
                throw;
            }
            return result;
        }

        public static Double ToDouble(object obj)
        {
            Double result;
            try
            {
                if(obj ==null || obj.Equals(DBNull.Value) || obj.Equals(""))
                {
                    result =0;
                }
                else
                {
                    result = Convert.ToDouble(obj);
                }
            }
            catch
            {
                throw;
            }
 	        return result;           
        }
        
        public static Decimal ToDecimal(this object obj)
	    {
            Decimal result;
            try
            {
                if (obj == null || obj.Equals(DBNull.Value) || obj.Equals(""))
                {
                    result = 0;
                }
                else
                {
                    result = Convert.ToDecimal(obj);
                }
            }
            catch
            {
                throw;
            }
 	        return result;     
	    }

        public static Boolean ToBool(this object obj)
        {
            Boolean result;
            try
            {
                if (obj == null || obj.Equals(DBNull.Value))
                {
                    result = false;
                }
                else
                {
                    // Unlike the numeric methods, "" is not caught above. Convert.ToBoolean
                    // accepts only "True" or "False" text (ignoring case), and numbers map nonzero
                    // to true.
                    result = Convert.ToBoolean(obj);
                }
            }
            catch
            {
                throw;
            }
            return result;            
        }        
    }
}

/*
 * Lenient static converters that turn loosely typed values, such as database fields that may hold
 * DBNull, text and byte arrays, into ints, floats, strings, dates and substrings without throwing.
 * Each converter traps conversion errors and falls back to a default, an empty string or a false
 * result, and the shorter overloads just delegate to the fuller ones.
 */
using System;
using System.Text;
namespace CalvaTix {
	/// <summary>
	/// Summary description for QConvert.
	/// </summary>
	public class QConvert {
        public static int GetIntOrZero(object obj)
        {
            return GetIntOrZero(obj, 0);
        }
        public static int GetIntOrZero(object obj, int default_value)
        {
            try
            {
                // Null, DBNull and values whose text is empty return the default at once; anything
                // Convert.ToInt32 rejects, such as "12a" or a number past Int32 range, lands in
                // the empty catch and also yields the default.
                if (obj == null || obj == DBNull.Value || obj.ToString() == "")
                    return default_value;
                return Convert.ToInt32(obj);
            }
            catch
            {
            }
            return default_value;
        }

        public static float GetFloatOrZero(object obj)
        {
            return GetFloatOrZero(obj, 0);
        }
        public static float GetFloatOrZero(object obj, float defaul_value)
        {
            try
            {
                if (obj == null || obj == DBNull.Value || obj.ToString() == "")
                    return defaul_value;
               
                
                // Commas become dots before an invariant-culture parse, so "3,5" and "3.5" both
                // give 3.5.
                if (obj is string)
                    return Convert.ToSingle(obj.ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                return Convert.ToSingle(obj);
            }
            catch
            {
            }
            return defaul_value;
        }

        public static string GetStringOrEmpty(object obj)
        {
            if (obj != null && obj != DBNull.Value)
                return obj.ToString();
            return "";
        }


        /// <summary>
        /// Expects eight characters after trimming: four for the year, two for the month, two for
        /// the day. A bad digit or an impossible month or day makes the DateTime constructor throw,
        /// which leaves data at DateTime.MinValue and returns false; a null timestamp throws on
        /// Trim before the try.
        /// </summary>
        public static bool GetDateTimeFromString8(string timestamp, out DateTime data)
        {
            data = DateTime.MinValue;
            timestamp = timestamp.Trim();
            if (timestamp.Length != 8)
                return false;
            try
            {
                data = new DateTime(Convert.ToInt32(timestamp.Substring(0, 4)),
                                    Convert.ToInt32(timestamp.Substring(4, 2)),
                                    Convert.ToInt32(timestamp.Substring(6, 2)));
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static DateTime GetDateTimeFromString8(string timestamp)
        {
            DateTime data;
            GetDateTimeFromString8(timestamp, out data);
            return data;
        }
        public static string ByteArrayToString(byte []array)
        {
            string out_string;
            ByteArrayToString(array, out out_string);
            return out_string;
        }
        public static bool ByteArrayToString(byte[] array, out string out_string)
        {
            out_string = "";
            try
            {
                out_string = System.Text.Encoding.ASCII.GetString(array);
                return true;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Clamps instead of throwing: len -1 means to the end, a start at or past the end gives
        /// "", and an overlong len is cut, so ("abcdef", 4, 5) returns "ef".
        /// </summary>
        public static string SubString(string s, int start, int len)
        {
            if (len == -1)
                len = s.Length - start;
            if (start >= s.Length)
                return "";
            int _len = len;
            if (start + len > s.Length)
                _len = s.Length - start;
            return s.Substring(start, _len);


        }
    }


}

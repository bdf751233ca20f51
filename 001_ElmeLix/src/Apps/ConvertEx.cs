/*
 * Turns loosely typed values, such as database cell values, into numbers or strings, returning
 * zero or an empty string for DBNull rather than handing DBNull to Convert.
 */
using System;

namespace ElmeLix.Apps
{
    using System;

    public class ConvertEx
    {
        public static int ToInt32(object value)
        {
            // Only DBNull gets the default here; every other value goes to Convert, so a
            // non-numeric string still throws.
            if (value == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(value);
        }

        public static long ToInt64(object value)
        {
            if (value == DBNull.Value)
            {
                return 0L;
            }
            return Convert.ToInt64(value);
        }

        public static float ToSingle(object value)
        {
            if (value == DBNull.Value)
            {
                return 0f;
            }
            return Convert.ToSingle(value);
        }

        public static double ToDouble(object value)
        {
            if (value == DBNull.Value)
            {
                return 0.0;
            }
            return Convert.ToDouble(value);
        }

        public static string ToString(object value)
        {
            if (value == DBNull.Value)
            {
                return "";
            }
            return Convert.ToString(value);
        }
    }
}

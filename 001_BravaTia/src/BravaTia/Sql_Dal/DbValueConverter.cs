/*
 * Maps raw database field values to typed values: numeric helpers pass DBNull through unchanged,
 * and the text helper turns it into an empty string.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BravaTia.Sql_Dal
{
    public class DbValueConverter
    {
        public static object ToSingleOrNull(object value)
        {


            if (value == System.DBNull.Value)
            {
                return System.DBNull.Value;
            }
            else
            {
                // This is an unboxing cast, so the boxed value must already be a float; a boxed
                // double or int throws InvalidCastException.
                return (float)(value);
            }
        }
        public static object ToInt32OrNull(object value)
        {
            if (value == System.DBNull.Value)
            {
                return System.DBNull.Value;
            }
            else
            {
                // Unlike the float cast, Convert.ToInt32 also accepts other numeric types and
                // numeric strings.
                return System.Convert.ToInt32(value);
            }

        }
        public static string ToStringOrEmpty(object value)
        {
            if (value == System.DBNull.Value)
            {
                return "";
            }
            else
            {
                return (string)(value);
            }
        }

    }

}

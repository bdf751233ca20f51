/*
 * Looks up rows of the Zipcode table through MySqlAdmin and copies their columns into a
 * ZipcodeBean struct. The bean is a struct created before reading, so no match returns a default
 * value with id 0 and null strings rather than null. With several matches, the last row's values
 * win.
 */
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.users
{
    public struct ZipcodeBean
    {
        public int id;
        public string zipcode;
        public string sido;
        public string gugun;
        public string dong;
        public string ri;
        public string bunji;
    }

    public class ZipcodeMgr
    {
        public static ZipcodeBean GetRowByID(string id)
        {
            // The id is escaped and quoted as a string literal, and a null id is sent as an empty
            // string.
            MySqlDataReader reader = core.MySqlAdmin.Instance.GetDataReader("Zipcode", "*", "id='" + MySqlHelper.EscapeString(id ?? string.Empty) + "'");
            ZipcodeBean item = new ZipcodeBean();

            while (reader.Read())
            {
                // The cast unboxes, so the column must arrive as an Int32; any other numeric type
                // throws InvalidCastException.
                item.id = (int)reader["id"];
                item.zipcode = reader["zipcode"].ToString();
                item.sido = reader["sido"].ToString();
                item.gugun = reader["gugun"].ToString();
                item.dong = reader["dong"].ToString();
                item.ri = reader["ri"].ToString();
                item.bunji = reader["bunji"].ToString();
            }

            reader.Close();

            return item;
        }

        public static ZipcodeBean GetRowByCondition(string sCondition)
        {
            // The condition is passed to the reader exactly as given, with no escaping in this
            // method.
            MySqlDataReader reader = core.MySqlAdmin.Instance.GetDataReader("Zipcode", "*", sCondition);
            ZipcodeBean item = new ZipcodeBean();

            while (reader.Read())
            {
                item.id = (int)reader["id"];
                item.zipcode = reader["zipcode"].ToString();
                item.sido = reader["sido"].ToString();
                item.gugun = reader["gugun"].ToString();
                item.dong = reader["dong"].ToString();
                item.ri = reader["ri"].ToString();
                item.bunji = reader["bunji"].ToString();
            }

            reader.Close();

            return item;
        }
    }
}

/*
 * Loads member rows from the Users table into UserBean objects through
 * MySqlAdmin.Instance.GetDataReader, passing sCondition through unchanged as the filter. GetItem
 * keeps only the last row read, while GetItemList keeps every row. Both map the columns the same
 * way: NULL becomes an empty string in the checked text columns and 0 for UserLevel.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using fenriza.daolib.core;

namespace fenriza.daolib.users
{
    /// <summary>
    /// 회원 정보 관리 클래스
    /// </summary>
    public class UserMgr
    {
        /// <summary>
        /// Each pass of the loop replaces beRet, so when sCondition matches several rows the last
        /// row read is returned. With no match the result is null.
        /// </summary>
        public static UserBean GetItem(string sCondition)
        { 
            UserBean beRet = null;
            MySqlDataReader reader = MySqlAdmin.Instance.GetDataReader("Users", "*", sCondition);
            while (reader.Read())
	        {
                beRet = new UserBean();
                // The (int) casts are unboxing, so UID, Coin and Visit must arrive as non-null
                // 32-bit integers. UserLevel, when not NULL, must arrive as a byte; any other type
                // throws InvalidCastException.
                beRet.UID           = (int)reader["UID"];
                beRet.UserName      = reader["UserName"].ToString();
                beRet.UserID        = reader["UserID"].ToString();
                beRet.UserPwd       = reader["UserPwd"].ToString();
                beRet.UserLevel     = (reader["UserLevel"]==DBNull.Value)  ? (byte)0 : (byte) reader["UserLevel"];
                beRet.Company       = (reader["Company"]==DBNull.Value)    ? ""      : reader["Company"].ToString();
                beRet.Department    = (reader["Department"]==DBNull.Value) ? ""      : reader["Department"].ToString();
                // These text columns have no DBNull check. DBNull.ToString() returns an empty
                // string, so a NULL here also becomes "".
                beRet.EMail         = reader["EMail"].ToString();
                beRet.Mobile        = reader["Mobile"].ToString();
                beRet.Phone         = reader["Phone"].ToString();
                beRet.Zipcode       = reader["Zipcode"].ToString();
                beRet.Addr          = reader["Addr"].ToString();
                beRet.Addr2         = reader["Addr2"].ToString();
                beRet.Job           = (reader["Job"]==DBNull.Value)        ? ""      : reader["Job"].ToString();
                beRet.Homepage      = (reader["Homepage"]==DBNull.Value)   ? ""      : reader["Homepage"].ToString();
                beRet.Position      = (reader["Position"]==DBNull.Value)   ? ""      : reader["Position"].ToString();
                beRet.Coin          = (int)reader["Coin"];
                beRet.Visit         = (int)reader["Visit"];
                // RegDate is stored as the ToString text of whatever type the reader returns for
                // it.
                beRet.RegDate       = reader["RegDate"].ToString();
	        }            
            reader.Close();
            
            return beRet;
        }

        /// <summary>
        /// Returns an empty list, not null, when nothing matches. Rows keep the order in which the
        /// reader returns them.
        /// </summary>
        public static List<UserBean> GetItemList(string sCondition)
        {
            List<UserBean> listRet = new List<UserBean>();

            UserBean beRet = null;
            MySqlDataReader reader = MySqlAdmin.Instance.GetDataReader("Users", "*", sCondition);
            while (reader.Read())
            {
                // A new UserBean is created for each row, so no two list entries share an object.
                beRet = new UserBean();
                beRet.UID           = (int)reader["UID"];
                beRet.UserName      = reader["UserName"].ToString();
                beRet.UserID        = reader["UserID"].ToString();
                beRet.UserPwd       = reader["UserPwd"].ToString();
                beRet.UserLevel     = (reader["UserLevel"]==DBNull.Value)  ? (byte)0 : (byte) reader["UserLevel"];
                beRet.Company       = (reader["Company"]==DBNull.Value)    ? ""      : reader["Company"].ToString();
                beRet.Department    = (reader["Department"]==DBNull.Value) ? ""      : reader["Department"].ToString();
                beRet.EMail         = reader["EMail"].ToString();
                beRet.Mobile        = reader["Mobile"].ToString();
                beRet.Phone         = reader["Phone"].ToString();
                beRet.Zipcode       = reader["Zipcode"].ToString();
                beRet.Addr          = reader["Addr"].ToString();
                beRet.Addr2         = reader["Addr2"].ToString();
                beRet.Job           = (reader["Job"]==DBNull.Value)        ? ""      : reader["Job"].ToString();
                beRet.Homepage      = (reader["Homepage"]==DBNull.Value)   ? ""      : reader["Homepage"].ToString();
                beRet.Position      = (reader["Position"]==DBNull.Value)   ? ""      : reader["Position"].ToString();
                beRet.Coin          = (int)reader["Coin"];
                beRet.Visit         = (int)reader["Visit"];
                beRet.RegDate       = reader["RegDate"].ToString();

                listRet.Add(beRet);
            }
            // The reader is closed only after every row has been mapped.
            reader.Close();

            return listRet;
        }
    }
}

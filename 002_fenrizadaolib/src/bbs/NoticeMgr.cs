/*
 * Reads rows from the Notice table through the shared MySqlAdmin reader helpers and copies them
 * into NoticeBean objects. Single-item lookups take a condition string built by the caller, while
 * the previous and next helpers build their condition from a numeric UID. The list method returns
 * shortened content. Each method opens a reader, copies the columns field by field and closes the
 * reader before returning.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using fenriza.daolib.core;

namespace fenriza.daolib.bbs
{
    public class NoticeMgr
    {
        /// <summary>
        /// Returns a fully filled bean for the condition, or null when no row matches; if several
        /// rows match, each one overwrites the last, so the bean holds the last row read.
        /// </summary>
        public static NoticeBean GetItem(string sCondition)
        {
            NoticeBean item = null;
            MySqlDataReader rdr = MySqlAdmin.Instance.GetDataReader("Notice", "UID,UserID,Title,Content,Html,RegDate,File1", sCondition);
            while (rdr.Read())
            {
                item = new NoticeBean();
                item.UID = (int)rdr["UID"];
                item.UserID = rdr["UserID"].ToString();
                item.Title = rdr["Title"].ToString();
                item.Content = (rdr["Content"] == null) ? "" : rdr["Content"].ToString();
                // Convert.ToByte accepts whatever numeric type the driver returns for Html, not
                // only a boxed byte.
                item.Html = Convert.ToByte(rdr["Html"]);
                item.RegDate = rdr["RegDate"].ToString();
                item.File1 = (rdr["File1"] == null) ? "" : rdr["File1"].ToString();
            }
            rdr.Close();
            return item;
        }

        /// <summary>
        /// Finds the notice with the nearest smaller UID and fills only UID and Title; returns null
        /// when there is none.
        /// </summary>
        public static NoticeBean GetPrevItem(string sUID)
        {
            NoticeBean item = null;
            int nUID;
            // A non-numeric sUID leaves nUID at 0, so the condition becomes UID<0.
            int.TryParse(sUID, out nUID);

            MySqlDataReader rdr = MySqlAdmin.Instance.GetDataReaderTop("Notice", "UID,Title", " UID<" + nUID + " ORDER BY UID DESC");
            while (rdr.Read())
            {
                item = new NoticeBean();

                item.UID = (int)rdr["UID"];
                item.Title = rdr["Title"].ToString();
            }

            rdr.Close();
            return item;
        }

        /// <summary>
        /// Mirrors GetPrevItem using the nearest larger UID, but it starts from an empty bean, so
        /// when nothing matches the caller gets an unfilled bean instead of null.
        /// </summary>
        public static NoticeBean GetNextItem(string sUID)
        {
            NoticeBean item = new NoticeBean();
            int nUID;
            // If sUID fails to parse, nUID stays 0 and the condition becomes UID>0.
            int.TryParse(sUID, out nUID);

            MySqlDataReader rdr = MySqlAdmin.Instance.GetDataReaderTop("Notice", "UID,Title", " UID>" + nUID + " ORDER BY UID ASC");
            while (rdr.Read())
            {
                item.UID = (int)rdr["UID"];
                item.Title = rdr["Title"].ToString();
            }

            rdr.Close();
            return item;
        }

        /// <summary>
        /// Builds one bean per matching row; when nothing matches it returns an empty list, never
        /// null.
        /// </summary>
        public static List<NoticeBean> GetItemList(string sCondition)
        {
            List<NoticeBean> items = new List<NoticeBean>();
            NoticeBean item = null;

            // LEFT(Content,20) keeps at most the first 20 characters of Content, and the alias
            // keeps the name Content so the mapping below reads it the same way as GetItem does.
            MySqlDataReader rdr = MySqlAdmin.Instance.GetDataReader("Notice", "UID,UserID,Title,LEFT(Content,20) AS Content,Html,RegDate,File1", sCondition);
            while (rdr.Read())
            {
                item = new NoticeBean();
                item.UID = (int)rdr["UID"];
                item.UserID = rdr["UserID"].ToString();
                item.Title = rdr["Title"].ToString();
                item.Content = rdr["Content"].ToString();
                item.Html = (byte)rdr["Html"];
                item.RegDate = rdr["RegDate"].ToString();
                item.File1 = (rdr["File1"] == null) ? "" : rdr["File1"].ToString();

                items.Add(item);
            }
            rdr.Close();

            return items;
        }
    }
}

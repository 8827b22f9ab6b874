/*
 * Static facade over SettingsDAO that reads and writes named settings grouped under a header text,
 * stored as integers, strings or ordered lists of string rows. Nearly every operation comes in two
 * forms: one builds a DAOContext from AccessConstring.SettingConString, opens it, works and closes
 * it inside a using block; the other takes the caller's DAOContext so several calls can share one
 * connection. Most caller-context forms return early with an empty or default result when that
 * connection is not open, so callers must open it first. Typed reads rebuild objects from stored
 * text through IParsable, while typed writes store value.ToString().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using SettingsToAccessDB.DAOs;

namespace SettingsToAccessDB
{
    public class SettingsToAccessDBSingleton
    {
        public static string TRUE = "true";
        public static string FALSE = "false";

        /// <summary>
        /// Simple holder pairing an integer with a string; both fields start at 0 and "" and are
        /// overwritten by the constructor.
        /// </summary>
        public class values
        {
            public int intValue = 0;
            public string strgValue = "";
            public values(int intvalue,string strgvalue)
            {
                intValue = intvalue;
                strgValue = strgvalue;
            }
        }

        /// <summary>
        /// Created eagerly by the static initializer; the private constructor blocks other
        /// instances, so getInstance always returns this object, though the class has no instance
        /// state and all operations are static.
        /// </summary>
        private static SettingsToAccessDBSingleton singleton_ = new SettingsToAccessDBSingleton();
        private SettingsToAccessDBSingleton() { }
        public static SettingsToAccessDBSingleton getInstance()
        {
            return singleton_;
        }

        //------------------------------------
        // get header list in setting database
        //------------------------------------
        public static IList<string> getHeaderTexts()
        {
            List<string> headerTexts = new List<string>();
            DataTable headerTable = null;
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                headerTable = dao.selectHeaders();
                dc.CloseConnection();
            }
            // The rows are read after the using block has closed the connection, so the DataTable
            // is used detached; a null table yields an empty list.
            if (headerTable != null)
                foreach (DataRow row in headerTable.Rows){
                    headerTexts.Add(row["HEADERTEXT"].ToString());
                }
            return headerTexts;
        }
        /// <summary>
        /// Unlike most caller-context overloads, this one does not check the connection state
        /// before querying.
        /// </summary>
        public static IList<string> getHeaderTexts(DAOContext con)
        {
            List<string> headerTexts = new List<string>();
            SettingsDAO dao = new SettingsDAO(con);
            DataTable headerTable = dao.selectHeaders();
            if (headerTable != null)
                foreach (DataRow row in headerTable.Rows)
                {
                    headerTexts.Add(row["HEADERTEXT"].ToString());
                }
            return headerTexts;
        }
        //------------------------------------
        // delete setting with setting header
        //------------------------------------
        public static void deleteSettings(string headerText)
        {
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                // All setting rows under the header are deleted before the header row itself.
                dao.deleteSettings(headerText);
                dao.deleteHeader(headerText);
                dc.CloseConnection();
            }
        }
        /// <summary>
        /// Returns the result of the settings deletion; the result of deleting the header row is
        /// discarded. There is no connection-state check here.
        /// </summary>
        public static int deleteSettings(DAOContext con,string headerText)
        {
            SettingsDAO dao = new SettingsDAO(con);
            int res = dao.deleteSettings(headerText);
            dao.deleteHeader(headerText);
            return res;
        }
        //-----------------------------------------
        // get settings from database
        //-----------------------------------------
        public static void getValue(string headerText, string strgKey, out int intValue)
        {
            intValue = 0;
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                dao.selectSetting(headerText, strgKey,out intValue);
                dc.CloseConnection();
            }
        }
        /// <summary>
        /// Contract for types rebuilt from stored text: Parse receives the stored string and fills
        /// the instance it is called on.
        /// </summary>
        public interface IParsable
        {
            void Parse(string srcText);
        }
        public static void getValue<T>(string headerText, string strgKey, out T value)
            where T : SettingsToAccessDBSingleton.IParsable, new()
        {
            // For a struct T, default(T) is non-null, so parsing starts from the zeroed struct;
            // for a class T, default(T) is null, so new T() supplies the instance that Parse
            // fills.
            value = default(T) != null ? default(T) : new T();
            string srcText = string.Empty;
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                dao.selectSetting(headerText, strgKey, out srcText);
                value.Parse(srcText);
                dc.CloseConnection();
            }
        }
        public static  void getValue(DAOContext con, string headerText, string strgKey, out int intValue)
        {
            // When the connection is not open, the caller receives this 0.
            intValue = 0;
            if (con.Connection.State != ConnectionState.Open) return;
            SettingsDAO dao = new SettingsDAO(con);
            dao.selectSetting(headerText, strgKey, out intValue);
        }
        public static void getValue<T>(DAOContext con, string headerText, string strgKey, out T value)
            where T : SettingsToAccessDBSingleton.IParsable, new()
        {
            // The value is assigned before the state check, so a closed connection still hands
            // back a constructed but unparsed instance rather than null.
            value = default(T) != null ? default(T) : new T();
            string srcText = string.Empty;
            if (con.Connection.State != ConnectionState.Open) return;
            SettingsDAO dao = new SettingsDAO(con);
            dao.selectSetting(headerText, strgKey, out srcText);
            value.Parse(srcText);
        }
        public static void getValue(string headerText,string strgKey,out string strgValue)
        {
            // Delegates to the string-returning overload, which opens and closes its own
            // connection.
            strgValue = getValue(headerText, strgKey);
        }
        public static string getValue(string headerText,string strgKey)
        {
            string res = "";
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                dao.selectSetting(headerText, strgKey, out res);
                dc.CloseConnection();
            }
            return res;
        }
        public static void getValue(DAOContext con,string headerText, string strgKey, out string strgValue)
        {
            strgValue = getValue(con, headerText, strgKey);
        }
        public static string getValue(DAOContext con,string headerText, string strgKey)
        {
            string res = "";
            // A closed connection yields an empty string instead of a query.
            if (con.Connection.State != ConnectionState.Open) return "";
            SettingsDAO dao = new SettingsDAO(con);
            dao.selectSetting(headerText, strgKey, out res);
            return res;
        }
        //------------------------
        // get string lists from setting database
        //------------------------
        public static IList<T> getValues<T>(string headerText, string strgKey)
            where T : SettingsToAccessDBSingleton.IParsable, new()
        {
            List<T> strgs = new List<T>();
            DataTable dt = null;
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                // Each row under the header and key becomes one element, in the order the DAO
                // returns the rows.
                dt = dao.selectSettingRows(headerText, strgKey);
                dc.CloseConnection();
            }
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // A new instance is made for each row, so list entries of a class type never
                    // share one object.
                    T value = default(T) != null ? default(T) : new T();
                    string srcText = dr["TEXTVALUE"].ToString();
                    value.Parse(srcText);
                    strgs.Add(value);
                }
            }
            return strgs;
        }
        public static IList<string> getValues(string headerText, string strgKey)
        {
            List<string> strgs = new List<string>();
            DataTable dt = null;
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                dt = dao.selectSettingRows(headerText, strgKey);
                dc.CloseConnection();
            }
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strgs.Add(dr["TEXTVALUE"].ToString());
                }
            }
            return strgs;
        }
        public static IList<T> getValues<T>(DAOContext con,string headerText, string strgKey)
            where T : SettingsToAccessDBSingleton.IParsable, new()
        {
            List<T> strgs = new List<T>();
            // A closed connection yields an empty list, the same result as a key with no rows.
            if (con.Connection.State != ConnectionState.Open) return strgs;
            SettingsDAO dao = new SettingsDAO(con);
            DataTable dt = dao.selectSettingRows(headerText, strgKey);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string srcText = dr["TEXTVALUE"].ToString();
                    T value = default(T) != null ? default(T) : new T();
                    value.Parse(srcText);
                    strgs.Add(value);
                }
            }
            return strgs;
        }
        public static IList<string> getValues(DAOContext con,string headerText, string strgKey)
        {
            List<string> strgs = new List<string>();
            if (con.Connection.State != ConnectionState.Open) return strgs;
            SettingsDAO dao = new SettingsDAO(con);
            DataTable dt = dao.selectSettingRows(headerText, strgKey);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strgs.Add(dr["TEXTVALUE"].ToString());
                }
            }
            return strgs;
        }
        //--------------------------------
        // set settings to setting database
        //--------------------------------
        public static void setStringValues(string headerText, string strgKey, IList<string> strgs)
        {
            // Row numbers start at 1 and follow the list order: strgs {"x","y"} is inserted as row
            // 1 "x" and row 2 "y".
            int dr = 1;
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                // Existing rows for this header and key are deleted first, so the stored list is
                // replaced by strgs rather than added to; an empty list leaves no rows.
                dao.deleteSettings(headerText, strgKey);
                foreach (string strg in strgs)
                {
                    dao.insertNew(headerText, strgKey, dr, strg);
                    dr++;
                }
                dc.CloseConnection();
            }
        }
        public static void setStringValues(DAOContext con,string headerText, string strgKey, IList<string> strgs)
        {
            if (con.Connection.State != ConnectionState.Open) return;
            // Same replace-then-number sequence as the self-connecting overload, but all on the
            // caller's connection.
            int dr = 1;
            SettingsDAO dao = new SettingsDAO(con);
            dao.deleteSettings(headerText, strgKey);
            foreach (string strg in strgs)
            {
                dao.insertNew(headerText, strgKey, dr, strg);
                dr++;
            }
        }
        public static void setValue(string headerText, string strgKey, int intValue)
        {
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                // Uses the integer overload of mergeSettings; the string forms below use the text
                // overload.
                dao.mergeSettings(headerText, strgKey, intValue);
                dc.CloseConnection();
            }
        }
        public static void setValue<T>(string headerText, string strgKey, T value)
        {
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                // A null reference value throws here after the connection is open; the using block
                // still disposes the context.
                dao.mergeSettings(headerText, strgKey, value.ToString());
                dc.CloseConnection();
            }
        }
        public static void setValue(DAOContext con,string headerText, string strgKey,int intValue)
        {
            if (con.Connection.State != ConnectionState.Open) return;
            SettingsDAO dao = new SettingsDAO(con);
            dao.mergeSettings(headerText, strgKey, intValue);
        }
        public static void setValue<T>(DAOContext con, string headerText, string strgKey, int value)
        {
            if (con.Connection.State != ConnectionState.Open) return;
            SettingsDAO dao = new SettingsDAO(con);
            // The int is stored as its decimal text through the string overload of mergeSettings,
            // not through the integer overload used at 351.
            dao.mergeSettings(headerText, strgKey, value.ToString());
        }
        public static void setValue(string headerText, string strgKey, string strgValue)
        {
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                dao.mergeSettings(headerText, strgKey, strgValue);
                dc.CloseConnection();
            }
        }
        public static void setValue(DAOContext con,string headerText, string strgKey, string strgValue)
        {
            if (con.Connection.State != ConnectionState.Open) return;
            SettingsDAO dao = new SettingsDAO(con);
            dao.mergeSettings(headerText, strgKey, strgValue);
        }
        //-----------------
        // Header settings
        //-----------------
        public static bool isExistsHeader(string headerText)
        {
            bool isExists = false;
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                isExists = dao.isExistsHeader(headerText);
                dc.CloseConnection();
            }
            return isExists;
        }
        public static bool isExistsHeader(DAOContext con,string headerText)
        {
            // A closed connection reports false, the same as a header that is absent.
            if (con.Connection.State != ConnectionState.Open) return false;
            SettingsDAO dao = new SettingsDAO(con);
            return dao.isExistsHeader(headerText);
        }
        public static void MergeHeader(string headerText)
        {
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                // Only the header row is merged; no setting rows are touched.
                dao.mergeHeader(headerText);
                dc.CloseConnection();
            }
        }
        public static void MergeHeader(DAOContext con,string headerText)
        {
            if (con.Connection.State != ConnectionState.Open) return;
            SettingsDAO dao = new SettingsDAO(con);
            dao.mergeHeader(headerText);
        }
       
        public static void deleteSettings(string headerText,string strgKey)
        {
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                SettingsDAO dao = new SettingsDAO(dc);
                // Removes only the rows for this key; unlike deleteSettings(headerText), the
                // header row itself is kept.
                dao.deleteSettings(headerText,strgKey);
                dc.CloseConnection();
            }
        }
        public static int deleteSettings(DAOContext con,string headerText, string strgKey)
        {
            // A closed connection returns 0 without querying.
            if (con.Connection.State != ConnectionState.Open) return 0 ;
            SettingsDAO dao = new SettingsDAO(con);
            return dao.deleteSettings(headerText,strgKey);
        }

    }
}

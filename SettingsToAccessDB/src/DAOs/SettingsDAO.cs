/*
 * Reads and writes the HEADERS and SETTINGS tables through the base class's parameter list, which
 * is state shared by every method of the instance. Each public method clears that list, adds its
 * own parameters and then runs one statement through GetTable or ExecuteNonQuery, so whatever one
 * call added is wiped by the next. A setting row is identified by HEADERTEXT and KEYTEXT, with
 * ROWNO ordering several rows of one key and INTVALUE or TEXTVALUE holding the value. Single-value
 * reads take the lowest-ROWNO row and fall back to 0 or an empty string. Single-value writes
 * update every row of the key, or insert one row at ROWNO 1 when the key has none.
 */
using System;
using System.Data;

namespace SettingsToAccessDB.DAOs
{
    /// <summary>
    /// 設定データベース(HEADERS, SETTINGS)を読み書きするデータアクセスクラスです。
    /// パラメータは SQL 中に現れる順に追加します(Jet は位置で、SQLite は名前で結び付けます)。
    /// </summary>
    public class SettingsDAO : MyDAOBase
    {
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="context">データベースとの接続情報を保持するDAOContextを指定します。</param>
        public SettingsDAO(DAOContext context)
            : base(context)
        {
        }

        #region ヘッダー

        /// <summary>
        /// ヘッダーの一覧(HEADERTEXT列)を取得します。
        /// </summary>
        public DataTable selectHeaders()
        {
            // Cleared even though this query takes no parameters, so nothing left in the list by
            // an earlier call stays there.
            this.ClearParameters();
            return this.GetTable("SELECT HEADERTEXT FROM HEADERS ORDER BY HEADERTEXT");
        }

        /// <summary>
        /// ヘッダーが登録されているかを返します。
        /// </summary>
        public bool isExistsHeader(string headerText)
        {
            this.ClearParameters();
            this.AddParameter("@HEADERTEXT", DbType.String, headerText);
            // True for one or more matching rows, so duplicate header rows, if present, still give
            // true.
            return this.GetTable("SELECT HEADERTEXT FROM HEADERS WHERE HEADERTEXT = @HEADERTEXT").Rows.Count > 0;
        }

        /// <summary>
        /// ヘッダーが未登録の場合だけ追加します。
        /// </summary>
        public void mergeHeader(string headerText)
        {
            // isExistsHeader has already cleared the list and filled it for its own query, so the
            // list is cleared again below before the INSERT's parameter is added.
            if (this.isExistsHeader(headerText)) return;
            this.ClearParameters();
            this.AddParameter("@HEADERTEXT", DbType.String, headerText);
            this.ExecuteNonQuery("INSERT INTO HEADERS (HEADERTEXT) VALUES (@HEADERTEXT)");
        }

        /// <summary>
        /// ヘッダーを削除し、削除件数を返します。
        /// </summary>
        public int deleteHeader(string headerText)
        {
            this.ClearParameters();
            this.AddParameter("@HEADERTEXT", DbType.String, headerText);
            // Only the HEADERS row is removed; SETTINGS rows with the same HEADERTEXT are left for
            // deleteSettings(headerText).
            return this.ExecuteNonQuery("DELETE FROM HEADERS WHERE HEADERTEXT = @HEADERTEXT");
        }

        #endregion

        #region 設定値

        /// <summary>
        /// ヘッダーの設定をすべて削除し、削除件数を返します。
        /// </summary>
        public int deleteSettings(string headerText)
        {
            this.ClearParameters();
            this.AddParameter("@HEADERTEXT", DbType.String, headerText);
            // Removes every ROWNO of every key under the header; the HEADERS row itself stays.
            return this.ExecuteNonQuery("DELETE FROM SETTINGS WHERE HEADERTEXT = @HEADERTEXT");
        }

        /// <summary>
        /// ヘッダーとキーの設定を削除し、削除件数を返します。
        /// </summary>
        public int deleteSettings(string headerText, string strgKey)
        {
            // setKeyParameters adds HEADERTEXT and then KEYTEXT, the order in which both
            // placeholders appear in this WHERE clause.
            this.setKeyParameters(headerText, strgKey);
            return this.ExecuteNonQuery("DELETE FROM SETTINGS WHERE HEADERTEXT = @HEADERTEXT AND KEYTEXT = @KEYTEXT");
        }

        /// <summary>
        /// 数値を取得します。行がなければ0です。
        /// </summary>
        public void selectSetting(string headerText, string strgKey, out int intValue)
        {
            // The default is set first, so the out value is 0 when no row exists or when the first
            // row's INTVALUE is NULL.
            intValue = 0;
            DataTable table = this.selectFirstRow("INTVALUE", headerText, strgKey);
            // Both checks are needed: with no rows, Rows[0] would throw, and Convert.ToInt32 on
            // DBNull.Value throws InvalidCastException.
            if (table.Rows.Count > 0 && table.Rows[0]["INTVALUE"] != DBNull.Value)
            {
                // Only row 0, the lowest ROWNO, is read; a key stored as three list rows yields
                // the INTVALUE of its first row.
                intValue = Convert.ToInt32(table.Rows[0]["INTVALUE"]);
            }
        }

        /// <summary>
        /// 文字列を取得します。行がなければ空文字です。
        /// </summary>
        public void selectSetting(string headerText, string strgKey, out string strgValue)
        {
            strgValue = "";
            DataTable table = this.selectFirstRow("TEXTVALUE", headerText, strgKey);
            if (table.Rows.Count > 0)
            {
                // No DBNull check is needed here because DBNull.Value.ToString() is an empty
                // string, so a NULL TEXTVALUE, such as on a row created by an integer merge, also
                // gives "".
                strgValue = table.Rows[0]["TEXTVALUE"].ToString();
            }
        }

        /// <summary>
        /// キーの文字列一覧(TEXTVALUE列)を位置順に取得します。
        /// </summary>
        public DataTable selectSettingRows(string headerText, string strgKey)
        {
            this.setKeyParameters(headerText, strgKey);
            // Rows come back sorted by ROWNO, so the list order follows the rowNo values given to
            // insertNew, not the order in which rows were inserted.
            return this.GetTable("SELECT TEXTVALUE FROM SETTINGS WHERE HEADERTEXT = @HEADERTEXT AND KEYTEXT = @KEYTEXT ORDER BY ROWNO");
        }

        /// <summary>
        /// 指定位置に文字列の行を追加します。
        /// </summary>
        public void insertNew(string headerText, string strgKey, int rowNo, string strgValue)
        {
            this.ClearParameters();
            this.AddParameter("@HEADERTEXT", DbType.String, headerText);
            this.AddParameter("@KEYTEXT", DbType.String, strgKey);
            this.AddParameter("@ROWNO", DbType.Int32, rowNo);
            this.AddParameter("@TEXTVALUE", DbType.String, strgValue);
            // There is no check for an existing row with the same header, key and rowNo; this
            // method always attempts the INSERT.
            this.ExecuteNonQuery("INSERT INTO SETTINGS (HEADERTEXT, KEYTEXT, ROWNO, TEXTVALUE) VALUES (@HEADERTEXT, @KEYTEXT, @ROWNO, @TEXTVALUE)");
        }

        /// <summary>
        /// 数値を更新し、キーがなければ追加します。
        /// </summary>
        public void mergeSettings(string headerText, string strgKey, int intValue)
        {
            // Writes only INTVALUE, so TEXTVALUE on an existing row is kept and one key can carry
            // both values.
            this.mergeValue("INTVALUE", DbType.Int32, headerText, strgKey, intValue);
        }

        /// <summary>
        /// 文字列を更新し、キーがなければ追加します。
        /// </summary>
        public void mergeSettings(string headerText, string strgKey, string strgValue)
        {
            this.mergeValue("TEXTVALUE", DbType.String, headerText, strgKey, strgValue);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Shared by every statement filtered on HEADERTEXT and KEYTEXT; it resets the list so
        /// these two are the only parameters present.
        /// </summary>
        private void setKeyParameters(string headerText, string strgKey)
        {
            this.ClearParameters();
            this.AddParameter("@HEADERTEXT", DbType.String, headerText);
            this.AddParameter("@KEYTEXT", DbType.String, strgKey);
        }

        private DataTable selectFirstRow(string column, string headerText, string strgKey)
        {
            this.setKeyParameters(headerText, strgKey);
            // column is spliced into the SQL text because a column name cannot be a parameter; the
            // callers shown pass only INTVALUE or TEXTVALUE. Every row of the key is returned, and
            // callers read only row 0.
            return this.GetTable("SELECT " + column + " FROM SETTINGS WHERE HEADERTEXT = @HEADERTEXT AND KEYTEXT = @KEYTEXT ORDER BY ROWNO");
        }

        /// <summary>
        /// Jet には MERGE がないため、UPDATE して0件なら位置1で INSERT します。
        /// </summary>
        private void mergeValue(string column, DbType dbType, string headerText, string strgKey, object value)
        {
            // The UPDATE's parameters are added in the order its SQL uses them, with @VALUE first.
            this.ClearParameters();
            this.AddParameter("@VALUE", dbType, value);
            this.AddParameter("@HEADERTEXT", DbType.String, headerText);
            this.AddParameter("@KEYTEXT", DbType.String, strgKey);
            // There is no ROWNO filter, so all rows of the key get the new value and a positive
            // count means nothing needs inserting; a key holding three list rows has all three
            // overwritten, and 3 is returned.
            if (this.ExecuteNonQuery("UPDATE SETTINGS SET " + column + " = @VALUE WHERE HEADERTEXT = @HEADERTEXT AND KEYTEXT = @KEYTEXT") > 0) return;

            // The list is rebuilt rather than reused because @VALUE comes last in the INSERT, so
            // the positional order differs from the UPDATE's.
            this.ClearParameters();
            this.AddParameter("@HEADERTEXT", DbType.String, headerText);
            this.AddParameter("@KEYTEXT", DbType.String, strgKey);
            this.AddParameter("@VALUE", dbType, value);
            // The new row goes in at ROWNO 1, and the other value column is left out of the
            // INSERT.
            this.ExecuteNonQuery("INSERT INTO SETTINGS (HEADERTEXT, KEYTEXT, ROWNO, " + column + ") VALUES (@HEADERTEXT, @KEYTEXT, 1, @VALUE)");
        }

        #endregion
    }
}

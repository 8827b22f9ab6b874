/*
 * Holds the connection string and provider name for the settings database. The defaults point to a
 * Jet OLE DB file under App_Data, and the SettingConString entry of the application configuration
 * replaces both when that entry exists.
 */
using System.Configuration;

namespace SettingsToAccessDB.DAOs
{
    public class AccessConstring
    {
        public AccessConstring()
        {
        }

        public static string SettingConString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\App_Data\setting.mdb";

        public static string SettingProviderName = "System.Data.OleDb";

        /// <summary>
        /// アプリケーション構成に SettingConString という接続文字列があれば、その接続文字列とプロバイダ名を使います。
        /// </summary>
        static AccessConstring()
        {
            // Static field initializers run before this body, so the configured values overwrite
            // the defaults before any other code can read either field.
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["SettingConString"];
            if (setting != null)
            {
                SettingConString = setting.ConnectionString;
                SettingProviderName = setting.ProviderName;
            }
        }
    }
}

namespace SettingsToAccessDB.DAOs
{
    public class AccessConstring
    {
        public AccessConstring()
        {
        }

        public static string SettingConString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\App_Data\setting.mdb";
    }
}

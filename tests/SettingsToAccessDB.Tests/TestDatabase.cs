using System;
using System.Data.Common;
using System.IO;
using SettingsToAccessDB.DAOs;
using Xunit;

// Mono's Windows Forms and the static connection settings are shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SettingsToAccessDB.Tests
{
    /// <summary>
    /// Points the library at a fresh SQLite database made from the shipped schema script.
    /// </summary>
    internal static class TestDatabase
    {
        public static void Create()
        {
            string path = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N") + ".db");
            AccessConstring.SettingProviderName = "Mono.Data.Sqlite";
            AccessConstring.SettingConString = "Data Source=" + path;
            using (DAOContext dc = new DAOContext(AccessConstring.SettingConString))
            {
                dc.OpenConnection();
                DbCommand command = dc.Connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "setting.sql"));
                command.ExecuteNonQuery();
            }
        }

        public static DAOContext Open()
        {
            DAOContext dc = new DAOContext(AccessConstring.SettingConString);
            dc.OpenConnection();
            return dc;
        }
    }
}

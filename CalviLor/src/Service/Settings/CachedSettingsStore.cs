using System.Collections.Concurrent;
using System.Data.SqlClient;

namespace CalviLor.Service.Settings
{
    /// <summary>
    /// The web clients' settings, kept in the database's setting table (key in descrizione, value
    /// in Valore). They are read once into memory; a set value is written to the database and to
    /// memory. A theme's own value is stored under the key followed by "_" and the theme name.
    /// </summary>
    public static class CachedSettingsStore
    {
        private static readonly object loadLock = new object();
        private static ConcurrentDictionary<string, string> settings;

        public static string GetSettingValue(string key, string defaultValue)
        {
            string value;
            // A setting stored as NULL gives the default, just as a missing key does.
            return Settings.TryGetValue(key, out value) && value != null ? value : defaultValue;
        }

        public static string GetSettingValue(string key, string theme, string defaultValue)
        {
            return GetSettingValue(ThemeKey(key, theme), defaultValue);
        }

        public static void SetSettingValue(string key, string value)
        {
            using (SqlConnection connection = OpenConnection())
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "UPDATE dbo.Setting SET Valore = @value WHERE descrizione = @key";
                command.Parameters.AddWithValue("@key", key);
                command.Parameters.AddWithValue("@value", (object)value ?? System.DBNull.Value);
                // No row was updated, so the key is new and a row is inserted with the same
                // parameters.
                if (command.ExecuteNonQuery() == 0)
                {
                    command.CommandText = "INSERT INTO dbo.Setting (descrizione, Valore) VALUES (@key, @value)";
                    command.ExecuteNonQuery();
                }
            }
            // Memory is updated only after the database write has succeeded, so a failed write
            // leaves the old value in memory. If nothing was loaded yet, this read loads the
            // table, which already holds the new value.
            Settings[key] = value;
        }

        public static void SetSettingValue(string key, string theme, string value)
        {
            SetSettingValue(ThemeKey(key, theme), value);
        }

        private static string ThemeKey(string key, string theme)
        {
            // For example, key "color" with theme "dark" is stored as "color_dark".
            return key + "_" + theme;
        }

        private static ConcurrentDictionary<string, string> Settings
        {
            get
            {
                // Every read takes the lock, including reads after the load. Values changed in the
                // table by anyone else are not seen after the first load.
                lock (loadLock)
                {
                    if (settings == null)
                    {
                        var loaded = new ConcurrentDictionary<string, string>();
                        using (SqlConnection connection = OpenConnection())
                        using (SqlCommand command = new SqlCommand("SELECT descrizione, Valore FROM dbo.Setting", connection))
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                loaded[reader.GetString(0)] = reader.IsDBNull(1) ? null : reader.GetString(1);
                            }
                        }
                        // The field is set only once the whole table has been read, so a load that
                        // throws leaves it null and the next call loads again.
                        settings = loaded;
                    }
                    return settings;
                }
            }
        }

        private static SqlConnection OpenConnection()
        {
            var connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString);
            connection.Open();
            return connection;
        }
    }
}

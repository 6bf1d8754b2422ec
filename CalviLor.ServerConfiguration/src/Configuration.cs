/*
 * Reads and writes appSettings entries whose keys are the StringValue strings of
 * ConfigurationProperty members, either in the running process's own config or in the config
 * opened for a given executable path. The single-path overloads pass null, which sends them to the
 * process config. CreateBackupFile copies a config to a sibling file whose name starts with "_",
 * and ReadConfigurationProperty can read that copy first, falling back to the main file when the
 * copy is absent. Writes add a missing key or overwrite an existing one, then save.
 */
#region Using Namespaces

using System;
using System.Configuration;
using System.IO;
using System.Linq;
using CalviLor.Util.Enumeration;

#endregion

namespace CalviLor.ServerConfiguration
{
    /// <summary>
    /// Holds no state; every call opens the configuration again, so reads see what earlier writes
    /// saved.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Read configuration property from ".exe.config".
        /// </summary>
        /// <param name="property">Configuration.</param>
        /// <returns>Value.</returns>
        public static string ReadConfigurationProperty(ConfigurationProperty property)
        {
            // A null path takes the branch that reads ConfigurationManager.AppSettings, so no
            // backup is consulted.
            return Configuration.ReadConfigurationProperty(null, property);
        }

        /// <summary>
        /// Create a backup file for configuration file.
        /// </summary>
        /// <param name="configurationFilePath">Configuration file's path.</param>
        public static void CreateBackupFile(string configurationFilePath)
        {
            if (!string.IsNullOrEmpty(configurationFilePath))
            {
                // FilePath is the config file resolved for that executable, e.g. C:\srv\app.exe
                // gives C:\srv\app.exe.config.
                string sSourceFilePath = ConfigurationManager.OpenExeConfiguration(configurationFilePath).FilePath;
                if (File.Exists(sSourceFilePath))
                {
                    // LastIndexOf gives -1 when there is no separator, so the position becomes 0
                    // and "_" is prefixed to the whole path.
                    int iPosition = sSourceFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                    // Tracing the example: the separator before "app" gives a position just past
                    // it, so the copy is C:\srv\_app.exe.config.
                    string sDestinationFilePath = sSourceFilePath.Insert(iPosition, "_");
                    // The copy overwrites any earlier backup; an empty path or a missing config
                    // file makes the method do nothing.
                    File.Copy(sSourceFilePath, sDestinationFilePath, true);
                }
            }
        }

        /// <summary>
        /// Read configuration property.
        /// </summary>
        /// <param name="configurationFilePath">Configuration file's path.</param>
        /// <param name="property">Configuration.</param>
        /// <param name="isReadBackupFirst">Read backup file first.</param>
        /// <returns>Value.</returns>
        public static string ReadConfigurationProperty(string configurationFilePath, ConfigurationProperty property, 
            bool isReadBackupFirst = false)
        {
            // With a path, the backup file is tried first when isReadBackupFirst asks for it.
            if (!string.IsNullOrEmpty(configurationFilePath))
            {
                //Read from backup file first.
                System.Configuration.Configuration oConfigFile = ConfigurationManager.OpenExeConfiguration(
                    configurationFilePath);
                // Kept separately so it can be rewritten to the backup name without losing
                // oConfigFile's original path.
                string sConfigurationFilePath = oConfigFile.FilePath;

                // Reuses CreateBackupFile's naming rule, so only backups made by that method are
                // found here.
                if (isReadBackupFirst && !string.IsNullOrEmpty(sConfigurationFilePath))
                {
                    int iPosition = sConfigurationFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                    sConfigurationFilePath = sConfigurationFilePath.Insert(iPosition, "_");
                    // The mapped open targets the "_"-prefixed file directly rather than deriving
                    // a name from an executable.
                    oConfigFile = ConfigurationManager.OpenMappedExeConfiguration(
                        new ExeConfigurationFileMap { ExeConfigFilename = sConfigurationFilePath }, 
                        ConfigurationUserLevel.None);
                    // A missing backup falls back to reopening the main config, so the caller
                    // still gets a value.
                    if (string.IsNullOrEmpty(oConfigFile.FilePath) || !File.Exists(oConfigFile.FilePath))
                    {
                        oConfigFile = ConfigurationManager.OpenExeConfiguration(configurationFilePath);
                    }
                }

                // The indexer yields null for a key that is absent, which the next line turns into
                // a null result.
                KeyValueConfigurationElement oConfiguration =
                    oConfigFile.AppSettings.Settings[property.GetStringValue()];

                return oConfiguration == null ? null : oConfiguration.Value;
            }
            else
            {
                // Returns null when the key is not in the process's appSettings.
                return ConfigurationManager.AppSettings[property.GetStringValue()];
            }
        }

        /// <summary>
        /// Write configuration property into ".exe.config".
        /// </summary>
        /// <param name="property">Configuration.</param>
        /// <param name="value">Value.</param>
        public static void WriteConfigurationProperty(ConfigurationProperty property, string value)
        {
            Configuration.WriteConfigurationProperty(null, property, value);
        }

        /// <summary>
        /// Write configuration property.
        /// </summary>
        /// <param name="configurationFilePath">Configuration file's path.</param>
        /// <param name="property">Configuration.</param>
        /// <param name="value">Value.</param>
        public static void WriteConfigurationProperty(string configurationFilePath, ConfigurationProperty property, string value)
        {
            // The path branch updates the key in place if present, else adds it, then saves.
            if (!string.IsNullOrEmpty(configurationFilePath))
            {
                System.Configuration.Configuration oConfigFile = ConfigurationManager.OpenExeConfiguration(configurationFilePath);

                if (!oConfigFile.AppSettings.Settings.AllKeys.Contains(property.GetStringValue()))
                {
                    oConfigFile.AppSettings.Settings.Add(property.GetStringValue(), value);
                }
                else
                {
                    oConfigFile.AppSettings.Settings[property.GetStringValue()].Value = value;
                }

                oConfigFile.Save();                
            }
            else
            {
                System.Configuration.Configuration oConfigFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Removing first stops the following Add from clashing with an existing entry, so
                // the write acts as an overwrite.
                oConfigFile.AppSettings.Settings.Remove(property.GetStringValue());
                oConfigFile.AppSettings.Settings.Add(property.GetStringValue(), value);
                oConfigFile.Save(ConfigurationSaveMode.Modified);
                // Refreshing drops the cached section so later ConfigurationManager.AppSettings
                // reads see the saved value.
                ConfigurationManager.RefreshSection("appSettings");                
            }
        }
    }
}

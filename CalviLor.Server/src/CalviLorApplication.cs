/*
 * Registers this web application with the UWS metabase under one fixed GUID, and removes that
 * registration again. The configuration-driven Start reads the installation path and default
 * document, rejects empty values, and passes them to the explicit Start. The explicit Start builds
 * an entry that listens only on the given port, calls Stop to drop any existing registration with
 * the same GUID, then registers the entry and waits for it to come up. Exceptions are logged and
 * reported as a false result rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using log4net;

using UWS.Configuration;

using UWS.Framework;
using CalviLor.ServerConfiguration;

namespace CalviLor.Server
    {
    public class CalviLorApplication
        {
        /// <summary>
        /// Start, Stop and the startup wait all key on this GUID, so Stop removes only
        /// registrations carrying it.
        /// </summary>
        private static Guid myOrderGuid = new Guid("B5082AB9-9063-4DBD-B1B6-B60B30A393BF");

        private static readonly ILog log = LogManager.GetLogger(typeof(CalviLorApplication).Name);

        public static bool Start(ushort port, int startTimeout)
            {
            bool result = false;
            try
                {
                string physicalPath = Configuration.ReadConfigurationProperty(ConfigurationProperty.InstallationPath);
                string defaultDocument = Configuration.ReadConfigurationProperty(ConfigurationProperty.DefaultDocument);

                // A missing or empty value returns false before Stop or registration runs, so any
                // running instance is left untouched.
                if (string.IsNullOrEmpty(physicalPath))
                    {
                    log.Error("Physical path is missing. Install application again.");
                    return false;
                    }

                if (string.IsNullOrEmpty(defaultDocument))
                    {
                    log.Error("Default document is missing. Install application again.");
                    return false;
                    }

                result = Start(physicalPath, port, startTimeout, defaultDocument);
                }
            catch (Exception ex)
                {
                log.Error("Error during application startup", ex);
                }

            return result;
            }

        public static bool Start(string physicalPath, ushort port, int startTimeout, string defaultDocument)
            {
            log.Info(string.Format("Starting server on port {0}", port));
            log.Info(string.Format("Physical path is {0}", physicalPath));
            log.Info(string.Format("Waiting {0} ms for application start", startTimeout));

            bool result = false;

            WebAppConfigEntry webEntry = Metabase.GetWebAppEntry(myOrderGuid);
            webEntry.ApplicationName = "EasyPos Web";
            webEntry.VirtualDirectory = string.Empty;
            webEntry.PhysicalDirectory = physicalPath;
            webEntry.AllowDirectoryListing = true;

            webEntry.AppType = ApplicationType.HTTPWeb;
            webEntry.DefaultDocument = defaultDocument;

            webEntry.CompressResponseIfPossible = true;

            // Clearing first means the entry listens on the given port alone, even if the stored
            // entry already held other addresses.
            webEntry.ListenAddresses.Clear();
            webEntry.ListenAddresses.Add(new ListenAddress(port));

            // Make sure any present instance is unregistered
            Stop();

            try
                {
                Metabase.RegisterApplication(RuntimeVersion.NET40, false, true, ProcessIdentity.AppPool, webEntry, null);

                // The result is true only if the metabase reports the application started within
                // startTimeout milliseconds.
                result = Metabase.WaitForAppToStart(myOrderGuid, startTimeout);
                }
            catch (Exception ex)
                {
                log.Error("Error during application startup", ex);
                }

            return result;
            }

        public static void Stop()
            {
            try
                {
                log.Info("Stopping application");

                IEnumerable<ListenEndpoint> applications = Metabase.GetAllApplications(false)
                    .Where(application => myOrderGuid.Equals(application.ID));

                // UnregisterApplication runs once for each listed entry whose ID matches; with no
                // match, Stop only logs.
                foreach (ListenEndpoint application in applications)
                    {
                    Metabase.UnregisterApplication(myOrderGuid);
                    }
                }
            catch (Exception ex)
                {
                // The exception is logged and swallowed, so Start goes on to register even when
                // this stop attempt failed.
                log.Error("Error during application stop", ex);
                }
            }
        }
    }

// Stand-in for the UltiDev Web Server (UWS) metabase, a host program that can't be had here.
// It holds only the members that CalviLor.Server calls and hands the real serving on to
// Debian's fastcgi-mono-server4 behind nginx, one pair of processes per registered application.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UWS.Configuration
{
    public enum ApplicationType { HTTPWeb }

    public enum RuntimeVersion { NET40 }

    public enum ProcessIdentity { AppPool }

    public class ListenAddress
    {
        public ListenAddress(ushort port) { Port = port; }

        public ushort Port { get; private set; }
    }

    public class ListenEndpoint
    {
        public Guid ID { get; set; }
    }

    public class WebAppConfigEntry
    {
        public WebAppConfigEntry(Guid id)
        {
            ID = id;
            ListenAddresses = new List<ListenAddress>();
        }

        public Guid ID { get; private set; }
        public string ApplicationName { get; set; }
        public string VirtualDirectory { get; set; }
        public string PhysicalDirectory { get; set; }
        public bool AllowDirectoryListing { get; set; }
        public ApplicationType AppType { get; set; }
        public string DefaultDocument { get; set; }
        public bool CompressResponseIfPossible { get; set; }
        public List<ListenAddress> ListenAddresses { get; private set; }
    }

    public static class Metabase
    {
        private class RunningApplication
        {
            public WebAppConfigEntry Entry;
            public string Folder;
            public ushort FastCgiPort;
            public List<Process> Processes = new List<Process>();
        }

        private static readonly Dictionary<Guid, RunningApplication> applications = new Dictionary<Guid, RunningApplication>();

        public static WebAppConfigEntry GetWebAppEntry(Guid id)
        {
            lock (applications)
            {
                RunningApplication running;
                return applications.TryGetValue(id, out running) ? running.Entry : new WebAppConfigEntry(id);
            }
        }

        public static void RegisterApplication(RuntimeVersion runtime, bool arg1, bool arg2, ProcessIdentity identity,
            WebAppConfigEntry entry, object arg5)
        {
            if (entry.ListenAddresses.Count == 0)
                throw new ArgumentException("The application has no listen address");
            string physicalDirectory = Path.GetFullPath(entry.PhysicalDirectory);
            if (!Directory.Exists(physicalDirectory))
                throw new DirectoryNotFoundException(physicalDirectory);
            // A web server refuses a port that another program holds.
            foreach (ListenAddress address in entry.ListenAddresses)
                if (!IsFree(address.Port))
                    throw new InvalidOperationException(string.Format("Port {0} is used by another program", address.Port));

            var running = new RunningApplication { Entry = entry };
            running.Folder = Path.Combine(Path.GetTempPath(), "uws-" + entry.ID.ToString("N") + "-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(running.Folder);
            ushort fastCgiPort = running.FastCgiPort = UWS.Framework.SystemUtilites.FindFreeTcpPort();
            string virtualDirectory = "/" + (entry.VirtualDirectory ?? string.Empty).Trim('/');
            string configFile = Path.Combine(running.Folder, "nginx.conf");
            File.WriteAllText(configFile, NginxConfiguration(entry, running.Folder, physicalDirectory, fastCgiPort));

            lock (applications)
            {
                applications[entry.ID] = running;
            }
            try
            {
                var fastCgi = new ProcessStartInfo("fastcgi-mono-server4",
                    string.Format("/applications={0}:{1} /socket=tcp:127.0.0.1:{2}", virtualDirectory, physicalDirectory, fastCgiPort));
                fastCgi.EnvironmentVariables["MONO_MANAGED_WATCHER"] = "disabled";
                running.Processes.Add(Start(fastCgi));
                running.Processes.Add(Start(new ProcessStartInfo("nginx", "-c \"" + configFile + "\"")));
            }
            catch
            {
                UnregisterApplication(entry.ID);
                throw;
            }
        }

        public static bool WaitForAppToStart(Guid id, int timeoutMilliseconds)
        {
            RunningApplication running;
            lock (applications)
            {
                if (!applications.TryGetValue(id, out running))
                    return false;
            }
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                if (running.Processes.Any(process => process.HasExited))
                    return false;
                // Started once the FastCGI server behind nginx listens too.
                if (IsListening(running.FastCgiPort) && running.Entry.ListenAddresses.All(address => IsListening(address.Port)))
                    return true;
                Thread.Sleep(100);
            }
            while (watch.ElapsedMilliseconds < timeoutMilliseconds);
            return false;
        }

        public static IEnumerable<ListenEndpoint> GetAllApplications(bool arg)
        {
            lock (applications)
            {
                return applications.Keys.Select(id => new ListenEndpoint { ID = id }).ToList();
            }
        }

        public static void UnregisterApplication(Guid id)
        {
            RunningApplication running;
            lock (applications)
            {
                if (!applications.TryGetValue(id, out running))
                    return;
                applications.Remove(id);
            }
            foreach (Process process in running.Processes)
            {
                try
                {
                    if (!process.HasExited)
                    {
                        process.Kill();
                        process.WaitForExit(10000);
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            try
            {
                Directory.Delete(running.Folder, true);
            }
            catch (IOException)
            {
            }
        }

        private static Process Start(ProcessStartInfo startInfo)
        {
            startInfo.UseShellExecute = false;
            return Process.Start(startInfo);
        }

        private static bool IsFree(ushort port)
        {
            var listener = new TcpListener(IPAddress.Any, port);
            try
            {
                listener.Start();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
            finally
            {
                listener.Stop();
            }
        }

        private static bool IsListening(ushort port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static string NginxConfiguration(WebAppConfigEntry entry, string folder, string physicalDirectory, ushort fastCgiPort)
        {
            string defaultDocument = string.IsNullOrEmpty(entry.DefaultDocument) ? "Default.aspx" : entry.DefaultDocument;
            var listen = string.Concat(entry.ListenAddresses.Select(address => string.Format("    listen {0};\n", address.Port)));
            return "daemon off;\nmaster_process off;\nworker_processes 1;\n"
                + string.Format("pid \"{0}/nginx.pid\";\nerror_log \"{0}/error.log\";\n", folder)
                + "events { worker_connections 256; }\nhttp {\n"
                + "  include /etc/nginx/mime.types;\n  access_log off;\n  client_max_body_size 20m;\n"
                + string.Format("  client_body_temp_path \"{0}/body\";\n  fastcgi_temp_path \"{0}/fastcgi\";\n  proxy_temp_path \"{0}/proxy\";\n"
                    + "  uwsgi_temp_path \"{0}/uwsgi\";\n  scgi_temp_path \"{0}/scgi\";\n", folder)
                + (entry.CompressResponseIfPossible ? "  gzip on;\n" : string.Empty)
                + "  server {\n" + listen
                + string.Format("    root \"{0}\";\n", physicalDirectory)
                + "    location / {\n"
                + (entry.AllowDirectoryListing ? "      autoindex on;\n" : string.Empty)
                + string.Format("      index {0};\n      fastcgi_index {0};\n", defaultDocument)
                + "      fastcgi_split_path_info ^(.+?\\.(?:svc|aspx|ashx|asmx|axd))(/.*)$;\n"
                + "      include /etc/nginx/fastcgi_params;\n"
                + "      fastcgi_param SCRIPT_FILENAME $document_root$fastcgi_script_name;\n"
                + "      fastcgi_param PATH_INFO $fastcgi_path_info;\n"
                + string.Format("      fastcgi_pass 127.0.0.1:{0};\n", fastCgiPort)
                + "    }\n  }\n}\n";
        }
    }
}

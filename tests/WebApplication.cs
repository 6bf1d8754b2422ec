/*
 * Starts the application's processes once for the tests in the Web collection and gives those
 * tests helpers to reach them. The constructor takes a one-byte lock on a shared temp file and
 * checks that the ports are free. It then launches the SqlServer and GeocodeService programs under
 * mono, waits for the database port, and starts the web server through ServerFacade. Dispose
 * undoes this in reverse order and releases the lock last. Execute and Scalar use the configured
 * connection string, while Get and Post reach the web server on Port through Request and Send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CalviLor.ServerConsole.Server;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("CalviLor.Tests.I18NLast", "CalviLor.Tests")]

namespace CalviLor.Tests
{
    /// <summary>
    /// Mono's System.Web takes over ConfigurationManager once HttpRuntime is touched (as the I18N
    /// cache does), so the collections run one at a time and the I18N one last.
    /// </summary>
    public class I18NLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            // OrderBy is a stable sort, so collections keep their given order, except that any
            // whose display name ends in I18N gets key 1 and moves after all those with key 0.
            return testCollections.OrderBy(collection => collection.DisplayName.EndsWith("I18N") ? 1 : 0);
        }
    }

    /// <summary>
    /// Tests marked with the Web collection share one WebApplication, created before the first of
    /// them runs and disposed after the last.
    /// </summary>
    [CollectionDefinition("Web")]
    public class WebCollection : ICollectionFixture<WebApplication>
    {
    }

    /// <summary>
    /// The program as the launcher starts it: the SQL Server stand-in on a new database made from
    /// the schema script (on the port that Web.config names), then the web server through
    /// ServerFacade on the tests' port.
    /// </summary>
    public class WebApplication : IDisposable
    {
        public const int Port = 18080;
        /// <summary>
        /// This is four folder levels above the test binaries, and the program and schema paths
        /// below are built from it.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        /// <summary>
        /// This is read once, on first use of the class; if the entry is missing, the indexer gives
        /// null and the type initializer fails.
        /// </summary>
        public static readonly string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString;
        private readonly Process sqlServer;
        private readonly Process geocodeService;

        /// <summary>
        /// The file is opened with FileShare.ReadWrite so that other runs can open it too; they are
        /// kept apart by the byte-range lock taken in the constructor, not by this open.
        /// </summary>
        private readonly FileStream runLock = new FileStream(Path.Combine(Path.GetTempPath(), "calvilor-tests.lock"),
            FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

        public WebApplication()
        {
            // Runs on one machine share the ports, so they take turns.
            for (int attempt = 0; ; attempt++)
            {
                // There are up to 1200 failed tries 500 ms apart, about ten minutes; on the next
                // failure the filter is false and the IOException escapes the constructor.
                try
                {
                    runLock.Lock(0, 1);
                    break;
                }
                catch (IOException) when (attempt < 1200)
                {
                    Thread.Sleep(500);
                }
            }
            // If either port already answers, nothing is started. The lock is released here
            // because a constructor that throws leaves no object for Dispose to be called on.
            if (LauncherTests.Answers(Port) || Listening(14330))
            {
                runLock.Dispose();
                throw new InvalidOperationException("Ports 14330 and 18080 must be free for the tests");
            }
            string database = Path.Combine(Temporary.Folder(), "calvilor.db");
            sqlServer = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" 14330 \"{1}\" \"{2}\"",
                Path.Combine(Root, "stubs", "SqlServer", "bin", "Debug", "net48", "SqlServer.exe"), database,
                Path.Combine(Root, "CalviLor.DataAccess", "Database", "CalviLor.sql"))) { UseShellExecute = false });
            geocodeService = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" 18090",
                Path.Combine(Root, "stubs", "GeocodeService", "bin", "Debug", "net48", "GeocodeService.exe"))) { UseShellExecute = false });
            // Only the database port is polled, for 300 tries 100 ms apart; the geocode program is
            // not waited for.
            WaitForPort(14330);
            // HasExited catches a database process that quit after the port check, and in that
            // case Kill is skipped because it can only be called on a running process.
            if (sqlServer.HasExited || !ServerFacade.Start())
            {
                if (!sqlServer.HasExited)
                    sqlServer.Kill();
                geocodeService.Kill();
                runLock.Dispose();
                throw new InvalidOperationException("The database or the web server did not start");
            }
        }

        public void Dispose()
        {
            // Each Kill is followed by WaitForExit so that the processes are gone before the lock
            // lets another run start on the same ports.
            ServerFacade.Stop();
            sqlServer.Kill();
            sqlServer.WaitForExit();
            geocodeService.Kill();
            geocodeService.WaitForExit();
            runLock.Dispose();
            // This last check makes the fixture fail if ServerFacade.Stop left the listener open.
            if (LauncherTests.Answers(Port))
                throw new InvalidOperationException("The web server still answers after ServerFacade.Stop");
        }

        private static bool Listening(int port)
        {
            try
            {
                // A completed connect means something listens, while a refused or failed connect
                // raises SocketException and counts as free.
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static void WaitForPort(int port)
        {
            for (int attempt = 0; attempt < 300; attempt++)
            {
                if (Listening(port))
                    return;
                Thread.Sleep(100);
            }
            throw new TimeoutException("Nothing listens on port " + port);
        }

        /// <summary>Runs a statement on the application's database, values given as @p0, @p1...</summary>
        public static int Execute(string statement, params object[] values)
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(statement, connection))
            {
                connection.Open();
                for (int index = 0; index < values.Length; index++)
                    command.Parameters.AddWithValue("@p" + index, values[index] ?? DBNull.Value);
                // This returns the affected row count, and each call opens and closes its own
                // connection.
                return command.ExecuteNonQuery();
            }
        }

        public static object Scalar(string statement, params object[] values)
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(statement, connection))
            {
                connection.Open();
                for (int index = 0; index < values.Length; index++)
                    command.Parameters.AddWithValue("@p" + index, values[index] ?? DBNull.Value);
                // ExecuteScalar gives the first column of the first row, null when no row comes
                // back, and DBNull.Value for a SQL NULL.
                return command.ExecuteScalar();
            }
        }

        /// <summary>GET on the hosted application; returns the status code and the body.</summary>
        public static Tuple<HttpStatusCode, string> Get(string pathAndQuery, CookieContainer cookies = null)
        {
            return Send(Request(pathAndQuery, cookies));
        }

        /// <summary>POST of a JSON body on the hosted application.</summary>
        public static Tuple<HttpStatusCode, string> Post(string pathAndQuery, string json)
        {
            var request = Request(pathAndQuery, null);
            request.Method = "POST";
            request.ContentType = "application/json";
            // The body is written and the stream closed here, before Send calls GetResponse.
            using (var writer = new StreamWriter(request.GetRequestStream()))
                writer.Write(json);
            return Send(request);
        }

        private static HttpWebRequest Request(string pathAndQuery, CookieContainer cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Port + pathAndQuery);
            // Redirects come back as their own 3xx status, and a null container means cookies are
            // neither sent nor kept.
            request.AllowAutoRedirect = false;
            request.CookieContainer = cookies;
            // The timeout is in milliseconds, so this allows 60 seconds.
            request.Timeout = 60000;
            return request;
        }

        private static Tuple<HttpStatusCode, string> Send(HttpWebRequest request)
        {
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                    return Tuple.Create(response.StatusCode, new StreamReader(response.GetResponseStream()).ReadToEnd());
            }
            catch (WebException exception) when (exception.Response != null)
            {
                // HttpWebRequest throws for 4xx and 5xx answers; here these are returned like a
                // success, so a 404 yields (NotFound, body). Without a response, as on a refused
                // connection or a timeout, the exception propagates.
                using (var response = (HttpWebResponse)exception.Response)
                    return Tuple.Create(response.StatusCode, new StreamReader(response.GetResponseStream()).ReadToEnd());
            }
        }
    }
}

/*
 * Static helpers for SQL Server: they enumerate the instances visible on the network, list a
 * server's databases, test a login, and check that a database and a client version are compatible.
 * Connections use SQL Server authentication with the given user and password.
 * BuildConnectionString produces the string for TestConnection and both version checks, while
 * GetDatabases builds its own string without a catalog. The class holds no state, and each method
 * opens and disposes its own connection, so the calls can come in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Sql;
using System.Linq;

namespace CalviLor.Util.SqlServer
{
    public class SqlServerHelper
    {
        #region Public Methods

        /// <summary>
        /// Gets the local SQL Server instances.
        /// </summary>
        public static List<SqlServerDataSource> GetLocalInstances()
        {
            List<SqlServerDataSource> lstSqlServerInfo = new List<SqlServerDataSource>();

            // GetDataSources returns one row per instance found on the network, with the columns
            // ServerName, InstanceName, IsClustered and Version, which is why columns 0, 1 and 3
            // are read below.
            using (DataTable dataRetrieved = SqlDataSourceEnumerator.Instance.GetDataSources())
            {
                System.Collections.IEnumerator it = dataRetrieved.Rows.GetEnumerator();

                while (it.MoveNext())
                {
                    DataRow row = (DataRow)it.Current;
                    // A server whose name exactly matches this machine's name (a case-sensitive
                    // match) is recorded as localhost. A default instance has a DBNull instance
                    // name, which ToString turns into an empty string.
                    lstSqlServerInfo.Add(new SqlServerDataSource()
                        {
                            Name = (Environment.MachineName.Equals(row[0].ToString())) ? "localhost" : row[0].ToString(),
                            Instance = row[1].ToString() /*instance*/,
                            Version = row[3].ToString() /*version*/
                        });
                }
            }

            return lstSqlServerInfo;
        }

        public static List<String> GetDatabases(String instance, String username, String password)
        {
            List<String> databases = new List<String>();

            // No InitialCatalog is set, so the login's default database is used. Connection and
            // query failures are not caught here and reach the caller.
            String connectionString = new SqlConnectionStringBuilder
            {
                DataSource = instance,
                UserID = username,
                Password = password
            }.ToString();

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                SqlCommand command = new SqlCommand("sp_databases", connection);
                command.CommandType = CommandType.StoredProcedure;
                // CommandTimeout is counted in seconds, so the call may wait up to 60000 seconds.
                command.CommandTimeout = 60000;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // sp_databases returns the database name in its first column.
                        databases.Add(reader.GetString(0));
                    }
                }
            }

            return databases;
        }

        /// <summary>
        /// Tests the connection to a new database.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="database">The name of the database.</param>
        /// <returns>A a boolean value indicating whether the connection to the database has been established</returns>
        public static bool TestConnection(String instance, String username, String password, String database)
        {
            bool connected = false;

            // Any exception, whether from building the string or from Open, leaves connected
            // false, so callers only ever see true or false.
            try
            {
                String connectionString = BuildConnectionString(instance, username, password, database);

                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();

                    connected = true;

                    connection.Close();
                }
            }
            catch
            {
                //Eccezioni in caso di connessione al database fallita!!
            }

            return connected;
        }

        /// <summary>
        /// Check if database received has a version that is equal or greater than the one required
        /// </summary>
        public static bool IsDatabaseUpToDate(String instance, String username, String password, String database, String requiredDatabaseVersion)
        {
            // A null or empty requirement needs no check and counts as up to date.
            if (string.IsNullOrEmpty(requiredDatabaseVersion))
                return true;

            // Exceptions are rethrown to the caller rather than turned into false.
            try
            {
                String connectionString = BuildConnectionString(instance, username, password, database);

                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();

                    // Counts the update-script results whose file name begins with the required
                    // version. A requirement longer than eight characters can never match the
                    // eight-character prefix, so it yields false.
                    SqlCommand command = new SqlCommand("select count(NomeFileScript) from tabEsitiScriptsAggiornamentiDatabase where SUBSTRING(NomeFileScript,1,8 ) = @requiredDatabaseVersion", connection);
                    command.Parameters.AddWithValue("@requiredDatabaseVersion", requiredDatabaseVersion);
                    var result = (int)command.ExecuteScalar();

                    connection.Close();

                    // Only a count of exactly one means up to date; zero or several matching
                    // scripts fall through to false.
                    if (result == 1)
                        return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }

        /// <summary>
        /// Check if database received has a version that is equal or greater than the one required
        /// </summary>
        public static bool IsVersionUpToDate(String instance, String username, String password, String database, String clientVersion, out string realClientVersion, out string realDueVersion)
        {
            realClientVersion = "0.0.0.0";
            realDueVersion = "0.0.0.0";
            bool isWrong = false;
            if (string.IsNullOrEmpty(clientVersion))
                return true;

            string queryResult = string.Empty;
            try
            {
                String connectionString = BuildConnectionString(instance, username, password, database);

                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    // If several rows match, the loop keeps the last Version. If none match,
                    // queryResult stays empty and splits into one part, which fails the four-part
                    // check below.
                    using (SqlDataReader reader = new SqlCommand("select Version from due_utils.ComponentsVersions where ComponentName = 'selvario.main.exe'", connection).ExecuteReader())
                        while (reader.Read())
                        {
                            queryResult = reader["Version"].ToString();
                        }
                    connection.Close();

                    string[] dueVersion = queryResult.Split(new char[] { '.' });
                    string[] clientVersionRange = clientVersion.Split(new char[] { '.' });

                    if (dueVersion.Count() != 4)
                    {
                        realDueVersion = "Gli indici di revisione devono essere 4!!";
                        isWrong = true;
                    }
                    else
                    {
                        dueVersion = dueVersion.Where((val, idx) => idx != 2).ToArray();
                        realDueVersion = string.Join(".", dueVersion);
                    }

                    if (clientVersionRange.Count() != 4)
                    {
                        realClientVersion = "Gli indici di revisione devono essere 4!!";
                        isWrong = true;
                    }
                    else
                    {
                        clientVersionRange = clientVersionRange.Where((val, idx) => (idx != 3)).ToArray();
                        realClientVersion = string.Join(".", clientVersionRange);
                    }

                    // Both versions are checked before returning, so each malformed version gets
                    // the message in its own out value.
                    if (isWrong)
                        return false;

                    // 0 = primo indice
                    int majorClient = 0;
                    int majorDbVersion = 0;
                    int minorClient = 0;
                    int minorDbVersion = 0;
                    int revClient = 0;
                    int revDbVersion = 0;

                    // int.Parse throws on a non-numeric part, and that exception is rethrown by
                    // the catch below.
                    majorClient = int.Parse(clientVersionRange[0]);
                    majorDbVersion = int.Parse(dueVersion[0]);
                    minorClient = int.Parse(clientVersionRange[1]);
                    minorDbVersion = int.Parse(dueVersion[1]);
                    revClient = int.Parse(clientVersionRange[2]);
                    revDbVersion = int.Parse(dueVersion[2]);

                    // The client is rejected only when it is newer than the database. With
                    // database 5.2.31, client 5.2.30 returns true and client 5.2.32 returns false.
                    if (majorClient > majorDbVersion)
                        return false;
                    if (majorClient == majorDbVersion)
                    {
                        if (minorClient > minorDbVersion
                            || (minorClient == minorDbVersion && revClient > revDbVersion))
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Builds the connection string.
        /// </summary>
        /// <param name="instance">The SQL Server instance.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="database">The name of the database.</param>
        /// <returns>A string containing the connection string.</returns>
        public static string BuildConnectionString(String instance, String username, String password, String database)
        {
            // Uses SQL Server authentication with the given user and password and sets the named
            // database as the initial catalog.
            return new SqlConnectionStringBuilder
            {
                DataSource = instance,
                InitialCatalog = database,
                Password = password,
                UserID = username
            }.ToString();
        }

        #endregion
    }
}

namespace CalviLor.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using CalviLor.DataAccess.Model;

    /// <summary>
    /// Represents the access to the db model.
    /// </summary>
    public abstract class AbstractDal : IDisposable
    {
        /// <summary>
        /// Reference to the Linq to SQL data context.
        /// </summary>
        private ModelDataContext dataContext;

        /// <summary>
        /// Gets the data context.
        /// </summary>
        /// <value>The data context.</value>
        protected ModelDataContext DataContext
        {
            get
            {
                // Created the first time it is requested.
                if (this.dataContext == null)
                {
                    // ConnectionStrings returns null for a missing name, so reading
                    // ConnectionString throws NullReferenceException when the entry is absent.
                    string connectionString =
                        ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString;
                    // The context is built once per instance and kept until Dispose; later calls
                    // reuse it, even if the configuration changes.
                    System.Transactions.Transaction ambient = System.Transactions.Transaction.Current;
                    if (ambient == null)
                    {
                        this.dataContext = new ModelDataContext(connectionString);
                    }
                    else
                    {
                        // Mono cannot complete a TransactionScope in which a SqlClient connection is
                        // enlisted (Dispose throws although the data is committed), nor promote one
                        // to a distributed transaction when nested DALs open more connections; and
                        // LINQ to SQL enlists its connection itself, whatever Enlist= says. So inside
                        // a scope the DALs share one connection and local transaction, which LINQ uses
                        // instead of enlisting, committed or rolled back with the scope.
                        SqlTransaction transaction = ScopeTransaction.Get(ambient, connectionString);
                        this.dataContext = new ModelDataContext(transaction.Connection);
                        this.dataContext.Transaction = transaction;
                    }
                }

                return this.dataContext;
            }
        }

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <returns>The connection string to the DB.</returns>
        protected string GetConnectionString()
        {
            return ConfigurationManager.ConnectionStrings["CalviLor.DataAccess.Properties.Settings.ConnectionString"].ConnectionString;
        }

        /// <summary>
        /// Calls the specified stored procedure name.
        /// </summary>
        /// <param name="commandText">Name of the stored procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>Table resulting row list of the execution.</returns>
        protected DataRowCollection PerformStoredProcedure(string commandText, List<SqlParameter> parameters)
        {
            using (SqlConnection connection = new SqlConnection(this.GetConnectionString()))
            {
                // The connection is disposed when this returns, so the rows come back from memory
                // already filled, not from a live reader.
                return this.PerformStoredProcedure(connection, commandText, parameters);
            }
        }

        /// <summary>
        /// Calls the specified stored procedure name.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <param name="commandText">Name of the stored procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>Table resulting row list of the execution.</returns>
        protected DataRowCollection PerformStoredProcedure(SqlConnection connection, string commandText, List<SqlParameter> parameters)
        {
            // Prepares the result.
            using (DataSet resultSet = new DataSet())
            {
                // Opens connection if necessary.
                if (connection.State == ConnectionState.Closed)
                {
                    // The connection is opened here but never closed by this method, so a caller
                    // passing its own connection must close it. A connection that is Open,
                    // Connecting or Broken is used as given.
                    connection.Open();
                }

                // Performs the stored procedure
                SqlCommand command = new SqlCommand(commandText, connection);
                command.CommandType = CommandType.StoredProcedure;
                // The parameters are attached to this command, so the same SqlParameter objects
                // cannot be added to another command while this one holds them.
                using (command)
                {
                    // Sets the parameters
                    command.Parameters.AddRange(parameters.ToArray());

                    // Retrevies the datatable using the DataAdapter.
                    using (SqlDataAdapter dataAdapter = new SqlDataAdapter(command))
                    {
                        dataAdapter.Fill(resultSet);
                    }
                }

                // Only the first result set is returned; further sets filled by the adapter are
                // dropped. A procedure that returns no result set leaves Tables empty, so this
                // indexer throws.
                return resultSet.Tables[0].Rows;
            }
        }

        /// <summary>
        /// The connection and local transaction shared by the DALs used inside one ambient
        /// transaction, enlisted in it as a volatile resource.
        /// </summary>
        private sealed class ScopeTransaction : System.Transactions.ISinglePhaseNotification
        {
            private static readonly Dictionary<string, ScopeTransaction> open = new Dictionary<string, ScopeTransaction>();
            private readonly string id;
            private readonly SqlConnection connection;
            private readonly SqlTransaction transaction;

            private ScopeTransaction(System.Transactions.Transaction ambient, string connectionString)
            {
                this.id = ambient.TransactionInformation.LocalIdentifier;
                // Enlist=false: the connection must not enlist itself when it opens.
                this.connection = new SqlConnection(new SqlConnectionStringBuilder(connectionString) { Enlist = false }.ConnectionString);
                this.connection.Open();
                this.transaction = this.connection.BeginTransaction((IsolationLevel)Enum.Parse(typeof(IsolationLevel), ambient.IsolationLevel.ToString()));
            }

            public static SqlTransaction Get(System.Transactions.Transaction ambient, string connectionString)
            {
                lock (open)
                {
                    ScopeTransaction shared;
                    if (!open.TryGetValue(ambient.TransactionInformation.LocalIdentifier, out shared))
                    {
                        shared = new ScopeTransaction(ambient, connectionString);
                        ambient.EnlistVolatile(shared, System.Transactions.EnlistmentOptions.None);
                        open.Add(shared.id, shared);
                    }

                    return shared.transaction;
                }
            }

            public void SinglePhaseCommit(System.Transactions.SinglePhaseEnlistment enlistment)
            {
                try
                {
                    this.transaction.Commit();
                    enlistment.Committed();
                }
                catch (Exception exception)
                {
                    enlistment.Aborted(exception);
                }
                finally
                {
                    this.Close();
                }
            }

            public void Prepare(System.Transactions.PreparingEnlistment preparingEnlistment)
            {
                preparingEnlistment.Prepared();
            }

            public void Commit(System.Transactions.Enlistment enlistment)
            {
                this.transaction.Commit();
                this.Close();
                enlistment.Done();
            }

            public void Rollback(System.Transactions.Enlistment enlistment)
            {
                try
                {
                    this.transaction.Rollback();
                }
                catch (Exception)
                {
                    // Already rolled back, by the server or with a lost connection.
                }

                this.Close();
                enlistment.Done();
            }

            public void InDoubt(System.Transactions.Enlistment enlistment)
            {
                this.Close();
                enlistment.Done();
            }

            private void Close()
            {
                lock (open)
                {
                    open.Remove(this.id);
                }

                this.connection.Dispose();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if (this.dataContext != null)
            {
                // The field is not cleared, so DataContext keeps returning the disposed context
                // after Dispose.
                this.dataContext.Dispose();
            }
        }

        #endregion
    }
}

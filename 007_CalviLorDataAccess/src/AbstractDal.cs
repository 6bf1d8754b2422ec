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
                    this.dataContext = new ModelDataContext(connectionString);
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
                SqlCommand sqlcmd = new SqlCommand(commandText, connection);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // The parameters are attached to this command, so the same SqlParameter objects
                // cannot be added to another command while this one holds them.
                using (sqlcmd)
                {
                    // Sets the parameters
                    sqlcmd.Parameters.AddRange(parameters.ToArray());

                    // Retrevies the datatable using the DataAdapter.
                    using (SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlcmd))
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

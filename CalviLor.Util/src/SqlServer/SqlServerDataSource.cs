using System;

namespace CalviLor.Util.SqlServer
{
    /// <summary>
    /// Struttura dati di un'instanza di SQL Server
    /// </summary>
    public class SqlServerDataSource
    {
        #region Properties

        /// <summary>
        /// Gets or sets the SQL Server Instance name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            // GetLocalInstances sets this to "localhost" when the server name equals this
            // machine's name.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets name of the SQL Server instance.
        /// </summary>
        /// <value>The instance.</value>
        public string Instance
        {
            // Empty for a default instance, because DBNull.ToString gives an empty string.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get;
            set;
        }

        #endregion
    }
}

/*
 * Rewrites and reads the connectionStrings section of a web.config style XML file.
 * SetConnectionString leaves exactly one add entry there, with the text built by SqlServerHelper.
 * GetConnectionString parses the first add entry back into a SqlConnectionStringBuilder, so a set
 * followed by a get returns the values just written.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using CalviLor.Util.SqlServer;

namespace CalviLor.Util.Configuration
{
    public class WebConfigUtils
    {
        private const string MyOrder_ConnectionStringName = "CalviLor.DataAccess.Properties.Settings.ConnectionString";
        private const string MyOrder_ConnectionProviderName = "System.Data.SqlClient";
        public static void SetConnectionString(string webConfigPath, String instance, String username, String password, String database)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(webConfigPath);

            // The file must already contain a connectionStrings element, and only the first one
            // found is changed.
            XmlNode node = doc.GetElementsByTagName("connectionStrings")[0];

            // remove all the existing connection strings
            node.RemoveAll();

            // create the connection string
            XmlElement connectionString = doc.CreateElement("add");
            connectionString.SetAttribute("name", MyOrder_ConnectionStringName);
            connectionString.SetAttribute("connectionString", SqlServerHelper.BuildConnectionString(instance, username, password, database));
            connectionString.SetAttribute("providerName", MyOrder_ConnectionProviderName);

            node.AppendChild(connectionString);

            doc.Save(webConfigPath);
        }


        public static SqlConnectionStringBuilder GetConnectionString(string webConfigPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(webConfigPath);

            // Reads only the first add under /configuration/connectionStrings, whatever its name
            // attribute says.
            String connectionString = doc.SelectSingleNode("/configuration/connectionStrings/add").Attributes.GetNamedItem("connectionString").InnerText;

            return new SqlConnectionStringBuilder(connectionString);
        }
    }
}

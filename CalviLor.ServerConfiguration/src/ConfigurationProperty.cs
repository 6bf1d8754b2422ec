/*
 * Names the settings keys; each member's StringValue is the appSettings key used by Configuration.
 */
#region Using Namespaces

using CalviLor.Util.Enumeration;

#endregion

namespace CalviLor.ServerConfiguration
{
    /// <summary>
    /// Configuration's properties.
    /// </summary>
    public enum ConfigurationProperty
    {
        [StringValue("InstallationPath")]
        InstallationPath,
        [StringValue("Port")]
        Port,
        [StringValue("StartTimeout")]
        StartTimeout,
        [StringValue("DefaultDocument")]
        DefaultDocument,
        /// <summary>
        /// The key string is spelled exactly as given, so the config entry must match it.
        /// </summary>
        [StringValue("BroardcastUdpPort")]
        BroardcastUdpPort
    }    
}

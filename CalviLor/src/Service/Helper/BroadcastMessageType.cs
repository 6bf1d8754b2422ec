/*
 * Broadcast message kinds, each mapped to a string through StringValue.
 */
using CalviLor.Util.Enumeration;

namespace CalviLor.Service.Helper
{
	public enum BroadcastMessageType
    {
        [StringValue("MODIFIED_TAV_STATE")]
        NotifyTableStatusUpdate,
        /// <summary>
        /// This string contains a {0} placeholder, so it is a format pattern rather than a fixed
        /// name.
        /// </summary>
        [StringValue("MODIFIED_TAV_STATE_{0}")]
        NotifyNewOrder
        
    }
}

// Stand-in for the UltiDev Web Server (UWS) framework helpers, a host program that can't be had here.
using System.Net;
using System.Net.Sockets;

namespace UWS.Framework
{
    public static class SystemUtilites
    {
        /// <summary>
        /// Asks the system for a TCP port that nothing listens on.
        /// </summary>
        public static ushort FindFreeTcpPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                return (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}

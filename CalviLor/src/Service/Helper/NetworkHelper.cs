using System.Text;
using System.Net;
using System.Net.Sockets;
using CalviLor.Util.Configuration;
using CalviLor.Util.Enumeration;

namespace CalviLor.Service.Helper
{
    public class NetworkHelper
    {
        private static readonly object broadcastLock = new object();

        /// <summary>
        /// Produce un messaggio di testo da mandare in broadcast
        /// </summary>
        public static void BroadcastUdpData(BroadcastMessageType message)
        {
            DoBroadcast(EnumExtension.GetStringValue(message));
        }

        /// <summary>
        /// Produce un messaggio di testo da mandare in broadcast
        /// </summary>
        public static void BroadcastUdpData(BroadcastMessageType message, params object[] values)
        {
            DoBroadcast(string.Format(EnumExtension.GetStringValue(message), values));
        }

        /// <summary>
        /// Settings are read and a new socket bound to the configured local port on each send; the
        /// sends take turns, so two broadcasts at once don't collide on that port.
        /// </summary>
        private static void DoBroadcast(string message)
        {
            int localPort = int.Parse(ConfigurationManager.AppSettings["UdpBroadcastLocalPort"]);
            int remotePort = int.Parse(ConfigurationManager.AppSettings["UdpBroadcastRemotePort"]);

            lock (broadcastLock)
            using (UdpClient udpClient = new UdpClient(localPort))
            {
                // The address comes from the settings: 255.255.255.255 broadcasts to the local network.
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["UdpBroadcastAddress"]), remotePort);

                // Text is sent as ASCII, so any non-ASCII character becomes a question mark.
                byte[] sendBytes = Encoding.ASCII.GetBytes(message);
                udpClient.EnableBroadcast = true;

                udpClient.Send(sendBytes, sendBytes.Length, ip);
            }
        }
    }
}

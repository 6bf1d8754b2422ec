/*
 * Answers port questions for TCP. IsPortFree checks a port against the local active TCP listeners,
 * and GetFreePort defers to SystemUtilites.FindFreeTcpPort.
 */
using System;
using System.Net.NetworkInformation;
using System.Net;
using UWS.Framework;

namespace CalviLor.Util.Networking
{
    public class NetworkingUtils
    {
        public static Boolean IsPortFree(UInt16 port)
        {
            Boolean isFree = true;
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            // Only listening TCP sockets count, so a port used by UDP, or used only by outgoing
            // connections, still reports as free.
            IPEndPoint[] ipTCPEndPoints = ipGlobalProperties.GetActiveTcpListeners();
            foreach(IPEndPoint endPoint in ipTCPEndPoints)
            {
                if(endPoint.Port == port)
                {
                    isFree = false;
                    break;
                }
            }
            return isFree;
        }

        public static UInt16 GetFreePort()
        {
            return SystemUtilites.FindFreeTcpPort();
        }
    }
}

using System;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Generic;

namespace Agilent.Analytical.GC7890.Driver
{
    class NetworkUtilities
    {
        /// <summary>
        /// Returns the first non-192.168 unicast address on any up, non-loopback adapter. The
        /// result depends on adapter enumeration order. Throws if nothing qualifies.
        /// </summary>
        public static IPAddress GetIPAddress()
        {
            NetworkInterface[] niArr = NetworkInterface.GetAllNetworkInterfaces();
            // iterate through all available network adapters
            foreach (NetworkInterface ni in niArr)
            {
                // if the network interface is up and is not the loopback interface
                if (ni.OperationalStatus == OperationalStatus.Up &&
                  ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    IPInterfaceProperties ipif = ni.GetIPProperties();
                    UnicastIPAddressInformationCollection unicast = ipif.UnicastAddresses;

                    foreach (UnicastIPAddressInformation ip in unicast)
                    {
                        IPAddress ipThis = ip.Address;

                        if (ipThis != IPAddress.Any)
                        {
                            byte[] bytes = ipThis.GetAddressBytes();

                            // Addresses starting 192.168 are skipped, so an adapter that has only
                            // such addresses yields nothing.
                            if (bytes[0] == 192 && bytes[1] == 168)
                                continue;

                            return ipThis;
                        }
                    }
                }
            }

            throw new InvalidOperationException("No valid IP address was found");
        }

        /// <summary>
        /// Finds the local address of the current TCP connection to epRemote. It throws when no
        /// connection exists, so it only works while connected.
        /// </summary>
        public static IPAddress GetLocalIPAddress(IPEndPoint epRemote)
        {
            if (epRemote == null)
                throw new ArgumentNullException("epRemote");

            IPAddress ipRet = null;

            //get the network interface associated to 'epRemote'
            //(there should be an entry for it if we are currently connected to it)
            IPGlobalProperties ipProp = IPGlobalProperties.GetIPGlobalProperties();
            // Get active TCP connections based on above call........
            TcpConnectionInformation[] TcpInfoArray = ipProp.GetActiveTcpConnections();

            // iterate through each one of them and find if exist any connection match with specified socket............
            foreach (TcpConnectionInformation TcpInfo in TcpInfoArray)
            {
                // Matches the exact address and port. The first matching connection wins.
                if (TcpInfo != null && TcpInfo.RemoteEndPoint.Equals(epRemote))
                {
                    ipRet = TcpInfo.LocalEndPoint.Address;
                    break;
                }
            }

            if (ipRet == null)
                throw new InvalidOperationException(string.Format("No connection was found with remote endpoint {0}",
                    epRemote.ToString()));

            return ipRet;
        }

        /// <summary>
        /// Collects the active TCP connections together with the listeners. Listeners are stored
        /// with a null remote endpoint. A pair listed twice (Mono can list a listener twice) is
        /// kept once.
        /// </summary>
        public static SortedList<EndPointPair, object> GetActiveTcpPairs()
        {
            SortedList<EndPointPair, object> slTmp = new SortedList<EndPointPair, object>();

            IPGlobalProperties ipProp = IPGlobalProperties.GetIPGlobalProperties();
            // Get active TCP connections based on above call........
            TcpConnectionInformation[] TcpInfoArray = ipProp.GetActiveTcpConnections();

            IPEndPoint[] epArrListeners = ipProp.GetActiveTcpListeners();

            // iterate through each one of them and find if exist any connection match with specified socket............
            foreach (TcpConnectionInformation TcpInfo in TcpInfoArray)
                slTmp[new EndPointPair(TcpInfo.LocalEndPoint, TcpInfo.RemoteEndPoint)] = null;

            // now add the active listeners to the table
            foreach (IPEndPoint epTmp in epArrListeners)
                slTmp[new EndPointPair(epTmp, null)] = null;

            return (slTmp);

        }

        /// <summary>
        /// Scans ports 10000 to 50000 and returns the lowest one not used as a local port by any
        /// TCP connection or listener. This is only a snapshot, so another process can take the
        /// port before it is bound.
        /// </summary>
        public static int GetAvailablePort()
        {
            int portCandidate = 10000;
            bool blPortAvailable = false;

            SortedList<EndPointPair, object> slTmp = GetActiveTcpPairs();

            IList<EndPointPair> kvList = slTmp.Keys;


            for (int i = 10000; i <= 50000; i++)
            {
                blPortAvailable = true;

                foreach (EndPointPair epTmp in kvList)
                {
                    if (epTmp.LocalEndpoint.Port == i)
                    {
                        blPortAvailable = false;
                        break;
                    }
                }

                if (blPortAvailable)
                {
                    portCandidate = i;
                    break;
                }
            }

            // Reached with blPortAvailable false only if all 40001 ports were in use.
            if (!blPortAvailable)
                throw new InvalidOperationException("Could not find an available port");

            return portCandidate;
        }

    }
}

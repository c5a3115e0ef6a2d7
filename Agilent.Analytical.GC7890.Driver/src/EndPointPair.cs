/*
 * Orders pairs of local and remote IP endpoints so they can serve as sorted keys, as
 * GetActiveTcpPairs does when it collects TCP connections and listeners. CompareTo compares the
 * local endpoints first and the remote endpoints only on a tie. Each endpoint is compared by
 * address through CompareAddresses, then by port. A null endpoint or address sorts before any
 * non-null one, and two nulls are equal. So a listener stored with a null remote endpoint sorts
 * ahead of connections on the same local endpoint, and pairs that compare equal collapse to one
 * key.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Agilent.Analytical.GC7890.Driver
{
    public class EndPointPair : IComparable<EndPointPair>
    {
        private IPEndPoint m_epLocal;
        private IPEndPoint m_epRemote;

        public IPEndPoint LocalEndpoint
        {
            get { return m_epLocal; }
            set { m_epLocal = value; }
        }

        public IPEndPoint RemoteEndPoint
        {
            get { return m_epRemote; }
            set { m_epRemote = value; }
        }

        public EndPointPair() : this(null, null) { }

        public EndPointPair(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint)
        {
            m_epLocal = localEndPoint;
            m_epRemote = remoteEndPoint;
        }

        private static int CompareAddresses(IPAddress addr1, IPAddress addr2)
        {
            if (addr1 == null && addr2 == null)
                return 0;

            if (addr1 == null)
                return -1;

            if (addr2 == null)
                return 1;

            byte[] arr1 = addr1.GetAddressBytes();
            byte[] arr2 = addr2.GetAddressBytes();

            if (arr1 == null && arr2 == null)
                return 0;

            if (arr1 == null)
                return -1;

            if (arr2 == null)
                return 1;

            // Addresses of different byte length compare by length first, so a 4-byte IPv4 address
            // sorts before a 16-byte IPv6 one whatever their bytes.
            int ciLen = arr1.Length;

            int rc = ciLen.CompareTo(arr2.Length);

            if (rc != 0)
                return rc;

            for (int i = 0; i < ciLen; ++i)
            {
                rc = arr1[i].CompareTo(arr2[i]);

                if (rc != 0)
                    return rc;
            }

            return 0;
        }

        private static int CompareEndPoints(IPEndPoint ep1, IPEndPoint ep2)
        {
            if (ep1 == null && ep2 == null)
                return 0;

            if (ep1 == null)
                return -1;

            if (ep2 == null)
                return 1;

            int rc = CompareAddresses(ep1.Address, ep2.Address);
            if (rc != 0)
                return rc;

            rc = ep1.Port.CompareTo(ep2.Port);
            return rc;
        }


        #region IComparable<EndPointPair> Members

        public int CompareTo(EndPointPair other)
        {
            // Any pair sorts after null.
            if (other == null)
                return 1;

            // first compare the local endpoints
            int rc = CompareEndPoints(m_epLocal, other.m_epLocal);

            if (rc != 0)
                return rc;

            // then compare the remote endpoints
            rc = CompareEndPoints(m_epRemote, other.m_epRemote);

            return rc;
        }

        #endregion
    }
}

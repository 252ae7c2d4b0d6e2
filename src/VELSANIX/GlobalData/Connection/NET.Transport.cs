/*
 * Opens a TCP socket to a printer's IPv4 address and moves bytes through it, one connection per
 * instance at a time. Both Open methods go through Connect, which closes any socket still open,
 * may move _ip through the SNMP MAC table, then waits at most Global.ConnectTimeOut for the
 * connection. SendData and ReadData return 0 instead of throwing when the socket is closed or
 * fails, and ClosePort sets it back to null, the closed state.
 */
using System;
using System.Net.Sockets;

namespace VELSANIX.GlobalData.Connection
{
    /// <summary>
    /// The TCP transport: the keyed protocol on the command port (6101), the text protocol and
    /// raw data on the data port (9100), JSON on json_port (3007).
    /// </summary>
    public partial class NET : IO_INTERFACE
    {
        /// <summary>
        /// Static, so every NET instance shares both ports; OpenCommandPort falls back to DataPort
        /// when the printer lacks support6101.
        /// </summary>
        public static int CommandPort = 6101;
        public static int DataPort = 9100;

        public string _ip = "";
        public string NetType = "";
        /// <summary>
        /// Stays empty until the constructor sets it or a successful Connect with AutoRenewIP on
        /// learns it; while empty, Connect never tries to renew the address.
        /// </summary>
        public string snmp_mac = "";
        protected Socket pStream;
        protected bool support3007 = false;
        protected int json_port = 3007;

        public NET(string ip, bool support6101, ref Structure.DeviceInfo deviceInfo)
        {
            _ip = ip;
            this.support6101 = support6101;
            this.deviceInfo = deviceInfo;
        }

        public NET(string ip, string netType, bool support6101, string snmpMac, ref Structure.DeviceInfo deviceInfo)
            : this(ip, support6101, ref deviceInfo)
        {
            // Null arguments become "" so that the Length checks in Connect never meet a null.
            NetType = netType ?? "";
            snmp_mac = snmpMac ?? "";
        }

        public override object GetInterfaceInfo()
        {
            return new Structure._NetSetting { net_type = NetType, net_ip = _ip, support6101 = support6101, snmp_mac = snmp_mac };
        }

        public override bool OpenCommandPort()
        {
            return Connect(support6101 ? CommandPort : DataPort);
        }

        public override bool OpenDataPort()
        {
            return Connect(DataPort);
        }

        /// <summary>
        /// With Auto Renew IP on, a printer whose address no longer maps to its SNMP MAC in the
        /// address sweep's table (Refresh_MappingTable) is reached at the address the table gives
        /// for that MAC, and a printer that answers at its address takes its SNMP MAC from the table.
        /// </summary>
        private bool Connect(int port)
        {
            ClosePort();
            // When SNMP_GetIPbyMAC answers "", _ip stays as it was; a non-empty answer replaces
            // both _ip and deviceInfo._io_interface_info before the socket is made.
            if (Global.AutoRenewIP && snmp_mac.Length > 0 && !FileIO_SQLite.SNMP_MAC_CheckCompare(new string[] { _ip, snmp_mac }))
            {
                string ip = FileIO_SQLite.SNMP_GetIPbyMAC(snmp_mac);
                if (ip.Length > 0)
                    _ip = deviceInfo._io_interface_info = ip;
            }
            try
            {
                pStream = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // The asynchronous connect plus WaitOne bounds the wait: with the default
                // ConnectTimeOut of 3000 ms the attempt is given up after 3 s, and the ClosePort
                // below drops it.
                IAsyncResult result = pStream.BeginConnect(_ip, port, null, null);
                if (result.AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) && pStream.Connected)
                {
                    pStream.EndConnect(result);
                    if (Global.AutoRenewIP && snmp_mac.Length == 0)
                        snmp_mac = FileIO_SQLite.SNMP_GetMACbyIP(_ip);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            // Reached on timeout, refusal or any exception, so a failed open always leaves pStream
            // null.
            ClosePort();
            currentProgress = -1;
            return false;
        }

        public override bool ClosePort()
        {
            if (pStream == null)
                return true;
            try
            {
                pStream.Close();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Runs even when Close throws, so the next Connect starts from null although this
                // call returns false.
                pStream = null;
            }
            return true;
        }

        public override void ClearBuffer()
        {
            byte[] b = new byte[0];
            while (ReadByte(ref b)) { }
        }

        public override int SendData(byte[] pData, uint Length)
        {
            try
            {
                // Returns the count Send accepted; 0 stands for both a closed socket and a
                // failure, and no exception reaches the caller.
                return pStream == null ? 0 : pStream.Send(pData, 0, (int)Length, SocketFlags.None);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public override int ReadData(ref byte[] pData, uint Length)
        {
            try
            {
                // Never blocks: with nothing in Available the call returns 0 at once, so callers
                // must poll.
                if (pStream == null || pStream.Available == 0)
                    return 0;
                // Reads at most the smaller of Length and the array size: Length 4096 into a
                // 1024-byte array reads up to 1024, and Receive may return fewer.
                return pStream.Receive(pData, 0, (int)Math.Min(Length, (uint)pData.Length), SocketFlags.None);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}

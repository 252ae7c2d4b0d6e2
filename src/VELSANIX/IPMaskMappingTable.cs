/*
 * Keeps a flat list of IPv4-address/MAC pairs covering whole /24 subnets, and moves it to and from
 * text. Each serialized line is one row of the form "IP;MAC", encrypted with
 * Parser.desEncryptBase64, and lines are joined with CRLF. The string constructor reverses that
 * encoding. AddSubnet fills in hosts .1 to .254 with empty MACs and records the subnet in the
 * shared Global.SNMP_SubnetList. RefreshIPList then drops rows whose subnet is no longer in that
 * list. SetMAC gives each MAC to only one row, and the lookups answer "" when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VELSANIX
{
    class IPMaskMappingTable
    {
        /// <summary>
        /// Equality looks only at MAC_Address. Rows with different IPs and the same MAC are equal,
        /// so any List method that relies on IEquatable would treat them as duplicates.
        /// </summary>
        private class IPMaskMappingColumn : IEquatable<IPMaskMappingColumn>
        {
            public string IP_Address { get; set; }
            public string MAC_Address { get; set; }
            public IPMaskMappingColumn(string _IP, string _MAC)
            {
                IP_Address = _IP;
                MAC_Address = _MAC;
            }

            /// <summary>
            /// This "IP;MAC" text is what GetTable encrypts per row and what the string constructor
            /// splits back into fields 0 and 1.
            /// </summary>
            public override string ToString()
            {
                return IP_Address + ";" + MAC_Address;
            }

            public override bool Equals(Object obj)
            {
                if (obj == null)
                    return false;

                IPMaskMappingColumn _Column = obj as IPMaskMappingColumn;

                if (_Column == null)
                    return false;
                else
                    return Equals(_Column);
            }

            public bool Equals(IPMaskMappingColumn other)
            {
                if (other == null)
                    return false;

                return (this.MAC_Address.Equals(other.MAC_Address));
            }

        }

        public IPMaskMappingTable()
        {
            table = new List<IPMaskMappingColumn>();
        }

        /// <summary>
        /// Each CRLF-separated line is decrypted and split on ';'. Blank lines are skipped by
        /// RemoveEmptyEntries. A line without a second field throws, and that exception surfaces
        /// from WaitAll into the catch. Rows added before the failure stay in the table.
        /// </summary>
        public IPMaskMappingTable(string table_str)
        {
            try
            {
                table = new List<IPMaskMappingColumn>();
                List<string> split_table = table_str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();

                Task _task11 = Task.Factory.StartNew(() =>
                {
                    // Lines are decoded concurrently, so rows can end up in a different order from
                    // the input text.
                    Parallel.ForEach(split_table, line =>
                    {
                        string[] _columns = Parser.desDecryptBase64(line).Split(new char[] { ';' });
                        // List<T>.Add is not thread-safe, so concurrent workers must serialize
                        // their appends here.
                        lock (_lock)
                        {
                            table.Add(new IPMaskMappingColumn(_columns[0], _columns[1]));
                        }
                    });
                });

                Task.WaitAll(_task11);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        public bool AddSubnet(string Subnet)
        {
            if (!NET.SubnetCheck(Subnet))
                return false;

            string Subnet_Prefix = Subnet.Substring(0, Subnet.LastIndexOf('.') + 1);

            // Only the .1 row is used to detect an already-added subnet, so a table missing that
            // row gets all 254 rows added again.
            if (table.Exists(x => x.IP_Address.Equals(Subnet_Prefix + "1")))
                return false;

            if (!Global.SNMP_SubnetList.Contains(Subnet))
                Global.SNMP_SubnetList.Add(Subnet);

            for (int i = 1; i <= 254; i++)
                table.Add(new IPMaskMappingColumn(Subnet_Prefix + i, ""));

            return true;
        }

        public bool DeleteSubnet(string Subnet)
        {
            if (!NET.SubnetCheck(Subnet))
                return false;

            string Subnet_Prefix = Subnet.Substring(0, Subnet.LastIndexOf('.') + 1);

            // Removes at most one matching row per host number, using the same exact match as
            // AddSubnet. Global.SNMP_SubnetList is left unchanged here.
            for (int i = 1; i <= 254; i++)
                if (table.Exists(x => x.IP_Address.Equals(Subnet_Prefix + i)))
                    table.RemoveAt(table.FindIndex(x => x.IP_Address.Equals(Subnet_Prefix + i)));

            return true;
        }

        public void RefreshIPList()
        {
            // Keeps a row only if its first three octets match some entry in
            // Global.SNMP_SubnetList. Run it after removing entries from that list to drop their
            // rows.
            table = table.Where(_IP => ContainsIP(_IP.IP_Address)).ToList();
        }

        private bool ContainsIP(string _IP)
        {
            try
            {
                string subnet = _IP.Substring(0, _IP.LastIndexOf('.'));

                for (int i = 0; i < Global.SNMP_SubnetList.Count; i++)
                    if (Global.SNMP_SubnetList[i].Substring(0, Global.SNMP_SubnetList[i].LastIndexOf('.')).Equals(subnet))
                        return true;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }

            return false;
        }

        public void SetMAC(string _IP, string _MAC)
        {
            try
            {
                if (!NET.IPCheck(_IP))
                    return;

                if (_MAC.Equals(""))
                    return;

                // A MAC may belong to one row only. The first row whose MAC contains _MAC is
                // cleared before the target IP's row takes it. If _IP has no row, the MAC is still
                // cleared.
                if (table.Exists(x => x.MAC_Address.Contains(_MAC)))
                    table.Find(x => x.MAC_Address.Contains(_MAC)).MAC_Address = "";

                if (table.Exists(x => x.IP_Address.Equals(_IP)))
                    table.Find(x => x.IP_Address.Equals(_IP)).MAC_Address = _MAC;

            }
            catch (Exception)
            {

            }
        }

        public string GetIPbyMAC(string _MAC)
        {
            // Matching is by substring, so a partial MAC returns the IP of the first row that
            // contains it.
            if (table.Exists(x => x.MAC_Address.Contains(_MAC)))
                return table.Find(x => x.MAC_Address.Contains(_MAC)).IP_Address;
            else
                return "";
        }

        public string GetMACbyIP(string _IP)
        {
            if (table.Exists(x => x.IP_Address.Equals(_IP)))
                return table.Find(x => x.IP_Address.Equals(_IP)).MAC_Address;
            else
                return "";
        }

        public bool MACExist(string _MAC)
        {
            return table.Exists(x => x.MAC_Address.Contains(_MAC));
        }

        public bool IPExist(string _IP)
        {
            return table.Exists(x => x.IP_Address.Contains(_IP));
        }

        public List<string> IPList()
        {
            return table.Select(_IP => _IP.IP_Address).ToList();
        }

        public string GetTable()
        {
            // Rows are encrypted one by one and joined with CRLF, which is the exact format the
            // string constructor parses.
            return String.Join("\r\n", (table.Select(_IP => Parser.desEncryptBase64(_IP.ToString())).ToList()));
        }

        public bool CheckCompare(string ip, string get_MAC)
        {
            // GetMACbyIP returns "" both for an unknown IP and for a row with no MAC. Comparing
            // against "" is therefore true in both cases.
            return GetMACbyIP(ip).Equals(get_MAC);
        }

        public void AddSubnetByIPList(List<string> IP_List)
        {
            List<string> _tmp = IP_List.Select(_IP => _IP.Substring(0, _IP.LastIndexOf('.')) + ".*").Distinct().ToList();

            for (int i = 0; i < _tmp.Count; i++)
                AddSubnet(_tmp[i]);
        }

        List<IPMaskMappingColumn> table;

        /// <summary>
        /// The lock object is static, so constructors on different instances also serialize their
        /// appends against each other.
        /// </summary>
        static object _lock = new object();
    }

}

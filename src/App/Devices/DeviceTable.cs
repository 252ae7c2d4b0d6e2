/*
 * Keeps a typed table of device records and the in-memory device registry in step, in both
 * directions. LoadDevices reads every row and builds a DeviceInfo and a connection object for each
 * row whose two timestamps parse. It registers devices whose key is not yet in the per-interface
 * SortedList inside Device_List, and hands the shared newDevice collection to the SQLite insert.
 * SaveDevice writes one DeviceInfo back into an existing or new row, matched on device key plus
 * interface string. RemoveDeviceRows deletes the rows that match a selected grid row, and all
 * three methods print any exception to the console instead of passing it on.
 */
namespace App.Devices {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    
    
    public partial class DeviceDataSet : global::System.Data.DataSet {
        public partial class DeviceTable : global::System.Data.TypedTableBase<DeviceTableRow> {

            /// <summary>
            /// Rows are rebuilt one at a time: parse both timestamps, copy the descriptive columns,
            /// then branch on the interface-type column to build the LPT, NET, USB or COM
            /// connection and choose the device key. A row yields no device when a timestamp fails
            /// to parse, when its interface text matches none of the four cases, or when a network
            /// row has an unknown net type. Only devices whose key is not yet in their interface's
            /// SortedList are added there and appended to newDevice. The lock used by SaveDevice
            /// and RemoveDeviceRows is not taken here.
            /// </summary>
            public void LoadDevices() {
                try {
                    // The loop works on a list of the rows taken at this moment, not on the live
                    // table enumeration; the list is cleared after the loop.
                    List<DeviceTableRow> rows = this.AsEnumerable().ToList();
                    foreach (DeviceTableRow row in rows)
                    {
                        // Each row has its own try, so an exception from one row (a failed
                        // conversion, a missing column, a throwing constructor, a cast on
                        // Device_List) is printed and the loop moves on to the next row.
                        try
                        {
                            // A fresh DeviceInfo for each row; it is passed by ref to whichever
                            // connection constructor the switch below picks.
                            VELSANIX.GlobalData.Structure.DeviceInfo device = new VELSANIX.GlobalData.Structure.DeviceInfo();
                            // Both timestamp cells are read as text and put through the same two
                            // Replace calls before DateTime.TryParse. The row is used only when
                            // both parses succeed, so a row with either value unparseable is
                            // skipped with nothing logged and nothing registered.
                            if (DateTime.TryParse(row[Localization.LazyStrings.aQO()].ToString().Replace(Localization.LazyStrings.apI(), Localization.LazyStrings.api()).Replace(Localization.LazyStrings.apJ(), Localization.LazyStrings.apj()), out DateTime lastUpdateTime) && DateTime.TryParse(row[Localization.LazyStrings.aQo()].ToString().Replace(Localization.LazyStrings.apI(), Localization.LazyStrings.api()).Replace(Localization.LazyStrings.apJ(), Localization.LazyStrings.apj()), out DateTime lastUpdateSuccessTime))
                            {
                                device._printer_name = row[Localization.LazyStrings.Jt()].ToString();
                                device._manual_name = row[Localization.LazyStrings.gK()].ToString();
                                device._model_name = row[Localization.LazyStrings.aQP()].ToString();
                                // Edition is converted with Convert.ToInt32 only when
                                // Parser.IsNumeric accepts the text; any text it rejects gives 0
                                // instead of an exception.
                                device._edition = VELSANIX.GlobalData.Parser.IsNumeric(row[Localization.LazyStrings.aQp()].ToString()) ? Convert.ToInt32(row[Localization.LazyStrings.aQp()].ToString()) : 0;
                                device._serial = row[Localization.LazyStrings.aQQ()].ToString();
                                device._fw_version = row[Localization.LazyStrings.aQq()].ToString();
                                device._eth_mac = row[Localization.LazyStrings.aQR()].ToString();
                                // IsWiFi is true only when the cell text equals the value from
                                // EJ(); any other text gives false. SaveDevice writes 1 or 0 into
                                // this column, so reading it back depends on EJ() matching the
                                // text form of the value written for true.
                                device.IsWiFi = row[Localization.LazyStrings.aQr()].ToString().Equals(Localization.LazyStrings.EJ()) ? true : false;
                                device._wifi_mac = row[Localization.LazyStrings.aQS()].ToString();
                                device._wifi_version = row[Localization.LazyStrings.aQs()].ToString();
                                // Same rule as IsWiFi: only text equal to EJ() counts as true.
                                device.IsBT = row[Localization.LazyStrings.aQT()].ToString().Equals(Localization.LazyStrings.EJ()) ? true : false;
                                device._bt_mac = row[Localization.LazyStrings.aQt()].ToString();
                                device._bt_version = row[Localization.LazyStrings.aQU()].ToString();
                                device._mileage = row[Localization.LazyStrings.jK()].ToString();
                                device._dpi = row[Localization.LazyStrings.apm()].ToString();
                                // The values parsed by the guard above are stored directly, so the
                                // timestamp cells are not parsed a second time.
                                device._last_update_time = lastUpdateTime;
                                device._last_update_success_time = lastUpdateSuccessTime;
                                device._status = row[Localization.LazyStrings.ig()].ToString();
                                // The case values are the same strings SaveDevice chooses for each
                                // connection type (CachedString47 for LPT, CachedString177 for
                                // NET, FG for USB, Fg for COM), so a row written by SaveDevice is
                                // read back through the matching case. Text that matches no case
                                // falls out of the switch without registering anything.
                                switch (row[Localization.LazyStrings.ds()].ToString()) {
                                    // Parallel-port case: one stored column supplies the display
                                    // info, the device key and the constructor argument for LPT.
                                    case var @case when @case == Localization.LazyStrings.CachedString47():
                                        device._io_interface_info = row[Localization.LazyStrings.aQu()].ToString();
                                        device._device_key = row[Localization.LazyStrings.aQu()].ToString();
                                        device._io_interface = new VELSANIX.GlobalData.Connection.LPT(row[Localization.LazyStrings.aQu()].ToString(), ref device);
                                        // Only the first device for a key is kept in this
                                        // interface's list, so a later row with the same key is
                                        // dropped and also left out of newDevice. Device_List must
                                        // already hold a SortedList under this case value;
                                        // otherwise the cast or Contains throws and only this row
                                        // is lost to the inner catch.
                                        if (!((SortedList)VELSANIX.GlobalData.Global.Device_List[Localization.LazyStrings.CachedString47()]).Contains(device._device_key))
                                        {
                                            ((SortedList)VELSANIX.GlobalData.Global.Device_List[Localization.LazyStrings.CachedString47()]).Add(device._device_key, device);
                                            // newDevice gathers just the devices registered for
                                            // the first time, and it is what gets passed to the
                                            // database insert after the loop.
                                            VELSANIX.GlobalData.Global.newDevice.Add(device);
                                        }
                                        break;
                                    // Network case: the device key is not read from a key column
                                    // but taken from one of the MAC fields copied above, depending
                                    // on the net type.
                                    case var case1 when case1 == Localization.LazyStrings.CachedString177():
                                        device._io_interface_info = row[Localization.LazyStrings.apc()].ToString();
                                        // A net type equal to fj() selects the Ethernet MAC as
                                        // key, and one equal to fK() selects the Wi-Fi MAC.
                                        if (row[Localization.LazyStrings.aQV()].ToString().Equals(Localization.LazyStrings.fj()))
                                        {
                                            device._device_key = device._eth_mac;
                                        }
                                        else if (row[Localization.LazyStrings.aQV()].ToString().Equals(Localization.LazyStrings.fK()))
                                        {
                                            device._device_key = device._wifi_mac;
                                        }
                                        else
                                        {
                                            // Inside the switch, continue moves the foreach to the
                                            // next row, so a network row with any other net type
                                            // is skipped with no log and no registration.
                                            continue;
                                        }
                                        // NET gets the address column, the net type, a flag that
                                        // is true only when its cell equals EJ(), and one more
                                        // column's text, plus the device by ref. SaveDevice reads
                                        // these four values back from the NET's _NetSetting as
                                        // net_ip, net_type, support6101 and snmp_mac.
                                        device._io_interface = new VELSANIX.GlobalData.Connection.NET(row[Localization.LazyStrings.apc()].ToString(), row[Localization.LazyStrings.aQV()].ToString(), Convert.ToBoolean(row[Localization.LazyStrings.aQv()].ToString().Equals(Localization.LazyStrings.EJ()) ? true : false), row[Localization.LazyStrings.apD()].ToString(), ref device);
                                        // Same first-one-wins rule as the LPT case, applied to the
                                        // network list; two rows that share a MAC give a single
                                        // device.
                                        if (!((SortedList)VELSANIX.GlobalData.Global.Device_List[Localization.LazyStrings.CachedString177()]).Contains(device._device_key))
                                        {
                                            ((SortedList)VELSANIX.GlobalData.Global.Device_List[Localization.LazyStrings.CachedString177()]).Add(device._device_key, device);
                                            VELSANIX.GlobalData.Global.newDevice.Add(device);
                                        }
                                        break;
                                    // USB case: _io_interface_info is set to the case string
                                    // itself rather than a column value, while the USB info column
                                    // supplies both the key and the constructor argument.
                                    case var case2 when case2 == Localization.LazyStrings.FG():
                                        device._io_interface_info = Localization.LazyStrings.FG();
                                        device._device_key = row[Localization.LazyStrings.aQW()].ToString();
                                        device._io_interface = new VELSANIX.GlobalData.Connection.USB(row[Localization.LazyStrings.aQW()].ToString(), ref device);
                                        if (!((SortedList)VELSANIX.GlobalData.Global.Device_List[Localization.LazyStrings.FG()]).Contains(device._device_key))
                                        {
                                            ((SortedList)VELSANIX.GlobalData.Global.Device_List[Localization.LazyStrings.FG()]).Add(device._device_key, device);
                                            VELSANIX.GlobalData.Global.newDevice.Add(device);
                                        }
                                        break;
                                    case var case3 when case3 == Localization.LazyStrings.Fg():
                                        // Serial case: the five port settings are copied as text
                                        // into an _RS232Setting without validation. SaveDevice
                                        // writes the same five fields back from GetInterfaceInfo.
                                        VELSANIX.GlobalData.Structure._RS232Setting rs = new VELSANIX.GlobalData.Structure._RS232Setting();
                                        rs.comport_portnumber = row[Localization.LazyStrings.aQw()].ToString();
                                        rs.comport_baudrate = row[Localization.LazyStrings.aQX()].ToString();
                                        rs.comport_databit = row[Localization.LazyStrings.aQx()].ToString();
                                        rs.comport_parity = row[Localization.LazyStrings.aQY()].ToString();
                                        rs.comport_stopbit = row[Localization.LazyStrings.aQy()].ToString();
                                        device._io_interface_info = row[Localization.LazyStrings.aQw()].ToString();
                                        // The port number is also the key, so two rows on the same
                                        // port end up as one registered device.
                                        device._device_key = row[Localization.LazyStrings.aQw()].ToString();
                                        device._io_interface = new VELSANIX.GlobalData.Connection.COM(rs, ref device);
                                        if (!((SortedList)VELSANIX.GlobalData.Global.Device_List[Localization.LazyStrings.Fg()]).Contains(device._device_key))
                                        {
                                            ((SortedList)VELSANIX.GlobalData.Global.Device_List[Localization.LazyStrings.Fg()]).Add(device._device_key, device);
                                            VELSANIX.GlobalData.Global.newDevice.Add(device);
                                        }
                                        break;
                                }
                            }
                        }
                        catch (Exception ex) { Console.WriteLine(ex.Message); Console.WriteLine(ex.StackTrace); }
                    }
                    // Clears only the local list; the table's rows are left untouched.
                    rows.Clear();
                    // Called once, after the loop, with the shared newDevice collection as it
                    // stands. If the outer try fails before this point, for example while listing
                    // the rows, the insert is skipped.
                    VELSANIX.GlobalData.FileIO_SQLite.Insert_DeviceList(VELSANIX.GlobalData.Global.newDevice);
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); Console.WriteLine(ex.StackTrace); }
            }

            /// <summary>
            /// Upserts one device. The connection's exact runtime type is mapped to an interface
            /// string, and RowFinder.A is called with the device key and that string. When it
            /// returns null a new row is made; every column is filled, and the row is added to the
            /// table only if it was new. Columns that belong to other interface types are set to
            /// the CachedString45() value (or 0 for the support flag), so a row carries only its
            /// own interface's settings. A null _io_interface throws at the first GetType call and
            /// ends in the catch.
            /// </summary>
            public void SaveDevice(VELSANIX.GlobalData.Structure.DeviceInfo device) {
                // Locks on the object returned by DeviceDataSet.gO(), the same call
                // RemoveDeviceRows locks on.
                lock (global::App.Devices.DeviceDataSet.gO())
                {
                    try {
                        // Every branch below either replaces this starting value or returns, so
                        // the starting value itself is never written to a row.
                        string interfaceType = Localization.LazyStrings.CachedString45();
                        // The checks compare exact types with GetType().Equals, so a subclass of
                        // any of the four connection classes falls through to the return.
                        if (device._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.NET))) {
                            interfaceType = Localization.LazyStrings.CachedString177();
                        } else if (device._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.USB))) {
                            interfaceType = Localization.LazyStrings.FG();
                        } else if (device._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.COM))) {
                            interfaceType = Localization.LazyStrings.Fg();
                        } else if (device._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.LPT))) {
                            interfaceType = Localization.LazyStrings.CachedString47();
                        } else {
                            // A connection of any other type leaves the table unchanged; returning
                            // inside the lock still releases it.
                            return;
                        }
                        // The key pair is device key plus interface string, so the same key under
                        // two interface types gives two separate rows. The same pair is written
                        // into the row just below.
                        SortedList keys = new SortedList();
                        keys.Add(Localization.LazyStrings.Ju(), device._device_key);
                        keys.Add(Localization.LazyStrings.ds(), interfaceType);
                        System.Data.DataRow row = RowFinder.A(this, keys);
                        bool isNew = false;
                        // A new row stays detached until the end and is added only after every
                        // column is set, so an exception partway leaves no half-filled new row in
                        // the table. A found row is edited in place, and an exception there leaves
                        // the columns already written.
                        if (row == null) { row = this.NewRow(); isNew = true; }
                        row[Localization.LazyStrings.Ju()] = device._device_key;
                        row[Localization.LazyStrings.ds()] = interfaceType;
                        row[Localization.LazyStrings.Jt()] = device._printer_name;
                        row[Localization.LazyStrings.gK()] = device._manual_name;
                        row[Localization.LazyStrings.aQP()] = device._model_name;
                        // Edition goes in as the int field; LoadDevices reads it back through
                        // IsNumeric and Convert.ToInt32.
                        row[Localization.LazyStrings.aQp()] = device._edition;
                        row[Localization.LazyStrings.aQQ()] = device._serial;
                        row[Localization.LazyStrings.aQq()] = device._fw_version;
                        row[Localization.LazyStrings.aQR()] = device._eth_mac;
                        // Booleans are stored as 1 or 0; LoadDevices turns them back into bools by
                        // comparing the cell text with EJ().
                        row[Localization.LazyStrings.aQr()] = device.IsWiFi == true ? 1 : 0;
                        row[Localization.LazyStrings.aQS()] = device._wifi_mac;
                        row[Localization.LazyStrings.aQs()] = device._wifi_version;
                        row[Localization.LazyStrings.aQT()] = device.IsBT == true ? 1 : 0;
                        // A null Bluetooth MAC or version is replaced with the CachedString45()
                        // value rather than written as null.
                        row[Localization.LazyStrings.aQt()] = device._bt_mac == null ? Localization.LazyStrings.CachedString45() : device._bt_mac;
                        row[Localization.LazyStrings.aQU()] = device._bt_version == null ? Localization.LazyStrings.CachedString45() : device._bt_version;
                        row[Localization.LazyStrings.jK()] = device._mileage;
                        row[Localization.LazyStrings.apm()] = device._dpi;
                        // Both times are written as text in the format from apZ(); LoadDevices
                        // parses them back after its two Replace calls, and a format that does not
                        // round-trip makes the row skip on load.
                        row[Localization.LazyStrings.aQO()] = device._last_update_time.ToString(Localization.LazyStrings.apZ());
                        row[Localization.LazyStrings.aQo()] = device._last_update_success_time.ToString(Localization.LazyStrings.apZ());
                        row[Localization.LazyStrings.ig()] = device._status;
                        // The USB info column gets GetInterfaceInfo() cast to String only for USB
                        // connections; the cast throws if that object is not a string, and the
                        // exception ends in the catch.
                        if (device._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.USB)))
                        {
                            row[Localization.LazyStrings.aQW()] = (String)device._io_interface.GetInterfaceInfo();
                        }
                        else
                        {
                            row[Localization.LazyStrings.aQW()] = Localization.LazyStrings.CachedString45();
                        }
                        // For COM, GetInterfaceInfo() is called and cast to _RS232Setting once for
                        // each of the five fields; these are the same five fields LoadDevices puts
                        // into its _RS232Setting.
                        if (device._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.COM)))
                        {
                            row[Localization.LazyStrings.aQw()] = ((VELSANIX.GlobalData.Structure._RS232Setting)device._io_interface.GetInterfaceInfo()).comport_portnumber;
                            row[Localization.LazyStrings.aQX()] = ((VELSANIX.GlobalData.Structure._RS232Setting)device._io_interface.GetInterfaceInfo()).comport_baudrate;
                            row[Localization.LazyStrings.aQx()] = ((VELSANIX.GlobalData.Structure._RS232Setting)device._io_interface.GetInterfaceInfo()).comport_databit;
                            row[Localization.LazyStrings.aQY()] = ((VELSANIX.GlobalData.Structure._RS232Setting)device._io_interface.GetInterfaceInfo()).comport_parity;
                            row[Localization.LazyStrings.aQy()] = ((VELSANIX.GlobalData.Structure._RS232Setting)device._io_interface.GetInterfaceInfo()).comport_stopbit;
                        }
                        else
                        {
                            row[Localization.LazyStrings.aQw()] = Localization.LazyStrings.CachedString45();
                            row[Localization.LazyStrings.aQX()] = Localization.LazyStrings.CachedString45();
                            row[Localization.LazyStrings.aQx()] = Localization.LazyStrings.CachedString45();
                            row[Localization.LazyStrings.aQY()] = Localization.LazyStrings.CachedString45();
                            row[Localization.LazyStrings.aQy()] = Localization.LazyStrings.CachedString45();
                        }
                        // For NET, the four _NetSetting values are written together with
                        // _last_tph_scan_mileage. That mileage column is filled only for network
                        // devices and is not read by LoadDevices.
                        if (device._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.NET)))
                        {
                            row[Localization.LazyStrings.aQV()] = ((VELSANIX.GlobalData.Structure._NetSetting)device._io_interface.GetInterfaceInfo()).net_type;
                            row[Localization.LazyStrings.apc()] = ((VELSANIX.GlobalData.Structure._NetSetting)device._io_interface.GetInterfaceInfo()).net_ip;
                            // support6101 is stored as 1 or 0, like the other flags.
                            row[Localization.LazyStrings.aQv()] = ((VELSANIX.GlobalData.Structure._NetSetting)device._io_interface.GetInterfaceInfo()).support6101 == true ? 1 : 0;
                            row[Localization.LazyStrings.apD()] = ((VELSANIX.GlobalData.Structure._NetSetting)device._io_interface.GetInterfaceInfo()).snmp_mac;
                            row[Localization.LazyStrings.aQZ()] = device._last_tph_scan_mileage;
                        }
                        else
                        {
                            row[Localization.LazyStrings.aQV()] = Localization.LazyStrings.CachedString45();
                            row[Localization.LazyStrings.apc()] = Localization.LazyStrings.CachedString45();
                            // The support flag defaults to numeric 0, while the other unused
                            // network columns get the CachedString45() value.
                            row[Localization.LazyStrings.aQv()] = 0;
                            row[Localization.LazyStrings.apD()] = Localization.LazyStrings.CachedString45();
                            row[Localization.LazyStrings.aQZ()] = Localization.LazyStrings.CachedString45();
                        }
                        // For LPT the object from GetInterfaceInfo() is stored as it is, without a
                        // cast; LoadDevices reads this column back with ToString.
                        if (device._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.LPT)))
                        {
                            row[Localization.LazyStrings.aQu()] = device._io_interface.GetInterfaceInfo();
                        }
                        else
                        {
                            row[Localization.LazyStrings.aQu()] = Localization.LazyStrings.CachedString45();
                        }
                        // Only a newly made row needs adding; changes to a found row are already
                        // in the table.
                        if (isNew) { this.Rows.Add(row); }
                    }
                    catch (Exception ex) { Console.WriteLine(ex.Message); Console.WriteLine(ex.StackTrace); }
                }
            }

            /// <summary>
            /// Deletes the table rows that correspond to one grid row. The Tag of the cell under
            /// CachedString20() gives the interface type, and the value of the cell under
            /// CachedString21() gives the identifier shown in the grid. An id is built from that
            /// identifier, then a predicate compares each row first by interface-specific fields
            /// and later by the id. Each row it selects is passed to this.a. Any exception,
            /// including one thrown inside the predicate, ends the whole call in the catch, and in
            /// that case this.a is called for none of the rows.
            /// </summary>
            public void RemoveDeviceRows(System.Windows.Forms.DataGridViewRow dataGridViewRow)
            {
                string id;
                // Same lock call as SaveDevice.
                lock (global::App.Devices.DeviceDataSet.gO())
                {
                    try
                    {
                        id = Localization.LazyStrings.CachedString45();
                        // For a USB grid row only a 17-character slice of the cell is used,
                        // starting at the first occurrence of Js(). If Js() is missing, IndexOf
                        // gives -1 and Substring throws; if fewer than 17 characters follow it,
                        // Substring throws as well. Either way the removal ends in the catch.
                        if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.FG()))
                        {
                            var devIdTemp = dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value.ToString().Substring(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value.ToString().IndexOf(Localization.LazyStrings.Js()), 17);
                            // The slice goes through Parser.desEncryptBase64, and then every JT()
                            // in the result is replaced with CachedString277().
                            id = VELSANIX.GlobalData.Parser.desEncryptBase64(devIdTemp).Replace(Localization.LazyStrings.JT(), Localization.LazyStrings.CachedString277());
                        }
                        else
                        {
                            // Other interface types feed the whole cell text through the same
                            // transform and replacement, so the two branches differ only in what
                            // is passed in.
                            id = VELSANIX.GlobalData.Parser.desEncryptBase64(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value.ToString()).Replace(Localization.LazyStrings.JT(), Localization.LazyStrings.CachedString277());
                        }

                        // The rows are listed before filtering; an empty table skips the predicate
                        // and deletes nothing.
                        List<DeviceTableRow> List = this.AsEnumerable().ToList();
                        if (List.Any())
                        {
                            //find      
                            List<DeviceTableRow> matches = List.Where(row =>
                            {
                                // The conditions are tried in order, and the first one whose grid
                                // tag and row type both match decides the result. The id
                                // comparison further down is reached only when no type pair
                                // applied.
                                if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.CachedString47()) && Convert.ToString(row[Localization.LazyStrings.ds()]).Equals(Localization.LazyStrings.CachedString47()))
                                {
                                    // The stored parallel port info is compared as text with the
                                    // grid value.
                                    return Convert.ToString(row[Localization.LazyStrings.aQu()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value);
                                }
                                else if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.CachedString177()) && Convert.ToString(row[Localization.LazyStrings.ds()]).Equals(Localization.LazyStrings.CachedString177()))
                                {
                                    // Network rows are matched by turning the stored bytes into
                                    // text with Parser.ByteArrayToString and comparing that text
                                    // with the cell value. string.Equals(object) is true only when
                                    // the cell holds a string with exactly the same text, and the
                                    // Byte[] cast throws if the column holds something else.
                                    return VELSANIX.GlobalData.Parser.ByteArrayToString((Byte[])row[Localization.LazyStrings.apD()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value);
                                }
                                else if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.CachedString177()) && Convert.ToString(row[Localization.LazyStrings.ds()]).Equals(Localization.LazyStrings.FG()))
                                {
                                    // Network-tagged grid row against a row typed FG(): first the
                                    // Ethernet or Wi-Fi MAC column must match the cell. As in
                                    // LoadDevices, the net type (fj() or fK()) chooses which MAC
                                    // is used, and any other net type leaves this false.
                                    Boolean readyToCheckAgain = false;
                                    if (Convert.ToString(row[Localization.LazyStrings.aQV()]).Equals(Localization.LazyStrings.fj()))
                                    {
                                        readyToCheckAgain = VELSANIX.GlobalData.Parser.ByteArrayToString((Byte[])row[Localization.LazyStrings.aQR()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value);
                                    }
                                    else if (Convert.ToString(row[Localization.LazyStrings.aQV()]).Equals(Localization.LazyStrings.fK()))
                                    {
                                        readyToCheckAgain = VELSANIX.GlobalData.Parser.ByteArrayToString((Byte[])row[Localization.LazyStrings.aQS()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value);
                                    }
                                    if (readyToCheckAgain)
                                    {
                                        // When the row's status equals akM(), two more grid cells
                                        // must also match: apW() against the apV() column and
                                        // apr() against the apq() column.
                                        if (Convert.ToString(row[Localization.LazyStrings.ig()]).Equals(Localization.LazyStrings.akM()) == true)
                                        {
                                            return Convert.ToString(row[Localization.LazyStrings.apV()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.apW()].Value) && Convert.ToString(row[Localization.LazyStrings.apq()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.apr()].Value);
                                        }
                                        else
                                        {
                                            // This branch runs only when the status does not equal
                                            // akM(), so the expression is always true here: any
                                            // row whose MAC matched is selected.
                                            return Convert.ToString(row[Localization.LazyStrings.ig()]).Equals(Localization.LazyStrings.akM()) != true;
                                        }
                                    }
                                    // A MAC mismatch returns false here, so for this type pair the
                                    // id comparison below is never tried.
                                    return false;
                                }
                                else if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.FG()) && Convert.ToString(row[Localization.LazyStrings.ds()]).Equals(Localization.LazyStrings.FG()))
                                {
                                    // USB rows: both sides are cut to 17 characters. The grid
                                    // value is cut from its first Js(). The stored value is cut
                                    // from its first acw() when either string starts with acw(),
                                    // and from its first Js() otherwise. For example, a stored
                                    // value that begins with acw() has IndexOf 0, so its first 17
                                    // characters are compared with the grid slice. A missing
                                    // marker or a short string makes Substring throw, and the
                                    // whole call ends in the catch.
                                    var devIdTemp = Convert.ToString(row[Localization.LazyStrings.aQW()]);
                                    var cellValTemp = dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value.ToString().Substring(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value.ToString().IndexOf(Localization.LazyStrings.Js()), 17);
                                    return devIdTemp.StartsWith(Localization.LazyStrings.acw()) || cellValTemp.StartsWith(Localization.LazyStrings.acw()) ? 
                                        devIdTemp.Substring(devIdTemp.IndexOf(Localization.LazyStrings.acw()), 17).Equals(cellValTemp) :
                                        devIdTemp.Substring(devIdTemp.IndexOf(Localization.LazyStrings.Js()), 17).Equals(cellValTemp);
                                }
                                else if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.Fg()) && Convert.ToString(row[Localization.LazyStrings.ds()]).Equals(Localization.LazyStrings.Fg()))
                                {
                                    // Serial rows match when the stored port-number text equals
                                    // the cell value.
                                    return Convert.ToString(row[Localization.LazyStrings.aQw()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value);
                                }
                                else if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.CachedString47()) && Convert.ToString(row[Localization.LazyStrings.ds()]).Equals(Localization.LazyStrings.CachedString47()))
                                {
                                    return Convert.ToString(row[Localization.LazyStrings.aQu()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value);
                                }
                                else if (Convert.ToString(row[Localization.LazyStrings.Ju()]).Equals(id))
                                {
                                    // A row whose key column text equals the derived id is
                                    // selected; this is reached only when no tag-and-type pair
                                    // above applied.
                                    return true;
                                }
                                else if (Convert.ToString(row[Localization.LazyStrings.aQr()]).Equals(Localization.LazyStrings.EJ()) && Convert.ToString(row[Localization.LazyStrings.aQT()]).Equals(Localization.LazyStrings.EJ()))
                                {
                                    if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.CachedString177()) && Convert.ToString(row[Localization.LazyStrings.ds()]).Equals(Localization.LazyStrings.FG()))
                                    {
                                        return VELSANIX.GlobalData.Parser.ByteArrayToString((Byte[])row[Localization.LazyStrings.aQS()]).Equals(id);
                                    } else if (dataGridViewRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.CachedString47()) && Convert.ToString(row[Localization.LazyStrings.ds()]).Equals(Localization.LazyStrings.CachedString47()))
                                    {
                                        return Convert.ToString(row[Localization.LazyStrings.aQu()]).Equals(dataGridViewRow.Cells[Localization.LazyStrings.CachedString21()].Value);
                                    }
                                }
                                // Any other combination does not match.
                                return false;
                            }).ToList();
                            // matches is a list already built by ToList, so calling this.a on each
                            // entry does not disturb the loop even if the table's rows change.
                            if (matches.Any())
                            {
                                foreach (var deleteL in matches)
                                {
                                    this.a(deleteL);
                                }
                            }
                        }
                    }
                    catch (Exception ex) { Console.WriteLine(ex.Message); Console.WriteLine(ex.StackTrace); }
                }
            }

            /// <summary>
            /// Parameterless constructor: sets the table name from Na() and calls s() between
            /// BeginInit and EndInit. BeginInit and EndInit are the ISupportInitialize calls that
            /// put off some of the table's setup work until EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DeviceTable() {
                this.TableName = Localization.LazyStrings.Na();
                this.BeginInit();
                this.s();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal DeviceTable(global::System.Data.DataTable table) {
                // Copies table-level settings from another DataTable; no columns or rows are
                // copied here. CaseSensitive, Locale and Namespace are taken only when they differ
                // from the source's own DataSet. The source must belong to a DataSet, or reading
                // table.DataSet throws.
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied without any comparison.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Deserialization constructor: the base constructor restores the table from info, and
            /// S() runs afterwards.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected DeviceTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.S();
            }

            /// <summary>
            /// Each column property returns the DataColumn field for one column, with no lookup
            /// done at call time.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn DeviceKeyColumn {
                get {
                    return this.deviceKeyColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn InterfaceTypeColumn {
                get {
                    return this.interfaceTypeColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn PrinterNameColumn {
                get {
                    return this.printerNameColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ManualNameColumn {
                get {
                    return this.manualNameColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ModelNameColumn {
                get {
                    return this.modelNameColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn EditionColumn {
                get {
                    return this.editionColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SerialColumn {
                get {
                    return this.serialColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn FwVersionColumn {
                get {
                    return this.fwVersionColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn EthMacColumn {
                get {
                    return this.ethMacColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn IsWiFiColumn {
                get {
                    return this.isWiFiColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn WifiMacColumn {
                get {
                    return this.wifiMacColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn WifiVersionColumn {
                get {
                    return this.wifiVersionColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn IsBTColumn {
                get {
                    return this.isBTColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn BtMacColumn {
                get {
                    return this.btMacColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn BtVersionColumn {
                get {
                    return this.btVersionColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn MileageColumn {
                get {
                    return this.mileageColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn DpiColumn {
                get {
                    return this.dpiColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn LastUpdateTimeColumn {
                get {
                    return this.lastUpdateTimeColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn LastUpdateSuccessTimeColumn {
                get {
                    return this.lastUpdateSuccessTimeColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.statusColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn UsbInfoColumn {
                get {
                    return this.usbInfoColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ComPortNumberColumn {
                get {
                    return this.comPortNumberColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ComBaudRateColumn {
                get {
                    return this.comBaudRateColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ComDataBitColumn {
                get {
                    return this.comDataBitColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ComParityColumn {
                get {
                    return this.comParityColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ComStopBitColumn {
                get {
                    return this.comStopBitColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn NetTypeColumn {
                get {
                    return this.netTypeColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn NetIpColumn {
                get {
                    return this.netIpColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn Support6101Column {
                get {
                    return this.support6101Column;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SnmpMacColumn {
                get {
                    return this.snmpMacColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn LastTphScanMileageColumn {
                get {
                    return this.lastTphScanMileageColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn LptInfoColumn {
                get {
                    return this.lptInfoColumn;
                }
            }
            
            /// <summary>
            /// Reports Rows.Count, which still includes rows marked Deleted until their changes are
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int RowCount {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed access by position: an index outside the row range throws
            /// IndexOutOfRangeException, and a row that is not a DeviceTableRow throws
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DeviceTableRow this[int index] {
                get {
                    return ((DeviceTableRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Custom accessors that change the handler field without a lock. Each pass reads the
            /// current delegate, builds the combined list, and stores it with CompareExchange only
            /// if no other thread has replaced the field in the meantime. If another thread got
            /// there first, the loop retries with the newer value, so handlers added at the same
            /// time are not lost.
            /// </summary>
            public event SecondTableRowChangeEventHandler DeviceRowChanged {
                add {
                    SecondTableRowChangeEventHandler current = this.rowChangedHandler;
                    SecondTableRowChangeEventHandler previous;
                    do
                    {
                        previous = current;
                        SecondTableRowChangeEventHandler combined = ((SecondTableRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = System.Threading.Interlocked.CompareExchange(ref this.rowChangedHandler, combined, previous);
                    }
                    while ((current != previous));
                }
                // Same retry loop with Delegate.Remove; removing a handler that is not in the list
                // returns the same delegate, so the exchange succeeds on the first pass and
                // nothing changes.
                remove {
                    SecondTableRowChangeEventHandler current = this.rowChangedHandler;
                    SecondTableRowChangeEventHandler previous;
                    do
                    {
                        previous = current;
                        SecondTableRowChangeEventHandler reduced = ((SecondTableRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = System.Threading.Interlocked.CompareExchange(ref this.rowChangedHandler, reduced, previous);
                    }
                    while ((current != previous));
                }
            }

            /// <summary>
            /// Same compare-and-retry pattern as DeviceRowChanged, applied to rowChangingHandler.
            /// </summary>
            public event SecondTableRowChangeEventHandler DeviceRowChanging {
                add {
                    SecondTableRowChangeEventHandler current = this.rowChangingHandler;
                    SecondTableRowChangeEventHandler previous;
                    do
                    {
                        previous = current;
                        SecondTableRowChangeEventHandler combined = ((SecondTableRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = System.Threading.Interlocked.CompareExchange(ref this.rowChangingHandler, combined, previous);
                    }
                    while ((current != previous));
                }
                remove {
                    SecondTableRowChangeEventHandler current = this.rowChangingHandler;
                    SecondTableRowChangeEventHandler previous;
                    do
                    {
                        previous = current;
                        SecondTableRowChangeEventHandler reduced = ((SecondTableRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = System.Threading.Interlocked.CompareExchange(ref this.rowChangingHandler, reduced, previous);
                    }
                    while ((current != previous));
                }
            }

            /// <summary>
            /// Same compare-and-retry pattern, applied to rowDeletedHandler.
            /// </summary>
            public event SecondTableRowChangeEventHandler DeviceRowDeleted {
                add {
                    SecondTableRowChangeEventHandler current = this.rowDeletedHandler;
                    SecondTableRowChangeEventHandler previous;
                    do
                    {
                        previous = current;
                        SecondTableRowChangeEventHandler combined = ((SecondTableRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = System.Threading.Interlocked.CompareExchange(ref this.rowDeletedHandler, combined, previous);
                    }
                    while ((current != previous));
                }
                remove {
                    SecondTableRowChangeEventHandler current = this.rowDeletedHandler;
                    SecondTableRowChangeEventHandler previous;
                    do
                    {
                        previous = current;
                        SecondTableRowChangeEventHandler reduced = ((SecondTableRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = System.Threading.Interlocked.CompareExchange(ref this.rowDeletedHandler, reduced, previous);
                    }
                    while ((current != previous));
                }
            }

            /// <summary>
            /// Same compare-and-retry pattern, applied to rowDeletingHandler.
            /// </summary>
            public event SecondTableRowChangeEventHandler DeviceRowDeleting {
                add {
                    SecondTableRowChangeEventHandler current = this.rowDeletingHandler;
                    SecondTableRowChangeEventHandler previous;
                    do
                    {
                        previous = current;
                        SecondTableRowChangeEventHandler combined = ((SecondTableRowChangeEventHandler)(global::System.Delegate.Combine(previous, value)));
                        current = System.Threading.Interlocked.CompareExchange(ref this.rowDeletingHandler, combined, previous);
                    }
                    while ((current != previous));
                }
                remove {
                    SecondTableRowChangeEventHandler current = this.rowDeletingHandler;
                    SecondTableRowChangeEventHandler previous;
                    do
                    {
                        previous = current;
                        SecondTableRowChangeEventHandler reduced = ((SecondTableRowChangeEventHandler)(global::System.Delegate.Remove(previous, value)));
                        current = System.Threading.Interlocked.CompareExchange(ref this.rowDeletingHandler, reduced, previous);
                    }
                    while ((current != previous));
                }
            }
            
            /// <summary>
            /// Adds a row that was already created. Rows.Add throws ArgumentException if the row is
            /// already in this table or belongs to another table, so a row from SaveDevice's lookup
            /// must not be added again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRow(DeviceTableRow row) {
                this.Rows.Add(row);
            }
        }
    }
}
#pragma warning restore 1591

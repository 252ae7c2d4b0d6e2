using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VELSANIX.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SOLVOFEN_CONSOLE_DB : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class PrinterListDataTable : global::System.Data.TypedTableBase<PrinterListRow> {
            
            private global::System.Data.DataColumn columnKey;
            
            private global::System.Data.DataColumn columnInterface;
            
            private global::System.Data.DataColumn columnPrinterName;
            
            private global::System.Data.DataColumn columnManualName;
            
            private global::System.Data.DataColumn columnModelName;
            
            private global::System.Data.DataColumn columnEdition;
            
            private global::System.Data.DataColumn columnSerialNumber;
            
            private global::System.Data.DataColumn columnFirmwareVersion;
            
            private global::System.Data.DataColumn columnEthMacAddress;
            
            private global::System.Data.DataColumn columnHasWiFi;
            
            private global::System.Data.DataColumn columnWiFiMacAddress;
            
            private global::System.Data.DataColumn columnWiFiVersion;
            
            private global::System.Data.DataColumn columnHasBT;
            
            private global::System.Data.DataColumn columnBTMacAddress;
            
            private global::System.Data.DataColumn columnBTVersion;
            
            private global::System.Data.DataColumn columnMileage;
            
            private global::System.Data.DataColumn columnDPI;
            
            private global::System.Data.DataColumn columnLastUpdateTime;
            
            private global::System.Data.DataColumn columnLastUpdateSuccessTime;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnUSBPath;
            
            private global::System.Data.DataColumn columnCOMName;
            
            private global::System.Data.DataColumn columnCOMBaudrate;
            
            private global::System.Data.DataColumn columnCOMDatabit;
            
            private global::System.Data.DataColumn columnCOMStopBit;
            
            private global::System.Data.DataColumn columnCOMParity;
            
            private global::System.Data.DataColumn columnNETType;
            
            private global::System.Data.DataColumn columnNETIP;
            
            private global::System.Data.DataColumn columnNETSupport6101;
            
            private global::System.Data.DataColumn columnNETSNMPMAC;
            
            private global::System.Data.DataColumn columnNETLastTPHScanMileage;

            private global::System.Data.DataColumn columnLPTPort;

            public void Load_Device_List_To_DB()
            {
                if (System.IO.Directory.Exists(GlobalData.Global.DirPath) && System.IO.File.Exists(GlobalData.Global.DirPath + GlobalData.Global.DeviceListName))
                {
                    try
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(GlobalData.Global.DirPath + GlobalData.Global.DeviceListName))
                        {
                            GlobalData.Structure.DeviceInfo device_info = new GlobalData.Structure.DeviceInfo();

                            string _interface = "";
                            string _lpt_port = "";
                            string _net_ip = "";
                            string _net_support_6101 = "";
                            string _net_type = "";
                            string _snmp_mac = "";
                            string _usb_path = "";
                            string _com_port_name = "";
                            string _com_port_baudrate = "";
                            string _com_port_databit = "";
                            string _com_port_parity = "";
                            string _com_port_stopbit = "";

                            while (sr.EndOfStream == false)
                            {
                                string tmp = sr.ReadLine();
                                try
                                {
                                if (tmp.Contains("Inerface:"))
                                {
                                    device_info = new GlobalData.Structure.DeviceInfo();
                                    _interface = tmp.Replace("Inerface:", "").TrimStart();
                                }
                                else if (tmp.Contains("Printer Name:"))
                                {
                                    device_info._printer_name = tmp.Replace("Printer Name:", "").TrimStart();
                                }
                                else if (tmp.Contains("Manual Name:"))
                                {
                                    device_info._manual_name = tmp.Replace("Manual Name:", "").TrimStart();
                                }
                                else if (tmp.Contains("Model Name:"))
                                {
                                    device_info._model_name = tmp.Replace("Model Name:", "").TrimStart();
                                }
                                else if (tmp.Contains("Edition:"))
                                {
                                    if (GlobalData.Parser.IsNumeric(tmp.Replace("Edition:", "").TrimStart()))
                                    {
                                        device_info._edition = Convert.ToInt32(tmp.Replace("Edition:", "").TrimStart());
                                    }
                                }
                                else if (tmp.Contains("Serial Number:"))
                                {
                                    device_info._serial = tmp.Replace("Serial Number:", "").TrimStart();
                                }
                                else if (tmp.Contains("Firmware Version:"))
                                {
                                    device_info._fw_version = tmp.Replace("Firmware Version:", "").TrimStart();
                                }
                                else if (tmp.Contains("Ethernet MAC Address:"))
                                {
                                    device_info._eth_mac = tmp.Replace("Ethernet MAC Address:", "").TrimStart();
                                }
                                else if (tmp.Contains("Wi-Fi MAC Address:"))
                                {
                                    device_info._wifi_mac = tmp.Replace("Wi-Fi MAC Address:", "").TrimStart();
                                }
                                else if (tmp.Contains("Wi-Fi Version:"))
                                {
                                    device_info._wifi_version = tmp.Replace("Wi-Fi Version:", "").TrimStart();
                                }
                                else if (tmp.Contains("Mileage:") && !tmp.Contains("Last TPH Scan Mileage:"))
                                {
                                    device_info._mileage = tmp.Replace("Mileage:", "").TrimStart();
                                }
                                else if (tmp.Contains("DPI:"))
                                {
                                    device_info._dpi = tmp.Replace("DPI:", "").TrimStart();
                                }
                                else if (tmp.Contains("Last Update Time:"))
                                {
                                    device_info._last_update_time = Convert.ToDateTime(tmp.Replace("Last Update Time:", "").TrimStart());
                                }
                                else if (tmp.Contains("Last Update Success Time:"))
                                {
                                    device_info._last_update_success_time = Convert.ToDateTime(tmp.Replace("Last Update Success Time:", "").TrimStart());
                                }
                                else if (tmp.Contains("Status:"))
                                {
                                    device_info._status = tmp.Replace("Status:", "").TrimStart().Replace("TPH Bad Dots", "Unhealthy TPH Dots");
                                }
                                else if (tmp.Contains("Has Wi-Fi:"))
                                {
                                    device_info.IsWiFi = Convert.ToBoolean(tmp.Replace("Has Wi-Fi:", "").TrimStart());
                                }
                                else if (tmp.Contains("LPT Port Name:"))
                                {
                                    _lpt_port = tmp.Replace("LPT Port Name:", "").TrimStart();
                                }
                                else if (tmp.Contains("NET Type:"))
                                {
                                    _net_type = tmp.Replace("NET Type:", "").TrimStart();
                                }
                                else if (tmp.Contains("NET IP:"))
                                {
                                    _net_ip = tmp.Replace("NET IP:", "").TrimStart();
                                }
                                else if (tmp.Contains("NET Support 6101:"))
                                {
                                    _net_support_6101 = tmp.Replace("NET Support 6101:", "").TrimStart();
                                }
                                else if (tmp.Contains("SNMP MAC:"))
                                {
                                    _snmp_mac = tmp.Replace("SNMP MAC:", "").TrimStart();
                                }
                                else if (tmp.Contains("Last TPH Scan Mileage:"))
                                {
                                    device_info._last_tph_scan_mileage = tmp.Replace("Last TPH Scan Mileage:", "").TrimStart();
                                }
                                else if (tmp.Contains("USB Path:"))
                                {
                                    _usb_path = tmp.Replace("USB Path:", "").TrimStart();
                                }
                                else if (tmp.Contains("COM Port Name:"))
                                {
                                    _com_port_name = tmp.Replace("COM Port Name:", "").TrimStart();
                                }
                                else if (tmp.Contains("COM Port Baudrate:"))
                                {
                                    _com_port_baudrate = tmp.Replace("COM Port Baudrate:", "").TrimStart();
                                }
                                else if (tmp.Contains("COM Port Databit:"))
                                {
                                    _com_port_databit = tmp.Replace("COM Port Databit:", "").TrimStart();
                                }
                                else if (tmp.Contains("COM Port Stopbit:"))
                                {
                                    _com_port_stopbit = tmp.Replace("COM Port Stopbit:", "").TrimStart();
                                }
                                else if (tmp.Contains("COM Port Parity:"))
                                {
                                    _com_port_parity = tmp.Replace("COM Port Parity:", "").TrimStart();
                                }
                                else if (tmp.Contains("//=================================================="))
                                {
                                    switch (_interface)
                                    {
                                        case "LPT":
                                            device_info._io_interface_info = _lpt_port;
                                            device_info._device_key = _lpt_port;
                                            device_info._io_interface = new GlobalData.Connection.LPT(_lpt_port, ref device_info);
                                            if (GlobalData.Global.Device_List["LPT"].Contains(device_info._device_key) == false)
                                            {
                                                GlobalData.Global.Device_List["LPT"].Add(device_info._device_key, device_info);
                                                GlobalData.Global.newDevice.Add(device_info);

                                                InsertOrUpdate_Device(device_info);
                                            }
                                            break;
                                        case "NET":
                                            device_info._io_interface_info = _net_ip;
                                            if (_net_type.Equals("Ethernet"))
                                            {
                                                device_info._device_key = device_info._eth_mac;
                                                device_info._io_interface = new GlobalData.Connection.NET(_net_ip, _net_type, Convert.ToBoolean(_net_support_6101), _snmp_mac, ref device_info);
                                                if (GlobalData.Global.Device_List["NET"].Contains(device_info._device_key) == false)
                                                {
                                                    GlobalData.Global.Device_List["NET"].Add(device_info._device_key, device_info);
                                                    GlobalData.Global.newDevice.Add(device_info);

                                                    InsertOrUpdate_Device(device_info);
                                                }
                                            }
                                            else if (_net_type.Equals("Wi-Fi"))
                                            {
                                                device_info._device_key = device_info._wifi_mac;
                                                device_info._io_interface = new GlobalData.Connection.NET(_net_ip, _net_type, Convert.ToBoolean(_net_support_6101), _snmp_mac, ref device_info);
                                                if (GlobalData.Global.Device_List["NET"].Contains(device_info._device_key) == false)
                                                {
                                                    GlobalData.Global.Device_List["NET"].Add(device_info._device_key, device_info);
                                                    GlobalData.Global.newDevice.Add(device_info);

                                                    InsertOrUpdate_Device(device_info);
                                                }
                                            }
                                            break;
                                        case "USB":
                                            device_info._io_interface_info = "USB";
                                            device_info._device_key = _usb_path;
                                            device_info._io_interface = new GlobalData.Connection.USB(_usb_path, ref device_info);
                                            if (GlobalData.Global.Device_List["USB"].Contains(device_info._device_key) == false)
                                            {

                                                GlobalData.Global.Device_List["USB"].Add(device_info._device_key, device_info);
                                                GlobalData.Global.newDevice.Add(device_info);

                                                InsertOrUpdate_Device(device_info);
                                            }
                                            break;
                                        case "COM":
                                            GlobalData.Structure._RS232Setting rs232_setting = new GlobalData.Structure._RS232Setting();
                                            rs232_setting.comport_portnumber = _com_port_name;
                                            rs232_setting.comport_baudrate = _com_port_baudrate;
                                            rs232_setting.comport_databit = _com_port_databit;
                                            rs232_setting.comport_parity = _com_port_parity;
                                            rs232_setting.comport_stopbit = _com_port_stopbit;

                                            device_info._io_interface_info = _com_port_name;
                                            device_info._device_key = _com_port_name;
                                            device_info._io_interface = new GlobalData.Connection.COM(rs232_setting, ref device_info);
                                            if (GlobalData.Global.Device_List["COM"].Contains(device_info._device_key) == false)
                                            {
                                                GlobalData.Global.Device_List["COM"].Add(device_info._device_key, device_info);
                                                GlobalData.Global.newDevice.Add(device_info);

                                                InsertOrUpdate_Device(device_info);
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine(ex.Message);
                                    Console.WriteLine(ex.StackTrace);
                                }
                            }
                        }

                        System.IO.File.Delete(GlobalData.Global.DirPath + GlobalData.Global.DeviceListName);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        Console.WriteLine(ex.StackTrace);
                    }
                }
            }

            public void Load_Device_List()
            {
                try
                {
                    List<PrinterListRow> LocalTable = new List<PrinterListRow>();
                    LocalTable = this.AsEnumerable().ToList();

                    foreach (PrinterListRow row in LocalTable)
                    {
                        GlobalData.Structure.DeviceInfo device_info = new GlobalData.Structure.DeviceInfo();
                        DateTime _last_time = new DateTime();
                        DateTime _success_time = new DateTime();

                        if (DateTime.TryParse(row["LastUpdateTime"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out _last_time) && DateTime.TryParse(row["LastUpdateSuccessTime"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out _success_time))
                        {
                            device_info._printer_name = row["PrinterName"].ToString();
                            device_info._manual_name = row["ManualName"].ToString();
                            device_info._model_name = row["ModelName"].ToString();
                            device_info._edition = GlobalData.Parser.IsNumeric(row["Edition"].ToString()) ? Convert.ToInt32(row["Edition"].ToString()) : 0;
                            device_info._serial = row["SerialNumber"].ToString();
                            device_info._fw_version = row["FirmwareVersion"].ToString();
                            device_info._eth_mac = row["EthMacAddress"].ToString();
                            device_info.IsWiFi = row["HasWiFi"].ToString().Equals("1") ? true : false;
                            device_info._wifi_mac = row["WiFiMacAddress"].ToString();
                            device_info._wifi_version = row["WiFiVersion"].ToString();
                            device_info.IsBT = row["HasBT"].ToString().Equals("1") ? true : false;
                            device_info._bt_mac = row["BTMacAddress"].ToString();
                            device_info._bt_version = row["BTVersion"].ToString();
                            device_info._mileage = row["Mileage"].ToString();
                            device_info._dpi = row["DPI"].ToString();
                            device_info._last_update_time = _last_time;
                            device_info._last_update_success_time = _success_time;
                            device_info._status = row["Status"].ToString();

                            switch (row["Interface"].ToString())
                            {
                                case "LPT":
                                    device_info._io_interface_info = row["LPTPort"].ToString();
                                    device_info._device_key = row["LPTPort"].ToString();
                                    device_info._io_interface = new GlobalData.Connection.LPT(row["LPTPort"].ToString(), ref device_info);

                                    if (GlobalData.Global.Device_List["LPT"].Contains(device_info._device_key) == false)
                                    {
                                        GlobalData.Global.Device_List["LPT"].Add(device_info._device_key, device_info);
                                        GlobalData.Global.newDevice.Add(device_info);
                                    }
                                    break;
                                case "NET":
                                    device_info._io_interface_info = row["NETIP"].ToString();
                                    if (row["NETType"].ToString().Equals("Ethernet"))
                                    {
                                        device_info._device_key = device_info._eth_mac;
                                        device_info._io_interface = new GlobalData.Connection.NET(row["NETIP"].ToString(),
                                            row["NETType"].ToString(), Convert.ToBoolean(row["NETSupport6101"].ToString().Equals("1") ? true : false),
                                            row["NETSNMPMAC"].ToString(), ref device_info);

                                        if (GlobalData.Global.Device_List["NET"].Contains(device_info._device_key) == false)
                                        {
                                            GlobalData.Global.Device_List["NET"].Add(device_info._device_key, device_info);
                                            GlobalData.Global.newDevice.Add(device_info);
                                        }
                                    }
                                    else if (row["NETType"].ToString().Equals("Wi-Fi"))
                                    {
                                        device_info._device_key = device_info._wifi_mac;
                                        device_info._io_interface = new GlobalData.Connection.NET(row["NETIP"].ToString(),
                                            row["NETType"].ToString(), Convert.ToBoolean(row["NETSupport6101"].ToString().Equals("1") ? true : false),
                                            row["NETSNMPMAC"].ToString(), ref device_info);

                                        if (GlobalData.Global.Device_List["NET"].Contains(device_info._device_key) == false)
                                        {
                                            GlobalData.Global.Device_List["NET"].Add(device_info._device_key, device_info);
                                            GlobalData.Global.newDevice.Add(device_info);
                                        }
                                    }

                                    break;
                                case "USB":
                                    device_info._io_interface_info = "USB";
                                    device_info._device_key = row["USBPath"].ToString();
                                    device_info._io_interface = new GlobalData.Connection.USB(row["USBPath"].ToString(), ref device_info);

                                    if (GlobalData.Global.Device_List["USB"].Contains(device_info._device_key) == false)
                                    {
                                        GlobalData.Global.Device_List["USB"].Add(device_info._device_key, device_info);
                                        GlobalData.Global.newDevice.Add(device_info);
                                    }
                                    break;
                                case "COM":
                                    GlobalData.Structure._RS232Setting rs232_setting = new GlobalData.Structure._RS232Setting();
                                    rs232_setting.comport_portnumber = row["COMName"].ToString();
                                    rs232_setting.comport_baudrate = row["COMBaudrate"].ToString();
                                    rs232_setting.comport_databit = row["COMDatabit"].ToString();
                                    rs232_setting.comport_parity = row["COMParity"].ToString();
                                    rs232_setting.comport_stopbit = row["COMStopBit"].ToString();

                                    device_info._io_interface_info = row["COMName"].ToString();
                                    device_info._device_key = row["COMName"].ToString();
                                    device_info._io_interface = new GlobalData.Connection.COM(rs232_setting, ref device_info);

                                    if (GlobalData.Global.Device_List["COM"].Contains(device_info._device_key) == false)
                                    {
                                        GlobalData.Global.Device_List["COM"].Add(device_info._device_key, device_info);
                                        GlobalData.Global.newDevice.Add(device_info);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(ex.StackTrace);
                }
            }

            public void Load_Device_List_To_SQLite()
            {
                try
                {
                    List<PrinterListRow> LocalTable = new List<PrinterListRow>();
                    LocalTable = this.AsEnumerable().ToList();

                    foreach (PrinterListRow row in LocalTable)
                    {
                        try
                        {
                            GlobalData.Structure.DeviceInfo device_info = new GlobalData.Structure.DeviceInfo();
                            DateTime _last_time = new DateTime();
                            DateTime _success_time = new DateTime();

                            if (DateTime.TryParse(row["LastUpdateTime"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out _last_time) && DateTime.TryParse(row["LastUpdateSuccessTime"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out _success_time))
                            {
                                device_info._printer_name = row["PrinterName"].ToString();
                                device_info._manual_name = row["ManualName"].ToString();
                                device_info._model_name = row["ModelName"].ToString();
                                device_info._edition = GlobalData.Parser.IsNumeric(row["Edition"].ToString()) ? Convert.ToInt32(row["Edition"].ToString()) : 0;
                                device_info._serial = row["SerialNumber"].ToString();
                                device_info._fw_version = row["FirmwareVersion"].ToString();
                                device_info._eth_mac = row["EthMacAddress"].ToString();
                                device_info.IsWiFi = row["HasWiFi"].ToString().Equals("1") ? true : false;
                                device_info._wifi_mac = row["WiFiMacAddress"].ToString();
                                device_info._wifi_version = row["WiFiVersion"].ToString();
                                device_info.IsBT = row["HasBT"].ToString().Equals("1") ? true : false;
                                device_info._bt_mac = row["BTMacAddress"].ToString();
                                device_info._bt_version = row["BTVersion"].ToString();
                                device_info._mileage = row["Mileage"].ToString();
                                device_info._dpi = row["DPI"].ToString();
                                device_info._last_update_time = _last_time;
                                device_info._last_update_success_time = _success_time;
                                device_info._status = row["Status"].ToString();

                                switch (row["Interface"].ToString())
                                {
                                    case "LPT":
                                        device_info._io_interface_info = row["LPTPort"].ToString();
                                        device_info._device_key = row["LPTPort"].ToString();
                                        device_info._io_interface = new GlobalData.Connection.LPT(row["LPTPort"].ToString(), ref device_info);

                                        if (GlobalData.Global.Device_List["LPT"].Contains(device_info._device_key) == false)
                                        {
                                            GlobalData.Global.Device_List["LPT"].Add(device_info._device_key, device_info);
                                            GlobalData.Global.newDevice.Add(device_info);
                                        }
                                        break;
                                    case "NET":
                                        device_info._io_interface_info = row["NETIP"].ToString();
                                        if (row["NETType"].ToString().Equals("Ethernet"))
                                        {
                                            device_info._device_key = device_info._eth_mac;
                                            device_info._io_interface = new GlobalData.Connection.NET(row["NETIP"].ToString(),
                                                row["NETType"].ToString(), Convert.ToBoolean(row["NETSupport6101"].ToString().Equals("1") ? true : false),
                                                row["NETSNMPMAC"].ToString(), ref device_info);

                                            if (GlobalData.Global.Device_List["NET"].Contains(device_info._device_key) == false)
                                            {
                                                GlobalData.Global.Device_List["NET"].Add(device_info._device_key, device_info);
                                                GlobalData.Global.newDevice.Add(device_info);
                                            }
                                        }
                                        else if (row["NETType"].ToString().Equals("Wi-Fi"))
                                        {
                                            device_info._device_key = device_info._wifi_mac;
                                            device_info._io_interface = new GlobalData.Connection.NET(row["NETIP"].ToString(),
                                                row["NETType"].ToString(), Convert.ToBoolean(row["NETSupport6101"].ToString().Equals("1") ? true : false),
                                                row["NETSNMPMAC"].ToString(), ref device_info);

                                            if (GlobalData.Global.Device_List["NET"].Contains(device_info._device_key) == false)
                                            {
                                                GlobalData.Global.Device_List["NET"].Add(device_info._device_key, device_info);
                                                GlobalData.Global.newDevice.Add(device_info);
                                            }
                                        }

                                        break;
                                    case "USB":
                                        device_info._io_interface_info = "USB";
                                        device_info._device_key = row["USBPath"].ToString();
                                        device_info._io_interface = new GlobalData.Connection.USB(row["USBPath"].ToString(), ref device_info);

                                        if (GlobalData.Global.Device_List["USB"].Contains(device_info._device_key) == false)
                                        {
                                            GlobalData.Global.Device_List["USB"].Add(device_info._device_key, device_info);
                                            GlobalData.Global.newDevice.Add(device_info);
                                        }
                                        break;
                                    case "COM":
                                        GlobalData.Structure._RS232Setting rs232_setting = new GlobalData.Structure._RS232Setting();
                                        rs232_setting.comport_portnumber = row["COMName"].ToString();
                                        rs232_setting.comport_baudrate = row["COMBaudrate"].ToString();
                                        rs232_setting.comport_databit = row["COMDatabit"].ToString();
                                        rs232_setting.comport_parity = row["COMParity"].ToString();
                                        rs232_setting.comport_stopbit = row["COMStopBit"].ToString();

                                        device_info._io_interface_info = row["COMName"].ToString();
                                        device_info._device_key = row["COMName"].ToString();
                                        device_info._io_interface = new GlobalData.Connection.COM(rs232_setting, ref device_info);

                                        if (GlobalData.Global.Device_List["COM"].Contains(device_info._device_key) == false)
                                        {
                                            GlobalData.Global.Device_List["COM"].Add(device_info._device_key, device_info);
                                            GlobalData.Global.newDevice.Add(device_info);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            Console.WriteLine(ex.StackTrace);
                        }
                    }

                    LocalTable.Clear();

                    // 新增資料至 deviceList.db
                    GlobalData.FileIO_SQLite.Insert_DeviceList(GlobalData.Global.newDevice);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(ex.StackTrace);
                }
            }

            public void InsertOrUpdate_Device(GlobalData.Structure.DeviceInfo deviceInfo)
            {
                lock (obj)
                {
                    try
                    {
                        string interface_str = "";
                        if (deviceInfo._io_interface.GetType().Equals(typeof(GlobalData.Connection.NET)))
                        {
                            interface_str = "NET";
                        }
                        else if (deviceInfo._io_interface.GetType().Equals(typeof(GlobalData.Connection.USB)))
                        {
                            interface_str = "USB";
                        }
                        else if (deviceInfo._io_interface.GetType().Equals(typeof(GlobalData.Connection.COM)))
                        {
                            interface_str = "COM";
                        }
                        else if (deviceInfo._io_interface.GetType().Equals(typeof(GlobalData.Connection.LPT)))
                        {
                            interface_str = "LPT";
                        }
                        else
                            return;

                        SortedList key_val = new SortedList();
                        key_val.Add("Key", deviceInfo._device_key);
                        key_val.Add("Interface", interface_str);
                        DataRow _findrow = DatasetTools.FindRow(this, key_val);
                        bool _newrow = false;
                        if (_findrow == null)
                        {
                            _findrow = NewRow();
                            _newrow = true;
                        }

                        _findrow["Key"] = deviceInfo._device_key;
                        _findrow["Interface"] = interface_str;
                        _findrow["PrinterName"] = deviceInfo._printer_name;
                        _findrow["ManualName"] = deviceInfo._manual_name;
                        _findrow["ModelName"] = deviceInfo._model_name;
                        _findrow["Edition"] = deviceInfo._edition;
                        _findrow["SerialNumber"] = deviceInfo._serial;
                        _findrow["FirmwareVersion"] = deviceInfo._fw_version;
                        _findrow["EthMacAddress"] = deviceInfo._eth_mac;
                        _findrow["HasWiFi"] = deviceInfo.IsWiFi ? 1 : 0;
                        _findrow["WiFiMacAddress"] = deviceInfo._wifi_mac;
                        _findrow["WiFiVersion"] = deviceInfo._wifi_version;
                        _findrow["HasBT"] = deviceInfo.IsBT ? 1 : 0;
                        _findrow["BTMacAddress"] = deviceInfo._bt_mac == null ? "" : deviceInfo._bt_mac;
                        _findrow["BTVersion"] = deviceInfo._bt_version == null ? "" : deviceInfo._bt_version;
                        _findrow["Mileage"] = deviceInfo._mileage;
                        _findrow["DPI"] = deviceInfo._dpi;
                        _findrow["LastUpdateTime"] = deviceInfo._last_update_time.ToString("yyyy/MM/dd HH:mm:ss");
                        _findrow["LastUpdateSuccessTime"] = deviceInfo._last_update_success_time.ToString("yyyy/MM/dd HH:mm:ss");
                        _findrow["Status"] = deviceInfo._status;

                        if (deviceInfo._io_interface.GetType().Equals(typeof(GlobalData.Connection.USB)))
                        {
                            _findrow["USBPath"] = (String)(deviceInfo._io_interface.GetInterfaceInfo());
                        }
                        else
                        {
                            _findrow["USBPath"] = "";
                        }

                        if (deviceInfo._io_interface.GetType().Equals(typeof(GlobalData.Connection.COM)))
                        {
                            _findrow["COMName"] = ((GlobalData.Structure._RS232Setting)(deviceInfo._io_interface.GetInterfaceInfo())).comport_portnumber;
                            _findrow["COMBaudrate"] = ((GlobalData.Structure._RS232Setting)(deviceInfo._io_interface.GetInterfaceInfo())).comport_baudrate;
                            _findrow["COMDatabit"] = ((GlobalData.Structure._RS232Setting)(deviceInfo._io_interface.GetInterfaceInfo())).comport_databit;
                            _findrow["COMStopBit"] = ((GlobalData.Structure._RS232Setting)(deviceInfo._io_interface.GetInterfaceInfo())).comport_stopbit;
                            _findrow["COMParity"] = ((GlobalData.Structure._RS232Setting)(deviceInfo._io_interface.GetInterfaceInfo())).comport_parity;
                        }
                        else
                        {
                            _findrow["COMName"] = "";
                            _findrow["COMBaudrate"] = "";
                            _findrow["COMDatabit"] = "";
                            _findrow["COMStopBit"] = "";
                            _findrow["COMParity"] = "";
                        }

                        if (deviceInfo._io_interface.GetType().Equals(typeof(GlobalData.Connection.NET)))
                        {
                            _findrow["NETType"] = ((GlobalData.Structure._NetSetting)(deviceInfo._io_interface.GetInterfaceInfo())).net_type;
                            _findrow["NETIP"] = ((GlobalData.Structure._NetSetting)(deviceInfo._io_interface.GetInterfaceInfo())).net_ip;
                            _findrow["NETSupport6101"] = (((GlobalData.Structure._NetSetting)(deviceInfo._io_interface.GetInterfaceInfo())).support6101 ? 1 : 0);
                            _findrow["NETSNMPMAC"] = ((GlobalData.Structure._NetSetting)(deviceInfo._io_interface.GetInterfaceInfo())).snmp_mac;
                            _findrow["NETLastTPHScanMileage"] = deviceInfo._last_tph_scan_mileage;
                        }
                        else
                        {
                            _findrow["NETType"] = "";
                            _findrow["NETIP"] = "";
                            _findrow["NETSupport6101"] = 0;
                            _findrow["NETSNMPMAC"] = "";
                            _findrow["NETLastTPHScanMileage"] = "";
                        }

                        if (deviceInfo._io_interface.GetType().Equals(typeof(GlobalData.Connection.LPT)))
                        {
                            _findrow["LPTPort"] = deviceInfo._io_interface.GetInterfaceInfo();
                        }
                        else
                        {
                            _findrow["LPTPort"] = "";
                        }

                        if (_newrow)
                        {
                            this.Rows.Add(_findrow);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        Console.WriteLine(ex.StackTrace);
                    }
                }
            }
        }
    }
}

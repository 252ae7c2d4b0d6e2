/*
 * Stores the program's printer list, status history, media names, SNMP IP-to-MAC pairs and users
 * in one SQLite file under Global.DirPath. Every method uses a single static connection, which
 * Create_ConnectDB or Connect opens and Disconnect closes. At start-up the load_*_to_DB methods
 * move older text files into the tables and then delete those files. Other load methods fill
 * Global.Device_List, Global.newDevice and Global.User_List, or return lists for the UI and
 * charts. Report queries select devices through DataGridView rows and share the temporary tables i
 * and p and two static hashtables, so their calls must come in order on one connection.
 * Row-changing writes serialize on the obj lock; most reads run without it.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Xml.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Text;
using App.Devices;
using VELSANIX.SystemFunction.Records;

namespace VELSANIX.GlobalData
{
    /// <summary>
    /// All members are static, so one set of fields and one connection serve the whole process. Any
    /// thread that calls these methods shares the same connection, the same temporary tables and
    /// the same two hashtables.
    /// </summary>
    internal class FileIO_SQLite
    {
        /// <summary>
        /// Lock taken by every method here that inserts, updates or deletes rows of PrinterList,
        /// Records, MediaSettings, SNMPIPMappingTable or User, and also by Disconnect and
        /// SNMP_GetMACbyIP. Two threads therefore never run those commands on the shared connection
        /// at once. C# monitors are re-entrant, so a method that already holds it can take it again
        /// without blocking.
        /// </summary>
        static readonly Object obj = new Object();
        /// <summary>
        /// Guards additions to the report list that load_device_report_table_to_DB builds while it
        /// reads the old report files.
        /// </summary>
        static readonly Object _loadReport = new Object();

        /// <summary>
        /// Base name of the database file. Create_ConnectDB, CreateSQLite and Connect each build
        /// the full path the same way, as Global.DirPath plus this name plus .sqlite, so all three
        /// refer to the same file.
        /// </summary>
        static string DatabaseName = "SOLVOFEN_CONSOLE_DB";

        /// <summary>
        /// The one connection used by every command in this class. It is null until Connect runs
        /// and null again after Disconnect. Temporary tables such as i and p live on this
        /// connection, so they last only as long as this object stays open.
        /// </summary>
        static SQLiteConnection m_dbConnection = null;

        /// <summary>
        /// Maps the transformed Records key of each selected device to its display name from the
        /// grid. The multi-device report methods fill it, and rows become report objects or sheet
        /// cells through it. The paged load_device_report(Paging) relies on whatever the last
        /// filling call left here.
        /// </summary>
        static Hashtable hashtable_Name = new Hashtable();
        /// <summary>
        /// Uses the same keys as hashtable_Name and holds each device's DPI as a double, which is
        /// 203 when the device's _dpi text is not numeric. It supplies the DPI for a record whose
        /// own DPI column is empty, such as rows imported from the old report files.
        /// </summary>
        static Hashtable hashtable_DPI = new Hashtable();

        /// <summary>
        /// Returns true only when the database file was missing and this call created it and its
        /// four tables. An existing file is only opened and false is returned, so tables an older
        /// file lacks are never added here. An exception that reaches this level is logged and also
        /// gives false, so false alone does not tell the caller which case happened. The User table
        /// is not created on this path.
        /// </summary>
        public static bool Create_ConnectDB() {
            try {
                if (File.Exists(Global.DirPath + DatabaseName + ".sqlite")) {
                    Connect();
                    return false;
                }
                // The order matters: the file must exist before Connect opens it, and each CREATE
                // TABLE needs the open connection. Each table method logs and swallows its own
                // failure, so true here only means no exception reached this level.
                CreateSQLite();
                Connect();
                CreateTable_MediaSettings();
                CreateTable_PrinterList();
                CreateTable_Records();
                CreateTable_SNMPIPMappingTable();
                return true;
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                return false;
            }
        }// 嘗試初始化，如果不存在則建立

        /// <summary>
        /// Reports whether a table has a column by asking the schema, not a result set. An unknown
        /// table name returns no rows, and the result is then false.
        /// </summary>
        public static bool ColumnExists(string tableName, string columnName)
        {
            using (SQLiteCommand cmd = new SQLiteCommand($"PRAGMA table_info({tableName});", m_dbConnection))
            {
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Names compare case-insensitively, which matches SQLite's own treatment
                        // of column names.
                        if (reader["name"].ToString().Equals(columnName, StringComparison.OrdinalIgnoreCase))
                            return true;
                    }
                    return false;
                }
            }
        }
        /// <summary>
        /// Adds columnName as a TEXT column to tableName, then separately makes sure Records has a
        /// PsnDPI column. SQLite rejects adding a column that already exists, and that error is not
        /// caught here. Callers should therefore test with ColumnExists first.
        /// </summary>
        public static void AddNewColumn(string tableName, string columnName)
        {
            // Both names go into the statement unquoted, so they must be plain identifiers without
            // spaces or quotes.
            using (SQLiteCommand cmd = new SQLiteCommand($"ALTER TABLE {tableName} ADD COLUMN {columnName} TEXT;", m_dbConnection))
            {
                cmd.ExecuteNonQuery();
            }
            // This step runs on every call, whatever table was named above. Any AddNewColumn call
            // therefore also gives Records the PsnDPI column that the multi-device statistics
            // loader looks for.
            if (!ColumnExists("Records", "PsnDPI"))
                new SQLiteCommand("ALTER TABLE Records ADD COLUMN PsnDPI TEXT;", m_dbConnection).ExecuteNonQuery();
        }

        /// <summary>
        /// Creates Global.DirPath when it is missing, then creates the database file through
        /// SQLiteConnection.CreateFile. It returns false after logging when either step throws.
        /// Create_ConnectDB calls it only after finding that no file exists at the path.
        /// </summary>
        public static bool CreateSQLite() {
            try {
                // Creating the folder first lets the file be made on a first run, when the data
                // folder may not exist yet.
                if (!Directory.Exists(Global.DirPath))
                    Directory.CreateDirectory(Global.DirPath);
                SQLiteConnection.CreateFile(Global.DirPath + DatabaseName + ".sqlite");
                return true;  // 創建成功
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                Console.WriteLine("Error: DB \"" + DatabaseName + "\" already exist");
                return false; // 創建失敗時返回失敗資訊
            }
        }    // 創建DB，如果DB存在則會回傳Exception

        /// <summary>
        /// Media names with their type (Label or Ribbon), length and piece count, all stored as
        /// text. The UNIQUE pair of type and name makes INSERT OR IGNORE in Insert_MediaList skip a
        /// name already stored for that type. IF NOT EXISTS makes a repeated call leave the table
        /// as it is.
        /// </summary>
        public static void CreateTable_MediaSettings() {
            try {
                SQLiteCommand CreateTable = new SQLiteCommand(
                    @"CREATE TABLE IF NOT EXISTS [MediaSettings] (
                    [MediaType]   TEXT(255) NOT NULL,
                    [MediaName]   TEXT(255) NOT NULL,
                    [MediaLength] TEXT(64)  NOT NULL,
                    [LabelPieces] TEXT(64)  NOT NULL,
                    UNIQUE([MediaType], [MediaName])
                );", m_dbConnection);
                CreateTable.ExecuteNonQuery();
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                Console.WriteLine("Error: Table \"MediaSettings\" already exist");
            }
        }
        /// <summary>
        /// One row per saved device. Interface holds the runtime class name of the device's
        /// connection object (LPT, NET, USB or COM), and Key holds the device key load_device_list
        /// rebuilds: the port for LPT, the Ethernet or Wi-Fi MAC for NET, the path for USB, the
        /// port name for COM. Only the columns of a row's own interface carry values; the writers
        /// put empty strings or 0 in the others. Key alone is the primary key, so two rows can
        /// never share a Key, even with different Interface values.
        /// </summary>
        public static void CreateTable_PrinterList() {
            try {
                SQLiteCommand CreateTable = new SQLiteCommand(
                    @"CREATE TABLE IF NOT EXISTS [PrinterList] (
                    [Key]                   TEXT(255) PRIMARY KEY,
                    [Interface]             TEXT(8)   NOT NULL,

                    [PrinterName]           TEXT(128) NOT NULL,
                    [ManualName]            TEXT(128) NOT NULL,
                    [ModelName]             TEXT(128) NOT NULL,
                    [Edition]               INT       NOT NULL,
                    [SerialNumber]          TEXT(128) NOT NULL,
                    [FirmwareVersion]       TEXT(128) NOT NULL,

                    [EthMacAddress]         TEXT(32)  NOT NULL,

                    [HasWiFi]               TINYINT   NOT NULL,
                    [WiFiMacAddress]        TEXT(32)  NOT NULL,
                    [WiFiVersion]           TEXT(32)  NOT NULL,

                    [HasBT]                 TINYINT   NOT NULL,
                    [BTMacAddress]          TEXT(32)  NOT NULL,
                    [BTVersion]             TEXT(32)  NOT NULL,

                    [Mileage]               TEXT(32)  NOT NULL,
                    [DPI]                   TEXT(8)   NOT NULL,

                    [LastUpdateTime]        TEXT(32)  NOT NULL,
                    [LastUpdateSuccessTime] TEXT(32)  NOT NULL,
                    [Status]                TEXT(64)  NOT NULL,

                    [USBPath]               LONGTEXT  NULL,

                    [COMName]               TEXT(128) NULL,
                    [COMBaudrate]           TEXT(16)  NULL,
                    [COMDatabit]            TEXT(8)   NULL,
                    [COMStopBit]            TEXT(8)   NULL,
                    [COMParity]             TEXT(8)   NULL,

                    [NETType]               TEXT(16)  NULL,
                    [NETIP]                 TEXT(16)  NULL,
                    [NETSupport6101]        TINYINT   NULL,
                    [NETSNMPMAC]            TEXT(32)  NULL,
                    [NETLastTPHScanMileage] TEXT(32)  NULL,

                    [LPTPort]               LONGTEXT  NULL,

                    UNIQUE([Key], [Interface])
                );", m_dbConnection);
                CreateTable.ExecuteNonQuery();
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                Console.WriteLine("Error: Table \"PrinterList\" already exist");
            }
        }
        /// <summary>
        /// One row per status snapshot of a device. The save_device_report and Insert_ReportList
        /// methods append rows, and nothing in this class updates one in place. Id is an integer
        /// primary key that SQLite assigns, normally one above the largest stored. Most writers
        /// store Date as year-first text, and the report queries and delete_device_report compare
        /// those texts to select by time. Key holds the transformed form built from a grid row, not
        /// the PrinterList Key.
        /// </summary>
        public static void CreateTable_Records() {
            try {
                SQLiteCommand CreateTable = new SQLiteCommand(
                    @"CREATE TABLE IF NOT EXISTS [Records] (
                    [Id]                  INTEGER PRIMARY KEY,
                    [Interface]           TEXT(4)   NOT NULL,
                    [Key]                 TEXT(32)  NOT NULL,
                    [Date]                TEXT(32)  NOT NULL,
                    [Status]              TEXT(64)  NOT NULL,
                    [IP]                  TEXT(32)  NOT NULL,
                    [Model]               TEXT(32)  NOT NULL,
                    [Firmware]            TEXT(32)  NOT NULL,
                    [Serial]              TEXT(32)  NOT NULL,
                    [Mileage]             TEXT(32)  NOT NULL,
                    [BattCap]             TEXT(4)   NOT NULL,
                    [BattHealth]          TEXT(16)  NOT NULL,
                    [DPI]                 TEXT(8)   NOT NULL,
                    [TPH_SERIAL]          TEXT(32)  NOT NULL,
                    [CUTTER_SERIAL]       TEXT(32)  NOT NULL,
                    [CUTTER_COUNT]        TEXT(16)  NOT NULL,
                    [LABEL_COUNT]         TEXT(16)  NOT NULL,
                    [LABEL_W]             TEXT(16)  NOT NULL,
                    [LABEL_H]             TEXT(16)  NOT NULL,
                    [SPEED]               TEXT(4)   NOT NULL,
                    [DENSITY]             TEXT(4)   NOT NULL,
                    [TPHBadDot]           TEXT(4)   NOT NULL,
                    [TPHScanMileage]      TEXT(32)  NOT NULL,
                    [TPHProfile]          LONGTEXT  NOT NULL,
                    [Maintenance_Current] TEXT(32)  NOT NULL,
                    [Maintenance_Next]    TEXT(32)  NOT NULL,
                    [TPH_Current]         TEXT(32)  NOT NULL,
                    [TPH_Next]            TEXT(32)  NOT NULL,
                    [Platen_Current]      TEXT(32)  NOT NULL,
                    [Platen_Next]         TEXT(32)  NOT NULL,
                    [Cutter_Current]      TEXT(32)  NOT NULL,
                    [Cutter_Next]         TEXT(32)  NOT NULL,
                    [Label_Current]       TEXT(32)  NOT NULL,
                    [Label_Next]          TEXT(32)  NOT NULL,
                    [Maintenance_Status]  TEXT(32)  NOT NULL,
                    [PaperInfo]           LONGTEXT  NOT NULL,
                    [RibbonInfo]          LONGTEXT  NOT NULL
                );", m_dbConnection);
                CreateTable.ExecuteNonQuery();
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                Console.WriteLine("Error: Table \"Records\" already exist");
            }
        }
        /// <summary>
        /// IP to MAC pairs. NETIP is the primary key, so each IP holds at most one MAC. The writers
        /// below also delete any other IP that carries the same MAC, which keeps each MAC on at
        /// most one IP.
        /// </summary>
        public static void CreateTable_SNMPIPMappingTable() {
            try {
                SQLiteCommand CreateTable = new SQLiteCommand(
                    @"CREATE TABLE IF NOT EXISTS [SNMPIPMappingTable] (
                    [NETIP]      TEXT(16) PRIMARY KEY,
                    [NETSNMPMAC] TEXT(32) NOT NULL
                );", m_dbConnection);
                CreateTable.ExecuteNonQuery();
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                Console.WriteLine("Error: Table \"DatabaseName\" already exist");
            }
        }
        /// <summary>
        /// Creates the User table that load_user_list reads and user_list_to_DB writes.
        /// Create_ConnectDB does not call this, so it must run before either of those on a new
        /// file. It returns true whenever the command ran, including when the table already
        /// existed, and false after logging a failure.
        /// </summary>
        public static bool CreateTable_User() {
            try {
                SQLiteCommand CreateTable = new SQLiteCommand(
                    @"CREATE TABLE IF NOT EXISTS [User] (
                    [UserID]               TEXT(255) NOT NULL PRIMARY KEY,
                    [UserPasword]          TEXT(255) NOT NULL,
                    [Admin]                TINYINT   NOT NULL,
                    [UserPermission_Add]   TINYINT   NOT NULL,
                    [UserPermission_Set]   TINYINT   NOT NULL,
                    [AvalibleGroup]        LONGTEXT  NOT NULL
                );", m_dbConnection);
                CreateTable.ExecuteNonQuery();
                return true;
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                Console.WriteLine("Error: Table \"User\" already exist");
                return false; // 創建失敗時返回失敗資訊
            }
        }

        /// <summary>
        /// Opens the shared connection only when none is held, so repeated calls reuse the first
        /// connection. Version=3 in the connection string selects the SQLite 3 file format. A
        /// failure to open is logged rather than thrown, so callers find out only when a later
        /// command fails.
        /// </summary>
        public static void Connect() {
            try {
                if (m_dbConnection == null) {
                    m_dbConnection = new SQLiteConnection("Data Source=" + Global.DirPath + DatabaseName + ".sqlite;Version=3;");
                    m_dbConnection.Open();
                }
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Closes and drops the shared connection while holding obj, so it waits for any locked
        /// write to finish first. Temporary tables i and p go away with the connection.
        /// m_dbConnection is used without a null check, so calling this while no connection is held
        /// throws.
        /// </summary>
        public static void Disconnect() {
            lock (obj) {
                m_dbConnection.Close();
                m_dbConnection = null;
            }
        }

        /// <summary>
        /// Checks the columns of the reader's current result set rather than the table schema, so
        /// the answer holds only for the SELECT being read. load_device_list and the multi-device
        /// statistics loader use it for PsnDPI, which only files upgraded by AddNewColumn contain.
        /// </summary>
        public static bool HasColumn(SQLiteDataReader reader, string columnName)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i).Equals(columnName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Turns any value into text that can sit between single quotes in a SQL literal by
        /// doubling each quote, so Bob's becomes Bob''s. Convert.ToString gives an empty string for
        /// null, so a null field is stored as ''. The raw string-built statements below pass their
        /// text values through this.
        /// </summary>
        private static string SqlText(object value) {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the in-memory devices from PrinterList. Each row becomes a Structure.DeviceInfo
        /// with a connection object chosen by its Interface text. The device is then added to the
        /// SortedList for that interface in Global.Device_List, and to Global.newDevice, unless
        /// that SortedList already holds its key. No lock is taken and nothing is caught, so errors
        /// from the reader or the casts reach the caller.
        /// </summary>
        public static void load_device_list() {
            SQLiteCommand LoadData = new SQLiteCommand("SELECT * FROM [PrinterList];", m_dbConnection);
            SQLiteDataReader reader_data = LoadData.ExecuteReader();
            while (reader_data.Read()) {
                Structure.DeviceInfo newDevice = new Structure.DeviceInfo();


                DateTime tryDate1, tryDate2;
                // Stored times may carry the Chinese morning and afternoon markers; these are
                // swapped for AM and PM so DateTime.TryParse can read them. Both time columns must
                // parse, or the whole row is skipped and the device is not loaded.
                if (DateTime.TryParse(reader_data["LastUpdateTime"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out tryDate1) && DateTime.TryParse(reader_data["LastUpdateSuccessTime"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out tryDate2)) {
                    newDevice._printer_name = reader_data["PrinterName"].ToString();
                    newDevice._manual_name = reader_data["ManualName"].ToString();
                    newDevice._model_name = reader_data["ModelName"].ToString();
                    // Edition falls back to 0 when the stored text is not numeric, for example
                    // when it is empty.
                    newDevice._edition = reader_data["Edition"].ToString().IsNumeric() ? Convert.ToInt32(reader_data["Edition"].ToString()) : 0;
                    newDevice._serial = reader_data["SerialNumber"].ToString();
                    newDevice._fw_version = reader_data["FirmwareVersion"].ToString();
                    newDevice._eth_mac = reader_data["EthMacAddress"].ToString();
                    // The writers store HasWiFi and HasBT as 1 or 0, so only the text 1 counts as
                    // true.
                    newDevice.IsWiFi = reader_data["HasWiFi"].ToString().Equals("1") ? true : false;
                    newDevice._wifi_mac = reader_data["WiFiMacAddress"].ToString();
                    newDevice._wifi_version = reader_data["WiFiVersion"].ToString();
                    newDevice.IsBT = reader_data["HasBT"].ToString().Equals("1") ? true : false;
                    newDevice._bt_mac = reader_data["BTMacAddress"].ToString();
                    newDevice._bt_version = reader_data["BTVersion"].ToString();
                    newDevice._mileage = reader_data["Mileage"].ToString();
                    newDevice._dpi = reader_data["DPI"].ToString();
                    newDevice._last_update_time = tryDate1;
                    newDevice._last_update_success_time = tryDate2;
                    newDevice._status = reader_data["Status"].ToString();
                    // PsnDPI exists only in files where AddNewColumn added it to PrinterList.
                    // Older files leave _psn_dpi as the DeviceInfo constructor set it.
                    if (HasColumn(reader_data, "PsnDPI"))
                        newDevice._psn_dpi = reader_data["PsnDPI"].ToString();
                    // The Interface text must equal one of the connection class names the writers
                    // store through GetType().Name. A row with any other value matches no case and
                    // is never registered.
                    string Interface = reader_data["Interface"].ToString();
                    switch (Interface) {
                        // An LPT device uses its port name both as its key and as its interface
                        // info.
                        case "LPT": {
                                newDevice._io_interface_info = reader_data["LPTPort"].ToString();
                                newDevice._device_key = reader_data["LPTPort"].ToString();

                                newDevice._io_interface = new VELSANIX.GlobalData.Connection.LPT(reader_data["LPTPort"].ToString(), ref newDevice);
                                // Each interface name in Device_List maps to a SortedList keyed by
                                // device key. If the key is already present, the device loaded
                                // earlier is kept and this one is dropped, so Global.newDevice
                                // gains no duplicate either.
                                if (!((SortedList)Global.Device_List["LPT"]).Contains(newDevice._device_key)) {
                                    ((SortedList)Global.Device_List["LPT"]).Add(newDevice._device_key, newDevice);
                                    Global.newDevice.Add(newDevice);
                                }
                                break;
                            }
                        case "NET": {
                                newDevice._io_interface_info = reader_data["NETIP"].ToString();
                                // A NET device is keyed by the MAC of the side it connects
                                // through, Ethernet or Wi-Fi. The continue inside this switch
                                // continues the outer while loop. A row with any other NETType is
                                // therefore dropped before any connection object is made.
                                switch ((string)reader_data["NETType"].ToString()) {
                                    case "Ethernet":
                                newDevice._device_key = (string)newDevice._eth_mac ?? "";
                                        break;
                                    case "Wi-Fi":
                                newDevice._device_key = (string)newDevice._wifi_mac ?? "";
                                        break;
                                    default:
                                        continue;
                                }
                                // NETSupport6101 is stored as 1 or 0, so the flag given to the NET
                                // object is true only for 1. The NET object also receives the
                                // stored IP, NET type and SNMP MAC.
                                newDevice._io_interface = new VELSANIX.GlobalData.Connection.NET(reader_data["NETIP"].ToString(), reader_data["NETType"].ToString(), Convert.ToBoolean(reader_data["NETSupport6101"].ToString().Equals("1") ? true : false), reader_data["NETSNMPMAC"].ToString(), ref newDevice);
                                if (!((SortedList)Global.Device_List["NET"]).Contains(newDevice._device_key)) {
                                    ((SortedList)Global.Device_List["NET"]).Add(newDevice._device_key, newDevice);
                                    Global.newDevice.Add(newDevice);
                                }
                                break;
                            }
                        // A USB device uses its stored path as its key, while its interface info
                        // is the fixed text USB.
                        case "USB": {
                                newDevice._io_interface_info = "USB";
                                newDevice._device_key = reader_data["USBPath"].ToString();
                                newDevice._io_interface = new VELSANIX.GlobalData.Connection.USB(reader_data["USBPath"].ToString(), ref newDevice);
                                if (!((SortedList)Global.Device_List["USB"]).Contains(newDevice._device_key)) {
                                    ((SortedList)Global.Device_List["USB"]).Add(newDevice._device_key, newDevice);
                                    Global.newDevice.Add(newDevice);
                                }
                                break;
                            }
                        // A COM device gets its serial settings rebuilt from the five COM columns,
                        // and its port name serves as both key and interface info.
                        case "COM": {
                                Structure._RS232Setting rs232 = new Structure._RS232Setting();
                                rs232.comport_portnumber = reader_data["COMName"].ToString();
                                rs232.comport_baudrate = reader_data["COMBaudrate"].ToString();
                                rs232.comport_databit = reader_data["COMDatabit"].ToString();
                                rs232.comport_parity = reader_data["COMParity"].ToString();
                                rs232.comport_stopbit = reader_data["COMStopBit"].ToString();
                                newDevice._io_interface_info = reader_data["COMName"].ToString();
                                newDevice._device_key = reader_data["COMName"].ToString();
                                newDevice._io_interface = new VELSANIX.GlobalData.Connection.COM(rs232, ref newDevice);
                                if (!((SortedList)Global.Device_List["COM"]).Contains(newDevice._device_key)) {
                                    ((SortedList)Global.Device_List["COM"]).Add(newDevice._device_key, newDevice);
                                    Global.newDevice.Add(newDevice);
                                }
                                break;
                            }
                    }
                }
            }

            reader_data.Close();
            reader_data.Dispose();
        }   // 從SQLite讀取DeviceList
        /// <summary>
        /// Imports the older plain-text device list at Global.DirPath plus Global.DeviceListName.
        /// Lines of the form Label: value fill one device, and a separator line starting with //
        /// ends the block and registers that device as load_device_list does. After the whole file
        /// is read, every device in Global.newDevice goes to Insert_DeviceList, and then the text
        /// file is deleted. A failure before the delete keeps the file, so a later call can read it
        /// again. The elapsed time is logged either way.
        /// </summary>
        public static void load_device_list_to_DB() {
            DateTime startReadTime = DateTime.Now;
            if (Directory.Exists(Global.DirPath) && File.Exists(Global.DirPath + Global.DeviceListName)) {
                try {
                    using (StreamReader objReader = new StreamReader(Global.DirPath + Global.DeviceListName)) {
                        // One DeviceInfo is filled until an Inerface: line replaces it. Lines
                        // before the first Inerface: line fill an object whose empty interface
                        // text matches no case, so it is never registered.
                        Structure.DeviceInfo newDevice = new Structure.DeviceInfo();
                        // The interface-specific values live outside the device object and are not
                        // cleared when a new block begins. A block that lacks one of these lines
                        // reuses the value left by the block before it.
                        string Inerface = "";
                        string LPTPort = "";
                        string NETIP = "";
                        string NETType = "";
                        string NETSupport6101 = "";
                        string NETTMIB = "";
                        string USBPath = "";
                        string COMPortNumber = "";
                        string COMBaudRate = "";
                        string COMDataBits = "";
                        string COMStopBits = "";
                        string COMParity = "";
                        while (!objReader.EndOfStream) {
                            // Each line has its own try. A bad value is logged, only that line is
                            // lost, and parsing goes on with the next line.
                            try {
                                string line = objReader.ReadLine();
                                // The branches use Contains and are tested top to bottom, so the
                                // first label found anywhere in a line wins. This order is why the
                                // Mileage branch must exclude lines with the Last TPH Scan Mileage
                                // label, which also contains Mileage:.
                                if (line.Contains("Inerface:")) {
                                    newDevice = new Structure.DeviceInfo(); //initialize data_struct
                                    Inerface = line.Replace("Inerface:", "").TrimStart();
                                } else if (line.Contains("Printer Name:")) {
                                    newDevice._printer_name = line.Replace("Printer Name:", "").TrimStart();
                                } else if (line.Contains("Manual Name:")) {
                                    newDevice._manual_name = line.Replace("Manual Name:", "").TrimStart();
                                } else if (line.Contains("Model Name:")) {
                                    newDevice._model_name = line.Replace("Model Name:", "").TrimStart();
                                } else if (line.Contains("Edition:")) {
                                    // A non-numeric edition leaves the field at its default
                                    // instead of throwing.
                                    if (line.Replace("Edition:", "").TrimStart().IsNumeric()) {
                                        newDevice._edition = Convert.ToInt32(line.Replace("Edition:", "").TrimStart());
                                    }
                                } else if (line.Contains("Serial Number:")) {
                                    newDevice._serial = line.Replace("Serial Number:", "").TrimStart();
                                } else if (line.Contains("Firmware Version:")) {
                                    newDevice._fw_version = line.Replace("Firmware Version:", "").TrimStart();
                                } else if (line.Contains("Ethernet MAC Address:")) {
                                    newDevice._eth_mac = line.Replace("Ethernet MAC Address:", "").TrimStart();
                                } else if (line.Contains("Wi-Fi MAC Address:")) {
                                    newDevice._wifi_mac = line.Replace("Wi-Fi MAC Address:", "").TrimStart();
                                } else if (line.Contains("Wi-Fi Version:")) {
                                    newDevice._wifi_version = line.Replace("Wi-Fi Version:", "").TrimStart();
                                } else if (line.Contains("Mileage:") && !line.Contains("Last TPH Scan Mileage:")) {
                                    newDevice._mileage = line.Replace("Mileage:", "").TrimStart();
                                } else if (line.Contains("DPI:")) {
                                    newDevice._dpi = line.Replace("DPI:", "").TrimStart();
                                } else if (line.Contains("Last Update Time:")) {
                                    // Convert.ToDateTime parses with the current culture. Text it
                                    // cannot read throws, the catch below logs it, and the time
                                    // keeps its earlier value.
                                    newDevice._last_update_time = Convert.ToDateTime(line.Replace("Last Update Time:", "").TrimStart());
                                } else if (line.Contains("Last Update Success Time:")) {
                                    newDevice._last_update_success_time = Convert.ToDateTime(line.Replace("Last Update Success Time:", "").TrimStart());
                                } else if (line.Contains("Status:")) {
                                    // The old status text TPH Bad Dots is renamed to Unhealthy TPH
                                    // Dots, the name the report filters search for at position 4.
                                    newDevice._status = line.Replace("Status:", "").TrimStart().Replace("TPH Bad Dots", "Unhealthy TPH Dots");
                                } else if (line.Contains("Has Wi-Fi:")) {
                                    // Convert.ToBoolean accepts only True or False, in any case.
                                    // Any other text throws and leaves IsWiFi unchanged.
                                    newDevice.IsWiFi = Convert.ToBoolean(line.Replace("Has Wi-Fi:", "").TrimStart());
                                } else if (line.Contains("LPT Port Name:")) {
                                    LPTPort = line.Replace("LPT Port Name:", "").TrimStart();
                                } else if (line.Contains("NET Type:")) {
                                    NETType = line.Replace("NET Type:", "").TrimStart();
                                } else if (line.Contains("NET IP:")) {
                                    NETIP = line.Replace("NET IP:", "").TrimStart();
                                } else if (line.Contains("NET Support 6101:")) {
                                    NETSupport6101 = line.Replace("NET Support 6101:", "").TrimStart();
                                } else if (line.Contains("SNMP MAC:")) {
                                    NETTMIB = line.Replace("SNMP MAC:", "").TrimStart();
                                } else if (line.Contains("Last TPH Scan Mileage:")) {
                                    newDevice._last_tph_scan_mileage = line.Replace("Last TPH Scan Mileage:", "").TrimStart();
                                } else if (line.Contains("USB Path:")) {
                                    USBPath = line.Replace("USB Path:", "").TrimStart();
                                } else if (line.Contains("COM Port Name:")) {
                                    COMPortNumber = line.Replace("COM Port Name:", "").TrimStart();
                                } else if (line.Contains("COM Port Baudrate:")) {
                                    COMBaudRate = line.Replace("COM Port Baudrate:", "").TrimStart();
                                } else if (line.Contains("COM Port Databit:")) {
                                    COMDataBits = line.Replace("COM Port Databit:", "").TrimStart();
                                } else if (line.Contains("COM Port Stopbit:")) {
                                    COMStopBits = line.Replace("COM Port Stopbit:", "").TrimStart();
                                } else if (line.Contains("COM Port Parity:")) {
                                    COMParity = line.Replace("COM Port Parity:", "").TrimStart();
                                } else if (line.Contains("//==================================================")) {   // end of device block
                                    switch (Inerface) {
                                        case "LPT": {
                                                newDevice._io_interface_info = LPTPort;
                                                newDevice._device_key = (string)LPTPort ?? "";
                                                newDevice._io_interface = new VELSANIX.GlobalData.Connection.LPT(LPTPort, ref newDevice);
                                                if (!((SortedList)Global.Device_List["LPT"]).Contains(newDevice._device_key)) {
                                                    ((SortedList)Global.Device_List["LPT"]).Add(newDevice._device_key, newDevice);
                                                    Global.newDevice.Add(newDevice);
                                                }
                                                break;
                                            }
                                        case "NET": {
                                                newDevice._io_interface_info = NETIP;
                                                switch (NETType) {
                                                    case "Ethernet":
                                                newDevice._device_key = (string)newDevice._eth_mac ?? "";
                                                        break;
                                                    case "Wi-Fi":
                                                newDevice._device_key = (string)newDevice._wifi_mac ?? "";
                                                        break;
                                                    default:
                                                        // As in load_device_list, this continue moves on to
                                                        // the next line of the file, so a NET block with
                                                        // another NET Type is never registered.
                                                        continue;
                                                }
                                                // Convert.ToBoolean needs True or False here. An
                                                // empty or different NET Support 6101 value throws,
                                                // the catch below logs it, and that device is not
                                                // registered.
                                                newDevice._io_interface = new VELSANIX.GlobalData.Connection.NET(NETIP, NETType, Convert.ToBoolean(NETSupport6101), NETTMIB, ref newDevice);
                                                if (!((SortedList)Global.Device_List["NET"]).Contains(newDevice._device_key)) {
                                                    ((SortedList)Global.Device_List["NET"]).Add(newDevice._device_key, newDevice);
                                                    Global.newDevice.Add(newDevice);
                                                }
                                                break;
                                            }
                                        case "USB": {
                                                newDevice._io_interface_info = "USB";
                                                // A USB block is keyed by the raw path, and its
                                                // interface info is the fixed text USB.
                                                newDevice._device_key = USBPath;
                                                newDevice._io_interface = new VELSANIX.GlobalData.Connection.USB(USBPath, ref newDevice);
                                                if (!((SortedList)Global.Device_List["USB"]).Contains(newDevice._device_key)) {
                                                    ((SortedList)Global.Device_List["USB"]).Add(newDevice._device_key, newDevice);
                                                    Global.newDevice.Add(newDevice);
                                                }
                                                break;
                                            }
                                        case "COM": {
                                                // A COM block gets its serial settings from the five
                                                // COM values gathered since the previous block.
                                                Structure._RS232Setting rs232 = new Structure._RS232Setting();
                                                rs232.comport_portnumber = COMPortNumber;
                                                rs232.comport_baudrate = COMBaudRate;
                                                rs232.comport_databit = COMDataBits;
                                                rs232.comport_parity = COMParity;
                                                rs232.comport_stopbit = COMStopBits;
                                                newDevice._io_interface_info = COMPortNumber;
                                                newDevice._device_key = (string)COMPortNumber ?? "";
                                                newDevice._io_interface = new VELSANIX.GlobalData.Connection.COM(rs232, ref newDevice);
                                                if (!((SortedList)Global.Device_List["COM"]).Contains(newDevice._device_key)) {
                                                    ((SortedList)Global.Device_List["COM"]).Add(newDevice._device_key, newDevice);
                                                    Global.newDevice.Add(newDevice);
                                                }
                                                break;
                                            }
                                    }
                                }
                            } catch (Exception ex) {
                                Console.WriteLine(ex.StackTrace);
                            }
                        }
                    }
                    // Writes everything in Global.newDevice, which can also hold devices that
                    // load_device_list added earlier. Insert_DeviceList ignores keys already in
                    // PrinterList, so those devices are not stored twice.
                    Insert_DeviceList(Global.newDevice);
                    // The text file is removed only after the insert returns, so an exception
                    // earlier leaves it for another attempt.
                    File.Delete(Global.DirPath + Global.DeviceListName);
                } catch (Exception e) {
                    Console.WriteLine(e.StackTrace);
                }
            }
            DateTime endReadTime = DateTime.Now;
            Console.WriteLine("LoadToDB:" + (endReadTime.Subtract(startReadTime)).TotalMilliseconds.ToString());
        }
        /// <summary>
        /// Returns one entry per NET row of PrinterList, carrying its key, names, IP and 6101 flag.
        /// The list is read without taking obj. Update_device_CommandPort writes the same flag back
        /// by Key.
        /// </summary>
        public static List<Structure.DeviceInfo_Net> load_net_device_port_list() {
            List<Structure.DeviceInfo_Net> net_list = new List<Structure.DeviceInfo_Net>();
            SQLiteCommand LoadData = new SQLiteCommand("SELECT [Key],[PrinterName],[ManualName],[NETIP],[NETSupport6101] FROM [PrinterList] WHERE [Interface] = 'NET';", m_dbConnection);
            SQLiteDataReader reader_data = LoadData.ExecuteReader();
            while (reader_data.Read()) {
                Structure.DeviceInfo_Net tmp = new Structure.DeviceInfo_Net();
                tmp.Key = reader_data["Key"].ToString();
                tmp._printer_name = reader_data["PrinterName"].ToString();
                tmp._manual_name = reader_data["ManualName"].ToString();
                tmp.NETIP = reader_data["NETIP"].ToString();
                // A flag that is not numeric, such as the empty text of a NULL column, is read as
                // 1. An unset flag is therefore treated as set.
                if (reader_data["NETSupport6101"].ToString().IsNumeric()) {
                    tmp.NETSupport6101 = Convert.ToInt32(reader_data["NETSupport6101"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                } else
                    tmp.NETSupport6101 = 1;
                net_list.Add(tmp);
            }
            reader_data.Close();
            reader_data.Dispose();
            return net_list;
        }  // 從SQLite讀出Net設備列表

        /// <summary>
        /// Saves one device as an upsert. The INSERT OR IGNORE adds the row when its Key is new,
        /// and the UPDATE in the same command then writes every column to the row that matches both
        /// Key and Interface. Key alone is the primary key, so if the Key is already stored under
        /// another Interface, the insert does nothing and the update matches no row. Columns of
        /// other interfaces are written as empty strings or 0. The method runs under obj and logs
        /// its errors.
        /// </summary>
        public static void InsertOrUpdate_device(Structure.DeviceInfo deviceInfo) {
            lock (obj) {
                try {
                    SQLiteCommand DBCommand = new SQLiteCommand(
                        @"INSERT OR IGNORE INTO [PrinterList] ([Key], [Interface], [PrinterName], [ManualName], [ModelName], [Edition], [SerialNumber], [FirmwareVersion], [EthMacAddress], [HasWiFi], [WiFiMacAddress], [WiFiVersion], [HasBT], [BTMacAddress], [BTVersion], [Mileage], [DPI], [LastUpdateTime], [LastUpdateSuccessTime], [Status], [USBPath], [COMName], [COMBaudrate], [COMDatabit], [COMStopBit], [COMParity], [NETType], [NETIP], [NETSupport6101], [NETSNMPMAC], [NETLastTPHScanMileage], [LPTPort]) VALUES (@Key, @Interface, @PrinterName, @ManualName, @ModelName, @Edition, @SerialNumber, @FirmwareVersion, @EthMacAddress, @HasWiFi, @WiFiMacAddress, @WiFiVersion, @HasBT, @BTMacAddress, @BTVersion, @Mileage, @DPI, @LastUpdateTime, @LastUpdateSuccessTime, @Status, @USBPath, @COMName, @COMBaudrate, @COMDatabit, @COMStopBit, @COMParity, @NETType, @NETIP, @NETSupport6101, @NETSNMPMAC, @NETLastTPHScanMileage, @LPTPort);
UPDATE [PrinterList] SET [PrinterName] = @PrinterName, [ManualName] = @ManualName, [ModelName]= @ModelName, [Edition] = @Edition, [SerialNumber] = @SerialNumber, [FirmwareVersion] = @FirmwareVersion, [EthMacAddress]= @EthMacAddress, [HasWiFi] = @HasWiFi, [WiFiMacAddress] = @WiFiMacAddress, [WiFiVersion] = @WiFiVersion, [HasBT] = @HasBT, [BTMacAddress] = @BTMacAddress, [BTVersion] = @BTVersion, [Mileage] = @Mileage, [DPI] = @DPI, [LastUpdateTime] = @LastUpdateTime, [LastUpdateSuccessTime] = @LastUpdateSuccessTime, [Status] = @Status, [USBPath] = @USBPath, [COMName] = @COMName, [COMBaudrate] = @COMBaudrate, [COMDatabit] = @COMDatabit, [COMStopBit] = @COMStopBit, [COMParity] = @COMParity, [NETType] = @NETType, [NETIP] = @NETIP, [NETSupport6101] = @NETSupport6101, [NETSNMPMAC] = @NETSNMPMAC, [NETLastTPHScanMileage] = @NETLastTPHScanMileage, [LPTPort] = @LPTPort WHERE ([Key] = @Key AND [Interface] = @Interface);", m_dbConnection);
                    // Interface takes the runtime class name of the connection object, which is
                    // exactly the text load_device_list switches on when reading the row back.
                    DBCommand.Parameters.Add("@Key", System.Data.DbType.AnsiString).Value = (string)deviceInfo._device_key;
                    DBCommand.Parameters.Add("@Interface", System.Data.DbType.AnsiString).Value = deviceInfo._io_interface.GetType().Name;
                    DBCommand.Parameters.Add("@PrinterName", System.Data.DbType.AnsiString).Value = (string)deviceInfo._printer_name;
                    DBCommand.Parameters.Add("@ManualName", System.Data.DbType.AnsiString).Value = (string)deviceInfo._manual_name;
                    DBCommand.Parameters.Add("@ModelName", System.Data.DbType.AnsiString).Value = (string)deviceInfo._model_name;
                    DBCommand.Parameters.Add("@Edition", System.Data.DbType.Int32).Value = (int)deviceInfo._edition;
                    DBCommand.Parameters.Add("@SerialNumber", System.Data.DbType.AnsiString).Value = (string)deviceInfo._serial;
                    DBCommand.Parameters.Add("@FirmwareVersion", System.Data.DbType.AnsiString).Value = (string)deviceInfo._fw_version;
                    DBCommand.Parameters.Add("@EthMacAddress", System.Data.DbType.AnsiString).Value = (string)deviceInfo._eth_mac;
                    // Booleans are passed as 1 or 0, which matches the readers' checks for the
                    // text 1.
                    DBCommand.Parameters.Add("@HasWiFi", System.Data.DbType.Boolean).Value = (bool)deviceInfo.IsWiFi ? 1 : 0;
                    DBCommand.Parameters.Add("@WiFiMacAddress", System.Data.DbType.AnsiString).Value = (string)deviceInfo._wifi_mac;
                    DBCommand.Parameters.Add("@WiFiVersion", System.Data.DbType.AnsiString).Value = (string)deviceInfo._wifi_version;
                    DBCommand.Parameters.Add("@HasBT", System.Data.DbType.Boolean).Value = (bool)deviceInfo.IsBT ? 1 : 0;
                    // A missing Bluetooth MAC or version is stored as an empty string, because
                    // these columns are NOT NULL.
                    DBCommand.Parameters.Add("@BTMacAddress", System.Data.DbType.AnsiString).Value = (string)deviceInfo._bt_mac ?? "";
                    DBCommand.Parameters.Add("@BTVersion", System.Data.DbType.AnsiString).Value = (string)deviceInfo._bt_version ?? "";
                    DBCommand.Parameters.Add("@Mileage", System.Data.DbType.AnsiString).Value = (string)deviceInfo._mileage;
                    DBCommand.Parameters.Add("@DPI", System.Data.DbType.AnsiString).Value = (string)deviceInfo._dpi;
                    // Times use a fixed year-first pattern that load_device_list can parse back
                    // with DateTime.TryParse.
                    DBCommand.Parameters.Add("@LastUpdateTime", System.Data.DbType.AnsiString).Value = deviceInfo._last_update_time.ToString("yyyy/MM/dd HH:mm:ss");
                    DBCommand.Parameters.Add("@LastUpdateSuccessTime", System.Data.DbType.AnsiString).Value = deviceInfo._last_update_success_time.ToString("yyyy/MM/dd HH:mm:ss");
                    DBCommand.Parameters.Add("@Status", System.Data.DbType.AnsiString).Value = (string)deviceInfo._status;

                    DBCommand.Parameters.Add("@PsnDPI", System.Data.DbType.AnsiString).Value = (string)deviceInfo._psn_dpi;

                    // The casts below expect GetInterfaceInfo to return a path string for USB, an
                    // _RS232Setting for COM, a _NetSetting for NET and a port string for LPT. Each
                    // column group is filled only for its own class.
                    if (deviceInfo._io_interface.GetType().Name.Equals("USB")) {
                        DBCommand.Parameters.Add("@USBPath", System.Data.DbType.AnsiString).Value = (string)deviceInfo._io_interface.GetInterfaceInfo();
                    } else {
                        DBCommand.Parameters.Add("@USBPath", System.Data.DbType.AnsiString).Value = "";
                    }

                    if (deviceInfo._io_interface.GetType().Name.Equals("COM")) {
                        DBCommand.Parameters.Add("@COMName", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_portnumber;
                        DBCommand.Parameters.Add("@COMBaudrate", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_baudrate;
                        DBCommand.Parameters.Add("@COMDatabit", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_databit;
                        DBCommand.Parameters.Add("@COMStopBit", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_stopbit;
                        DBCommand.Parameters.Add("@COMParity", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_parity;
                    } else {
                        DBCommand.Parameters.Add("@COMName", System.Data.DbType.AnsiString).Value = "";
                        DBCommand.Parameters.Add("@COMBaudrate", System.Data.DbType.AnsiString).Value = "";
                        DBCommand.Parameters.Add("@COMDatabit", System.Data.DbType.AnsiString).Value = "";
                        DBCommand.Parameters.Add("@COMStopBit", System.Data.DbType.AnsiString).Value = "";
                        DBCommand.Parameters.Add("@COMParity", System.Data.DbType.AnsiString).Value = "";
                    }

                    // The last TPH scan mileage is kept only for NET devices; other interfaces
                    // store an empty string.
                    if (deviceInfo._io_interface.GetType().Name.Equals("NET")) {
                        DBCommand.Parameters.Add("@NETType", System.Data.DbType.AnsiString).Value = ((Structure._NetSetting)deviceInfo._io_interface.GetInterfaceInfo()).net_type;
                        DBCommand.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = ((Structure._NetSetting)deviceInfo._io_interface.GetInterfaceInfo()).net_ip;
                        DBCommand.Parameters.Add("@NETSupport6101", System.Data.DbType.Boolean).Value = (((Structure._NetSetting)deviceInfo._io_interface.GetInterfaceInfo()).support6101 ? 1 : 0);
                        DBCommand.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = ((Structure._NetSetting)deviceInfo._io_interface.GetInterfaceInfo()).snmp_mac;
                        DBCommand.Parameters.Add("@NETLastTPHScanMileage", System.Data.DbType.AnsiString).Value = (string)deviceInfo._last_tph_scan_mileage;
                    } else {
                        DBCommand.Parameters.Add("@NETType", System.Data.DbType.AnsiString).Value = "";
                        DBCommand.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = "";
                        DBCommand.Parameters.Add("@NETSupport6101", System.Data.DbType.Boolean).Value = 0;
                        DBCommand.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = "";
                        DBCommand.Parameters.Add("@NETLastTPHScanMileage", System.Data.DbType.AnsiString).Value = "";
                    }

                    if (deviceInfo._io_interface.GetType().Name.Equals("LPT")) {
                        DBCommand.Parameters.Add("@LPTPort", System.Data.DbType.AnsiString).Value = (string)deviceInfo._io_interface.GetInterfaceInfo();
                    } else {
                        DBCommand.Parameters.Add("@LPTPort", System.Data.DbType.AnsiString).Value = "";
                    }
                    // Both statements run in this one call and share the same parameter set.
                    DBCommand.ExecuteNonQuery();

                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        } // 單一新增、更新設備資訊
        /// <summary>
        /// Inserts many devices inside one transaction. Rows whose Key is already stored are left
        /// as they are, unlike InsertOrUpdate_device. An exception for one device is logged, the
        /// loop moves on, and the transaction still commits the others.
        /// </summary>
        public static void Insert_DeviceList(List<Structure.DeviceInfo> devices) {
            lock (obj) {
                // The transaction starts under obj, so no other locked writer can put its own
                // commands into this batch.
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var deviceInfo in devices) {
                        try {
                            SQLiteCommand cmd_inserData = new SQLiteCommand(@"INSERT OR IGNORE INTO [PrinterList] ([Key], [Interface], [PrinterName], [ManualName], [ModelName], [Edition], [SerialNumber], [FirmwareVersion], [EthMacAddress], [HasWiFi], [WiFiMacAddress], [WiFiVersion], [HasBT], [BTMacAddress], [BTVersion], [Mileage], [DPI], [LastUpdateTime], [LastUpdateSuccessTime], [Status], [USBPath], [COMName], [COMBaudrate], [COMDatabit], [COMStopBit], [COMParity], [NETType], [NETIP], [NETSupport6101], [NETSNMPMAC], [NETLastTPHScanMileage], [LPTPort]) VALUES (@Key, @Interface, @PrinterName, @ManualName, @ModelName, @Edition, @SerialNumber, @FirmwareVersion, @EthMacAddress, @HasWiFi, @WiFiMacAddress, @WiFiVersion, @HasBT, @BTMacAddress, @BTVersion, @Mileage, @DPI, @LastUpdateTime, @LastUpdateSuccessTime, @Status, @USBPath, @COMName, @COMBaudrate, @COMDatabit, @COMStopBit, @COMParity, @NETType, @NETIP, @NETSupport6101, @NETSNMPMAC, @NETLastTPHScanMileage, @LPTPort);", m_dbConnection);  //如果資料已經存在，不會更新
                            cmd_inserData.Parameters.Add("@Key", System.Data.DbType.AnsiString).Value = (string)deviceInfo._device_key;
                            cmd_inserData.Parameters.Add("@Interface", System.Data.DbType.AnsiString).Value = deviceInfo._io_interface.GetType().Name;
                            cmd_inserData.Parameters.Add("@PrinterName", System.Data.DbType.AnsiString).Value = (string)deviceInfo._printer_name;
                            cmd_inserData.Parameters.Add("@ManualName", System.Data.DbType.AnsiString).Value = (string)deviceInfo._manual_name;
                            cmd_inserData.Parameters.Add("@ModelName", System.Data.DbType.AnsiString).Value = (string)deviceInfo._model_name;
                            cmd_inserData.Parameters.Add("@Edition", System.Data.DbType.Int32).Value = (int)deviceInfo._edition;
                            cmd_inserData.Parameters.Add("@SerialNumber", System.Data.DbType.AnsiString).Value = (string)deviceInfo._serial;
                            cmd_inserData.Parameters.Add("@FirmwareVersion", System.Data.DbType.AnsiString).Value = (string)deviceInfo._fw_version;
                            cmd_inserData.Parameters.Add("@EthMacAddress", System.Data.DbType.AnsiString).Value = (string)deviceInfo._eth_mac;
                            cmd_inserData.Parameters.Add("@HasWiFi", System.Data.DbType.Boolean).Value = (bool)deviceInfo.IsWiFi ? 1 : 0;
                            cmd_inserData.Parameters.Add("@WiFiMacAddress", System.Data.DbType.AnsiString).Value = (string)deviceInfo._wifi_mac;
                            cmd_inserData.Parameters.Add("@WiFiVersion", System.Data.DbType.AnsiString).Value = (string)deviceInfo._wifi_version;
                            cmd_inserData.Parameters.Add("@HasBT", System.Data.DbType.Boolean).Value = (bool)deviceInfo.IsBT ? 1 : 0;
                            cmd_inserData.Parameters.Add("@BTMacAddress", System.Data.DbType.AnsiString).Value = (string)deviceInfo._bt_mac ?? "";
                            cmd_inserData.Parameters.Add("@BTVersion", System.Data.DbType.AnsiString).Value = (string)deviceInfo._bt_version ?? "";
                            cmd_inserData.Parameters.Add("@Mileage", System.Data.DbType.AnsiString).Value = (string)deviceInfo._mileage;
                            cmd_inserData.Parameters.Add("@DPI", System.Data.DbType.AnsiString).Value = (string)deviceInfo._dpi;
                            cmd_inserData.Parameters.Add("@LastUpdateTime", System.Data.DbType.AnsiString).Value = deviceInfo._last_update_time.ToString("yyyy/MM/dd HH:mm:ss");
                            cmd_inserData.Parameters.Add("@LastUpdateSuccessTime", System.Data.DbType.AnsiString).Value = deviceInfo._last_update_success_time.ToString("yyyy/MM/dd HH:mm:ss");
                            cmd_inserData.Parameters.Add("@Status", System.Data.DbType.AnsiString).Value = (string)deviceInfo._status;

                            // The column rules per interface are the same as in
                            // InsertOrUpdate_device: each group is filled only for its own
                            // connection class.
                            if (deviceInfo._io_interface.GetType().Name.Equals("USB")) {
                                cmd_inserData.Parameters.Add("@USBPath", System.Data.DbType.AnsiString).Value = (string)deviceInfo._io_interface.GetInterfaceInfo();
                            } else {
                                cmd_inserData.Parameters.Add("@USBPath", System.Data.DbType.AnsiString).Value = "";
                            }

                            if (deviceInfo._io_interface.GetType().Name.Equals("COM")) {
                                cmd_inserData.Parameters.Add("@COMName", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_portnumber;
                                cmd_inserData.Parameters.Add("@COMBaudrate", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_baudrate;
                                cmd_inserData.Parameters.Add("@COMDatabit", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_databit;
                                cmd_inserData.Parameters.Add("@COMStopBit", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_stopbit;
                                cmd_inserData.Parameters.Add("@COMParity", System.Data.DbType.AnsiString).Value = ((Structure._RS232Setting)deviceInfo._io_interface.GetInterfaceInfo()).comport_parity;
                            } else {
                                cmd_inserData.Parameters.Add("@COMName", System.Data.DbType.AnsiString).Value = "";
                                cmd_inserData.Parameters.Add("@COMBaudrate", System.Data.DbType.AnsiString).Value = "";
                                cmd_inserData.Parameters.Add("@COMDatabit", System.Data.DbType.AnsiString).Value = "";
                                cmd_inserData.Parameters.Add("@COMStopBit", System.Data.DbType.AnsiString).Value = "";
                                cmd_inserData.Parameters.Add("@COMParity", System.Data.DbType.AnsiString).Value = "";
                            }

                            if (deviceInfo._io_interface.GetType().Name.Equals("NET")) {
                                cmd_inserData.Parameters.Add("@NETType", System.Data.DbType.AnsiString).Value = ((Structure._NetSetting)deviceInfo._io_interface.GetInterfaceInfo()).net_type;
                                cmd_inserData.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = ((Structure._NetSetting)deviceInfo._io_interface.GetInterfaceInfo()).net_ip;
                                cmd_inserData.Parameters.Add("@NETSupport6101", System.Data.DbType.Boolean).Value = (((Structure._NetSetting)deviceInfo._io_interface.GetInterfaceInfo()).support6101 ? 1 : 0);
                                cmd_inserData.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = ((Structure._NetSetting)deviceInfo._io_interface.GetInterfaceInfo()).snmp_mac;
                                cmd_inserData.Parameters.Add("@NETLastTPHScanMileage", System.Data.DbType.AnsiString).Value = (string)deviceInfo._last_tph_scan_mileage;
                            } else {
                                cmd_inserData.Parameters.Add("@NETType", System.Data.DbType.AnsiString).Value = "";
                                cmd_inserData.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = "";
                                cmd_inserData.Parameters.Add("@NETSupport6101", System.Data.DbType.Boolean).Value = 0;
                                cmd_inserData.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = "";
                                cmd_inserData.Parameters.Add("@NETLastTPHScanMileage", System.Data.DbType.AnsiString).Value = "";
                            }

                            if (deviceInfo._io_interface.GetType().Name.Equals("LPT")) {
                                cmd_inserData.Parameters.Add("@LPTPort", System.Data.DbType.AnsiString).Value = (string)deviceInfo._io_interface.GetInterfaceInfo();
                            } else {
                                cmd_inserData.Parameters.Add("@LPTPort", System.Data.DbType.AnsiString).Value = "";
                            }
                            cmd_inserData.ExecuteNonQuery();
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }

                    // One commit at the end turns the whole batch into one write to the file
                    // instead of one per device.
                    transaction.Commit();
                }
            }
        } // 多筆新增設備資訊
        /// <summary>
        /// Imports devices from XML elements, one element per device whose child element names
        /// equal the PrinterList column names. Children are bound in any order, and unknown names
        /// are ignored. Elements without children are skipped. The insert uses INSERT OR IGNORE
        /// inside one transaction, so keys already stored keep their old rows.
        /// </summary>
        public static void Insert_DeviceList(List<XElement> devices) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var deviceInfo in devices) {
                        try {
                            if (deviceInfo.HasElements) {
                                SQLiteCommand cmd_inserData = new SQLiteCommand(@"INSERT OR IGNORE INTO [PrinterList] ([Key], [Interface], [PrinterName], [ManualName], [ModelName], [Edition], [SerialNumber], [FirmwareVersion], [EthMacAddress], [HasWiFi], [WiFiMacAddress], [WiFiVersion], [HasBT], [BTMacAddress], [BTVersion], [Mileage], [DPI], [LastUpdateTime], [LastUpdateSuccessTime], [Status], [USBPath], [COMName], [COMBaudrate], [COMDatabit], [COMStopBit], [COMParity], [NETType], [NETIP], [NETSupport6101], [NETSNMPMAC], [NETLastTPHScanMileage], [LPTPort]) VALUES (@Key, @Interface, @PrinterName, @ManualName, @ModelName, @Edition, @SerialNumber, @FirmwareVersion, @EthMacAddress, @HasWiFi, @WiFiMacAddress, @WiFiVersion, @HasBT, @BTMacAddress, @BTVersion, @Mileage, @DPI, @LastUpdateTime, @LastUpdateSuccessTime, @Status, @USBPath, @COMName, @COMBaudrate, @COMDatabit, @COMStopBit, @COMParity, @NETType, @NETIP, @NETSupport6101, @NETSNMPMAC, @NETLastTPHScanMileage, @LPTPort);", m_dbConnection);  //如果資料已經存在，不會更新
                                // A child that is absent from the element leaves its parameter
                                // unbound for this command.
                                foreach (var device in deviceInfo.Elements()) {
                                    switch (device.Name.LocalName) {
                                        case "Key":
                                    cmd_inserData.Parameters.Add("@Key", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "Interface":
                                    cmd_inserData.Parameters.Add("@Interface", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "PrinterName":
                                    cmd_inserData.Parameters.Add("@PrinterName", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "ManualName":
                                    cmd_inserData.Parameters.Add("@ManualName", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "ModelName":
                                    cmd_inserData.Parameters.Add("@ModelName", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "Edition":
                                    // Edition must be an integer in invariant format. Any other
                                    // text throws, is logged, and the whole element is skipped.
                                    cmd_inserData.Parameters.Add("@Edition", System.Data.DbType.Int32).Value = Convert.ToInt32(device.Value, System.Globalization.CultureInfo.InvariantCulture);
                                            break;
                                        case "SerialNumber":
                                    cmd_inserData.Parameters.Add("@SerialNumber", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "FirmwareVersion":
                                    cmd_inserData.Parameters.Add("@FirmwareVersion", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "EthMacAddress":
                                    cmd_inserData.Parameters.Add("@EthMacAddress", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "HasWiFi":
                                    // Only the exact text True counts as having Wi-Fi; true in
                                    // lower case gives 0. HasBT below follows the same rule.
                                    cmd_inserData.Parameters.Add("@HasWiFi", System.Data.DbType.Boolean).Value = device.Value.Equals("True") ? 1 : 0;
                                            break;
                                        case "WiFiMacAddress":
                                    cmd_inserData.Parameters.Add("@WiFiMacAddress", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "WiFiVersion":
                                    cmd_inserData.Parameters.Add("@WiFiVersion", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "HasBT":
                                    cmd_inserData.Parameters.Add("@HasBT", System.Data.DbType.Boolean).Value = device.Value.Equals("True") ? 1 : 0;
                                            break;
                                        case "BTMacAddress":
                                    cmd_inserData.Parameters.Add("@BTMacAddress", System.Data.DbType.AnsiString).Value = (string)device.Value;
                                            break;
                                        case "BTVersion":
                                    cmd_inserData.Parameters.Add("@BTVersion", System.Data.DbType.AnsiString).Value = (string)device.Value;
                                            break;
                                        case "Mileage":
                                    cmd_inserData.Parameters.Add("@Mileage", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "DPI":
                                    cmd_inserData.Parameters.Add("@DPI", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "LastUpdateTime":
                                    cmd_inserData.Parameters.Add("@LastUpdateTime", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "LastUpdateSuccessTime":
                                    cmd_inserData.Parameters.Add("@LastUpdateSuccessTime", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "Status":
                                    cmd_inserData.Parameters.Add("@Status", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "USBPath":
                                    cmd_inserData.Parameters.Add("@USBPath", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "COMName":
                                    cmd_inserData.Parameters.Add("@COMName", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "COMBaudrate":
                                    cmd_inserData.Parameters.Add("@COMBaudrate", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "COMDatabit":
                                    cmd_inserData.Parameters.Add("@COMDatabit", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "COMStopBit":
                                    cmd_inserData.Parameters.Add("@COMStopBit", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "COMParity":
                                    cmd_inserData.Parameters.Add("@COMParity", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "NETType":
                                    cmd_inserData.Parameters.Add("@NETType", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "NETIP":
                                    cmd_inserData.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "NETSupport6101":
                                    // Unlike the two flags above, only the text 0 gives 0 here.
                                    // Any other value, including an empty one, gives 1.
                                    cmd_inserData.Parameters.Add("@NETSupport6101", System.Data.DbType.Boolean).Value = device.Value.Equals("0") ? 0 : 1;
                                            break;
                                        case "NETSNMPMAC":
                                    cmd_inserData.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "NETLastTPHScanMileage":
                                    cmd_inserData.Parameters.Add("@NETLastTPHScanMileage", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                        case "LPTPort":
                                    cmd_inserData.Parameters.Add("@LPTPort", System.Data.DbType.AnsiString).Value = device.Value;
                                            break;
                                    }
                                }
                                cmd_inserData.ExecuteNonQuery();
                            }
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }

                    transaction.Commit();
                }
            }
        } // (RWD)多筆新增設備資訊
        /// <summary>
        /// Writes back the 6101 flag of each NET device by Key in one transaction. A Key that is
        /// not stored updates no row and raises no error. The flag is written as the integer held
        /// in the list, the same form load_net_device_port_list reads.
        /// </summary>
        public static void Update_device_CommandPort(List<Structure.DeviceInfo_Net> list) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var device in list) {
                        try {
                            SQLiteCommand cmd_inserData = new SQLiteCommand(@"UPDATE [PrinterList] SET [NETSupport6101] = @NETSupport6101 WHERE ([Key] = @Key AND [Interface] = 'NET');", m_dbConnection);
                            cmd_inserData.Parameters.Add("@NETSupport6101", System.Data.DbType.Boolean).Value = device.NETSupport6101;
                            cmd_inserData.Parameters.Add("@Key", System.Data.DbType.AnsiString).Value = device.Key;
                            cmd_inserData.ExecuteNonQuery();
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }

                    transaction.Commit();
                }
            }
        } // 多筆更新設備資訊6101
        /// <summary>
        /// Removes one device's PrinterList row. Interface comes from the Tag of the
        /// Column_Interface cell and Key from the value of the Column_Key cell, both quoted with
        /// SqlText. The device's Records rows stay; delete_device_report removes those.
        /// </summary>
        public static void delete_device(DataGridViewRow r) {
            lock (obj) {
                try {
                    SQLiteCommand DeleteTable = new SQLiteCommand("DELETE FROM [PrinterList] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + SqlText(r.Cells["Column_Key"].Value.ToString()) + "';", m_dbConnection);
                    DeleteTable.ExecuteNonQuery();
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Appends one Records row from a SortedList that holds every Records column name as a key.
        /// Date must be a DateTime, which is written in the year-first pattern; every other entry
        /// is turned into text and quoted. A missing key makes the lookup return null and ToString
        /// throw, so the row is logged and not stored.
        /// </summary>
        public static void save_device_report(SortedList parameters) {
            lock (obj) {
                try {
                    SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [Records] ([Interface],[Key],[Date],[Status],[IP],[Model],[Firmware],[Serial],[Mileage],[BattCap],[BattHealth],[DPI],[TPH_SERIAL],[CUTTER_SERIAL],[CUTTER_COUNT],[LABEL_COUNT],[LABEL_W],[LABEL_H],[SPEED],[DENSITY],[TPHBadDot],[TPHScanMileage],[TPHProfile],[Maintenance_Current],[Maintenance_Next],[TPH_Current],[TPH_Next],[Platen_Current],[Platen_Next],[Cutter_Current],[Cutter_Next],[Label_Current],[Label_Next],[Maintenance_Status],[PaperInfo],[RibbonInfo]) VALUES('" + SqlText(parameters["Interface"].ToString()) + "', '" + SqlText(parameters["Key"].ToString()) + "', '" + ((DateTime)parameters["Date"]).ToString("yyyy/MM/dd HH:mm:ss") + "', '" + SqlText(parameters["Status"].ToString()) + "', '" + SqlText(parameters["IP"].ToString()) + "', '" + SqlText(parameters["Model"].ToString()) + "', '" + SqlText(parameters["Firmware"].ToString()) + "', '" + SqlText(parameters["Serial"].ToString()) + "', '" + SqlText(parameters["Mileage"].ToString()) + "', '" + SqlText(parameters["BattCap"].ToString()) + "', '" + SqlText(parameters["BattHealth"].ToString()) + "', '" + SqlText(parameters["DPI"].ToString()) + "', '" + SqlText(parameters["TPH_SERIAL"].ToString()) + "', '" + SqlText(parameters["CUTTER_SERIAL"].ToString()) + "', '" + SqlText(parameters["CUTTER_COUNT"].ToString()) + "', '" + SqlText(parameters["LABEL_COUNT"].ToString()) + "', '" + SqlText(parameters["LABEL_W"].ToString()) + "', '" + SqlText(parameters["LABEL_H"].ToString()) + "', '" + SqlText(parameters["SPEED"].ToString()) + "', '" + SqlText(parameters["DENSITY"].ToString()) + "', '" + SqlText(parameters["TPHBadDot"].ToString()) + "', '" + SqlText(parameters["TPHScanMileage"].ToString()) + "', '" + SqlText(parameters["TPHProfile"].ToString()) + "', '" + SqlText(parameters["Maintenance_Current"].ToString()) + "', '" + SqlText(parameters["Maintenance_Next"].ToString()) + "', '" + SqlText(parameters["TPH_Current"].ToString()) + "', '" + SqlText(parameters["TPH_Next"].ToString()) + "', '" + SqlText(parameters["Platen_Current"].ToString()) + "', '" + SqlText(parameters["Platen_Next"].ToString()) + "', '" + SqlText(parameters["Cutter_Current"].ToString()) + "', '" + SqlText(parameters["Cutter_Next"].ToString()) + "', '" + SqlText(parameters["Label_Current"].ToString()) + "', '" + SqlText(parameters["Label_Next"].ToString()) + "', '" + SqlText(parameters["Maintenance_Status"].ToString()) + "', '" + SqlText(parameters["PaperInfo"].ToString()) + "', '" + SqlText(parameters["RibbonInfo"].ToString()) + "');", m_dbConnection);
                    DBCommand.ExecuteNonQuery();
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        } // 單一從SortedList新增一筆紀錄
        /// <summary>
        /// Appends one status snapshot of a live device. The Records key is built from the device
        /// key in the same way the report queries build it from a grid row, so later queries find
        /// this row. The Date column takes the device's last update time.
        /// </summary>
        public static void save_device_report(Structure.DeviceInfo refreshedDevice) {
            lock (obj) {
                try {
                    string key = "";
                    // For USB only the 17 characters starting at vid_ are used, as in
                    // vid_1234&pid_5678. A key without vid_ makes IndexOf return -1 and Substring
                    // throw, which the catch below logs, and nothing is stored. The slice then
                    // passes through desEncryptBase64, and slashes become hyphens, the same form
                    // every report query searches for.
                    if (refreshedDevice._io_interface.GetType().Name.Equals("USB")) {
                        key = refreshedDevice._device_key.Substring(refreshedDevice._device_key.IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                    } else {
                        key = refreshedDevice._device_key.desEncryptBase64().Replace("/", "-");
                    }
                    string BattCap = "";
                    // Battery capacity is stored as a percent only when it is numeric and within 0
                    // to 100. For example 85 gives 85%, while 130 or missing text gives an empty
                    // string.
                    if (refreshedDevice._battery_capacity != null && refreshedDevice._battery_capacity.IsNumeric()) {
                        int tmp = Convert.ToInt32(refreshedDevice._battery_capacity);
                        if (tmp >= 0 && tmp <= 100) {
                            BattCap = tmp.ToString() + "%";
                        }
                    }

                    // IP is filled only for NET devices, whose interface info is the IP; other
                    // devices store a hyphen. A null battery health becomes an empty string so the
                    // NOT NULL column accepts it.
                    SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [Records] ([Interface],[Key],[Date],[Status],[IP],[Model],[Firmware],[Serial],[Mileage],[BattCap],[BattHealth],[DPI],[TPH_SERIAL],[CUTTER_SERIAL],[CUTTER_COUNT],[LABEL_COUNT],[LABEL_W],[LABEL_H],[SPEED],[DENSITY],[TPHBadDot],[TPHScanMileage],[TPHProfile],[Maintenance_Current],[Maintenance_Next],[TPH_Current],[TPH_Next],[Platen_Current],[Platen_Next],[Cutter_Current],[Cutter_Next],[Label_Current],[Label_Next],[Maintenance_Status],[PaperInfo],[RibbonInfo]) VALUES('" + refreshedDevice._io_interface.GetType().Name + "', '" + key + "', '" + refreshedDevice._last_update_time.ToString("yyyy/MM/dd HH:mm:ss") + "', '" + SqlText(refreshedDevice._status) + "', '" + SqlText(refreshedDevice._io_interface.GetType().Name.Equals("NET") ? refreshedDevice._io_interface_info : "-") + "', '" + SqlText(refreshedDevice._model_name) + "', '" + SqlText(refreshedDevice._fw_version) + "', '" + SqlText(refreshedDevice._serial) + "', '" + SqlText(refreshedDevice._mileage) + "', '" + BattCap + "', '" + SqlText(refreshedDevice._battery_health ?? "") + "', '" + SqlText(refreshedDevice._dpi) + "', '" + SqlText(refreshedDevice._tph_serial) + "', '" + SqlText(refreshedDevice._cutter_serial) + "', '" + SqlText(refreshedDevice._cutter_count) + "', '" + SqlText(refreshedDevice._print_count) + "', '" + SqlText(refreshedDevice._label_w) + "', '" + SqlText(refreshedDevice._label_h) + "', '" + SqlText(refreshedDevice._speed) + "', '" + SqlText(refreshedDevice._density) + "', '" + SqlText(refreshedDevice._last_tph_baddot) + "', '" + SqlText(refreshedDevice._last_tph_scan_mileage) + "', '" + SqlText(refreshedDevice._last_tph_scan_data) + "', '" + SqlText(refreshedDevice.Maintenance_Current) + "', '" + SqlText(refreshedDevice.Maintenance_Next) + "', '" + SqlText(refreshedDevice.TPH_Current) + "', '" + SqlText(refreshedDevice.TPH_Next) + "', '" + SqlText(refreshedDevice.Platen_Current) + "', '" + SqlText(refreshedDevice.Platen_Next) + "', '" + SqlText(refreshedDevice.Cutter_Current) + "', '" + SqlText(refreshedDevice.Cutter_Next) + "', '" + SqlText(refreshedDevice.Label_Current) + "', '" + SqlText(refreshedDevice.Label_Next) + "', '" + SqlText(refreshedDevice.Maintenance_Status) + "', '" + SqlText(refreshedDevice.PaperInfo) + "', '" + SqlText(refreshedDevice.RibbonInfo) + "');", m_dbConnection);
                    DBCommand.ExecuteNonQuery();
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        } // 單一新增一筆紀錄
        /// <summary>
        /// Appends one Records row copied from a DataRow whose columns carry the Records names.
        /// Date is copied as its text and not reformatted. It sorts correctly against the other
        /// rows only if it already uses the year-first pattern.
        /// </summary>
        public static void save_device_report(System.Data.DataRow row) {
            lock (obj) {
                try {
                    SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [Records] ([Interface],[Key],[Date],[Status],[IP],[Model],[Firmware],[Serial],[Mileage],[BattCap],[BattHealth],[DPI],[TPH_SERIAL],[CUTTER_SERIAL],[CUTTER_COUNT],[LABEL_COUNT],[LABEL_W],[LABEL_H],[SPEED],[DENSITY],[TPHBadDot],[TPHScanMileage],[TPHProfile],[Maintenance_Current],[Maintenance_Next],[TPH_Current],[TPH_Next],[Platen_Current],[Platen_Next],[Cutter_Current],[Cutter_Next],[Label_Current],[Label_Next],[Maintenance_Status],[PaperInfo],[RibbonInfo]) VALUES('" + SqlText(row["Interface"].ToString()) + "', '" + SqlText(row["Key"].ToString()) + "', '" + SqlText(row["Date"].ToString()) + "', '" + SqlText(row["Status"].ToString()) + "', '" + SqlText(row["IP"].ToString()) + "', '" + SqlText(row["Model"].ToString()) + "', '" + SqlText(row["Firmware"].ToString()) + "', '" + SqlText(row["Serial"].ToString()) + "', '" + SqlText(row["Mileage"].ToString()) + "', '" + SqlText(row["BattCap"].ToString()) + "', '" + SqlText(row["BattHealth"].ToString()) + "', '" + SqlText(row["DPI"].ToString()) + "', '" + SqlText(row["TPH_SERIAL"].ToString()) + "', '" + SqlText(row["CUTTER_SERIAL"].ToString()) + "', '" + SqlText(row["CUTTER_COUNT"].ToString()) + "', '" + SqlText(row["LABEL_COUNT"].ToString()) + "', '" + SqlText(row["LABEL_W"].ToString()) + "', '" + SqlText(row["LABEL_H"].ToString()) + "', '" + SqlText(row["SPEED"].ToString()) + "', '" + SqlText(row["DENSITY"].ToString()) + "', '" + SqlText(row["TPHBadDot"].ToString()) + "', '" + SqlText(row["TPHScanMileage"].ToString()) + "', '" + SqlText(row["TPHProfile"].ToString()) + "', '" + SqlText(row["Maintenance_Current"].ToString()) + "', '" + SqlText(row["Maintenance_Next"].ToString()) + "', '" + SqlText(row["TPH_Current"].ToString()) + "', '" + SqlText(row["TPH_Next"].ToString()) + "', '" + SqlText(row["Platen_Current"].ToString()) + "', '" + SqlText(row["Platen_Next"].ToString()) + "', '" + SqlText(row["Cutter_Current"].ToString()) + "', '" + SqlText(row["Cutter_Next"].ToString()) + "', '" + SqlText(row["Label_Current"].ToString()) + "', '" + SqlText(row["Label_Next"].ToString()) + "', '" + SqlText(row["Maintenance_Status"].ToString()) + "', '" + SqlText(row["PaperInfo"].ToString()) + "', '" + SqlText(row["RibbonInfo"].ToString()) + "');", m_dbConnection);
                    DBCommand.ExecuteNonQuery();
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        } // 單一新增一筆紀錄
        /// <summary>
        /// Batch form of the DataRow copy, inside one transaction. A row that throws, for example
        /// because a column is missing, is logged and skipped while the others are committed.
        /// </summary>
        public static void Insert_ReportList(List<System.Data.DataRow> rows) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (System.Data.DataRow row in rows) {
                        try {
                            SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [Records] ([Interface],[Key],[Date],[Status],[IP],[Model],[Firmware],[Serial],[Mileage],[BattCap],[BattHealth],[DPI],[TPH_SERIAL],[CUTTER_SERIAL],[CUTTER_COUNT],[LABEL_COUNT],[LABEL_W],[LABEL_H],[SPEED],[DENSITY],[TPHBadDot],[TPHScanMileage],[TPHProfile],[Maintenance_Current],[Maintenance_Next],[TPH_Current],[TPH_Next],[Platen_Current],[Platen_Next],[Cutter_Current],[Cutter_Next],[Label_Current],[Label_Next],[Maintenance_Status],[PaperInfo],[RibbonInfo]) VALUES('" + SqlText(row["Interface"].ToString()) + "', '" + SqlText(row["Key"].ToString()) + "', '" + SqlText(row["Date"].ToString()) + "', '" + SqlText(row["Status"].ToString()) + "', '" + SqlText(row["IP"].ToString()) + "', '" + SqlText(row["Model"].ToString()) + "', '" + SqlText(row["Firmware"].ToString()) + "', '" + SqlText(row["Serial"].ToString()) + "', '" + SqlText(row["Mileage"].ToString()) + "', '" + SqlText(row["BattCap"].ToString()) + "', '" + SqlText(row["BattHealth"].ToString()) + "', '" + SqlText(row["DPI"].ToString()) + "', '" + SqlText(row["TPH_SERIAL"].ToString()) + "', '" + SqlText(row["CUTTER_SERIAL"].ToString()) + "', '" + SqlText(row["CUTTER_COUNT"].ToString()) + "', '" + SqlText(row["LABEL_COUNT"].ToString()) + "', '" + SqlText(row["LABEL_W"].ToString()) + "', '" + SqlText(row["LABEL_H"].ToString()) + "', '" + SqlText(row["SPEED"].ToString()) + "', '" + SqlText(row["DENSITY"].ToString()) + "', '" + SqlText(row["TPHBadDot"].ToString()) + "', '" + SqlText(row["TPHScanMileage"].ToString()) + "', '" + SqlText(row["TPHProfile"].ToString()) + "', '" + SqlText(row["Maintenance_Current"].ToString()) + "', '" + SqlText(row["Maintenance_Next"].ToString()) + "', '" + SqlText(row["TPH_Current"].ToString()) + "', '" + SqlText(row["TPH_Next"].ToString()) + "', '" + SqlText(row["Platen_Current"].ToString()) + "', '" + SqlText(row["Platen_Next"].ToString()) + "', '" + SqlText(row["Cutter_Current"].ToString()) + "', '" + SqlText(row["Cutter_Next"].ToString()) + "', '" + SqlText(row["Label_Current"].ToString()) + "', '" + SqlText(row["Label_Next"].ToString()) + "', '" + SqlText(row["Maintenance_Status"].ToString()) + "', '" + SqlText(row["PaperInfo"].ToString()) + "', '" + SqlText(row["RibbonInfo"].ToString()) + "');", m_dbConnection);
                            DBCommand.ExecuteNonQuery();
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }
                    transaction.Commit();
                }
            }
        } // 多筆新增紀錄
        /// <summary>
        /// Imports report rows from XML elements whose child names equal the Records column names.
        /// Values are bound as parameters rather than quoted text, and elements without children
        /// are skipped. Every value is stored as given, Date included, with no check of its
        /// pattern.
        /// </summary>
        public static void Insert_ReportList(List<XElement> rows) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var row in rows) {
                        try {
                            if (row.HasElements) {
                                SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [Records] ([Interface],[Key],[Date],[Status],[IP],[Model],[Firmware],[Serial],[Mileage],[BattCap],[BattHealth],[DPI],[TPH_SERIAL],[CUTTER_SERIAL],[CUTTER_COUNT],[LABEL_COUNT],[LABEL_W],[LABEL_H],[SPEED],[DENSITY],[TPHBadDot],[TPHScanMileage],[TPHProfile],[Maintenance_Current],[Maintenance_Next],[TPH_Current],[TPH_Next],[Platen_Current],[Platen_Next],[Cutter_Current],[Cutter_Next],[Label_Current],[Label_Next],[Maintenance_Status],[PaperInfo],[RibbonInfo]) VALUES(@Interface, @Key, @Date, @Status, @IP, @Model, @Firmware, @Serial, @Mileage, @BattCap, @BattHealth, @DPI, @TPH_SERIAL, @CUTTER_SERIAL, @CUTTER_COUNT, @LABEL_COUNT, @LABEL_W, @LABEL_H, @SPEED, @DENSITY, @TPHBadDot, @TPHScanMileage, @TPHProfile, @Maintenance_Current, @Maintenance_Next, @TPH_Current, @TPH_Next, @Platen_Current, @Platen_Next, @Cutter_Current, @Cutter_Next, @Label_Current, @Label_Next, @Maintenance_Status, @PaperInfo, @RibbonInfo);", m_dbConnection);
                                foreach (var srow in row.Elements()) {
                                    switch (srow.Name.LocalName) {
                                        case "Interface":
                                    DBCommand.Parameters.Add("@Interface", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Key":
                                    DBCommand.Parameters.Add("@Key", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Date":
                                    DBCommand.Parameters.Add("@Date", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Status":
                                    DBCommand.Parameters.Add("@Status", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "IP":
                                    DBCommand.Parameters.Add("@IP", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Model":
                                    DBCommand.Parameters.Add("@Model", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Firmware":
                                    DBCommand.Parameters.Add("@Firmware", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Serial":
                                    DBCommand.Parameters.Add("@Serial", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Mileage":
                                    DBCommand.Parameters.Add("@Mileage", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "BattCap":
                                    DBCommand.Parameters.Add("@BattCap", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "BattHealth":
                                    DBCommand.Parameters.Add("@BattHealth", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "DPI":
                                    DBCommand.Parameters.Add("@DPI", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "TPH_SERIAL":
                                    DBCommand.Parameters.Add("@TPH_SERIAL", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "CUTTER_SERIAL":
                                    DBCommand.Parameters.Add("@CUTTER_SERIAL", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "CUTTER_COUNT":
                                    DBCommand.Parameters.Add("@CUTTER_COUNT", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "LABEL_COUNT":
                                    DBCommand.Parameters.Add("@LABEL_COUNT", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "LABEL_W":
                                    DBCommand.Parameters.Add("@LABEL_W", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "LABEL_H":
                                    DBCommand.Parameters.Add("@LABEL_H", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "SPEED":
                                    DBCommand.Parameters.Add("@SPEED", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "DENSITY":
                                    DBCommand.Parameters.Add("@DENSITY", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "TPHBadDot":
                                    DBCommand.Parameters.Add("@TPHBadDot", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "TPHScanMileage":
                                    DBCommand.Parameters.Add("@TPHScanMileage", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "TPHProfile":
                                    DBCommand.Parameters.Add("@TPHProfile", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Maintenance_Current":
                                    DBCommand.Parameters.Add("@Maintenance_Current", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Maintenance_Next":
                                    DBCommand.Parameters.Add("@Maintenance_Next", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "TPH_Current":
                                    DBCommand.Parameters.Add("@TPH_Current", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "TPH_Next":
                                    DBCommand.Parameters.Add("@TPH_Next", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Platen_Current":
                                    DBCommand.Parameters.Add("@Platen_Current", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Platen_Next":
                                    DBCommand.Parameters.Add("@Platen_Next", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Cutter_Current":
                                    DBCommand.Parameters.Add("@Cutter_Current", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Cutter_Next":
                                    DBCommand.Parameters.Add("@Cutter_Next", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Label_Current":
                                    DBCommand.Parameters.Add("@Label_Current", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Label_Next":
                                    DBCommand.Parameters.Add("@Label_Next", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "Maintenance_Status":
                                    DBCommand.Parameters.Add("@Maintenance_Status", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "PaperInfo":
                                    DBCommand.Parameters.Add("@PaperInfo", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                        case "RibbonInfo":
                                    DBCommand.Parameters.Add("@RibbonInfo", System.Data.DbType.AnsiString).Value = srow.Value;
                                            break;
                                    }
                                }
                                DBCommand.ExecuteNonQuery();
                            }
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }
                    transaction.Commit();
                }
            }
        } // 多筆新增紀錄
        /// <summary>
        /// Batch form of save_device_report(SortedList); load_device_report_table_to_DB uses it for
        /// the old report files. The inner lock on obj is taken by the thread that already holds
        /// it, and monitors are re-entrant, so it never blocks.
        /// </summary>
        public static void Insert_ReportList(List<SortedList> records) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    lock (obj) {
                        foreach (var srow in records) {
                            try {
                                // Each record's Date must be a DateTime; any other type makes the
                                // cast throw, and that record is logged and skipped.
                                SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [Records] ([Interface],[Key],[Date],[Status],[IP],[Model],[Firmware],[Serial],[Mileage],[BattCap],[BattHealth],[DPI],[TPH_SERIAL],[CUTTER_SERIAL],[CUTTER_COUNT],[LABEL_COUNT],[LABEL_W],[LABEL_H],[SPEED],[DENSITY],[TPHBadDot],[TPHScanMileage],[TPHProfile],[Maintenance_Current],[Maintenance_Next],[TPH_Current],[TPH_Next],[Platen_Current],[Platen_Next],[Cutter_Current],[Cutter_Next],[Label_Current],[Label_Next],[Maintenance_Status],[PaperInfo],[RibbonInfo]) VALUES('" + SqlText(srow["Interface"].ToString()) + "', '" + SqlText(srow["Key"].ToString()) + "', '" + ((DateTime)srow["Date"]).ToString("yyyy/MM/dd HH:mm:ss") + "', '" + SqlText(srow["Status"].ToString()) + "', '" + SqlText(srow["IP"].ToString()) + "', '" + SqlText(srow["Model"].ToString()) + "', '" + SqlText(srow["Firmware"].ToString()) + "', '" + SqlText(srow["Serial"].ToString()) + "', '" + SqlText(srow["Mileage"].ToString()) + "', '" + SqlText(srow["BattCap"].ToString()) + "', '" + SqlText(srow["BattHealth"].ToString()) + "', '" + SqlText(srow["DPI"].ToString()) + "', '" + SqlText(srow["TPH_SERIAL"].ToString()) + "', '" + SqlText(srow["CUTTER_SERIAL"].ToString()) + "', '" + SqlText(srow["CUTTER_COUNT"].ToString()) + "', '" + SqlText(srow["LABEL_COUNT"].ToString()) + "', '" + SqlText(srow["LABEL_W"].ToString()) + "', '" + SqlText(srow["LABEL_H"].ToString()) + "', '" + SqlText(srow["SPEED"].ToString()) + "', '" + SqlText(srow["DENSITY"].ToString()) + "', '" + SqlText(srow["TPHBadDot"].ToString()) + "', '" + SqlText(srow["TPHScanMileage"].ToString()) + "', '" + SqlText(srow["TPHProfile"].ToString()) + "', '" + SqlText(srow["Maintenance_Current"].ToString()) + "', '" + SqlText(srow["Maintenance_Next"].ToString()) + "', '" + SqlText(srow["TPH_Current"].ToString()) + "', '" + SqlText(srow["TPH_Next"].ToString()) + "', '" + SqlText(srow["Platen_Current"].ToString()) + "', '" + SqlText(srow["Platen_Next"].ToString()) + "', '" + SqlText(srow["Cutter_Current"].ToString()) + "', '" + SqlText(srow["Cutter_Next"].ToString()) + "', '" + SqlText(srow["Label_Current"].ToString()) + "', '" + SqlText(srow["Label_Next"].ToString()) + "', '" + SqlText(srow["Maintenance_Status"].ToString()) + "', '" + SqlText(srow["PaperInfo"].ToString()) + "', '" + SqlText(srow["RibbonInfo"].ToString()) + "');", m_dbConnection);
                                DBCommand.ExecuteNonQuery();
                            } catch (Exception e) {
                                Console.WriteLine(e.Message);
                                Console.WriteLine(e.StackTrace);
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        } // 多筆新增紀錄
        /// <summary>
        /// Deletes Records rows of the device in a grid row by age. Modes 0 to 6 remove rows older
        /// than 1, 7, 30, 60, 90, 180 or 365 days, mode 7 removes all of that device's rows, and
        /// -999 empties Records for every device. The row is read before the mode is checked, so
        /// even -999 needs a non-null row. A null row throws, is logged, and deletes nothing.
        /// </summary>
        public static void delete_device_report(int deleteMode, DataGridViewRow r = null) {
            lock (obj) {
                try {
                    string key = "";
                    // The key is transformed exactly as save_device_report did, or the delete
                    // would match none of the device's rows.
                    if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                        key = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                    } else {
                        key = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
                    }
                    // Any mode not listed below leaves the command text empty.
                    string arg = "";
                    switch (deleteMode) {
                        case -999:
                            arg = "DELETE FROM [Records];";
                            break;
                        case 0:
                            // Date is text, so < works as a time comparison only because both
                            // sides use the same zero-padded, year-first pattern. With mode 2, for
                            // example, a row dated 45 days ago sorts before the cut-off of 30 days
                            // ago and is deleted.
                            arg = "DELETE FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + key + "' AND [Date] < '" + DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd HH:mm:ss") + "';";
                            break;
                        case 1:
                            arg = "DELETE FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + key + "' AND [Date] < '" + DateTime.Now.AddDays(-7).ToString("yyyy/MM/dd HH:mm:ss") + "';";
                            break;
                        case 2:
                            arg = "DELETE FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + key + "' AND [Date] < '" + DateTime.Now.AddDays(-30).ToString("yyyy/MM/dd HH:mm:ss") + "';";
                            break;
                        case 3:
                            arg = "DELETE FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + key + "' AND [Date] < '" + DateTime.Now.AddDays(-60).ToString("yyyy/MM/dd HH:mm:ss") + "';";
                            break;
                        case 4:
                            arg = "DELETE FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + key + "' AND [Date] < '" + DateTime.Now.AddDays(-90).ToString("yyyy/MM/dd HH:mm:ss") + "';";
                            break;
                        case 5:
                            arg = "DELETE FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + key + "' AND [Date] < '" + DateTime.Now.AddDays(-180).ToString("yyyy/MM/dd HH:mm:ss") + "';";
                            break;
                        case 6:
                            arg = "DELETE FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + key + "' AND [Date] < '" + DateTime.Now.AddDays(-365).ToString("yyyy/MM/dd HH:mm:ss") + "';";
                            break;
                        case 7:
                            arg = "DELETE FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + key + "';";
                            break;
                    }
                    SQLiteCommand DBCommand = new SQLiteCommand(arg, m_dbConnection);
                    DBCommand.ExecuteNonQuery();

                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        } // 單一刪除設備紀錄

        /// <summary>
        /// Lists the files directly inside dirPath that have no extension. A missing folder or an
        /// error while listing gives an empty list, so callers need no checks of their own.
        /// </summary>
        public static List<FileInfo> FindFile(string dirPath) {
            if (Directory.Exists(dirPath)) {
                DirectoryInfo TheFolder = new DirectoryInfo(dirPath);
                try {
                    //查詢無副檔名檔案
                    return TheFolder.GetFiles("*").Where(x => x.Extension == "").ToList();
                } catch (Exception e) {
                    Console.WriteLine(e.StackTrace);
                }
            }
            return new List<FileInfo>();
        }
        /// <summary>
        /// Moves the old per-device report files into Records. Each name in Global._Interface has a
        /// folder under ReportData, holding one file per device named by its key. Lines that parse
        /// and pass ValidateReportData are sorted by date and inserted with Insert_ReportList. Then
        /// the whole ReportData folder and the alert list file are deleted, so rejected lines are
        /// gone too. An error anywhere stops the rest and leaves the files in place.
        /// </summary>
        public static void load_device_report_table_to_DB() {
            try {
                string ReportPath = Global.DirPath + "ReportData\\";
                List<SortedList> reportList = new List<SortedList>();
                for (int c = 0; c < Global._Interface.Length; c++) {
                    string Interface_str = Global._Interface[c];
                    string DirPath = ReportPath + Global._Interface[c] + "\\";
                    foreach (FileInfo Key in FindFile(DirPath)) {
                        // The file name becomes the Records Key, so it is stored exactly as it
                        // appears on disk.
                        string Key_str = Key.ToString();
                        using (StreamReader objReader = new StreamReader(DirPath + Key_str)) {
                            while (!objReader.EndOfStream) {
                                // Each line is decoded with desDecryptBase64 and then split on
                                // Global.data_separ into its fields.
                                var decodeLine = (string)objReader.ReadLine().desDecryptBase64();
                                string[] contain = decodeLine.Split(Global.data_separ);
                                // Only lines with exactly 40 fields are used; shorter or longer
                                // lines are skipped without a message.
                                if (contain.Length == 40) {
                                    SortedList load_deviceReport = new SortedList();
                                    DateTime tryDate;
                                    // A line whose first field is not a readable date leaves the
                                    // list empty, and the Count check below then drops it.
                                    if (DateTime.TryParse(contain[0].Replace("上午", "AM").Replace("下午", "PM"), out tryDate)) {
                                        load_deviceReport.Add("Interface", Interface_str);
                                        load_deviceReport.Add("Key", Key_str);
                                        load_deviceReport.Add("Date", tryDate);
                                        // The old status text is renamed here as in the device
                                        // list import, so the Unhealthy TPH Dots filter also finds
                                        // imported rows.
                                        load_deviceReport.Add("Status", contain[1].Replace("TPH Bad Dots", "Unhealthy TPH Dots"));
                                        load_deviceReport.Add("IP", contain[2]);
                                        load_deviceReport.Add("Model", contain[3]);
                                        load_deviceReport.Add("Firmware", contain[4]);
                                        load_deviceReport.Add("Serial", contain[5]);
                                        load_deviceReport.Add("Mileage", contain[6]);
                                        load_deviceReport.Add("BattCap", contain[7]);
                                        load_deviceReport.Add("BattHealth", contain[8]);
                                        // The old format carries no DPI and no maintenance status,
                                        // so both are stored empty. Readers then fall back to the
                                        // device's current DPI from Global.Device_List or
                                        // hashtable_DPI.
                                        load_deviceReport.Add("DPI", "");
                                        load_deviceReport.Add("TPH_SERIAL", contain[9]);
                                        load_deviceReport.Add("CUTTER_SERIAL", contain[10]);
                                        load_deviceReport.Add("CUTTER_COUNT", contain[11]);
                                        load_deviceReport.Add("LABEL_COUNT", contain[12]);
                                        load_deviceReport.Add("LABEL_W", contain[13]);
                                        load_deviceReport.Add("LABEL_H", contain[14]);
                                        load_deviceReport.Add("SPEED", contain[15]);
                                        load_deviceReport.Add("DENSITY", contain[16]);
                                        load_deviceReport.Add("TPHBadDot", contain[17]);
                                        load_deviceReport.Add("TPHScanMileage", contain[18]);
                                        load_deviceReport.Add("TPHProfile", contain[19]);
                                        load_deviceReport.Add("Maintenance_Current", contain[20]);
                                        load_deviceReport.Add("Maintenance_Next", contain[21]);
                                        load_deviceReport.Add("TPH_Current", contain[22]);
                                        load_deviceReport.Add("TPH_Next", contain[23]);
                                        // Fields 24 to 27 and 30 to 33 are not carried over.
                                        // Platen values sit at 28 and 29, and cutter and label
                                        // values at 34 to 37.
                                        load_deviceReport.Add("Platen_Current", contain[28]);
                                        load_deviceReport.Add("Platen_Next", contain[29]);
                                        load_deviceReport.Add("Cutter_Current", contain[34]);
                                        load_deviceReport.Add("Cutter_Next", contain[35]);
                                        load_deviceReport.Add("Label_Current", contain[36]);
                                        load_deviceReport.Add("Label_Next", contain[37]);
                                        load_deviceReport.Add("Maintenance_Status", "");
                                        load_deviceReport.Add("PaperInfo", contain[38]);
                                        load_deviceReport.Add("RibbonInfo", contain[39]);
                                    }
                                    lock (_loadReport) {
                                        if (load_deviceReport.Count > 0 && ValidateReportData(load_deviceReport)) {
                                            reportList.Add(load_deviceReport);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Sorting by Date before the insert makes Ids follow time order across all files
                // and interfaces.
                reportList.Sort(delegate (SortedList x, SortedList y) {
                    return DateTime.Compare((DateTime)x["Date"], (DateTime)y["Date"]);
                });
                Insert_ReportList(reportList);
                if (Directory.Exists(ReportPath))
                    Directory.Delete(ReportPath, recursive: true);
                if (File.Exists(Global.DirPath + Global.AlertListName))
                    File.Delete(Global.DirPath + Global.AlertListName);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
        } // 從DeviceReport位置讀DeviceReport，依DeviceReport中的designators判斷屬於哪一台設備，寫入SQLite files
        /// <summary>
        /// Loads the Records rows of one grid device, optionally narrowed by Filter and a date
        /// range and optionally one page of them. One multi-statement command first rebuilds
        /// temporary table i with the matching Ids in date order, then selects the full rows joined
        /// back by Id. Table i stays on the connection afterwards. The hashtables are not touched.
        /// Any exception gives an empty list.
        /// </summary>
        public static List<Structure._DeviceReportStruct> load_device_report(DataGridViewRow r, DateTime? startDate = null, DateTime? endDate = null, Structure.Paging paging = null, int CurrentPage = 1, List<bool> Filter = null) {
            DateTime start = DateTime.Now;
            List<Structure._DeviceReportStruct> device_REPORT_struct_list = new List<Structure._DeviceReportStruct>();
            try {
                // i is dropped first so that CREATE TEMPORARY TABLE ... AS can build it again on
                // the same connection.
                string cmd = "DROP TABLE IF EXISTS i;\r\n";
                string Key_str;
                Key_str = "";
                // The key must be transformed exactly as save_device_report did, or no rows are
                // found for the device.
                if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                    Key_str = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                } else {
                    Key_str = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
                }
                // i holds only Ids, so the page is cut from a narrow table and the full rows are
                // fetched afterwards by joining back on Id.
                cmd += "CREATE TEMPORARY TABLE i AS SELECT [Records].[Id] FROM [Records] WHERE [Records].[Interface] = '" + SqlText((string)r.Cells["Column_Interface"].Tag) + "' AND [Records].[Key] = '" + Key_str + "'";
                // Filter is a list of flags by position: 0 Ready, 1 Offline, 2 Printing and so on
                // up to 16 Other Error, and positions past 16 are ignored. Flags true, false, true
                // give 'Ready','Printing'. With no flag set the list is empty, which SQLite
                // accepts and which matches no row.
                if (Filter != null) {
                    string status = "";
                    for (int i = 0; i < Filter.Count; i++) {
                        switch (i) {
                            case 0:
                                if (Filter[i]) status += "'Ready'";
                                break;
                            case 1:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Offline'";
                                break;
                            case 2:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Printing'";
                                break;
                            case 3:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Pause'";
                                break;
                            case 4:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Unhealthy TPH Dots'";
                                break;
                            case 5:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Paper Low'";
                                break;
                            case 6:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Ribbon Low'";
                                break;
                            case 7:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Over Heat'";
                                break;
                            case 8:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Print Head Error'";
                                break;
                            case 9:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Cutter Jam'";
                                break;
                            case 10:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Insufficient Memory'";
                                break;
                            case 11:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Out of Paper'";
                                break;
                            case 12:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Paper Jam'";
                                break;
                            case 13:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Out of Ribbon'";
                                break;
                            case 14:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Ribbon Encoder Err.'";
                                break;
                            case 15:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Head Open'";
                                break;
                            case 16:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Other Error'";
                                break;
                        }
                    }
                    cmd += " AND [Records].[Status] IN (" + status + ")";
                }
                // The range applies only when both ends are given. BETWEEN includes rows exactly
                // at either end and compares the year-first text.
                if (startDate != null && endDate != null) {
                    cmd += " AND [Records].[Date] BETWEEN '" + ((DateTime)startDate).ToString("yyyy/MM/dd HH:mm:ss") + "' AND '" + ((DateTime)endDate).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                }
                // With paging the Ids are kept newest first and one page is cut from i; without
                // paging every row comes back oldest first.
                if (paging != null) {
                    cmd += " ORDER BY [Records].[DATE] DESC;\r\n";
                    cmd += "SELECT t.* FROM (SELECT * FROM i ";
                    if (paging.TotalPages == CurrentPage) {
                        // A page is RowPerPage rows after skipping RowPerPage times (CurrentPage -
                        // 1). For example, 50 rows per page on page 3 gives LIMIT 50 OFFSET 100.
                        cmd += " LIMIT " + paging.RowPerPage + " OFFSET " + (paging.RowPerPage * (CurrentPage - 1));
                    } else {
                        cmd += " LIMIT " + paging.RowPerPage + " OFFSET " + (paging.RowPerPage * (CurrentPage - 1));
                    }
                    cmd += ") q INNER JOIN [Records] t ON t.[Id] = q.[Id];\r\n";
                } else {
                    cmd += " ORDER BY [Records].[DATE] ASC;\r\n";
                    cmd += "SELECT t.* FROM (SELECT * FROM i) q INNER JOIN [Records] t ON t.[Id] = q.[Id];\r\n";
                }
                SQLiteCommand LoadData = new SQLiteCommand(cmd, m_dbConnection);
                SQLiteDataReader reader_data = LoadData.ExecuteReader();
                // The time spent on the query and the time spent building objects are each written
                // to the console.
                DateTime SQLEnd = DateTime.Now;
                Console.WriteLine("SQL END: " + (SQLEnd.Subtract(start)).TotalMilliseconds.ToString());
                while (reader_data.Read()) {
                    DateTime tryDate;
                    // Rows whose Date text cannot be parsed are left out of the result without a
                    // message.
                    if (DateTime.TryParse(reader_data["Date"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out tryDate)) {
                        string printername = r.Cells["Column_Name"].Value.ToString();
                        string Interface_str = "";
                        switch ((string)r.Cells["Column_Interface"].Tag) {
                            // The interface shown to the user comes from the language table; NET
                            // appears under the Network entry.
                            case "USB": Interface_str = Global.language_data["USB"].ToString(); break;
                            case "NET": Interface_str = Global.language_data["Network"].ToString(); break;
                            case "COM": Interface_str = Global.language_data["COM"].ToString(); break;
                            case "LPT": Interface_str = Global.language_data["LPT"].ToString(); break;
                        }
                        double dpi = 0;
                        if (reader_data["DPI"].ToString().IsNumeric()) {
                            dpi = Convert.ToDouble(reader_data["DPI"].ToString(), CultureInfo.InvariantCulture);
                        } else {
                            string _interface = (string)r.Cells["Column_Interface"].Tag;
                            string _key = (string)r.Cells["Column_Key"].Value;
                            // Fallback DPI: the device's current _dpi when it is numeric,
                            // otherwise 203. The grid row's key must still be present in
                            // Global.Device_List, or the cast fails and the catch returns an empty
                            // list.
                            dpi = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi.IsNumeric() ? Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi, CultureInfo.InvariantCulture) : 203;
                        }
                        device_REPORT_struct_list.Add(new Structure._DeviceReportStruct {
                            Key = reader_data["Key"].ToString(),
                            Time = tryDate,
                            Status = reader_data["Status"].ToString(),
                            IP = reader_data["IP"].ToString(),
                            Model = reader_data["Model"].ToString(),
                            Firmware = reader_data["Firmware"].ToString(),
                            Serial = reader_data["Serial"].ToString(),
                            Mileage = reader_data["Mileage"].ToString(),
                            BattCap = reader_data["BattCap"].ToString(),
                            BattHealth = reader_data["BattHealth"].ToString(),
                            DPI = dpi,
                            TPH_SERIAL = reader_data["TPH_SERIAL"].ToString(),
                            CUTTER_SERIAL = reader_data["CUTTER_SERIAL"].ToString(),
                            CUTTER_COUNT = reader_data["CUTTER_COUNT"].ToString(),
                            LABEL_COUNT = reader_data["LABEL_COUNT"].ToString(),
                            LABEL_W = reader_data["LABEL_W"].ToString(),
                            LABEL_H = reader_data["LABEL_H"].ToString(),
                            SPEED = reader_data["SPEED"].ToString(),
                            DENSITY = reader_data["DENSITY"].ToString(),
                            PrinterName = printername,
                            Interface = Interface_str,
                            TPHBadDot = reader_data["TPHBadDot"].ToString(),
                            TPHScanMileage = reader_data["TPHScanMileage"].ToString(),
                            TPHProfile = reader_data["TPHProfile"].ToString(),
                            Maintenance_Current = reader_data["Maintenance_Current"].ToString(),
                            Maintenance_Next = reader_data["Maintenance_Next"].ToString(),
                            TPH_Current = reader_data["TPH_Current"].ToString(),
                            TPH_Next = reader_data["TPH_Next"].ToString(),
                            Platen_Current = reader_data["Platen_Current"].ToString(),
                            Platen_Next = reader_data["Platen_Next"].ToString(),
                            Cutter_Current = reader_data["Cutter_Current"].ToString(),
                            Cutter_Next = reader_data["Cutter_Next"].ToString(),
                            Label_Current = reader_data["Label_Current"].ToString(),
                            Label_Next = reader_data["Label_Next"].ToString(),
                            Maintenance_Status = reader_data["Maintenance_Status"].ToString(),
                            PaperInfo = reader_data["PaperInfo"].ToString(),
                            RibbonInfo = reader_data["RibbonInfo"].ToString()
                        });
                    }
                }
                reader_data.Close();
                DateTime ObjCreateEnd = DateTime.Now;
                Console.WriteLine("ObjCreate END: " + (ObjCreateEnd.Subtract(SQLEnd)).TotalMilliseconds.ToString());
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                return new List<Structure._DeviceReportStruct>();
            }
            return device_REPORT_struct_list;
        }
        /// <summary>
        /// Returns the non-Offline Records rows of one grid device, oldest first, with the fields
        /// the statistics and chart code use. The date bounds are strict here, so rows exactly at
        /// the start or end are left out, unlike the BETWEEN in the other report queries. DPI falls
        /// back as in load_device_report. An exception gives an empty list.
        /// </summary>
        public static List<Structure._DeviceReportStruct_Statictics> load_device_report_statistics(DataGridViewRow r, DateTime? startDate = null, DateTime? endDate = null) {
            DateTime start = DateTime.Now;
            List<Structure._DeviceReportStruct_Statictics> device_REPORT_struct_list = new List<Structure._DeviceReportStruct_Statictics>();
            try {
                string Key_str;
                Key_str = "";
                // Same key transformation as save_device_report, so the WHERE clause below matches
                // the stored Key.
                if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                    Key_str = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                } else {
                    Key_str = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
                }
                string cmd = "";
                cmd += "SELECT * FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + Key_str + "'";
                if (startDate != null && endDate != null) {
                    cmd += " AND [Date] > '" + ((DateTime)startDate).ToString("yyyy/MM/dd HH:mm:ss") + "' AND [Date] < '" + ((DateTime)endDate).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                }
                // ValidateReportData lets Offline rows through unchecked, and leaving them out
                // here keeps the statistics to rows whose counters were checked.
                cmd += " AND [Status] <> 'Offline'";
                cmd += " ORDER BY [DATE] ASC";
                SQLiteCommand LoadData = new SQLiteCommand(cmd, m_dbConnection);
                SQLiteDataReader reader_data = LoadData.ExecuteReader();
                DateTime SQLEnd = DateTime.Now;
                Console.WriteLine("SQL END: " + (SQLEnd.Subtract(start)).TotalMilliseconds.ToString());
                while (reader_data.Read()) {
                    DateTime tryDate;
                    // Records whose Date cannot be parsed are skipped, just as in the report
                    // loader.
                    if (DateTime.TryParse(reader_data["Date"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out tryDate)) {
                        double dpi = 0;
                        if (reader_data["DPI"].ToString().IsNumeric()) {
                            dpi = Convert.ToDouble(reader_data["DPI"].ToString(), CultureInfo.InvariantCulture);
                        } else {
                            string _interface = (string)r.Cells["Column_Interface"].Tag;
                            string _key = (string)r.Cells["Column_Key"].Value;
                            dpi = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi.IsNumeric() ? Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi, CultureInfo.InvariantCulture) : 203;
                        }
                        device_REPORT_struct_list.Add(new Structure._DeviceReportStruct_Statictics {
                            Key = reader_data["Key"].ToString(),
                            Time = tryDate,
                            DPI = dpi,
                            Model = reader_data["Model"].ToString(),
                            Interface = reader_data["Interface"].ToString().Equals("NET") ? Global.language_data["Network"].ToString() : Global.language_data[reader_data["Interface"].ToString()].ToString(),
                            TPHBadDot = reader_data["TPHBadDot"].ToString(),
                            TPHProfile = reader_data["TPHProfile"].ToString(),
                            Maintenance_Current = reader_data["Maintenance_Current"].ToString(),
                            Maintenance_Next = reader_data["Maintenance_Next"].ToString(),
                            TPH_Current = reader_data["TPH_Current"].ToString(),
                            TPH_Next = reader_data["TPH_Next"].ToString(),
                            Platen_Current = reader_data["Platen_Current"].ToString(),
                            Platen_Next = reader_data["Platen_Next"].ToString(),
                            Cutter_Current = reader_data["Cutter_Current"].ToString(),
                            Cutter_Next = reader_data["Cutter_Next"].ToString(),
                            Label_Current = reader_data["Label_Current"].ToString(),
                            Label_Next = reader_data["Label_Next"].ToString(),
                            PaperInfo = reader_data["PaperInfo"].ToString(),
                            RibbonInfo = reader_data["RibbonInfo"].ToString()
                        });
                    }
                }
                reader_data.Close();
                DateTime ObjCreateEnd = DateTime.Now;
                Console.WriteLine("ObjCreate END: " + (ObjCreateEnd.Subtract(SQLEnd)).TotalMilliseconds.ToString());
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                return new List<Structure._DeviceReportStruct_Statictics>();
            }
            return device_REPORT_struct_list;
        }
        /// <summary>
        /// Writes the Records rows of the chosen grid devices into the worksheet passed in arg: one
        /// sheet row per record from row 2 down, one column per checked item. Temporary table p
        /// receives one Interface and Key pair per device, and the records are joined to it.
        /// hashtable_Name and hashtable_DPI hold each device's name and fallback DPI. When
        /// label_unit is true, label sizes are written in millimetres; otherwise in inches. An
        /// error is logged and ends the export at the row reached.
        /// </summary>
        public static void load_device_report_to_Excel(SortedList arg, List<DataGridViewRow> rows, DateTime? startDate = null, DateTime? endDate = null, List<bool> Filter = null) {
            if (rows.Count == 0) {
                return;
            }
            // arg must carry the checked items, their indexes, the worksheet and the label_unit
            // flag under these exact keys. A missing or wrongly typed entry throws here, before
            // the try, and reaches the caller.
            CheckedListBox.CheckedItemCollection selectColumn = (CheckedListBox.CheckedItemCollection)arg["CheckedListBox.CheckedItemCollection"];
            CheckedListBox.CheckedIndexCollection selectIndex = (CheckedListBox.CheckedIndexCollection)arg["CheckedListBox.CheckedIndexCollection"];
            OfficeOpenXml.ExcelWorksheet worksheet = (OfficeOpenXml.ExcelWorksheet)arg["ExcelWorksheet"];
            bool label_unit = (bool)arg["label_unit"];
            // The shared tables are reset for this export. Two grid rows with the same transformed
            // key make Hashtable.Add throw, which ends the export before any cell is written.
            hashtable_Name.Clear();
            hashtable_DPI.Clear();
            hashtable_Name = new Hashtable();
            hashtable_DPI = new Hashtable();
            DateTime start = DateTime.Now;
            try {
                // p is created fresh and then receives one INSERT per device, all in the same
                // command text as the SELECT.
                string cmd = "DROP TABLE IF EXISTS p;\r\nCREATE TEMPORARY TABLE p ([Interface] TEXT, [Key] TEXT);\r\n";
                foreach (DataGridViewRow r in rows) {
                    string Key_str = "";
                    if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                        Key_str = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                    } else {
                        Key_str = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
                    }
                    string _interface = (string)r.Cells["Column_Interface"].Tag;
                    string _key = (string)r.Cells["Column_Key"].Value;
                    // A grid key missing from Global.Device_List makes this lookup fail, which
                    // also ends the export before any cell is written.
                    double dpi = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi.IsNumeric() ? Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi, CultureInfo.InvariantCulture) : 203;
                    cmd += "INSERT INTO p ([Interface], [Key]) VALUES('" + SqlText(_interface) + "', '" + Key_str + "');\r\n";
                    hashtable_DPI.Add(Key_str, dpi);
                    hashtable_Name.Add(Key_str, r.Cells["Column_Name"].Value.ToString());
                }
                // Only the columns the sheet can show are selected, and the join with p keeps just
                // the chosen devices.
                cmd += "SELECT [Records].[Date],[Records].[DPI],[Records].[Interface],[Records].[Key],[Records].[Model],[Records].[Status],[Records].[IP],[Records].[Firmware],[Records].[Serial],[Records].[LABEL_COUNT],[Records].[TPH_SERIAL],[Records].[Mileage],[Records].[CUTTER_SERIAL],[Records].[CUTTER_COUNT],[Records].[BattCap],[Records].[BattHealth],[Records].[LABEL_W],[Records].[LABEL_H],[Records].[SPEED],[Records].[DENSITY] FROM [Records] INNER JOIN p ON p.[Interface] = [Records].[Interface] AND p.[Key] = [Records].[Key]";
                if (Filter != null) {
                    string status = "";
                    for (int i = 0; i < Filter.Count; i++) {
                        switch (i) {
                            case 0:
                                if (Filter[i]) status += "'Ready'";
                                break;
                            case 1:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Offline'";
                                break;
                            case 2:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Printing'";
                                break;
                            case 3:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Pause'";
                                break;
                            case 4:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Unhealthy TPH Dots'";
                                break;
                            case 5:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Paper Low'";
                                break;
                            case 6:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Ribbon Low'";
                                break;
                            case 7:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Over Heat'";
                                break;
                            case 8:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Print Head Error'";
                                break;
                            case 9:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Cutter Jam'";
                                break;
                            case 10:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Insufficient Memory'";
                                break;
                            case 11:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Out of Paper'";
                                break;
                            case 12:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Paper Jam'";
                                break;
                            case 13:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Out of Ribbon'";
                                break;
                            case 14:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Ribbon Encoder Err.'";
                                break;
                            case 15:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Head Open'";
                                break;
                            case 16:
                                if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Other Error'";
                                break;
                        }
                    }
                    cmd += " WHERE [Records].[Status] IN (" + status + ")";
                }
                // Without a filter there is no WHERE, so this AND extends the ON clause of the
                // inner join, which keeps the same rows a WHERE would.
                if (startDate != null && endDate != null) {
                    cmd += " AND [Records].[Date] BETWEEN '" + ((DateTime)startDate).ToString("yyyy/MM/dd HH:mm:ss") + "' AND '" + ((DateTime)endDate).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                }
                cmd += " ORDER BY [DATE] ASC;\r\n";
                // p is dropped in the same batch, after the SELECT, so the next export can create
                // it again.
                cmd += "DROP TABLE p;\r\n";
                SQLiteCommand LoadData = new SQLiteCommand(cmd, m_dbConnection);
                SQLiteDataReader reader_data = LoadData.ExecuteReader();

                int runner = 0;
                while (reader_data.Read()) {
                    DateTime tryDate;
                    if (DateTime.TryParse(reader_data["Date"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out tryDate)) {
                        double dpi = 0;
                        if (reader_data["DPI"].ToString().IsNumeric()) {
                            dpi = Convert.ToDouble(reader_data["DPI"].ToString(), CultureInfo.InvariantCulture);
                        } else {
                            // A record without a numeric DPI uses the per-device fallback. Its Key
                            // is always in the table, because the join with p admits only the
                            // selected devices.
                            dpi = (double)hashtable_DPI[reader_data["Key"]];
                        }
                        // Sheet column i+1 holds the i-th checked item, and selectIndex[i] is that
                        // item's position in the full list, which picks the field written below.
                        for (int i = 0; i < selectColumn.Count; i++) {
                            int index = selectIndex[i];
                            switch (index) {
                                case 0:   //Date
                                    // Sheet dates are day-first, unlike the year-first text in the
                                    // database.
                                    worksheet.Cells[2 + runner, i + 1].Value = tryDate.ToString("dd/MM/yyyy HH:mm:ss");
                                    break;
                                case 1:     //Name
                                    worksheet.Cells[2 + runner, i + 1].Value = hashtable_Name[(reader_data["Key"]).ToString()].ToString();
                                    break;
                                case 2:     //Printer_Type
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["Interface"].ToString().Equals("NET") ? Global.language_data["Network"].ToString() : Global.language_data[reader_data["Interface"].ToString()].ToString();
                                    break;
                                case 3:     //Model
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["Model"].ToString();
                                    break;
                                case 4:     //Status
                                    // Status text is translated through the language table, so
                                    // every stored status needs an entry there.
                                    worksheet.Cells[2 + runner, i + 1].Value = Global.language_data[reader_data["Status"].ToString()].ToString();
                                    break;
                                case 5:     //Network_IP
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["IP"].ToString();
                                    break;
                                case 6:     //Firmware
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["Firmware"].ToString();
                                    break;
                                case 7:     //Serial
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["Serial"].ToString();
                                    break;
                                case 8:     //Label_Count
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["LABEL_COUNT"].ToString();
                                    break;
                                case 9:     //TPH_Serial
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["TPH_SERIAL"].ToString();
                                    break;
                                case 10:     //Media_Movelemt
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["Mileage"].ToString();
                                    break;
                                case 11:     //Cutter_Serial
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["CUTTER_SERIAL"].ToString();
                                    break;
                                case 12:     //Cut_Count
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["CUTTER_COUNT"].ToString();
                                    break;
                                case 13:     //Batt_Capacity
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["BattCap"].ToString();
                                    break;
                                case 14:     //Batt_Health
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["BattHealth"].ToString();
                                    break;
                                case 15:     //Label_W
                                    string label_W = "";
                                    if (reader_data["LABEL_W"].ToString().Equals("")) {
                                        worksheet.Cells[2 + runner, i + 1].Value = "";
                                        break;
                                    }
                                    if (label_unit) {
                                        // Label sizes are stored in dots. Dividing by DPI gives
                                        // inches, and multiplying by 25.4 as well gives
                                        // millimetres. For example, 812 dots at 203 DPI is 4
                                        // inches or 101.6 mm, written with at most two decimals.
                                        label_W = (Convert.ToDouble(reader_data["LABEL_W"].ToString(), CultureInfo.InvariantCulture) * 25.4 / dpi).ToString("0.##") + " " + Global.language_data["mm"].ToString();
                                    } else {
                                        label_W = (Convert.ToDouble(reader_data["LABEL_W"].ToString(), CultureInfo.InvariantCulture) / dpi).ToString("0.##") + " " + Global.language_data["inch"].ToString();
                                    }
                                    worksheet.Cells[2 + runner, i + 1].Value = label_W;
                                    break;
                                case 16:     //Label_H
                                    string label_H = "";
                                    if (reader_data["LABEL_H"].ToString().Equals("")) {
                                        worksheet.Cells[2 + runner, i + 1].Value = "";
                                        break;
                                    }
                                    if (label_unit) {
                                        // Label height uses the fixed unit words mm and inch,
                                        // while width takes its unit words from the language
                                        // table.
                                        label_H = (Convert.ToDouble(reader_data["LABEL_H"].ToString(), CultureInfo.InvariantCulture) * 25.4 / dpi).ToString("0.##") + " mm";
                                    } else {
                                        label_H = (Convert.ToDouble(reader_data["LABEL_H"].ToString(), CultureInfo.InvariantCulture) / dpi).ToString("0.##") + " inch";
                                    }
                                    worksheet.Cells[2 + runner, i + 1].Value = label_H;
                                    break;
                                case 17:     //Speed
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["SPEED"].ToString();
                                    break;
                                case 18:     //Density
                                    // Removes .0 from the density text, so 8.0 becomes 8.
                                    worksheet.Cells[2 + runner, i + 1].Value = reader_data["DENSITY"].ToString().Replace(".0", "");
                                    break;
                            }
                        }
                        // runner counts only written rows, so a record skipped for a bad date
                        // leaves no blank row in the sheet.
                        runner++;
                    }
                }
                reader_data.Close();

            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                return;
            }
            DateTime end = DateTime.Now;
            Console.WriteLine("ToExcel: " + (end.Subtract(start)).TotalMilliseconds.ToString());
        }
        /// <summary>
        /// Multi-device form of the report loader. It fills hashtable_Name and hashtable_DPI for
        /// the chosen devices, loads p with their Interface and Key pairs, rebuilds i with the
        /// matching Ids, and selects one page or all rows, all in one command. i and both
        /// hashtables stay in place for load_device_report(Paging). No exception is caught, so
        /// query or lookup errors reach the caller.
        /// </summary>
        public static List<Structure._DeviceReportStruct> load_device_report(List<DataGridViewRow> rows, DateTime? startDate = null, DateTime? endDate = null, Structure.Paging paging = null, int CurrentPage = 1, List<bool> Filter = null) {
            DateTime start = DateTime.Now;
            List<Structure._DeviceReportStruct> device_REPORT_struct_list = new List<Structure._DeviceReportStruct>();
            hashtable_Name.Clear();
            hashtable_DPI.Clear();
            hashtable_Name = new Hashtable();
            hashtable_DPI = new Hashtable();
            // With no rows the hashtables are left empty and nothing is queried, so a following
            // page load finds no names.
            if (rows.Count == 0) {
                return device_REPORT_struct_list;
            }
            string cmd = "DROP TABLE IF EXISTS i;\r\n";
            // cmd2 creates p and drops any old i. The per-device inserts follow, and cmd3 builds i
            // from the join, so the statements run in that order.
            string cmd2 = "DROP TABLE IF EXISTS p;\r\nCREATE TEMPORARY TABLE p ([Interface] TEXT, [Key] TEXT);\r\n";
            cmd2 += cmd;
            foreach (DataGridViewRow r in rows) {
                string Key_str = "";
                if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                    Key_str = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                } else {
                    Key_str = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
                }
                string _interface = (string)r.Cells["Column_Interface"].Tag;
                string _key = (string)r.Cells["Column_Key"].Value;
                double dpi = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi.IsNumeric() ? Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi, CultureInfo.InvariantCulture) : 203;
                cmd2 += "INSERT INTO p ([Interface], [Key]) VALUES('" + SqlText(_interface) + "', '" + Key_str + "');\r\n";
                // A second grid row with the same transformed key makes Add throw here, and the
                // exception reaches the caller.
                hashtable_DPI.Add(Key_str, dpi);
                hashtable_Name.Add(Key_str, r.Cells["Column_Name"].Value.ToString());
            }
            // i receives only the Ids of records whose Interface and Key pair appears in p.
            string cmd3 = "CREATE TEMPORARY TABLE i AS SELECT [Records].[Id] FROM [Records] INNER JOIN p ON p.[Interface] = [Records].[Interface] AND p.[Key] = [Records].[Key]";
            if (Filter != null) {
                string status = "";
                for (int i = 0; i < Filter.Count; i++) {
                    switch (i) {
                        case 0:
                            if (Filter[i]) status += "'Ready'";
                            break;
                        case 1:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Offline'";
                            break;
                        case 2:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Printing'";
                            break;
                        case 3:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Pause'";
                            break;
                        case 4:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Unhealthy TPH Dots'";
                            break;
                        case 5:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Paper Low'";
                            break;
                        case 6:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Ribbon Low'";
                            break;
                        case 7:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Over Heat'";
                            break;
                        case 8:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Print Head Error'";
                            break;
                        case 9:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Cutter Jam'";
                            break;
                        case 10:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Insufficient Memory'";
                            break;
                        case 11:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Out of Paper'";
                            break;
                        case 12:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Paper Jam'";
                            break;
                        case 13:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Out of Ribbon'";
                            break;
                        case 14:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Ribbon Encoder Err.'";
                            break;
                        case 15:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Head Open'";
                            break;
                        case 16:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Other Error'";
                            break;
                    }
                }
                cmd3 += " WHERE [Records].[Status] IN (" + status + ")";
            }
            if (startDate != null && endDate != null) {
                // With no filter this AND extends the join's ON clause, which for an inner join
                // keeps the same rows as a WHERE.
                cmd3 += " AND [Records].[Date] BETWEEN '" + ((DateTime)startDate).ToString("yyyy/MM/dd HH:mm:ss") + "' AND '" + ((DateTime)endDate).ToString("yyyy/MM/dd HH:mm:ss") + "'";
            }
            if (paging != null) {
                cmd3 += " ORDER BY [Records].[DATE] DESC;\r\n";
                cmd3 += "SELECT t.* FROM (SELECT * FROM i ";
                if (paging.TotalPages < CurrentPage) {
                    // The page formula is the same as in the single-device form: the offset is
                    // RowPerPage times (CurrentPage - 1).
                    cmd3 += " LIMIT " + paging.RowPerPage + " OFFSET " + (paging.RowPerPage * (CurrentPage - 1));
                } else {
                    cmd3 += " LIMIT " + paging.RowPerPage + " OFFSET " + (paging.RowPerPage * (CurrentPage - 1));
                }
                cmd3 += ") q INNER JOIN [Records] t ON t.[Id] = q.[Id];\r\n";
            } else {
                cmd3 += " ORDER BY [Records].[DATE] ASC;\r\n";
                cmd3 += "SELECT t.* FROM (SELECT * FROM i) q INNER JOIN [Records] t ON t.[Id] = q.[Id];\r\n";
            }
            // p is dropped at the end, but i stays for later page loads on the same connection.
            cmd3 += "DROP TABLE p;\r\n";
            SQLiteCommand LoadData = new SQLiteCommand(cmd2 + cmd3, m_dbConnection);
            // The using block closes the reader even when building a row throws; the exception
            // then goes on to the caller.
            using (SQLiteDataReader reader_data = LoadData.ExecuteReader()) {
                while (reader_data.Read()) {
                    DateTime tryDate;
                    if (DateTime.TryParse(reader_data["Date"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out tryDate)) {
                        double dpi = 0;
                        if (reader_data["DPI"].ToString().IsNumeric()) {
                            dpi = Convert.ToDouble(reader_data["DPI"].ToString(), CultureInfo.InvariantCulture);
                        } else {
                            // The Key is always in hashtable_DPI, because the join with p admits
                            // only records of the devices entered above.
                            dpi = (double)hashtable_DPI[reader_data["Key"]];
                        }
                        device_REPORT_struct_list.Add(new Structure._DeviceReportStruct {
                            Key = reader_data["Key"].ToString(),
                            Time = tryDate,
                            Status = reader_data["Status"].ToString(),
                            IP = reader_data["IP"].ToString(),
                            Model = reader_data["Model"].ToString(),
                            Firmware = reader_data["Firmware"].ToString(),
                            Serial = reader_data["Serial"].ToString(),
                            Mileage = reader_data["Mileage"].ToString(),
                            BattCap = reader_data["BattCap"].ToString(),
                            BattHealth = reader_data["BattHealth"].ToString(),
                            DPI = dpi,
                            TPH_SERIAL = reader_data["TPH_SERIAL"].ToString(),
                            CUTTER_SERIAL = reader_data["CUTTER_SERIAL"].ToString(),
                            CUTTER_COUNT = reader_data["CUTTER_COUNT"].ToString(),
                            LABEL_COUNT = reader_data["LABEL_COUNT"].ToString(),
                            LABEL_W = reader_data["LABEL_W"].ToString(),
                            LABEL_H = reader_data["LABEL_H"].ToString(),
                            SPEED = reader_data["SPEED"].ToString(),
                            DENSITY = reader_data["DENSITY"].ToString(),
                            PrinterName = hashtable_Name[reader_data["Key"].ToString()].ToString(),
                            Interface = reader_data["Interface"].ToString().Equals("NET") ? Global.language_data["Network"].ToString() : Global.language_data[reader_data["Interface"].ToString()].ToString(),
                            TPHBadDot = reader_data["TPHBadDot"].ToString(),
                            TPHScanMileage = reader_data["TPHScanMileage"].ToString(),
                            TPHProfile = reader_data["TPHProfile"].ToString(),
                            Maintenance_Current = reader_data["Maintenance_Current"].ToString(),
                            Maintenance_Next = reader_data["Maintenance_Next"].ToString(),
                            TPH_Current = reader_data["TPH_Current"].ToString(),
                            TPH_Next = reader_data["TPH_Next"].ToString(),
                            Platen_Current = reader_data["Platen_Current"].ToString(),
                            Platen_Next = reader_data["Platen_Next"].ToString(),
                            Cutter_Current = reader_data["Cutter_Current"].ToString(),
                            Cutter_Next = reader_data["Cutter_Next"].ToString(),
                            Label_Current = reader_data["Label_Current"].ToString(),
                            Label_Next = reader_data["Label_Next"].ToString(),
                            Maintenance_Status = reader_data["Maintenance_Status"].ToString(),
                            PaperInfo = reader_data["PaperInfo"].ToString(),
                            RibbonInfo = reader_data["RibbonInfo"].ToString()
                        });
                    }
                }
            }
            DateTime end = DateTime.Now;
            Console.WriteLine("###Page Records: " + ((end.Subtract(start)).TotalMilliseconds.ToString()));
            return device_REPORT_struct_list;
        }
        /// <summary>
        /// Loads another page from the temporary table i left by an earlier call, without
        /// rebuilding it, so the device set, filter and order are those of that call. Names and
        /// fallback DPI come from the hashtables as that call left them. The row-list form of
        /// load_device_report builds i and fills both hashtables. If i does not exist on the
        /// connection, the query throws to the caller.
        /// </summary>
        public static List<Structure._DeviceReportStruct> load_device_report(Structure.Paging paging, int CurrentPage = 1) {
            DateTime start = DateTime.Now;
            List<Structure._DeviceReportStruct> device_REPORT_struct_list = new List<Structure._DeviceReportStruct>();
            string cmd = "";
            cmd += "SELECT t.* FROM (SELECT * FROM i ";
            if (paging.TotalPages == CurrentPage) {
                // The same LIMIT and OFFSET formula as the loaders that built i, so page numbers
                // line up with theirs.
                cmd += " LIMIT " + paging.RowPerPage + " OFFSET " + (paging.RowPerPage * (CurrentPage - 1));
            } else {
                cmd += " LIMIT " + paging.RowPerPage + " OFFSET " + (paging.RowPerPage * (CurrentPage - 1));
            }
            cmd += ") q INNER JOIN [Records] t ON t.[Id] = q.[Id];\r\n";
            SQLiteCommand LoadData = new SQLiteCommand(cmd, m_dbConnection);
            SQLiteDataReader reader_data = LoadData.ExecuteReader();
            while (reader_data.Read()) {
                DateTime tryDate;
                if (DateTime.TryParse(reader_data["Date"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out tryDate)) {
                    double dpi = 0;
                    if (reader_data["DPI"].ToString().IsNumeric()) {
                        dpi = Convert.ToDouble(reader_data["DPI"].ToString(), CultureInfo.InvariantCulture);
                    } else {
                        // Depends on hashtable_DPI still holding every Key in i. Calling this
                        // after only the single-device loader leaves the hashtables as an older
                        // call set them.
                        dpi = (double)hashtable_DPI[reader_data["Key"]];
                    }
                    device_REPORT_struct_list.Add(new Structure._DeviceReportStruct {
                        Key = reader_data["Key"].ToString(),
                        Time = tryDate,
                        Status = reader_data["Status"].ToString(),
                        IP = reader_data["IP"].ToString(),
                        Model = reader_data["Model"].ToString(),
                        Firmware = reader_data["Firmware"].ToString(),
                        Serial = reader_data["Serial"].ToString(),
                        Mileage = reader_data["Mileage"].ToString(),
                        BattCap = reader_data["BattCap"].ToString(),
                        BattHealth = reader_data["BattHealth"].ToString(),
                        DPI = dpi,
                        TPH_SERIAL = reader_data["TPH_SERIAL"].ToString(),
                        CUTTER_SERIAL = reader_data["CUTTER_SERIAL"].ToString(),
                        CUTTER_COUNT = reader_data["CUTTER_COUNT"].ToString(),
                        LABEL_COUNT = reader_data["LABEL_COUNT"].ToString(),
                        LABEL_W = reader_data["LABEL_W"].ToString(),
                        LABEL_H = reader_data["LABEL_H"].ToString(),
                        SPEED = reader_data["SPEED"].ToString(),
                        DENSITY = reader_data["DENSITY"].ToString(),
                        PrinterName = hashtable_Name[reader_data["Key"].ToString()].ToString(),
                        Interface = reader_data["Interface"].ToString().Equals("NET") ? Global.language_data["Network"].ToString() : Global.language_data[reader_data["Interface"].ToString()].ToString(),
                        TPHBadDot = reader_data["TPHBadDot"].ToString(),
                        TPHScanMileage = reader_data["TPHScanMileage"].ToString(),
                        TPHProfile = reader_data["TPHProfile"].ToString(),
                        Maintenance_Current = reader_data["Maintenance_Current"].ToString(),
                        Maintenance_Next = reader_data["Maintenance_Next"].ToString(),
                        TPH_Current = reader_data["TPH_Current"].ToString(),
                        TPH_Next = reader_data["TPH_Next"].ToString(),
                        Platen_Current = reader_data["Platen_Current"].ToString(),
                        Platen_Next = reader_data["Platen_Next"].ToString(),
                        Cutter_Current = reader_data["Cutter_Current"].ToString(),
                        Cutter_Next = reader_data["Cutter_Next"].ToString(),
                        Label_Current = reader_data["Label_Current"].ToString(),
                        Label_Next = reader_data["Label_Next"].ToString(),
                        Maintenance_Status = reader_data["Maintenance_Status"].ToString(),
                        PaperInfo = reader_data["PaperInfo"].ToString(),
                        RibbonInfo = reader_data["RibbonInfo"].ToString()
                    });
                }
            }
            reader_data.Close();
            DateTime end = DateTime.Now;
            Console.WriteLine("###Page Records: " + ((end.Subtract(start)).TotalMilliseconds.ToString()));
            return device_REPORT_struct_list;
        }
        /// <summary>
        /// Builds one SELECT per grid device, all in one command, then walks the result sets in the
        /// same order with NextResult, so entry i of the list belongs to rows[i]. Each entry is a
        /// SortedList holding StatisticsData, the life-cycle chart series and the TPH scan records.
        /// A device without rows gets null and empty lists, which keeps the positions aligned.
        /// Offline rows are excluded, and rows come oldest first. Errors are logged, and the list
        /// built so far is returned.
        /// </summary>
        public static List<SortedList> load_device_report_statistics(List<DataGridViewRow> rows, DateTime? startDate = null, DateTime? endDate = null) {
            DateTime start = DateTime.Now;
            List<SortedList> reports = new List<SortedList>();
            try {
                string cmd = "";
                foreach (DataGridViewRow r in rows) {
                    cmd += "SELECT [Records].[Interface],[Records].[Key],[Records].[Date],[Records].[DPI],[Records].[Model],[Records].[TPHBadDot],[Records].[TPHProfile],[Records].[Maintenance_Current],[Records].[Maintenance_Next],[Records].[TPH_Current],[Records].[TPH_Next],[Records].[Platen_Current],[Records].[Platen_Next],[Records].[Cutter_Current],[Records].[Cutter_Next],[Records].[Label_Current],[Records].[Label_Next],[Records].[PaperInfo],[Records].[RibbonInfo] FROM [Records] WHERE ";
                    string Key_str = "";
                    if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                        Key_str = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                    } else {
                        Key_str = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
                    }
                    // The device condition is in parentheses so the date and status terms that
                    // follow combine with it by AND.
                    cmd += "([Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + Key_str + "')";
                    if (startDate != null && endDate != null) {
                        // BETWEEN includes both ends, unlike the strict bounds of the
                        // single-device statistics query.
                        cmd += " AND [Date] BETWEEN '" + ((DateTime)startDate).ToString("yyyy/MM/dd HH:mm:ss") + "' AND '" + ((DateTime)endDate).ToString("yyyy/MM/dd HH:mm:ss") + "'";
                    }
                    cmd += " AND [Status] <> 'Offline'";
                    cmd += " ORDER BY [DATE] ASC;\r\n";
                    string _interface = (string)r.Cells["Column_Interface"].Tag;
                    string _key = (string)r.Cells["Column_Key"].Value;
                    if (((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi.IsNumeric()) {
                        Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi, CultureInfo.InvariantCulture);
                    }
                }
                SQLiteCommand LoadData = new SQLiteCommand(cmd, m_dbConnection);
                using (SQLiteDataReader reader_data = LoadData.ExecuteReader()) {
                    for (int i = 0; i < rows.Count; i++) {
                        DateTime dt1 = DateTime.Now;
                        // HasRows is read for each result set. An empty set skips the Read loop
                        // and adds the placeholder entry instead.
                        if (reader_data.HasRows) {
                            List<Structure._DeviceReportStruct_Statictics> memberOrders = new List<Structure._DeviceReportStruct_Statictics>();
                            while (reader_data.Read()) {
                                DateTime tryDate;
                                if (DateTime.TryParse(reader_data["Date"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out tryDate)) {
                                    double dpi = 0;
                                    if (reader_data["DPI"].ToString().IsNumeric()) {
                                        dpi = Convert.ToDouble(reader_data["DPI"].ToString(), CultureInfo.InvariantCulture);
                                    } else {
                                        // The fallback DPI comes from the device at the same
                                        // position as the current result set.
                                        string _interface = (string)rows[i].Cells["Column_Interface"].Tag;
                                        string _key = (string)rows[i].Cells["Column_Key"].Value;
                                        dpi = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi.IsNumeric() ? Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi, CultureInfo.InvariantCulture) : 203;
                                    }
                                    double psndpi = 0;
                                    // PsnDPI is read only when the result set has that column.
                                    // Otherwise the device's _psn_dpi is used when numeric, or 0.
                                    if (HasColumn(reader_data, "PsnDPI") && reader_data["PsnDPI"].ToString().IsNumeric()) {
                                        psndpi = Convert.ToDouble(reader_data["PsnDPI"].ToString(), CultureInfo.InvariantCulture);
                                    } else {
                                        string _interface = (string)rows[i].Cells["Column_Interface"].Tag;
                                        string _key = (string)rows[i].Cells["Column_Key"].Value;
                                        psndpi = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._psn_dpi.IsNumeric() ? Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._psn_dpi, CultureInfo.InvariantCulture) : 0;
                                    }
                                    memberOrders.Add(new Structure._DeviceReportStruct_Statictics {
                                        Key = reader_data["Key"].ToString(),
                                        Time = tryDate,
                                        DPI = dpi,
                                        PSN_DPI = psndpi,
                                        Model = reader_data["Model"].ToString(),
                                        Interface = reader_data["Interface"].ToString().Equals("NET") ? Global.language_data["Network"].ToString() : Global.language_data[reader_data["Interface"].ToString()].ToString(),
                                        TPHBadDot = reader_data["TPHBadDot"].ToString(),
                                        TPHProfile = reader_data["TPHProfile"].ToString(),
                                        Maintenance_Current = reader_data["Maintenance_Current"].ToString(),
                                        Maintenance_Next = reader_data["Maintenance_Next"].ToString(),
                                        TPH_Current = reader_data["TPH_Current"].ToString(),
                                        TPH_Next = reader_data["TPH_Next"].ToString(),
                                        Platen_Current = reader_data["Platen_Current"].ToString(),
                                        Platen_Next = reader_data["Platen_Next"].ToString(),
                                        Cutter_Current = reader_data["Cutter_Current"].ToString(),
                                        Cutter_Next = reader_data["Cutter_Next"].ToString(),
                                        Label_Current = reader_data["Label_Current"].ToString(),
                                        Label_Next = reader_data["Label_Next"].ToString(),
                                        PaperInfo = reader_data["PaperInfo"].ToString(),
                                        RibbonInfo = reader_data["RibbonInfo"].ToString()
                                    });
                                }
                            }
                            SortedList set = new SortedList();
                            set.Add("StatisticsData", new StatisticsData(memberOrders, 0));
                            SortedList parameters = new SortedList();
                            parameters.Add("Reports", memberOrders);
                            parameters.Add("SelectedDevices", rows[i]);
                            set.Add("Series", Create_LifeCycle_Series(parameters));
                            parameters.Clear();
                            // Only rows with a TPH profile go into the scan record list, reduced
                            // to time, bad dot count and profile.
                            set.Add("TPHScanRecord", memberOrders.Where(x => x.TPHProfile != "" && x.TPHProfile != null).Select(old => new Structure._DeviceReportStruct_TPH
                            {
                                Time = old.Time,
                                TPHBadDot = old.TPHBadDot,
                                TPHProfile = old.TPHProfile,
                            }).ToList());
                            reports.Add(set);
                            memberOrders.Clear();
                            GC.Collect();
                        } else {
                            SortedList set = new SortedList();
                            // A placeholder keeps reports the same length as rows, so callers can
                            // index both by the same position.
                            set.Add("StatisticsData", null);
                            set.Add("Series", new List<Structure.MySeries>());
                            set.Add("TPHScanRecord", new List<Structure._DeviceReportStruct_TPH>());
                            reports.Add(set);
                        }
                        DateTime dt2 = DateTime.Now;
                        // Moves on to the next device's result set. This must happen for empty
                        // sets too, or later devices would be given the wrong rows.
                        reader_data.NextResult();
                        DateTime dt3 = DateTime.Now;
                        Console.WriteLine("dt1-2: " + (dt2.Subtract(dt1)).TotalMilliseconds.ToString());
                        Console.WriteLine("dt2-3: " + (dt3.Subtract(dt2)).TotalMilliseconds.ToString());
                    }
                    reader_data.Close();

                    DateTime ObjCreateEnd = DateTime.Now;
                    Console.WriteLine("GetAll: " + (ObjCreateEnd.Subtract(start)).TotalMilliseconds.ToString());
                }
            } catch (Exception e) {
                Console.WriteLine(e.ToString());
            }
            return reports;
        }
        /// <summary>
        /// Turns one device's statistics rows into one point list per StatisticsData.Type value,
        /// then wraps each list in a MySeries with the device's chart style. Each calendar day
        /// contributes its last row, and the very first row is also kept. Maintenance, TPH and
        /// platen values are converted with Parser.Dot2Km using the row's DPI; cutter and label
        /// values are plotted as stored. An empty report list returns an empty list, and an error
        /// returns the series made so far.
        /// </summary>
        private static List<Structure.MySeries> Create_LifeCycle_Series(SortedList parameters) {
            DataGridViewRow r = (DataGridViewRow)parameters["SelectedDevices"];
            List<Structure._DeviceReportStruct_Statictics> Reports = (List<Structure._DeviceReportStruct_Statictics>)parameters["Reports"];
            List<Structure.MySeries> mySeries = new List<Structure.MySeries>();
            List<List<DataPoint>> DataPointList = new List<List<DataPoint>>();
            if (Reports.Count == 0) {
                return mySeries;
            }
            try {
                // The point lists are indexed by the enum's integer value, so the Type values must
                // run 0, 1, 2 and so on without gaps.
                foreach (var value in Enum.GetValues(typeof(StatisticsData.Type))) {
                    DataPointList.Add(new List<DataPoint>());
                }
                bool samedate = DateTime.Equals(Reports[0].Time.Date, Reports[Reports.Count - 1].Time.Date);
                for (int i = 0; i < Reports.Count; i++) {
                    if (Reports[i].DPI.IsNumeric()) {
                        // Example with rows at day A 09:00, day A 15:00 and day B 10:00: the first
                        // is kept as the first row overall, the second as the last row of day A,
                        // and the third as the last row overall.
                        if ((i == Reports.Count - 1 || !DateTime.Equals(Reports[i].Time.Date, Reports[i + 1].Time.Date)) || ((i == 0) && Reports.Count > 1) || (samedate && i == Reports.Count - 1)) {
                            if (Reports[i].Maintenance_Current.IsNumeric()) {
                                double data_cm = Parser.Dot2Km(Reports[i].Maintenance_Current, Reports[i].DPI);
                                // X values are OLE Automation dates, the numeric form a chart's
                                // Date axis uses.
                                DataPointList[(int)StatisticsData.Type.Maintenance].Add(new DataPoint(Reports[i].Time.ToOADate(), data_cm));
                            }
                            if (Reports[i].TPH_Current.IsNumeric()) {
                                double data_cm = Parser.Dot2Km(Reports[i].TPH_Current, Reports[i].DPI);
                                DataPointList[(int)StatisticsData.Type.TPH].Add(new DataPoint(Reports[i].Time.ToOADate(), data_cm));
                            }
                            if (Reports[i].Platen_Current.IsNumeric()) {
                                double data_cm = Parser.Dot2Km(Reports[i].Platen_Current, Reports[i].DPI);
                                DataPointList[(int)StatisticsData.Type.Platen].Add(new DataPoint(Reports[i].Time.ToOADate(), data_cm));
                            }
                            if (Reports[i].Cutter_Current.IsNumeric()) {
                                // Cutter counts and label counts are plotted as plain numbers read
                                // in invariant format, with no DPI conversion.
                                double data_cm = Convert.ToDouble(Reports[i].Cutter_Current, CultureInfo.InvariantCulture);
                                DataPointList[(int)StatisticsData.Type.Cutter].Add(new DataPoint(Reports[i].Time.ToOADate(), data_cm));
                            }
                            if (Reports[i].Label_Current.IsNumeric()) {
                                double data_cm = Convert.ToDouble(Reports[i].Label_Current, CultureInfo.InvariantCulture);
                                DataPointList[(int)StatisticsData.Type.Label].Add(new DataPoint(Reports[i].Time.ToOADate(), data_cm));
                            }
                        }
                    }
                }
                foreach (var value in Enum.GetValues(typeof(StatisticsData.Type))) {
                    int i = (int)value;
                    // Each series gets its own freshly styled Series object, but all of them share
                    // this device's colour.
                    Structure.MySeries mySeries_tmp = new Structure.MySeries(DataPointList[i], Create_LifeCycle_newSeries(r));
                    mySeries.Add(mySeries_tmp);
                }
            } catch (Exception e) {
                Console.WriteLine(e.StackTrace);
            }
            DataPointList.Clear();
            return mySeries;
        }
        /// <summary>
        /// Styles one device's life-cycle series as a line with circle markers of size 8, the
        /// device name as its legend and a date X axis. The colour is kept per transformed key in
        /// ChartColors.color_string_ht, so a device has the same colour in every chart. A key seen
        /// for the first time gets a new colour from newColorGen, and that colour is stored for
        /// next time.
        /// </summary>
        private static Series Create_LifeCycle_newSeries(DataGridViewRow r) {
            string printername = r.Cells["Column_Name"].Value.ToString();
            string Key_str = "";
            if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                Key_str = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
            } else {
                Key_str = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
            }
            Series newSeries = new Series();
            newSeries.ChartType = SeriesChartType.Line;
            newSeries.MarkerStyle = MarkerStyle.Circle;
            newSeries.MarkerSize = 8;
            newSeries.LegendText = printername;
            newSeries.ToolTip = "";
            newSeries.XValueType = ChartValueType.Date;
            if (ChartColors.color_string_ht.Contains(Key_str)) {
                newSeries.Color = (Color)ChartColors.color_string_ht[Key_str];
            } else {
                newSeries.Color = ChartColors.newColorGen(ChartColors.color_string_ht);
                ChartColors.color_string_ht.Add(Key_str, newSeries.Color);
            }
            return newSeries;
        }
        /// <summary>
        /// Counts the Records rows a multi-device report would show for the same devices, filter
        /// and date range, stores the count in paging.TotalRows and returns it. Like
        /// load_device_report, it resets and refills hashtable_Name and hashtable_DPI. With no rows
        /// it returns the earlier TotalRows unchanged. paging is passed by ref, so the count
        /// reaches the caller even if Paging is a struct.
        /// </summary>
        public static int CaculateTotalReportPage(List<DataGridViewRow> rows, ref Structure.Paging paging, DateTime? startDate = null, DateTime? endDate = null, List<bool> Filter = null) {
            DateTime start = DateTime.Now;
            hashtable_Name.Clear();
            hashtable_DPI.Clear();
            hashtable_Name = new Hashtable();
            hashtable_DPI = new Hashtable();
            if (rows.Count == 0) {
                return paging.TotalRows;
            }
            string cmd = "DROP TABLE IF EXISTS i;\r\n";
            string cmd2 = "DROP TABLE IF EXISTS p;\r\nCREATE TEMPORARY TABLE p ([Interface] TEXT, [Key] TEXT);\r\n";
            // Drops the old i, so a page can no longer be read from an older selection. The
            // row-list load_device_report has to rebuild it before load_device_report(Paging) can
            // run.
            if (paging != null) {
                cmd2 += cmd;
            }
            foreach (DataGridViewRow r in rows) {
                string Key_str = "";
                if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                    Key_str = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                } else {
                    Key_str = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
                }
                string _interface = (string)r.Cells["Column_Interface"].Tag;
                string _key = (string)r.Cells["Column_Key"].Value;
                double dpi = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi.IsNumeric() ? Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi, CultureInfo.InvariantCulture) : 203;
                cmd2 += "INSERT INTO p ([Interface], [Key]) VALUES('" + SqlText(_interface) + "', '" + Key_str + "');\r\n";
                // As in the report loaders, a repeated transformed key makes Add throw, and the
                // exception reaches the caller.
                hashtable_DPI.Add(Key_str, dpi);
                hashtable_Name.Add(Key_str, r.Cells["Column_Name"].Value.ToString());
            }
            // Uses the same join and conditions as the page loader, so TotalRows matches the
            // number of rows the pages can reach.
            string cmd3 = "SELECT COUNT(*) FROM [Records] INNER JOIN p ON p.[Interface] = [Records].[Interface] AND p.[Key] = [Records].[Key]";
            if (Filter != null) {
                string status = "";
                for (int i = 0; i < Filter.Count; i++) {
                    switch (i) {
                        case 0:
                            if (Filter[i]) status += "'Ready'";
                            break;
                        case 1:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Offline'";
                            break;
                        case 2:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Printing'";
                            break;
                        case 3:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Pause'";
                            break;
                        case 4:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Unhealthy TPH Dots'";
                            break;
                        case 5:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Paper Low'";
                            break;
                        case 6:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Ribbon Low'";
                            break;
                        case 7:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Over Heat'";
                            break;
                        case 8:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Print Head Error'";
                            break;
                        case 9:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Cutter Jam'";
                            break;
                        case 10:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Insufficient Memory'";
                            break;
                        case 11:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Out of Paper'";
                            break;
                        case 12:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Paper Jam'";
                            break;
                        case 13:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Out of Ribbon'";
                            break;
                        case 14:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Ribbon Encoder Err.'";
                            break;
                        case 15:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Head Open'";
                            break;
                        case 16:
                            if (Filter[i]) status += (!status.Equals("") ? "," : "") + "'Other Error'";
                            break;
                    }
                }
                cmd3 += " WHERE [Records].[Status] IN (" + status + ")";
            }
            if (startDate != null && endDate != null) {
                // Without a filter this AND extends the join's ON clause, which keeps the same
                // rows a WHERE would.
                cmd3 += " AND [Records].[Date] BETWEEN '" + ((DateTime)startDate).ToString("yyyy/MM/dd HH:mm:ss") + "' AND '" + ((DateTime)endDate).ToString("yyyy/MM/dd HH:mm:ss") + "'";
            }
            cmd3 += ";\r\n";
            cmd3 += "DROP TABLE p;\r\n";
            SQLiteCommand LoadData = new SQLiteCommand(cmd2 + cmd3, m_dbConnection);
            using (SQLiteDataReader reader_data = LoadData.ExecuteReader()) {
                while (reader_data.Read()) {
                    // COUNT(*) returns exactly one row, and its value is copied when it is
                    // numeric.
                    if (reader_data[0].ToString().IsNumeric()) {
                        paging.TotalRows = Convert.ToInt32(reader_data[0].ToString(), CultureInfo.InvariantCulture);
                    }
                }
                reader_data.Close();
            }
            DateTime end = DateTime.Now;
            Console.WriteLine("###Total Page: " + ((end.Subtract(start)).TotalMilliseconds.ToString()));
            return paging.TotalRows;
        }
        /// <summary>
        /// Returns the Maintenance_Status of the device's newest non-Offline record that has one,
        /// or an empty string when there is none or the query fails.
        /// </summary>
        public static string get_device_warning(DataGridViewRow r) {
            string status = "";
            try {
                string cmd = "";
                string Key_str = "";
                if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                    Key_str = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17).desEncryptBase64().Replace("/", "-");
                } else {
                    Key_str = r.Cells["Column_Key"].Value.ToString().desEncryptBase64().Replace("/", "-");
                }
                cmd = "SELECT * FROM (SELECT [Maintenance_Status] FROM [Records] WHERE [Interface] = '" + SqlText(r.Cells["Column_Interface"].Tag.ToString()) + "' AND [Key] = '" + Key_str + "'";
                // The inner SELECT orders newest first, and LIMIT 0,1 outside keeps only its first
                // row, the latest status.
                cmd += " AND [Status] <> 'Offline' AND [Maintenance_Status] <> '' ORDER BY [DATE] DESC) LIMIT 0,1";
                SQLiteCommand LoadData = new SQLiteCommand(cmd, m_dbConnection);
                SQLiteDataReader reader_data = LoadData.ExecuteReader();
                while (reader_data.Read()) {
                    status = reader_data[0].ToString();
                }
                reader_data.Close();
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
            return status;
        }
        /// <summary>
        /// Returns every distinct combination of Interface, Key and Maintenance_Status in Records
        /// where the status is not empty. A device that had several different statuses over time
        /// appears once for each. Errors are logged and return the rows read so far.
        /// </summary>
        public static List<Structure._LifeCycle_Status> get_device_warning() {
            DateTime start = DateTime.Now;
            List<Structure._LifeCycle_Status> device_REPORT_struct_list = new List<Structure._LifeCycle_Status>();
            try {
                string cmd = "";
                cmd += "SELECT DISTINCT * FROM (SELECT [Interface], [Key], [Maintenance_Status] FROM [Records] WHERE [Maintenance_Status] <> '' ORDER BY [DATE]);\r\n";
                SQLiteCommand LoadData = new SQLiteCommand(cmd, m_dbConnection);
                SQLiteDataReader reader_data = LoadData.ExecuteReader();
                while (reader_data.Read()) {
                    device_REPORT_struct_list.Add(new Structure._LifeCycle_Status {
                        Interface = reader_data["Interface"].ToString(),
                        Key = reader_data["Key"].ToString(),
                        Maintenance_Status = reader_data["Maintenance_Status"].ToString()
                    });
                }
                reader_data.Close();
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
            Console.WriteLine("###Life Cycle Status: " + (DateTime.Now.Subtract(start)).TotalMilliseconds.ToString());
            return device_REPORT_struct_list;
        }
        /// <summary>
        /// Decides whether an imported report line may be stored. Offline rows pass unchecked.
        /// Otherwise the counters, label size, speed and density must be numeric. TPH fields may be
        /// empty or numeric, and a non-empty profile must be digits only once line breaks are
        /// removed. Part life fields are checked only when Maintenance_Current holds a number.
        /// PaperInfo and RibbonInfo are checked as described below.
        /// </summary>
        public static bool ValidateReportData(SortedList load_deviceReport) {
            if (load_deviceReport["Status"].ToString().Equals("Offline")) return true;
            if (!load_deviceReport["CUTTER_COUNT"].ToString().IsNumeric()) return false;
            if (!load_deviceReport["LABEL_COUNT"].ToString().IsNumeric()) return false;
            if (!load_deviceReport["LABEL_W"].ToString().IsNumeric()) return false;
            if (!load_deviceReport["LABEL_H"].ToString().IsNumeric()) return false;
            if (!load_deviceReport["SPEED"].ToString().IsNumeric()) return false;
            if (!load_deviceReport["DENSITY"].ToString().IsNumeric()) return false;
            // Empty text is allowed for TPH values, because a report may come from a device that
            // did no TPH scan.
            if (!load_deviceReport["TPHBadDot"].ToString().Equals("") && !load_deviceReport["TPHBadDot"].ToString().IsNumeric()) return false;
            if (!load_deviceReport["TPHScanMileage"].ToString().Equals("") && !load_deviceReport["TPHScanMileage"].ToString().IsNumeric()) return false;
            if (!load_deviceReport["TPHProfile"].ToString().Equals("") && !load_deviceReport["TPHProfile"].ToString().Replace("\r\n", "").IsIntegerWhithoutSign()) return false;
            bool MC_has_data = false;
            // MC_has_data marks a report that carries life-cycle data. Without it the next nine
            // fields are not checked at all.
            if (!load_deviceReport["Maintenance_Current"].ToString().Equals("") && load_deviceReport["Maintenance_Current"].ToString().Replace("\r\n", "").IsNumeric()) MC_has_data = true;
            if (MC_has_data && !load_deviceReport["Maintenance_Next"].ToString().Equals("") && !load_deviceReport["Maintenance_Next"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            if (MC_has_data && !load_deviceReport["TPH_Current"].ToString().Equals("") && !load_deviceReport["TPH_Current"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            if (MC_has_data && !load_deviceReport["TPH_Next"].ToString().Equals("") && !load_deviceReport["TPH_Next"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            if (MC_has_data && !load_deviceReport["Platen_Current"].ToString().Equals("") && !load_deviceReport["Platen_Current"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            if (MC_has_data && !load_deviceReport["Platen_Next"].ToString().Equals("") && !load_deviceReport["Platen_Next"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            if (MC_has_data && !load_deviceReport["Cutter_Current"].ToString().Equals("") && !load_deviceReport["Cutter_Current"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            if (MC_has_data && !load_deviceReport["Cutter_Next"].ToString().Equals("") && !load_deviceReport["Cutter_Next"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            if (MC_has_data && !load_deviceReport["Label_Current"].ToString().Equals("") && !load_deviceReport["Label_Current"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            if (MC_has_data && !load_deviceReport["Label_Next"].ToString().Equals("") && !load_deviceReport["Label_Next"].ToString().Replace("\r\n", "").IsNumeric()) return false;
            // Paper and ribbon info are lines separated by CRLF, with empty lines dropped. The
            // first line must be a number, and each further line must have at least three
            // colon-separated parts whose last two are numeric.
            if (!load_deviceReport["PaperInfo"].ToString().Equals("")) {
                string[] Paper_Info = load_deviceReport["PaperInfo"].ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (Paper_Info[0].IsNumeric()) {
                    for (int i = 1; i < Paper_Info.Length; i++) {
                        // For example, Roll:A:120:30 has four parts and passes because 120 and 30
                        // are numeric, so colons inside the leading part are allowed. Roll:120 has
                        // only two parts and fails.
                        string[] Paper = Paper_Info[i].Split(':');
                        if (Paper.Length < 3) {
                            return false;
                        }
                        if (!Paper[Paper.Length - 1].IsNumeric()) {
                            return false;
                        }
                        if (!Paper[Paper.Length - 2].IsNumeric()) {
                            return false;
                        }
                    }
                } else {
                    return false;
                }
            }
            if (!load_deviceReport["RibbonInfo"].ToString().Equals("")) {
                string[] Ribbon_Info = load_deviceReport["RibbonInfo"].ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Ribbon info follows the same rules as paper info: a numeric first line, then
                // lines whose last two colon-separated parts are numeric.
                if (Ribbon_Info[0].IsNumeric()) {
                    for (int i = 1; i < Ribbon_Info.Length; i++) {
                        string[] Ribbon = Ribbon_Info[i].Split(':');
                        if (Ribbon.Length < 3) {
                            return false;
                        }
                        if (!Ribbon[Ribbon.Length - 1].IsNumeric()) {
                            return false;
                        }
                        if (!Ribbon[Ribbon.Length - 2].IsNumeric()) {
                            return false;
                        }
                    }
                } else {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Imports the old label and ribbon list files into MediaSettings. A file under the old
        /// media name is first renamed to the label list name. The label file is split into entries
        /// on Global.data_separ2 and each entry into fields on Global.data_separ. Each file is
        /// deleted once read, and everything collected goes to Insert_MediaList, which keeps names
        /// already stored.
        /// </summary>
        public static void load_media_table_to_DB() {
            if (Directory.Exists(Global.DirPath)) {
                if (File.Exists(Global.MediaTableName)) {
                    File.Move(Global.MediaTableName, Global.LabelTableName);  // rename file name from MediaTableName to LabelTableName
                }
                List<Structure._MediaSettingStruct> mediaSettings = new List<Structure._MediaSettingStruct>();
                if (File.Exists(Global.DirPath + Global.LabelTableName)) {
                    try {
                        using (StreamReader objReader = new StreamReader(Global.DirPath + Global.LabelTableName)) {
                            // The whole file is read at once, because entries are separated by
                            // data_separ2 rather than by lines.
                            string decodeData = objReader.ReadToEnd();
                            string[] LabelList = decodeData.Split(Global.data_separ2);
                            for (int i = 0; i < LabelList.Length; i++) {
                                try {
                                    string[] Label_Setting = LabelList[i].Split(Global.data_separ);
                                    // Two fields give name and length with no piece count, and
                                    // three fields add the piece count. Any other count is skipped
                                    // without a message.
                                    switch (Label_Setting.Length) {
                                        case 2:
                                            mediaSettings.Add(new Structure._MediaSettingStruct { MediaType = "Label", MediaName = Label_Setting[0], MediaLength = Label_Setting[1], LabelPieces = "" });
                                            break;
                                        case 3:
                                            mediaSettings.Add(new Structure._MediaSettingStruct { MediaType = "Label", MediaName = Label_Setting[0], MediaLength = Label_Setting[1], LabelPieces = Label_Setting[2] });
                                            break;
                                    }
                                } catch (Exception ex) {
                                    Console.WriteLine(ex.StackTrace);
                                }
                            }
                        }
                        // All data has load, delete file
                        File.Delete(Global.DirPath + Global.LabelTableName);
                    } catch (Exception e) {
                        Console.WriteLine(e.Message);
                        Console.WriteLine(e.StackTrace);
                    }
                }
                if (File.Exists(Global.DirPath + Global.RibbonTableName)) {
                    try {
                        using (StreamReader objReader = new StreamReader(Global.DirPath + Global.RibbonTableName)) {
                            string decodeData = objReader.ReadToEnd();
                            string[] RibbonList = decodeData.Split(Global.data_separ2);
                            for (int i = 0; i < RibbonList.Length; i++) {
                                try {
                                    string[] Ribbon_Setting = RibbonList[i].Split(Global.data_separ);
                                    // Ribbon entries need exactly two fields, name and length, and
                                    // always store an empty piece count.
                                    if (Ribbon_Setting.Length == 2) {
                                        mediaSettings.Add(new Structure._MediaSettingStruct { MediaType = "Ribbon", MediaName = Ribbon_Setting[0], MediaLength = Ribbon_Setting[1], LabelPieces = "" });
                                    }
                                } catch (Exception ex) {
                                    Console.WriteLine(ex.Message);
                                    Console.WriteLine(ex.StackTrace);
                                }
                            }
                        }
                        // All data has load, delete file
                        File.Delete(Global.DirPath + Global.RibbonTableName);
                    } catch (Exception e) {
                        Console.WriteLine(e.Message);
                        Console.WriteLine(e.StackTrace);
                    }
                }
                // Runs even when neither file existed, in which case the list is empty.
                Insert_MediaList(mediaSettings);
            }
        }
        /// <summary>
        /// Returns media rows filtered by type and by names. _MediaType -1 means any type, 0 means
        /// Label, and any other value means Ribbon. A null _MediaName means any name, while an
        /// empty list returns nothing without querying. Type 1 with names A and B builds WHERE
        /// (([MediaName] = 'A') OR ([MediaName] = 'B')) AND [MediaType] = 'Ribbon'. Rows repeating
        /// a type and name are reduced to the first one.
        /// </summary>
        public static List<Structure._MediaSettingStruct> load_media_table(int _MediaType = -1, List<string> _MediaName = null) {
            List<Structure._MediaSettingStruct> media_struct_list = new List<Structure._MediaSettingStruct>();
            string cmd = @"SELECT * FROM [MediaSettings]";
            if (_MediaName != null || _MediaType != -1) {
                cmd += " WHERE";
            }
            if (_MediaName != null) {
                if (_MediaName.Count == 0) {
                    return new List<Structure._MediaSettingStruct>();
                }
                cmd += " (";
                foreach (string m in _MediaName) {
                    cmd += "([MediaName] = '" + SqlText(m) + "')";
                    // An OR follows every name except the one found at the last index.
                    if (_MediaName.IndexOf(m) != _MediaName.Count - 1) {
                        cmd += " OR ";
                    }
                }
                cmd += ")";
                if (_MediaType != -1) {
                    cmd += " AND";
                }
            }
            if (_MediaType == 0) {
                cmd += " [MediaType] = 'Label'";
            } else if (_MediaType != -1) {
                cmd += " [MediaType] = 'Ribbon'";
            }
            cmd += ";";
            SQLiteCommand LoadData = new SQLiteCommand(cmd, m_dbConnection);
            SQLiteDataReader reader_data = LoadData.ExecuteReader();
            while (reader_data.Read()) {
                media_struct_list.Add(new Structure._MediaSettingStruct {
                    MediaType = reader_data["MediaType"].ToString(),
                    MediaName = reader_data["MediaName"].ToString(),
                    MediaLength = reader_data["MediaLength"].ToString(),
                    LabelPieces = reader_data["LabelPieces"].ToString(),
                });
            }
            reader_data.Close();
            // Groups by type and name and keeps the first row of each group, so duplicates
            // collapse even in tables made without the UNIQUE constraint.
            return media_struct_list.GroupBy(m => new { m.MediaType, m.MediaName }).Select(p => p.First()).ToList();
        }
        /// <summary>
        /// Adds label and ribbon names not yet stored for their type, with empty length and piece
        /// count, in one transaction. The try covers both loops, so an error stops the remaining
        /// names. The names already inserted are still committed.
        /// </summary>
        public static void add_media_if_not_exist(List<string> LabelName, List<string> RibbonName) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    try {
                        foreach (string _LabelName in LabelName) {
                            // The NOT EXISTS check on name and type keeps a name already stored
                            // for that type untouched, including its length and pieces.
                            SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [MediaSettings] ([MediaName], [MediaType], [MediaLength], [LabelPieces]) SELECT  @MediaName, @MediaType, '', '' WHERE NOT EXISTS (SELECT 1 FROM [MediaSettings] WHERE [MediaName] = @MediaName AND [MediaType] = @MediaType);", m_dbConnection);  //如果資料已經存在，不會更新
                            DBCommand.Parameters.Add("@MediaName", System.Data.DbType.AnsiString).Value = _LabelName;
                            DBCommand.Parameters.Add("@MediaType", System.Data.DbType.AnsiString).Value = "Label";
                            DBCommand.ExecuteNonQuery();
                        }
                        foreach (string _RibbonName in RibbonName) {
                            SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [MediaSettings] ([MediaName], [MediaType], [MediaLength], [LabelPieces]) SELECT  @MediaName, @MediaType, '', '' WHERE NOT EXISTS (SELECT 1 FROM [MediaSettings] WHERE [MediaName] = @MediaName AND [MediaType] = @MediaType);", m_dbConnection);  //如果資料已經存在，不會更新
                            DBCommand.Parameters.Add("@MediaName", System.Data.DbType.AnsiString).Value = _RibbonName;
                            DBCommand.Parameters.Add("@MediaType", System.Data.DbType.AnsiString).Value = "Ribbon";
                            DBCommand.ExecuteNonQuery();
                        }
                    } catch (Exception e) {
                        Console.WriteLine(e.Message);
                        Console.WriteLine(e.StackTrace);
                    }
                    transaction.Commit();
                }
            }
        }// 多筆新增Media名稱
        /// <summary>
        /// Adds one name as Label when _MediaType is 0, and as Ribbon otherwise, including the
        /// default -1. A name already stored for that type is left untouched.
        /// </summary>
        public static void add_media_if_not_exist(string _MediaName = "", int _MediaType = -1) {
            lock (obj) {
                try {
                    SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT INTO [MediaSettings] ([MediaName], [MediaType], [MediaLength], [LabelPieces]) SELECT  @MediaName, @MediaType, '', '' WHERE NOT EXISTS (SELECT 1 FROM [MediaSettings] WHERE [MediaName] = @MediaName AND [MediaType] = @MediaType);", m_dbConnection);  //如果資料已經存在，不會更新
                    DBCommand.Parameters.Add("@MediaName", System.Data.DbType.AnsiString).Value = _MediaName;
                    DBCommand.Parameters.Add("@MediaType", System.Data.DbType.AnsiString).Value = _MediaType == 0 ? "Label" : "Ribbon";
                    DBCommand.ExecuteNonQuery();
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        }// 單筆新增Media名稱
        /// <summary>
        /// Replaces the stored entry for this type and name by deleting it and inserting the new
        /// values in one command. The row always ends with the given length and pieces, whether or
        /// not it existed before.
        /// </summary>
        public static void InsertOrUpdate_media(Structure._MediaSettingStruct mediaInfo) {
            lock (obj) {
                try {
                    SQLiteCommand DBCommand = new SQLiteCommand(@"DELETE FROM [MediaSettings] WHERE ([MediaType] = @MediaType AND [MediaName] = @MediaName);
INSERT INTO [MediaSettings] ([MediaType], [MediaName], [MediaLength], [LabelPieces]) VALUES (@MediaType, @MediaName, @MediaLength, @LabelPieces);", m_dbConnection);
                    DBCommand.Parameters.Add("@MediaType", System.Data.DbType.AnsiString).Value = mediaInfo.MediaType;
                    DBCommand.Parameters.Add("@MediaName", System.Data.DbType.AnsiString).Value = mediaInfo.MediaName;
                    DBCommand.Parameters.Add("@MediaLength", System.Data.DbType.AnsiString).Value = mediaInfo.MediaLength;
                    DBCommand.Parameters.Add("@LabelPieces", System.Data.DbType.AnsiString).Value = mediaInfo.LabelPieces;
                    DBCommand.ExecuteNonQuery();
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        } // 單一新增、更新Media資訊
        /// <summary>
        /// Inserts media entries in one transaction. Because type and name are UNIQUE together,
        /// entries already stored are skipped and keep their old values. A failing entry is logged
        /// and the rest are still committed.
        /// </summary>
        public static void Insert_MediaList(List<Structure._MediaSettingStruct> mediaInfos) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var mediaInfo in mediaInfos) {
                        try {
                            SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT OR IGNORE INTO [MediaSettings] ([MediaType], [MediaName], [MediaLength], [LabelPieces]) VALUES (@MediaType, @MediaName, @MediaLength, @LabelPieces);", m_dbConnection);  //如果資料已經存在，不會更新
                            DBCommand.Parameters.Add("@MediaType", System.Data.DbType.AnsiString).Value = mediaInfo.MediaType;
                            DBCommand.Parameters.Add("@MediaName", System.Data.DbType.AnsiString).Value = mediaInfo.MediaName;
                            DBCommand.Parameters.Add("@MediaLength", System.Data.DbType.AnsiString).Value = mediaInfo.MediaLength;
                            DBCommand.Parameters.Add("@LabelPieces", System.Data.DbType.AnsiString).Value = mediaInfo.LabelPieces;
                            DBCommand.ExecuteNonQuery();
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }
                    transaction.Commit();
                }
            }
        } // 多筆新增Media資訊
        /// <summary>
        /// Inserts media entries from XML elements whose children are named MediaType, MediaName,
        /// MediaLength and LabelPieces. Other child names are ignored. The insert rules match the
        /// list form above.
        /// </summary>
        public static void Insert_MediaList(List<XElement> rows) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var row in rows) {
                        try {
                            SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT OR IGNORE INTO [MediaSettings] ([MediaType], [MediaName], [MediaLength], [LabelPieces]) VALUES (@MediaType, @MediaName, @MediaLength, @LabelPieces);", m_dbConnection);  //如果資料已經存在，不會更新
                            foreach (var mrow in row.Elements()) {
                                switch (mrow.Name.LocalName) {
                                    case "MediaType":
                                DBCommand.Parameters.Add("@MediaType", System.Data.DbType.AnsiString).Value = mrow.Value;
                                        break;
                                    case "MediaName":
                                DBCommand.Parameters.Add("@MediaName", System.Data.DbType.AnsiString).Value = mrow.Value;
                                        break;
                                    case "MediaLength":
                                DBCommand.Parameters.Add("@MediaLength", System.Data.DbType.AnsiString).Value = mrow.Value;
                                        break;
                                    case "LabelPieces":
                                DBCommand.Parameters.Add("@LabelPieces", System.Data.DbType.AnsiString).Value = mrow.Value;
                                        break;
                                }
                            }
                            DBCommand.ExecuteNonQuery();
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }
                    transaction.Commit();
                }
            }
        } // 多筆新增Media資訊

        /// <summary>
        /// Imports the old SNMP mapping file, then hands the valid pairs to Insert_SNMPList.
        /// Afterwards it deletes both the file and its backup. An exception is logged and leaves
        /// both files where they are.
        /// </summary>
        public static void load_snmp_mapping_table_to_DB() {
            if (Directory.Exists(Global.DirPath) && File.Exists(Global.DirPath + Global.SNMPMappingTableName)) {
                try {
                    List<string[]> mappings = new List<string[]>();
                    using (StreamReader objReader = new StreamReader(Global.DirPath + Global.SNMPMappingTableName)) {
                        while (!objReader.EndOfStream) {
                            // Each line is decoded with desDecryptBase64, stripped of CR and LF,
                            // and split on ; into IP and MAC.
                            string endoceLine = objReader.ReadLine().desDecryptBase64().Replace("\r", "").Replace("\n", "");
                            string[] mapping = endoceLine.Split(';');
                            if (mapping.Length == 2) {
                                // Accepts six hex pairs joined by colons, whitespace or nothing,
                                // such as 00:1A:2B:3C:4D:5E or 001A2B3C4D5E. Hyphens are not among
                                // the separators, so 00-1A-2B-3C-4D-5E is rejected.
                                string patternMac = @"^[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}$";
                                if (mapping[1] != "" && Regex.Match(mapping[1], patternMac).Success)
                                    mappings.Add(mapping);
                            }
                        }
                    }
                    Insert_SNMPList(mappings);
                    // All data has load, delete file
                    File.Delete(Global.DirPath + Global.SNMPMappingTableName);
                    if (File.Exists(Global.DirPath + Global.SNMPMappingTableBackupName)) {
                        File.Delete(Global.DirPath + Global.SNMPMappingTableBackupName);
                    }
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        }
        /// <summary>
        /// Stores one IP and MAC pair, with the IP first in mapping. The insert and update set the
        /// MAC for that IP, and the delete then removes any other IP holding the same MAC. Each MAC
        /// therefore ends up on at most one IP, the latest one given. For example, with IP A
        /// holding MAC M, storing IP B with M leaves only B with M.
        /// </summary>
        public static void SNMP_InsertUpdate(string[] mapping) {
            lock (obj) {
                try {
                    SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT OR IGNORE INTO [SNMPIPMappingTable] ([NETIP], [NETSNMPMAC]) VALUES (@NETIP, @NETSNMPMAC);
UPDATE [SNMPIPMappingTable] SET [NETSNMPMAC] = @NETSNMPMAC WHERE ([NETIP] = @NETIP);", m_dbConnection);
                    DBCommand.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = mapping[0];
                    DBCommand.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = mapping[1];
                    DBCommand.ExecuteNonQuery();
                    SQLiteCommand DBCommand2 = new SQLiteCommand(@"DELETE FROM [SNMPIPMappingTable] WHERE ([NETSNMPMAC] = @NETSNMPMAC AND [NETIP] <> @NETIP);", m_dbConnection);
                    DBCommand2.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = mapping[1];
                    DBCommand2.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = mapping[0];
                    DBCommand2.ExecuteNonQuery();
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        } // 單一新增、更新SNMP網路設定資訊
        /// <summary>
        /// Batch form, in one transaction. Unlike SNMP_InsertUpdate, an IP that is already stored
        /// keeps its old MAC, while other IPs carrying the new MAC are still removed.
        /// </summary>
        public static void Insert_SNMPList(List<string[]> mappings) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var mapping in mappings) {
                        try {
                            SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT OR IGNORE INTO [SNMPIPMappingTable] ([NETIP], [NETSNMPMAC]) VALUES (@NETIP, @NETSNMPMAC);", m_dbConnection);  //如果資料已經存在，不會更新
                            DBCommand.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = mapping[0];
                            DBCommand.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = mapping[1];
                            DBCommand.ExecuteNonQuery();
                            SQLiteCommand DBCommand2 = new SQLiteCommand(@"DELETE FROM [SNMPIPMappingTable] WHERE ([NETSNMPMAC] = @NETSNMPMAC AND [NETIP] <> @NETIP);", m_dbConnection);
                            DBCommand2.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = mapping[1];
                            DBCommand2.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = mapping[0];
                            DBCommand2.ExecuteNonQuery();
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }
                    transaction.Commit();
                }
            }
        } // 多筆新增、更新SNMP網路設定資訊
        /// <summary>
        /// Same batch rule, fed from XML elements with NETIP and NETSNMPMAC children. The children
        /// are read twice, once per command, because the two commands have separate parameter sets.
        /// </summary>
        public static void Insert_SNMPList(List<XElement> rows) {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var row in rows) {
                        try {
                            SQLiteCommand DBCommand = new SQLiteCommand(@"INSERT OR IGNORE INTO [SNMPIPMappingTable] ([NETIP], [NETSNMPMAC]) VALUES (@NETIP, @NETSNMPMAC);", m_dbConnection);  //如果資料已經存在，不會更新
                            foreach (var srow in row.Elements()) {
                                switch (srow.Name.LocalName) {
                                    case "NETIP":
                                DBCommand.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = srow.Value;
                                        break;
                                    case "NETSNMPMAC":
                                DBCommand.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = srow.Value;
                                        break;
                                }
                            }
                            DBCommand.ExecuteNonQuery();
                            SQLiteCommand DBCommand2 = new SQLiteCommand(@"DELETE FROM [SNMPIPMappingTable] WHERE ([NETSNMPMAC] = @NETSNMPMAC AND [NETIP] <> @NETIP);", m_dbConnection);
                            foreach (var srow in row.Elements()) {
                                switch (srow.Name.LocalName) {
                                    case "NETIP":
                                DBCommand2.Parameters.Add("@NETIP", System.Data.DbType.AnsiString).Value = srow.Value;
                                        break;
                                    case "NETSNMPMAC":
                                DBCommand2.Parameters.Add("@NETSNMPMAC", System.Data.DbType.AnsiString).Value = srow.Value;
                                        break;
                                }
                            }
                            DBCommand2.ExecuteNonQuery();
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }
                    transaction.Commit();
                }
            }
        } // 多筆新增、更新SNMP網路設定資訊
        /// <summary>
        /// Returns true only when a row for the IP exists and its MAC text equals mapping[1]
        /// exactly, case included. No row or an error gives false.
        /// </summary>
        public static bool SNMP_MAC_CheckCompare(string[] mapping) {
            try {
                SQLiteCommand LoadData = new SQLiteCommand("SELECT [NETSNMPMAC] FROM [SNMPIPMappingTable] WHERE [NETIP] = @IP LIMIT 0,1;", m_dbConnection);
                LoadData.Parameters.Add("@IP", System.Data.DbType.AnsiString).Value = mapping[0];
                SQLiteDataReader reader_data = LoadData.ExecuteReader();
                while (reader_data.Read()) {
                    bool result = reader_data[0].ToString().Equals(mapping[1]);
                    reader_data.Close();
                    return result;
                }
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
            return false;
        }
        /// <summary>
        /// Returns the first IP stored for the MAC, or an empty string when nothing matches or the
        /// query fails. The MAC compares as exact text.
        /// </summary>
        public static string SNMP_GetIPbyMAC(string MAC) {
            try {
                SQLiteCommand LoadData = new SQLiteCommand("SELECT [NETIP] FROM [SNMPIPMappingTable] WHERE [NETSNMPMAC] = @MAC LIMIT 0,1;", m_dbConnection);
                LoadData.Parameters.Add("@MAC", System.Data.DbType.AnsiString).Value = MAC;
                SQLiteDataReader reader_data = LoadData.ExecuteReader();
                while (reader_data.Read()) {
                    string result = reader_data[0].ToString();
                    reader_data.Close();
                    return result;
                }
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
            return "";
        }

        /// <summary>
        /// Returns the MAC stored for the IP. ExecuteScalar yields null when no row exists, and
        /// that becomes an empty string. Unlike the two lookups above, this one holds obj.
        /// </summary>
        public static string SNMP_GetMACbyIP(string IP) {
            lock (obj) {
                try {
                    SQLiteCommand LoadData = new SQLiteCommand("SELECT [NETSNMPMAC] FROM [SNMPIPMappingTable] WHERE [NETIP] = @IP;", m_dbConnection);
                    LoadData.Parameters.Add("@IP", System.Data.DbType.AnsiString).Value = IP;
                    return (LoadData.ExecuteScalar() ?? "").ToString();
                } catch (Exception e) {
                    Console.WriteLine(e.Message);
                }
                return "";
            }
        }

        /// <summary>
        /// Reads every User row into Global.User_List, keyed by UserID. The three flags are true
        /// only for the text 1. AvalibleGroup is split on Global.data_separ, with empty parts
        /// dropped. The User table must already exist, since only CreateTable_User makes it, and no
        /// error is caught here.
        /// </summary>
        public static void load_user_list() {
            SQLiteCommand LoadData = new SQLiteCommand("SELECT * FROM [User];", m_dbConnection);
            SQLiteDataReader reader_data = LoadData.ExecuteReader();
            while (reader_data.Read()) {
                Structure._UserStruct user_info = new Structure._UserStruct();
                user_info.UserID = reader_data["UserID"].ToString();
                user_info.UserPasword = reader_data["UserPasword"].ToString();
                user_info.Admin = reader_data["Admin"].ToString().Equals("1") ? true : false;
                user_info.UserPermission_Add = reader_data["UserPermission_Add"].ToString().Equals("1") ? true : false;
                user_info.UserPermission_Set = reader_data["UserPermission_Set"].ToString().Equals("1") ? true : false;
                string[] avalibleTemp = reader_data["AvalibleGroup"].ToString().Split(new char[] { Global.data_separ }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < avalibleTemp.Length; i++)
                    user_info.AvalibleGroup.Add(avalibleTemp[i]);
                Global.User_List.Add(user_info.UserID, user_info);
            }
            reader_data.Close();
        }
        /// <summary>
        /// Writes every user in Global.User_List with INSERT OR REPLACE on the UserID primary key,
        /// in one transaction, so stored users are overwritten. Users no longer in the list keep
        /// their stored rows. A user that throws is logged and skipped.
        /// </summary>
        public static void user_list_to_DB() {
            lock (obj) {
                using (var transaction = m_dbConnection.BeginTransaction()) {
                    foreach (var user_info in Global.User_List) {
                        try {
                            SQLiteCommand cmd_inserData = new SQLiteCommand(@"INSERT OR REPLACE INTO [User] ([UserID],[UserPasword],[Admin],[UserPermission_Add],[UserPermission_Set],[AvalibleGroup]) VALUES (@UserID, @UserPasword, @Admin, @UserPermission_Add, @UserPermission_Set, @AvalibleGroup);
", m_dbConnection);
                            cmd_inserData.Parameters.Add("@UserID", System.Data.DbType.AnsiString).Value = ((Structure._UserStruct)user_info).UserID;
                            cmd_inserData.Parameters.Add("@UserPasword", System.Data.DbType.AnsiString).Value = ((Structure._UserStruct)user_info).UserPasword;
                            cmd_inserData.Parameters.Add("@Admin", System.Data.DbType.Boolean).Value = ((Structure._UserStruct)user_info).Admin;
                            cmd_inserData.Parameters.Add("@UserPermission_Add", System.Data.DbType.Boolean).Value = ((Structure._UserStruct)user_info).UserPermission_Add;
                            cmd_inserData.Parameters.Add("@UserPermission_Set", System.Data.DbType.Boolean).Value = ((Structure._UserStruct)user_info).UserPermission_Set;
                            // AvalibleGroup is joined with Global.data_separ, the reverse of the
                            // split in load_user_list.
                            cmd_inserData.Parameters.Add("@AvalibleGroup", System.Data.DbType.AnsiString).Value = string.Join(Global.data_separ.ToString(), ((Structure._UserStruct)user_info).AvalibleGroup);
                            cmd_inserData.ExecuteNonQuery();
                        } catch (Exception e) {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                        }
                    }

                    transaction.Commit();
                }
            }
        } // 多筆新增、更新User

        /// <summary>
        /// Asks the user for a text file and returns each line that splits into exactly two tokens.
        /// Any of ; : , space tab ~ - _ | separates tokens, and empty tokens are dropped. A|B gives
        /// A and B, while Front Desk|B gives three tokens and is left out. A cancelled dialog
        /// returns an empty list.
        /// </summary>
        public static List<string[]> load_ip_list() {
            List<string[]> ipCommands = new List<string[]>();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = Global.language_data["Load IP List"].ToString();
            openFileDialog1.CheckFileExists = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                if (File.Exists(openFileDialog1.FileName)) {
                    using (StreamReader objReader = new StreamReader(openFileDialog1.FileName)) {
                        while (!objReader.EndOfStream) {
                            string[] commands = objReader.ReadLine().Split(new char[] { ';', ':', ',', ' ', '\t', '~', '-', '_', '|' }, StringSplitOptions.RemoveEmptyEntries);
                            if (commands.Length == 2) {
                                ipCommands.Add(commands);
                            }
                        }
                    }
                }
            }
            return ipCommands;
        }

    }
}

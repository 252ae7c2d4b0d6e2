using System.Collections;
using System.Windows.Forms;

namespace VELSANIX.GlobalData
{
    /// <summary>
    /// The program's store as the main window and the screens use it: the SQLite database of
    /// FileIO_SQLite (every other FileIO.X is FileIO_SQLite's X), opened by Init and closed by
    /// SaveDataset.
    /// </summary>
    internal class FileIO : FileIO_SQLite
    {
        /// <summary>
        /// Opens the database in Global.DirPath, creating it on first run and then importing the
        /// older data files, and loads the stored printers into Global.Device_List and
        /// Global.newDevice.
        /// </summary>
        public static void Init()
        {
            if (Create_ConnectDB())
            {
                load_device_list_to_DB();
                load_device_report_table_to_DB();
                load_media_table_to_DB();
                load_snmp_mapping_table_to_DB();
            }
            load_device_list();
        }

        /// <summary>Closes the database (the main window's close).</summary>
        public static void SaveDataset()
        {
            Disconnect();
        }

        /// <summary>The life-cycle settings of the row's printer, as the printer reports them.</summary>
        public static Structure.new_DeviceConfigStruct load_device_config(DataGridViewRow r)
        {
            Structure.DeviceInfo device = (Structure.DeviceInfo)((SortedList)Global.Device_List[(string)r.Cells["Column_Interface"].Tag])[(string)r.Cells["Column_Key"].Value];
            return device._io_interface.GetDeviceConfig() ?? new Structure.new_DeviceConfigStruct();
        }
    }
}

using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using PrinterStandIn;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Connection;

namespace VELSANIX.Tests
{
    /// <summary>
    /// A fresh program state for one test, as the main window sets it up at start: the English
    /// texts, the four empty printer lists, a new data folder, discovery on 127.0.0.1 - and a
    /// printer stand-in listening on 127.0.0.1.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly Printer Printer = new Printer();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "velsanix-test-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public StandIn(bool start = true)
        {
            Directory.CreateDirectory(Dir);
            Global.DirPath = Dir;
            Global.DiscoveryAddress = "127.0.0.1";
            Global.LoginUser = "";
            Global.User_List.Clear();
            Global.Group_List.Clear();
            Global.SelectedRow.Clear();
            Global.SNMP_SubnetList.Clear();
            Global.newDevice.Clear();
            Global.jobflag = 0;
            Global.language_data.Clear();
            string[,] lang = new Language().Lang_English;
            for (int i = 0; i < lang.GetLength(0); i++)
                if (!Global.language_data.Contains(lang[i, 0]))
                    Global.language_data.Add(lang[i, 0], lang[i, 1]);
            Global.Device_List.Clear();
            foreach (string iface in Global._Interface)
                Global.Device_List.Add(iface, new SortedList());
            if (start)
                Printer.Start();
        }

        /// <summary>A NET printer at 127.0.0.1 as the network search adds it, probed and listed (under key, if given).</summary>
        public Structure.DeviceInfo NetDevice(bool support6101 = true, bool probe = true, string key = null)
        {
            Structure.DeviceInfo d = new Structure.DeviceInfo();
            d._io_interface = new NET("127.0.0.1", support6101, ref d);
            d._io_interface_info = "127.0.0.1";
            if (probe)
                ((NET)d._io_interface).AddDeviceGetDeviceInfo(true);
            d._device_key = key ?? d._eth_mac;
            ((SortedList)Global.Device_List["NET"]).Add(d._device_key, d);
            return d;
        }

        /// <summary>
        /// A row of the main window's printer grid for the device (the columns and the Tag/Value
        /// cells the screens read), checked and in Global.SelectedRow as a checked row is.
        /// </summary>
        public DataGridViewRow Row(Structure.DeviceInfo d, bool select = true)
        {
            DataGridView grid = new DataGridView();
            foreach (string c in new[] { "Column_Check", "Column_Status", "Column_Name", "Column_Interface", "Column_Interface_Info", "Column_Model", "Column_Version", "Column_Serial", "Column_Mileage", "Column_SMBCap", "Column_SMBLife", "Column_LastUpdate", "Column_Key" })
                grid.Columns.Add(c, c);
            DataGridViewRow row = grid.Rows[grid.Rows.Add()];
            row.Cells["Column_Check"].Value = select;
            row.Cells["Column_Status"].Tag = d._status;
            row.Cells["Column_Name"].Value = d._printer_name;
            row.Cells["Column_Interface"].Tag = d._io_interface.GetType().Name;
            row.Cells["Column_Interface_Info"].Value = d._io_interface_info;
            row.Cells["Column_Model"].Value = d._model_name;
            row.Cells["Column_Serial"].Value = d._serial;
            row.Cells["Column_Key"].Value = d._device_key;
            if (select)
            {
                d._selected = true;
                Global.SelectedRow.Add(row);
            }
            return row;
        }

        public void Dispose()
        {
            Printer.Stop();
            try { FileIO.SaveDataset(); } catch (Exception) { }
        }
    }
}

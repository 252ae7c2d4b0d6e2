/*
 * Drives the storage layer in FileIO against the SQLite file in the test directory. Devices are
 * written, a restart is simulated, and the lists rebuilt from storage are checked. Other tests
 * cover date-ranged and paged report queries, the MAC-to-address mapping, the Excel export of
 * chosen columns, and the one-time import of the old text device list. Each test must call
 * FileIO.Init inside its StandIn before it touches storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class DataTests
    {
        /// <summary>
        /// Simulates a restart: the dataset is saved, each interface's device list is replaced with
        /// an empty one and the new-device list is cleared, so anything Init reloads can only come
        /// from storage.
        /// </summary>
        private static void Restart()
        {
            FileIO.SaveDataset();
            foreach (string iface in Global._Interface)
                Global.Device_List[iface] = new SortedList();
            Global.newDevice.Clear();
            FileIO.Init();
        }

        [Fact]
        public void StoredPrinterComesBackAfterRestartAndIsDeleted()
        {
            using (StandIn s = new StandIn())
            {
                FileIO.Init();
                // Init creates the database file in the StandIn directory.
                Assert.True(File.Exists(s.Dir + "SOLVOFEN_CONSOLE_DB.sqlite"));
                Structure.DeviceInfo d = s.NetDevice();
                FileIO.InsertOrUpdate_device(d);

                Restart();
                // After the restart the device is found again under its key in the NET list, with
                // its address intact.
                Structure.DeviceInfo back = (Structure.DeviceInfo)((SortedList)Global.Device_List["NET"])[d._device_key];
                Assert.Equal("127.0.0.1", back._io_interface_info);
                // Devices loaded at start are also placed on the new-device list.
                Assert.Contains(back, Global.newDevice);

                FileIO.delete_device(s.Row(back));
                Restart();
                // Deleting through the grid row removes the device from storage, so the next
                // restart finds no NET devices.
                Assert.Empty((SortedList)Global.Device_List["NET"]);
            }
        }

        [Fact]
        public void RecordsComeBackByDateAndPage()
        {
            using (StandIn s = new StandIn())
            {
                FileIO.Init();
                Structure.DeviceInfo d = s.NetDevice();
                // Saves five reports of the same device, each stamped 10, 3, 2, 1 and 0 days ago.
                // Every call stores the device's state at that moment.
                foreach (int daysAgo in new[] { 10, 3, 2, 1, 0 })
                {
                    d._last_update_time = DateTime.Now.AddDays(-daysAgo);
                    FileIO.save_device_report(d);
                }
                List<DataGridViewRow> rows = new List<DataGridViewRow> { s.Row(d) };
                // The window runs from four days ago to a minute from now, so it leaves out the
                // report from ten days ago and takes the other four.
                DateTime start = DateTime.Now.AddDays(-4), end = DateTime.Now.AddMinutes(1);
                Structure.Paging paging = new Structure.Paging { RowPerPage = 3 };
                FileIO.CaculateTotalReportPage(rows, ref paging, start, end);
                // The four reports inside the window are counted, not all five.
                Assert.Equal(4, paging.TotalRows);
                // Set by hand to ceil(4 / 3) = 2 pages.
                paging.TotalPages = 2;
                // Page 1 holds a full three rows.
                Assert.Equal(3, FileIO.load_device_report(rows[0], start, end, paging, 1).Count);
                List<Structure._DeviceReportStruct> last = FileIO.load_device_report(rows[0], start, end, paging, 2);
                Assert.Single(last);
                // Page 2 holds the one remaining row, and it keeps the device's model.
                Assert.Equal("LP-4000", last[0].Model);
                // The overload with no date range returns all five stored reports.
                Assert.Equal(5, FileIO.load_device_report(rows[0]).Count);
            }
        }

        [Fact]
        public void MappingKeepsTheNewestAddressOfAMac()
        {
            using (new StandIn(start: false))
            {
                FileIO.Init();
                // Each entry is an address and a MAC, in that order.
                FileIO.SNMP_InsertUpdate(new[] { "127.0.0.5", "00 1B 82 00 00 05" });
                Assert.Equal("127.0.0.5", FileIO.SNMP_GetIPbyMAC("00 1B 82 00 00 05"));
                // A second entry for the same MAC replaces the address rather than adding a second
                // row.
                FileIO.SNMP_InsertUpdate(new[] { "127.0.0.6", "00 1B 82 00 00 05" });
                Assert.Equal("127.0.0.6", FileIO.SNMP_GetIPbyMAC("00 1B 82 00 00 05"));
                // The old address paired with the MAC no longer matches what is stored.
                Assert.False(FileIO.SNMP_MAC_CheckCompare(new[] { "127.0.0.5", "00 1B 82 00 00 05" }));
            }
        }

        [Fact]
        public void ExcelExportHoldsTheStoredRecords()
        {
            using (StandIn s = new StandIn())
            using (ExcelPackage package = new ExcelPackage())
            {
                FileIO.Init();
                Structure.DeviceInfo d = s.NetDevice();
                d._last_update_time = DateTime.Now.AddHours(-2);
                FileIO.save_device_report(d);
                d._last_update_time = DateTime.Now.AddHours(-1);
                FileIO.save_device_report(d);

                CheckedListBox columns = new CheckedListBox();
                columns.Items.AddRange(new object[] { "Date", "Name", "Type", "Model", "Status", "IP", "Firmware", "Serial" });
                // Checks indices 3, 5 and 7, which are Model, IP and Serial, so the sheet gets
                // just these three columns, in that order.
                foreach (int i in new[] { 3, 5, 7 })
                    columns.SetItemChecked(i, true);
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Records");
                SortedList arg = new SortedList { { "CheckedListBox.CheckedItemCollection", columns.CheckedItems }, { "CheckedListBox.CheckedIndexCollection", columns.CheckedIndices }, { "ExcelWorksheet", sheet }, { "label_unit", false } };
                // The window starts one day back, so it takes both reports from one and two hours
                // ago.
                FileIO.load_device_report_to_Excel(arg, new List<DataGridViewRow> { s.Row(d) }, DateTime.Now.AddDays(-1), DateTime.Now.AddMinutes(1));
                string file = s.Dir + "records.xlsx";
                package.SaveAs(new FileInfo(file));

                using (ExcelPackage read = new ExcelPackage(new FileInfo(file)))
                {
                    ExcelWorksheet back = read.Workbook.Worksheets["Records"];
                    // The data starts on row 2, and there is one row for each of the two reports.
                    for (int row = 2; row <= 3; row++)
                    {
                        Assert.Equal("LP-4000", back.Cells[row, 1].Text);
                        Assert.Equal("127.0.0.1", back.Cells[row, 2].Text);
                        Assert.Equal("SN000001", back.Cells[row, 3].Text);
                    }
                    // Row 4 is empty, so only the two stored reports were written.
                    Assert.Equal("", back.Cells[4, 1].Text);
                }
            }
        }

        [Fact]
        public void OldDeviceListIsImportedOnceAndRemoved()
        {
            using (StandIn s = new StandIn(start: false))
            {
                // Writes the old line-based device list with one NET printer, whose block ends in
                // the separator line.
                File.WriteAllLines(s.Dir + Global.DeviceListName, new[] {
                    "Inerface: NET", "Printer Name: Dock", "Model Name: LP-4000", "Ethernet MAC Address: 00:1B:82:00:00:09",
                    "NET Type: Ethernet", "NET IP: 127.0.0.1", "NET Support 6101: True", "SNMP MAC: ",
                    "//==================================================" });
                FileIO.Init();
                // Init imports the file and then deletes it.
                Assert.False(File.Exists(s.Dir + Global.DeviceListName));
                // The imported device is keyed by its Ethernet MAC.
                Assert.True(((SortedList)Global.Device_List["NET"]).Contains("00:1B:82:00:00:09"));
                Restart();
                // After a restart there is still exactly one device, so the import was stored and
                // not run a second time.
                Assert.Single((SortedList)Global.Device_List["NET"]);
                Assert.Equal("Dock", ((Structure.DeviceInfo)((SortedList)Global.Device_List["NET"])["00:1B:82:00:00:09"])._printer_name);
            }
        }
    }
}

/*
 * Tests the main window Form1 as a user would drive it. Each test stores a printer through FileIO,
 * sets registry values and clears the in-memory lists before the window is created, so that Form1
 * builds its grid from storage. It then clicks toolstrip buttons, answers dialogs through Ui.Run
 * callbacks, and checks the grid or the traffic the printer received. Private controls and threads
 * are reached by reflection under their field names, so renaming a designer field breaks these
 * tests. Every test must end with Close, because the window's background threads keep running
 * after the form has closed.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    /// <summary>The main window, created and shown as Main shows it, over a printer stored before the start.</summary>
    [Collection("printer")]
    public class MainWindowTests
    {
        /// <summary>
        /// GetField returns null for a name that does not exist, so a misspelt field fails with a
        /// NullReferenceException from GetValue.
        /// </summary>
        private static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Stores the stand-in printer (with the given status), clears the lists the window builds, and clears the registry values the tests set.</summary>
        private static Structure.DeviceInfo StorePrinter(StandIn s, string status = null)
        {
            // Init loads what is already stored, so that InsertOrUpdate_device adds to it rather
            // than to an empty set.
            FileIO.Init();
            Structure.DeviceInfo d = s.NetDevice();
            // A null status keeps the status the device was created with.
            d._status = status ?? d._status;
            FileIO.InsertOrUpdate_device(d);
            // The device is saved to storage here, because Form1 builds its grid from storage when
            // it starts, not from memory.
            FileIO.SaveDataset();
            // The in-memory lists are emptied so that the window rebuilds them from storage rather
            // than reusing what an earlier test left there.
            Global.Device_List.Clear();
            Global.User_List.Clear();
            Global.Group_List.Clear();
            Registry r = new Registry();
            // Users, groups and the auto-renew subnet are blanked so that no earlier test's values
            // carry over.
            foreach (string key in new[] { Registry._reg_users_value, Registry._reg_group, Registry._reg_auto_renew_ip_subnet })
                r.set_registry(key, "");
            r.set_registry(Registry._reg_auto_refresh_status, "False");
            return d;
        }

        /// <summary>
        /// answer handles any dialog the window opens while starting, such as Login. WaitFor's
        /// result is ignored, so a row that never appears fails later, in the test itself.
        /// </summary>
        private static Form1 Start(System.Func<Form, bool> answer = null)
        {
            Form1 form = null;
            Ui.Run(() =>
            {
                form = new Form1();
                form.Show();
                Ui.WaitFor(() => Field<DataGridView>(form, "dataGridView_Device").Rows.Count > 0, 30000);
            }, answer);
            return form;
        }

        private static void Close(Form1 form)
        {
            // IsRestart is set only around Close. It and AutoRefreshStop are then put back to
            // false, the values the next test starts from.
            Global.IsRestart = true;
            form.Close();
            Global.IsRestart = false;
            Global.AutoRefreshStop = false;
            // Its status and address-sweep threads end with the program, which goes on running the tests.
            Field<System.Threading.Thread>(form, "t_auto_refesh").Abort();
            Field<System.Threading.Thread>(form, "t_auto_refesh_snmp").Abort();
        }

        /// <summary>
        /// Checking the first row's Column_Check cell selects that row for the toolstrip actions
        /// that work on checked rows.
        /// </summary>
        private static DataGridViewRow Check(DataGridView grid)
        {
            DataGridViewRow row = grid.Rows[0];
            row.Cells["Column_Check"].Value = true;
            return row;
        }

        [Fact]
        public void WindowListsTheStoredPrinterAndRefreshesItsStatus()
        {
            using (StandIn s = new StandIn())
            {
                StorePrinter(s);
                new Registry().set_registry(Registry._reg_auto_renew_ip_subnet, "127.0.1.*");   // the start's address sweep waits on hosts that never answer
                Form1 form = Start();
                try
                {
                    DataGridView grid = Field<DataGridView>(form, "dataGridView_Device");
                    Assert.Equal("LP-4000", grid.Rows[0].Cells["Column_Model"].Value);
                    foreach (string status in new[] { "Head Open", "Ready" })
                    {
                        s.Printer.Status = status;
                        Field<ToolStripButton>(form, "btn_refresh_status").PerformClick();
                        // A refresh has finished when the cell's Tag shows the new status and
                        // jobflag is back to 0.
                        Assert.True(Ui.WaitFor(() => status.Equals(grid.Rows[0].Cells["Column_Status"].Tag) && Global.jobflag == 0));
                    }

                    // A refresh that fails for the printer leaves it to the next refresh.
                    Structure.DeviceInfo d = (Structure.DeviceInfo)((SortedList)Global.Device_List["NET"])[grid.Rows[0].Cells["Column_Key"].Value];
                    VELSANIX.GlobalData.Connection.IO_INTERFACE io = d._io_interface;
                    d._io_interface = null;
                    form.refresh_row_status(grid.Rows[0]);
                    d._io_interface = io;
                    s.Printer.Status = "Head Open";
                    Field<ToolStripButton>(form, "btn_refresh_status").PerformClick();
                    Assert.True(Ui.WaitFor(() => "Head Open".Equals(grid.Rows[0].Cells["Column_Status"].Tag) && Global.jobflag == 0));

                    // A job that starts during a refresh keeps the job flag when the refresh ends.
                    Field<ToolStripButton>(form, "btn_refresh_status").PerformClick();
                    // jobflag is 2 while a refresh runs. Setting it to CLOSED stands for a job
                    // that starts during the refresh, and cancelling cts ends the refresh.
                    Assert.True(Ui.WaitFor(() => Global.jobflag == 2));
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    // For twelve seconds jobflag must stay CLOSED, meaning the ending refresh did
                    // not overwrite it.
                    Assert.False(Ui.WaitFor(() => Global.jobflag != (int)JOB_FLAG.JOB_FLAG_CLOSED, 12000));
                    // jobflag is reset to FREE so that the next test can refresh.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
                finally
                {
                    Close(form);
                }
            }
        }

        [Fact]
        public void PreferenceRelabelsAPrinterWithAnUnlistedStatusAndCancelledUsersManagerKeepsTheRefresh()
        {
            using (StandIn s = new StandIn())
            {
                StorePrinter(s, "Busy");   // a status with no text in the language table
                Form1 form = Start();
                try
                {
                    // Preference is opened and its OK is pressed. The Tag must keep "Busy" even
                    // though the language table has no text for it.
                    Ui.Run(() => Field<ToolStripButton>(form, "btn_settings").PerformClick(), f => f is Setting && Ui.Later(f, () => Ui.Find<Button>(f, "button_OK").PerformClick()));
                    Assert.Equal("Busy", Field<DataGridView>(form, "dataGridView_Device").Rows[0].Cells["Column_Status"].Tag);

                    // Closing the User dialog without OK must leave AutoRefreshStop false.
                    Ui.Run(() => Field<ToolStripButton>(form, "btn_user").PerformClick(), f => f is User && Ui.Later(f, f.Close));
                    Assert.False(Global.AutoRefreshStop);
                }
                finally
                {
                    Close(form);
                }
            }
        }

        [Fact]
        public void AddressSweepWaitsUntilAutoRenewIPIsSwitchedOn()
        {
            using (StandIn s = new StandIn())
            {
                StorePrinter(s);
                Registry r = new Registry();
                r.set_registry(Registry._reg_auto_renew_ip, "False");
                r.set_registry(Registry._reg_auto_renew_ip_subnet, "127.0.0.*");
                Form1 form = Start();
                try
                {
                    // The predicate is never true, so this is a plain three-second wait that gives
                    // a sweep time to run if it were going to.
                    Ui.WaitFor(() => false, 3000);
                    Assert.False(s.Printer.Got("SNMP"));
                    Global.AutoRenewIP = true;   // as Preference's OK sets it
                    // The sweep reaches the printer only after AutoRenewIP turns true. Without an
                    // explicit timeout, the WaitFor default applies.
                    Assert.True(Ui.WaitFor(() => s.Printer.Got("SNMP")));
                }
                finally
                {
                    Close(form);
                    r.set_registry(Registry._reg_auto_renew_ip, "True");
                }
            }
        }

        [Fact]
        public void RemovePrinterRemovesTheRowAndTheStoredPrinter()
        {
            using (StandIn s = new StandIn())
            {
                StorePrinter(s);
                Form1 form = Start();
                DataGridView grid = Field<DataGridView>(form, "dataGridView_Device");
                Check(grid);
                // The "Yes" answers the removal confirmation.
                Ui.Run(() => Field<ToolStripButton>(form, "btn_remove_printer").PerformClick(), null, "Yes");
                Assert.Equal(0, grid.Rows.Count);
                Close(form);

                // The lists are rebuilt empty and reloaded from storage. An empty NET list shows
                // the printer was deleted from storage, not only from the grid.
                Global.Device_List.Clear();
                foreach (string iface in Global._Interface)
                    Global.Device_List.Add(iface, new SortedList());
                FileIO.Init();
                Assert.Empty((SortedList)Global.Device_List["NET"]);
            }
        }

        [Fact]
        public void ResetReachesTheCheckedPrinter()
        {
            using (StandIn s = new StandIn())
            {
                StorePrinter(s);
                Form1 form = Start();
                try
                {
                    Check(Field<DataGridView>(form, "dataGridView_Device"));
                    // The "Yes" answers the reset confirmation. The wait then checks that the
                    // reset command reached the printer.
                    Ui.Run(() => Field<ToolStripButton>(form, "btn_reset").PerformClick(), null, "Yes");
                    Assert.True(Ui.WaitFor(() => s.Printer.Got("ESC!R")));
                }
                finally
                {
                    Close(form);
                }
            }
        }

        [Fact]
        public void GroupAndSubGroupWithAnAddressRangeHidePrintersOutsideThem()
        {
            using (StandIn s = new StandIn())
            {
                StorePrinter(s);
                string d1 = Global.data_separ.ToString();
                new Registry().set_registry(Registry._reg_group,
                    "Far" + d1 + "Network" + d1 + "127.0.0.5" + Global.ip_separ + "127.0.0.9" + d1 + "" + d1 + "0" + Global.data_separ2 +
                    "Near" + d1 + "Network" + d1 + "127.0.0.1" + Global.ip_separ + "127.0.0.3" + d1 + "" + d1 + "0" + Global.data_separ2);
                Form1 form = Start();
                try
                {
                    DataGridView grid = Field<DataGridView>(form, "dataGridView_Device");
                    ToolStripComboBox groups = Field<ToolStripComboBox>(form, "cbb_group");
                    groups.SelectedItem = "Far";
                    Assert.True(Ui.WaitFor(() => !grid.Rows[0].Visible));
                    groups.SelectedItem = "Near";
                    Assert.True(Ui.WaitFor(() => grid.Rows[0].Visible));
                    // A sub-group narrows the group: its own range keeps the printer or hides it.
                    ToolStripComboBox subgroups = Field<ToolStripComboBox>(form, "cbb_subgroup");
                    // The sub-group filter is asserted without WaitFor, because choosing a
                    // sub-group changes the row's visibility before SelectedItem returns.
                    subgroups.SelectedItem = "Near";
                    Assert.True(grid.Rows[0].Visible);
                    subgroups.SelectedItem = "Far";
                    Assert.False(grid.Rows[0].Visible);
                    // The first sub-group entry shows the row again.
                    subgroups.SelectedIndex = 0;
                    Assert.True(grid.Rows[0].Visible);
                }
                finally
                {
                    Close(form);
                }
            }
        }

        [Fact]
        public void LoggedInUserSeesTheGroupsPrinterButCannotReset()
        {
            using (StandIn s = new StandIn())
            {
                StorePrinter(s);
                char d1 = Global.data_separ, d2 = Global.data_separ2;
                new Registry().set_registry(Registry._reg_group, "Near" + d1 + "Network" + d1 + "127.0.0.1" + Global.ip_separ + "127.0.0.3" + d1 + "" + d1 + "0" + d2);
                // Each user's fields are joined by data_separ2, and each user ends with
                // data_separ3. The last field of op lists the group Near, followed by data_separ.
                new Registry().set_registry(Registry._reg_users_value,
                    "admin" + d2 + "pw" + d2 + "True" + d2 + "True" + d2 + "True" + d2 + "" + Global.data_separ3 +
                    "op" + d2 + "pw2" + d2 + "False" + d2 + "True" + d2 + "False" + d2 + "Near" + d1 + Global.data_separ3);
                bool asked = false;
                // The callback handles only the Login dialog and returns false for every other
                // form.
                Form1 form = Start(f =>
                {
                    if (!(f is Login))
                        return false;
                    asked = true;
                    // The text boxes are sorted by Top, so the user-name box comes before the
                    // password box.
                    TextBox[] boxes = Ui.AllControls(f).OfType<TextBox>().OrderBy(t => t.Top).ToArray();
                    boxes[0].Text = "op";
                    boxes[1].Text = "pw2";
                    // The Login button is found by its text from the language table.
                    Ui.AllControls(f).OfType<Button>().First(b => b.Text == Global.language_data["Login"].ToString()).PerformClick();
                    return true;
                });
                try
                {
                    Assert.True(asked);
                    Assert.Equal("op", Global.LoginUser);
                    Assert.False(Field<ToolStripButton>(form, "btn_reset").Enabled);
                    Assert.True(Field<ToolStripButton>(form, "btn_refresh_status").Enabled);
                    Assert.True(Ui.WaitFor(() => Field<DataGridView>(form, "dataGridView_Device").Rows[0].Visible));   // in the user's group
                }
                finally
                {
                    Close(form);
                    // LoginUser is cleared so that the next window starts with no user logged in.
                    Global.LoginUser = "";
                }
            }
        }
    }
}

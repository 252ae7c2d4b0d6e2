/*
 * Tests for the login, user, setting, subnet, group and manual-name windows, each shown modally
 * through Ui.ShowDialog on a fresh StandIn state. Each test queues its typing and clicks with
 * Later, so they run inside the dialog's own message loop. Any message box they raise is answered
 * by Ui.Run's timer, which records the box's text in Ui.Messages. What a window stores in
 * Global.registry is then parsed back field by field and checked. The tests change static Global
 * state and the registry, so the class sits in the "printer" collection, whose tests xUnit does
 * not run in parallel.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    /// <summary>
    /// The Advanced screens and the login, opened as the main window opens them; what they store is
    /// read back with the rules of Form1.load_registry.
    /// </summary>
    [Collection("printer")]
    public class SystemScreenTests
    {
        /// <summary>
        /// A wrong password must leave the dialog open with nobody logged in and show a message
        /// box. The right password must then close the dialog with OK and set Global.LoginUser.
        /// </summary>
        [Fact]
        public void LoginTakesTheRightPasswordOnly()
        {
            using (new StandIn(false))
            {
                Global.User_List.Add("op", new Structure._UserStruct { UserID = "op", UserPasword = "secret" });
                // This flag is captured inside the queued action, between the two tries, because
                // the form closes once the right password is pressed.
                bool openAfterWrong = false;
                DialogResult r = Ui.ShowDialog(new Login(), f => Later(f, () =>
                {
                    Type(f, "textBox_UserID", "op");
                    Type(f, "textBox_Password", "wrong");
                    Click(f, "button_Login");
                    openAfterWrong = f.Visible && Global.LoginUser == "";
                    Type(f, "textBox_Password", "secret");
                    Click(f, "button_Login");
                }), "OK");

                Assert.True(openAfterWrong);
                // The box was answered with "OK", and its text is the last one Ui.Run recorded.
                Assert.Equal("Invalid User ID or Password", Ui.Messages.Last());
                Assert.Equal(DialogResult.OK, r);
                Assert.Equal("op", Global.LoginUser);
            }
        }

        /// <summary>
        /// Adds an administrator, then a plain user with the add permission, without the set
        /// permission and with access to the Office group. Both are read back the way the main
        /// window loads users.
        /// </summary>
        [Fact]
        public void FirstUsersAddedWithPermissionsAreReadBack()
        {
            using (new StandIn(false))
            {
                // Clearing the stored users first means LoadUsers sees only what this dialog
                // writes.
                Global.registry = new Registry();
                Global.registry.set_registry(Registry._reg_users_value, "");
                // The two groups fill the dialog's group list, so Office can be checked by name.
                Global.Group_List.Add("Lab", new Structure._GroupStruct { Column_Name = "Lab" });
                Global.Group_List.Add("Office", new Structure._GroupStruct { Column_Name = "Office" });
                DialogResult r = Ui.ShowDialog(new User(), f => Later(f, () =>
                {
                    Type(f, "textBox_UserID", "admin");
                    Type(f, "textBox_Password", "pw");
                    Ui.Find<RadioButton>(f, "radioButton_Admin").Checked = true;
                    Click(f, "button_Add");
                    Type(f, "textBox_UserID", "op");
                    Type(f, "textBox_Password", "pw2");
                    Ui.Find<RadioButton>(f, "radioButton_User").Checked = true;
                    Ui.Find<CheckBox>(f, "checkBox_PermAdd").Checked = true;
                    Ui.Find<CheckBox>(f, "checkBox_PermSet").Checked = false;
                    CheckedListBox groups = Ui.Find<CheckedListBox>(f, "checkedListBox_Group");
                    groups.SetItemChecked(groups.Items.IndexOf("Office"), true);
                    Click(f, "button_Add");
                    // OK saves the users and shows the restart notice, which the "OK" button
                    // answers.
                    Click(f, "button_OK");
                }), "OK");

                Assert.Equal(DialogResult.OK, r);
                Assert.Equal("Users has been modified. The software will restart.", Ui.Messages.Last());
                SortedList users = LoadUsers();
                Assert.True(((Structure._UserStruct)users["admin"]).Admin);
                Structure._UserStruct op = (Structure._UserStruct)users["op"];
                Assert.Equal("pw2", op.UserPasword);
                Assert.False(op.Admin);
                Assert.True(op.UserPermission_Add);
                Assert.False(op.UserPermission_Set);
                // Only the checked group is stored, so Lab stays out.
                Assert.Equal(new object[] { "Office" }, op.AvalibleGroup.ToArray());
            }
        }

        /// <summary>
        /// Here admin is the only administrator. Deleting admin and turning it into a plain user
        /// must each be refused with a message, leaving both rows and admin's rights as they were.
        /// </summary>
        [Fact]
        public void UserKeepsTheLastAdministrator()
        {
            using (new StandIn(false))
            {
                Global.registry = new Registry();
                Global.registry.set_registry(Registry._reg_users_value, "");
                Global.User_List.Add("admin", new Structure._UserStruct { UserID = "admin", Admin = true });
                Global.User_List.Add("op", new Structure._UserStruct { UserID = "op" });
                // before marks where this test's messages start in the shared Ui.Messages list.
                int before = Ui.Messages.Count, rows = 0;
                DialogResult r = Ui.ShowDialog(new User(), f => Later(f, () =>
                {
                    // The ID typed here names the user that the Delete and Modify presses are
                    // meant to reach.
                    Type(f, "textBox_UserID", "admin");
                    Click(f, "button_Delete");
                    Ui.Find<RadioButton>(f, "radioButton_User").Checked = true;
                    Click(f, "button_Modify");
                    rows = Ui.Find<DataGridView>(f, "dataGridView_User").Rows.Count;
                    Click(f, "button_OK");
                }), "OK");

                // The expected messages are two refusals, one for each press, then the restart
                // notice from OK.
                Assert.Equal(new[] { "Need at least one user as Administrator", "Need at least one user as Administrator", "Users has been modified. The software will restart." }, Ui.Messages.Skip(before));
                Assert.Equal(2, rows);
                Assert.True(((Structure._UserStruct)LoadUsers()["admin"]).Admin);
            }
        }

        /// <summary>
        /// Checks that startup, auto refresh with a 10-minute interval and the hidden serial column
        /// are written in the form the main window reads.
        /// </summary>
        [Fact]
        public void SettingWritesWhatTheMainWindowLoads()
        {
            using (new StandIn(false))
            {
                Global.registry = new Registry();
                // Removing the startup value first (with no error if it is absent) makes the
                // NotNull check prove that the checkbox wrote it.
                Registry.rkApp.DeleteValue(Registry._reg_name, false);
                // These known starting values make the asserts show that the dialog changed them.
                Global.registry.set_registry(Registry._reg_auto_refresh_status_time_interval, "5 min");
                Global.registry.set_registry(Registry._reg_serial_visible, "True");
                DialogResult r = Ui.ShowDialog(new Setting(), f => Later(f, () =>
                {
                    Ui.Find<CheckBox>(f, "checkBox_Startup").Checked = true;
                    Ui.Find<CheckBox>(f, "checkBox_AutoRefresh").Checked = true;
                    Ui.Find<NumericUpDown>(f, "numericUpDown_RefreshInterval").Value = 10;
                    Ui.Find<CheckBox>(f, "checkBox_Serial").Checked = false;
                    // This dialog raises no message box, so no button texts are passed.
                    Click(f, "button_OK");
                }));

                Assert.Equal(DialogResult.OK, r);
                Assert.NotNull(Registry.rkApp.GetValue(Registry._reg_name));
                string interval = Global.registry.get_registry(Registry._reg_auto_refresh_status_time_interval);
                // The interval is stored as a number, a space and a unit, as the "5 min" seed
                // shows. The number before the first space must now read 10.
                Assert.Equal(10, Convert.ToInt32(interval.Substring(0, interval.IndexOf(' '))));
                Assert.False(Convert.ToBoolean(Global.registry.get_registry(Registry._reg_serial_visible)));
                // The model column was not touched and must still be stored as visible.
                Assert.True(Convert.ToBoolean(Global.registry.get_registry(Registry._reg_model_visible)));
                // The live flag must follow the stored one.
                Assert.False(Global.Serial_Visible);
            }
        }

        /// <summary>
        /// A subnet added in the subnet window must be kept only when Setting is then closed with
        /// OK. It must appear both in Global.SNMP_SubnetList and, joined by ';', in the registry.
        /// </summary>
        [Fact]
        public void SubnetSetupListBecomesTheRenewIPSubnets()
        {
            using (new StandIn(false))
            {
                Global.registry = new Registry();
                Global.registry.set_registry(Registry._reg_auto_renew_ip_subnet, "");
                Global.SNMP_SubnetList = new System.Collections.Generic.List<string> { "127.0.1.*" };
                // The first round ends with Cancel and the second with OK. Both start from the
                // same list, because Cancel left it unchanged.
                foreach (string button in new[] { "button_Cancel", "button_OK" })
                {
                    // This handler sees two forms: Setting, and the subnet window that Setting's
                    // subnet button opens modally.
                    Ui.ShowDialog(new Setting(), f =>
                    {
                        // The press on button runs only after the subnet window has closed,
                        // because the subnet button's click returns only when that modal window
                        // does.
                        if (f is Setting)
                            return Later(f, () => { Ui.Find<CheckBox>(f, "checkBox_AutoRenewIP").Checked = true; Click(f, "button_Subnet"); Click(f, button); });
                        // The subnet window gets "127.0.0", which the asserts below show is stored
                        // as "127.0.0.*".
                        return Later(f, () => { Type(f, "textBox_Subnet", "127.0.0"); Click(f, "button_Subnet_Add"); Click(f, "button_Ok"); });
                    });
                    if (button == "button_Cancel")
                        Assert.Equal(new[] { "127.0.1.*" }, Global.SNMP_SubnetList);
                }

                // The OK round appends the new subnet after the existing one.
                Assert.Equal(new[] { "127.0.1.*", "127.0.0.*" }, Global.SNMP_SubnetList);
                Assert.Equal(new[] { "127.0.1.*", "127.0.0.*" }, Global.registry.get_registry(Registry._reg_auto_renew_ip_subnet).Split(';'));
            }
        }

        /// <summary>
        /// The Add button must stay disabled when the name is empty or the address has only three
        /// parts. Three NET groups with the same range are then added, a Modify is made with Store
        /// named in the box, and all are read back from the registry.
        /// </summary>
        [Fact]
        public void GroupWithIPRangeIsReadBack()
        {
            using (new StandIn(false))
            {
                Global.registry = new Registry();
                Global.registry.set_registry(Registry._reg_group, "");
                // Both flags start true, so a false can only come from the reads below.
                bool emptyName = true, badAddress = true;
                Ui.ShowDialog(new Group(), f => Later(f, () =>
                {
                    Ui.Find<RadioButton>(f, "radioButton_NET").Checked = true;
                    Ui.Find<CheckBox>(f, "checkBox_IPRange").Checked = true;
                    Type(f, "Text_IP1", "127.0.0.1");
                    Type(f, "Text_IP2", "127.0.0.9");
                    // Read with the range filled in but the name still empty.
                    emptyName = Ui.Find<Button>(f, "Button_Add").Enabled;
                    Type(f, "Text_Name", "Lab");
                    // "127.0.9" has only three parts, so the end address is invalid.
                    Type(f, "Text_IP2", "127.0.9");
                    badAddress = Ui.Find<Button>(f, "Button_Add").Enabled;
                    Type(f, "Text_IP2", "127.0.0.9");
                    Click(f, "Button_Add");
                    Type(f, "Text_Name", "Office");
                    // Office and Store reuse the range and interface still set in the form.
                    Click(f, "Button_Add");
                    Type(f, "Text_Name", "Store");
                    Click(f, "Button_Add");
                    DataGridView grid = Ui.Find<DataGridView>(f, "dataGridView_Group");
                    grid.CurrentCell = grid.Rows[1].Cells["Column_Name"];   // Office chosen, then the form names Store
                    Type(f, "Text_Name", "Store");
                    Ui.Find<RadioButton>(f, "radioButton_USB").Checked = true;
                    Click(f, "Button_Modify");
                    f.Close();
                }));

                Assert.False(emptyName);
                Assert.False(badAddress);
                // Group_List is emptied and refilled from the registry. Entries are split on
                // data_separ2 and fields on data_separ, in the order name, interface, IP, model
                // and in-use count.
                Global.Group_List.Clear();
                foreach (string g in Global.registry.get_registry(Registry._reg_group).Split(new char[] { Global.data_separ2 }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] fields = g.Split(Global.data_separ);
                    Global.Group_List.Add(fields[0], new Structure._GroupStruct { Column_Name = fields[0], Column_Interface = fields[1], Column_IP = fields[2], Column_Model = fields[3], Column_InUse = Convert.ToInt32(fields[4]) });
                }
                Structure._GroupStruct lab = (Structure._GroupStruct)Global.Group_List["Lab"];
                // The NET radio button is stored as "Network", and the two range ends are joined
                // with Global.ip_separ.
                Assert.Equal("Network", lab.Column_Interface);
                Assert.Equal("127.0.0.1" + Global.ip_separ + "127.0.0.9", lab.Column_IP);
                Assert.Equal("", lab.Column_Model);
                // Office keeps Network while Store becomes USB, so the Modify press changed the
                // group named in the box, not the chosen Office row.
                Assert.Equal("Network", ((Structure._GroupStruct)Global.Group_List["Office"]).Column_Interface);
                Assert.Equal("USB", ((Structure._GroupStruct)Global.Group_List["Store"]).Column_Interface);
            }
        }

        /// <summary>
        /// The prefix "Lab_" and start number 7 must give the one checked printer the name "Lab_7".
        /// </summary>
        [Fact]
        public void ManualNameNamesThePrinter()
        {
            using (StandIn s = new StandIn())
            {
                Structure.DeviceInfo d = s.NetDevice();
                s.Row(d);
                Ui.ShowDialog(new ManualName(), f => Later(f, () =>
                {
                    Type(f, "textBox_ManualName", "Lab_");
                    Type(f, "textBox_StartNum", "7");
                    Click(f, "button_Apply");
                    Click(f, "button_OK");
                }));

                // The name is checked on the entry stored in Device_List["NET"] under the device's
                // key.
                Assert.Equal("Lab_7", ((Structure.DeviceInfo)((SortedList)Global.Device_List["NET"])[d._device_key])._manual_name);
            }
        }

        /// <summary>The users as Form1.load_registry reads them from the registry.</summary>
        private static SortedList LoadUsers()
        {
            // Users are split on data_separ3, and each user's fields on data_separ2 in the order
            // ID, password, admin, add permission, set permission and groups. The groups are split
            // on data_separ. Empty entries are dropped, so an empty stored value gives an empty
            // list and an empty group field gives no groups.
            SortedList list = new SortedList();
            foreach (string user in Global.registry.get_registry(Registry._reg_users_value).Split(new char[] { Global.data_separ3 }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = user.Split(Global.data_separ2);
                // Convert.ToBoolean accepts the stored "True"/"False" text, and any other text
                // throws FormatException.
                Structure._UserStruct us = new Structure._UserStruct { UserID = fields[0], UserPasword = fields[1], Admin = Convert.ToBoolean(fields[2]), UserPermission_Add = Convert.ToBoolean(fields[3]), UserPermission_Set = Convert.ToBoolean(fields[4]) };
                us.AvalibleGroup.AddRange(fields[5].Split(new char[] { Global.data_separ }, StringSplitOptions.RemoveEmptyEntries));
                list.Add(us.UserID, us);
            }
            return list;
        }

        /// <summary>Runs action once the window's own message loop is running (so it may open modal boxes).</summary>
        private static bool Later(Form f, Action action)
        {
            // BeginInvoke posts the action to the form's message queue, so it runs after the
            // answer handler returns, inside the dialog's own loop. Returning true makes Ui.Run
            // mark the form as handled, so it is not answered again.
            f.BeginInvoke((MethodInvoker)(() => action()));
            return true;
        }

        private static void Type(Form f, string name, string text)
        {
            // Sets Text in one step, raising TextChanged but no key presses, unlike Ui.Type.
            Ui.Find<TextBox>(f, name).Text = text;
        }

        private static void Click(Form f, string name)
        {
            // PerformClick raises the button's Click on this thread, as a user's press would.
            Ui.Find<Button>(f, name).PerformClick();
        }
    }
}

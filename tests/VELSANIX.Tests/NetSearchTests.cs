/*
 * Runs the network search dialog in subnet, single-address and broadcast modes against the printer
 * that StandIn provides. The shared helper sets the controls, clicks Search and returns the
 * dialog's result, and the tests then check the new-device list and the messages shown.
 */
using System.Linq;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class NetSearchTests
    {
        /// <summary>
        /// Opens NetSearch as a dialog, selects the mode's radio button, fills in the address or
        /// the subnet range, then clicks Search and closes the form if it is still open. The "OK"
        /// argument is passed on to Ui.ShowDialog with the form.
        /// </summary>
        private static DialogResult Search(string mode, params string[] addresses)
        {
            // A fresh Registry is created for each search.
            Global.registry = new Registry();
            return Ui.ShowDialog(new NetSearch(), f => f is NetSearch && Ui.Later(f, () =>
            {
                Ui.Find<RadioButton>(f, "radioButton_" + mode).Checked = true;
                if (mode == "IP")
                    Ui.Find<TextBox>(f, "textBox_IP").Text = addresses[0];
                if (mode == "Subnet")
                {
                    Ui.Find<Button>(f, "button_Add").PerformClick();
                    DataGridView grid = Ui.Find<DataGridView>(f, "dataGridView_Subnet");
                    // Fills the range into the newest grid row, the one Add just created.
                    grid.Rows[grid.Rows.Count - 1].Cells["Column_First"].Value = addresses[0];
                    grid.Rows[grid.Rows.Count - 1].Cells["Column_Second"].Value = addresses[1];
                }
                Ui.Find<Button>(f, "button_Search").PerformClick();
                // A refused search leaves the form open, so it is closed here to let ShowDialog
                // return.
                if (f.Visible)
                    f.Close();
            }), "OK");
        }

        [Fact]
        public void SubnetSearchAddsThePrinterInTheRangeAndAnInvalidAddressIsRefused()
        {
            using (StandIn s = new StandIn())
            {
                Assert.Equal(DialogResult.OK, Search("Subnet", "127.0.0.3", "127.0.0.1"));
                Assert.Equal("127.0.0.1", Global.newDevice.Single()._io_interface_info);
                // The new device is keyed by the printer's MAC.
                Assert.Equal(s.Printer.Mac, Global.newDevice[0]._device_key);
                Assert.Equal("Add 1 printers", Ui.Messages.Last());
                // The progress window must close by itself within five seconds.
                Assert.True(Ui.WaitFor(() => !Application.OpenForms.OfType<NetAddDeviceProgress>().Any(), 5000));

                Global.newDevice.Clear();
                // 300 is beyond the 0–255 range of an octet, so the address is refused and the
                // dialog is cancelled.
                Assert.Equal(DialogResult.Cancel, Search("IP", "127.0.0.300"));
                Assert.Equal("Invalid IP!!!", Ui.Messages.Last());
                Assert.Empty(Global.newDevice);
            }
        }

        [Fact]
        public void BroadcastSearchAddsThePrinterThatAnswersDiscovery()
        {
            using (StandIn s = new StandIn())
            {
                Assert.Equal(DialogResult.OK, Search("Broadcast"));
                Assert.True(s.Printer.Got("DISCOVER"));
                Assert.Equal("127.0.0.1", Global.newDevice.Single()._io_interface_info);
            }
        }
    }
}

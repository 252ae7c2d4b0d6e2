using System.Linq;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class UtilitiesThreadTests
    {
        [Fact]
        public void ResetAndTestPageReachTheCheckedPrinterUnlessItIsOffline()
        {
            using (StandIn s = new StandIn())
            {
                DataGridViewRow row = s.Row(s.NetDevice());
                row.Cells["Column_Status"].Tag = "Offline";
                UtilitiesThread.printerReset_thread(Global.SelectedRow);
                UtilitiesThread.printTestPage_thread(Global.SelectedRow);

                row.Cells["Column_Status"].Tag = "Ready";
                UtilitiesThread.printerReset_thread(Global.SelectedRow);
                UtilitiesThread.printTestPage_thread(Global.SelectedRow);
                Assert.True(Ui.WaitFor(() => s.Printer.Got("ESC!R") && s.Printer.Got("SELFTEST PATTERN"), 5000));
                lock (s.Printer.Received)
                {
                    // Exactly one of each command proves that the calls made while Offline sent
                    // nothing.
                    Assert.Equal(1, s.Printer.Received.Count(r => r == "ESC!R"));
                    Assert.Equal(1, s.Printer.Received.Count(r => r == "SELFTEST PATTERN"));
                }
                Assert.Equal(0, Global.jobflag);
            }
        }
    }
}

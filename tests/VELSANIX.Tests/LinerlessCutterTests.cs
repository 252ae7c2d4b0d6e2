/*
 * Walks the first two steps of the linerless cutter cleaning wizard against the printer that
 * StandIn provides. Clicking Next on the first step opens the second step, and the test checks
 * that the printer has been put into cleaning mode.
 */
using System.Windows.Forms;
using VELSANIX.ConfigFunction;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class LinerlessCutterTests
    {
        [Fact]
        public void NextOnTheFirstStepOpensTheSecondWhichPutsThePrinterInCleaningMode()
        {
            using (StandIn s = new StandIn())
            {
                s.Row(s.NetDevice());
                // The constructor argument 0 is passed as it stands.
                LinerlessCutterCleaningSteps first = new LinerlessCutterCleaningSteps(0);
                bool second = false;
                Ui.Run(() =>
                {
                    first.Show();
                    Ui.Find<Button>(first, "button_nextLinerlessCutterCleaning").PerformClick();
                }, f => f is LinerlessCutterCleaningSteps1 && Ui.Later(f, () =>
                {
                    second = true;
                    // The second step is closed only after the command has arrived, or after the
                    // 10-second wait runs out.
                    Ui.WaitFor(() => s.Printer.Got("MODE CLEAN"), 10000);
                    f.Close();
                }));
                first.Close();
                // The second step must actually have opened, not just the command have been sent.
                Assert.True(second);
                Assert.True(s.Printer.Got("MODE CLEAN"));
            }
        }
    }
}

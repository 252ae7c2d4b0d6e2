/*
 * Tests that the wait dialogs close on their own: the background-worker form after running its
 * work with the given argument, the count-down form after counting to zero, and the text form once
 * the shared Global.ProgressFinished flag is set.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using VELSANIX.Progress;
using Xunit;

namespace VELSANIX.Tests
{
    /// <summary>
    /// Sharing an xUnit collection keeps these tests from running in parallel with others in it,
    /// since they change shared global state.
    /// </summary>
    [Collection("printer")]
    public class WaitDialogTests
    {
        [Fact]
        public void BackgroundWorkerDialogRunsItsWorkAndCloses()
        {
            using (new StandIn(false))
            {
                TimeWaitingDialog_BGWorker twd = new TimeWaitingDialog_BGWorker();
                object got = null;
                // Capturing e.Argument lets the final assert confirm that the value passed to
                // setArgs reached the work handler.
                twd.setDoWork((s, e) => got = e.Argument);
                twd.setArgs("job");
                Assert.True(Ui.ClosesBy(twd, 10000));
                Assert.Equal("job", got);
            }
        }

        [Fact]
        public void WaitDialogClosesWhenItsTimeIsUpOrItsJobIsDone()
        {
            using (new StandIn(false))
            {
                // The count-down form closes by itself once it has counted down to 0, not before.
                TimeWaitingDialog count = new TimeWaitingDialog(2);
                List<string> shown = new List<string>();
                count.Controls["label_Count"].TextChanged += (s, e) => shown.Add(((Control)s).Text);
                Assert.True(Ui.ClosesBy(count, 60000));
                // Counting down from 2 changes the label twice, to "1" then "0".
                Assert.Equal(new[] { "1", "0" }, shown);

                // The text form stays open while its job runs and closes once the job is done.
                Global.ProgressFinished = false;
                TimeWaitingDialog d = new TimeWaitingDialog("2");
                bool openWhileRunning = false;
                Timer t = new Timer { Interval = 1000 };
                // The timer stops on its first tick, records whether the dialog is still visible,
                // and only then sets the flag that lets it close.
                t.Tick += (s, e) => { t.Stop(); openWhileRunning = d.Visible; Global.ProgressFinished = true; };
                // Starting the timer on Shown ensures visibility is checked after the dialog is
                // displayed.
                d.Shown += (s, e) => t.Start();
                Assert.True(Ui.ClosesBy(d, 60000));
                Assert.True(openWhileRunning);
            }
        }
    }
}

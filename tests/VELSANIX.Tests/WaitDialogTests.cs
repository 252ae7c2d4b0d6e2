using System.Windows.Forms;
using VELSANIX.GlobalData;
using VELSANIX.Progress;
using Xunit;

namespace VELSANIX.Tests
{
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
                Assert.True(Ui.ClosesBy(new TimeWaitingDialog(1), 5000));

                Global.ProgressFinished = false;
                TimeWaitingDialog d = new TimeWaitingDialog("2");
                bool openAfterTwoSeconds = false;
                Timer t = new Timer { Interval = 2000 };
                t.Tick += (s, e) => { t.Stop(); openAfterTwoSeconds = d.Visible; Global.ProgressFinished = true; };
                t.Start();
                Assert.True(Ui.ClosesBy(d, 6000));
                Assert.True(openAfterTwoSeconds);
            }
        }
    }
}

/*
 * Step 7 of the cleaning wizard, with the same flow as its neighbours: its texts come from the
 * shared language table. Next hides this page and opens step 8 under the same owner, and Back
 * hides it and opens step 6 as a dialog owned by this page.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public partial class LinerlessCutterCleaningSteps7 : Form
    {
       
        public LinerlessCutterCleaningSteps7(double dbrestMilage)
        {
            InitializeComponent();
            dbRestMilage = dbrestMilage;
            Initialize();
        }

        void Initialize()
        {
            this.Text = GlobalData.Global.language_data["Linerless Cutter Cleaning"].ToString();
            label_LinerlessCutterCleaningDesc.Text = GlobalData.Global.language_data["Remove all glue residue from the groove of the upper blade."].ToString();
            button_nextLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Next"].ToString();
            button_backLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Back"].ToString();
            CenterLabel(label_LinerlessCutterCleaningDesc);
        }

        private void button_nextLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            // ShowDialog blocks here until step 8 closes, and this page stays hidden, not closed,
            // while it runs.
            new  LinerlessCutterCleaningSteps8(dbRestMilage) { StartPosition = FormStartPosition.CenterParent, Owner = this.Owner }.ShowDialog(this.Owner);
        }

        private void button_backLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            new LinerlessCutterCleaningSteps6(dbRestMilage) { StartPosition = FormStartPosition.CenterParent }.ShowDialog(this);
        }

        private void CenterLabel(Label label)
        {
            // Uses integer division: for the 482-wide client and the designer's 419-wide label,
            // (482 - 419) / 2 = 31.
            label.Left = (this.ClientSize.Width - label.Width) / 2;
        }
    }
}

/*
 * Step 8, the last numbered page of the cleaning wizard: Next hands the stored mileage to
 * LinerlessCutterCleaningStepLast under this page's owner, and Back reopens step 7. Both handlers
 * hide this page before showing the other one modally.
 */
using System;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public partial class LinerlessCutterCleaningSteps8 : Form
    {
       
        public LinerlessCutterCleaningSteps8(double dbrestMilage)
        {
            InitializeComponent();
            // Kept only so it can be passed on unchanged to the next or previous step.
            dbRestMilage = dbrestMilage;
            Initialize();
        }

        void Initialize()
        {
            this.Text = GlobalData.Global.language_data["Linerless Cutter Cleaning"].ToString();
            label_LinerlessCutterCleaningDesc.Text = GlobalData.Global.language_data["Close cutter upper bar, printer top cover, and them turn on the printer to return the cutter blade to its original position."].ToString();
            button_nextLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Next"].ToString();
            button_backLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Back"].ToString();
            CenterLabel(label_LinerlessCutterCleaningDesc);
        }

        private void button_nextLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            new  LinerlessCutterCleaningStepLast(dbRestMilage) { StartPosition = FormStartPosition.CenterParent, Owner = this.Owner }.ShowDialog(this.Owner);
        }

        private void button_backLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            new LinerlessCutterCleaningSteps7(dbRestMilage) { StartPosition = FormStartPosition.CenterParent }.ShowDialog(this);
        }

        private void CenterLabel(Label label)
        {
            // This label is not AutoSize, so its width stays 480 and (482 - 480) / 2 places it at
            // 1, while translated text wraps inside that fixed box.
            label.Left = (this.ClientSize.Width - label.Width) / 2;
        }
    }
}

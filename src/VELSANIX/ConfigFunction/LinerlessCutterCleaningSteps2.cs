/*
 * Third cleaning step: it shows the localized instruction to turn off the printer. Next opens the
 * fourth step under the same owner, and Back reopens the second step; both pass the
 * remaining-mileage value along.
 */
using System;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public partial class LinerlessCutterCleaningSteps2 : Form
    {
        double dbRestMilage = 0;

        public LinerlessCutterCleaningSteps2(double dbrestMilage)
        {
            InitializeComponent();
            dbRestMilage = dbrestMilage;
            Initialize();
        }

        private void Initialize()
        {
            this.Text = GlobalData.Global.language_data["Linerless Cutter Cleaning"].ToString();
            this.label_LinerlessCutterCleaningDesc.Text = GlobalData.Global.language_data["Turn off printer."].ToString();
            this.button_nextLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Next"].ToString();
            this.button_backLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Back"].ToString();
            // The label is centered after localization because its auto-sized width follows the
            // new text.
            CenterLabel(label_LinerlessCutterCleaningDesc);
        }

        private void button_nextLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps3 LinerlessCutterCleaningSteps = new LinerlessCutterCleaningSteps3(dbRestMilage);
            LinerlessCutterCleaningSteps.StartPosition = FormStartPosition.CenterParent;
            LinerlessCutterCleaningSteps.Owner = this.Owner;
            LinerlessCutterCleaningSteps.ShowDialog(this.Owner);
        }

        private void button_backLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();

            // Creating the second step again re-sends the cleaning command, because that form
            // sends it from its constructor.
            LinerlessCutterCleaningSteps1 LinerlessCutterCleaningSteps = new LinerlessCutterCleaningSteps1(dbRestMilage);
            LinerlessCutterCleaningSteps.StartPosition = FormStartPosition.CenterParent;
            LinerlessCutterCleaningSteps.ShowDialog(this);
        }
        private void CenterLabel(Label label)
        {
            // For the designer width of 109, Left is (482-109)/2 = 186 after integer division.
            label.Left = (ClientSize.Width - label.Width) / 2;
        }
    }
}

/*
 * First page of the cleaning wizard: it shows localized instruction text, and on Next it hides
 * itself and opens the following step modally under the same owner, passing on the
 * remaining-mileage value it was given.
 */
using System;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public partial class LinerlessCutterCleaningSteps : Form
    {
        /// <summary>
        /// Handed unchanged to the next step's constructor; nothing in this form reads it
        /// otherwise.
        /// </summary>
        double dbRestMilage = 0;
        

        public LinerlessCutterCleaningSteps(double dbrestMilage)
        {
            InitializeComponent();
            dbRestMilage = dbrestMilage;
            Initialize();
        }

        private void Initialize()
        {
            this.Text = GlobalData.Global.language_data["Linerless Cutter Cleaning"].ToString();
            this.label_LinerlessCutterCleaningDesc.Text = GlobalData.Global.language_data["Prepare the linerless cleaning kit and begin the cleaning procedure."].ToString();
            this.button_nextLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Next"].ToString();
            // Centering runs after the text is localized because the label auto-sizes, so its
            // width now matches the translated string.
            CenterLabel(label_LinerlessCutterCleaningDesc);
        }


        private void Click_BackPicture(object sender, EventArgs e)
        {

        }

        private void Click_NextPicture(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps1 LinerlessCutterCleaningSteps = new LinerlessCutterCleaningSteps1(dbRestMilage);
            LinerlessCutterCleaningSteps.StartPosition = FormStartPosition.CenterParent;
            LinerlessCutterCleaningSteps.Owner = this.Owner;
            // ShowDialog blocks until the next step closes, and this form stays hidden meanwhile.
            LinerlessCutterCleaningSteps.ShowDialog(this.Owner);
        }

        private void LinerlessCutterCleaningSteps_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }


        private void CenterLabel(Label label)
        {
            // With the 482-pixel client width and the 472-pixel designer label width, this gives
            // (482-472)/2 = 5.
            label.Left = (ClientSize.Width - label.Width) / 2;
        }
    }
}

/*
 * Shows one page of a step-by-step cleaning wizard: a localised title, instruction and button
 * captions, with Next opening step 7 and Back reopening step 5. The remaining-mileage value given
 * to the constructor is only stored and handed on to whichever step is opened, so every page
 * carries the same number.
 */
using System;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public partial class LinerlessCutterCleaningSteps6 : Form
    {
       
        public LinerlessCutterCleaningSteps6(double dbrestMilage)
        {
            // Must run first, because Initialize writes to controls that exist only after this
            // call.
            InitializeComponent();
            dbRestMilage = dbrestMilage;
            Initialize();
        }

        void Initialize()
        {
            this.Text = GlobalData.Global.language_data["Linerless Cutter Cleaning"].ToString();
            label_LinerlessCutterCleaningDesc.Text = GlobalData.Global.language_data["Clean the upper cutter blade."].ToString();
            button_nextLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Next"].ToString();
            button_backLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Back"].ToString();
            // Centering runs after the text is set, because the AutoSize label resizes itself to
            // fit the translated text.
            CenterLabel(label_LinerlessCutterCleaningDesc);
        }

        private void button_nextLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            new  LinerlessCutterCleaningSteps7(dbRestMilage) { StartPosition = FormStartPosition.CenterParent, Owner = this.Owner }.ShowDialog(this.Owner);
        }

        private void button_backLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            new LinerlessCutterCleaningSteps5(dbRestMilage) { StartPosition = FormStartPosition.CenterParent }.ShowDialog(this);
        }

        private void CenterLabel(Label label)
        {
            label.Left = (this.ClientSize.Width - label.Width) / 2;
        }
    }
}

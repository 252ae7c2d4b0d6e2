/*
 * Shows the fourth cleaning step, which tells the user to open the cutter's upper bar. The
 * constructor builds the controls, keeps the remaining-mileage value and then localizes the texts
 * by looking up their English wording in GlobalData.Global.language_data. Next opens step five
 * under this form's owner, and Back opens step three. Both buttons hide this form first and then
 * block in ShowDialog until the opened step closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public class LinerlessCutterCleaningSteps4 : Form
    {
        private PictureBox pictureBox_WarningLinerlessCutterCleaning;
        private PictureBox pictureBox_pictureLinerlessCutterCleaning;
        private Button button_backLinerlessCutterCleaning;
        private GroupBox groupBox1;
        private Label label_LinerlessCutterCleaningDesc;
        private Button button_nextLinerlessCutterCleaning;

        /// <summary>
        /// Forwarded unchanged to whichever step is opened next.
        /// </summary>
        private double dbRestMilage;

        public LinerlessCutterCleaningSteps4(double dbrestMilage)
        {
            this.InitializeComponent();
            this.dbRestMilage = dbrestMilage;
            // Order matters: the controls must exist before their texts are replaced.
            this.Initialize();
        }

        private void Initialize()
        {
            this.Text = GlobalData.Global.language_data["Linerless Cutter Cleaning"].ToString();
            this.label_LinerlessCutterCleaningDesc.Text = GlobalData.Global.language_data["Open the cutter's upper bar."].ToString();
            this.button_nextLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Next"].ToString();
            this.button_backLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Back"].ToString();
            // The label sizes itself to its new text, so it is centered only afterwards; with the
            // designer width 198, Left = (482 - 198) / 2 = 142.
            this.CenterLabel(this.label_LinerlessCutterCleaningDesc);
        }
        private void button_nextLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps5 lcc = new LinerlessCutterCleaningSteps5(this.dbRestMilage);
            lcc.StartPosition = FormStartPosition.CenterParent;
            lcc.Owner = this.Owner;
            // The handler returns only after step five is closed.
            lcc.ShowDialog(this.Owner);
        }

        private void button_backLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps3 lcc = new LinerlessCutterCleaningSteps3(this.dbRestMilage);
            lcc.StartPosition = FormStartPosition.CenterParent;
            // The previous step is owned by this hidden form, not by the shared owner.
            lcc.ShowDialog(this);

        }

        private void CenterLabel(Label label)
        {
            label.Left = (ClientSize.Width - label.Width) / 2;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LinerlessCutterCleaningSteps4));
            this.pictureBox_WarningLinerlessCutterCleaning = new PictureBox();
            this.pictureBox_pictureLinerlessCutterCleaning = new PictureBox();
            this.button_backLinerlessCutterCleaning = new Button();
            this.groupBox1 = new GroupBox();
            this.label_LinerlessCutterCleaningDesc = new Label();
            this.button_nextLinerlessCutterCleaning = new Button();
            ((ISupportInitialize)this.pictureBox_WarningLinerlessCutterCleaning).BeginInit();
            ((ISupportInitialize)this.pictureBox_pictureLinerlessCutterCleaning).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_WarningLinerlessCutterCleaning
            // 
            this.pictureBox_WarningLinerlessCutterCleaning.Image = (Image)resources.GetObject("pictureBox_WarningLinerlessCutterCleaning.Image");
            this.pictureBox_WarningLinerlessCutterCleaning.Location = new Point(145, 13);
            this.pictureBox_WarningLinerlessCutterCleaning.Margin = new Padding(4);
            this.pictureBox_WarningLinerlessCutterCleaning.Name = "pictureBox_WarningLinerlessCutterCleaning";
            this.pictureBox_WarningLinerlessCutterCleaning.Size = new Size(183, 158);
            this.pictureBox_WarningLinerlessCutterCleaning.TabIndex = 25;
            this.pictureBox_WarningLinerlessCutterCleaning.TabStop = false;
            // 
            // pictureBox_pictureLinerlessCutterCleaning
            // 
            this.pictureBox_pictureLinerlessCutterCleaning.Image = (Image)resources.GetObject("pictureBox_pictureLinerlessCutterCleaning.Image");
            this.pictureBox_pictureLinerlessCutterCleaning.Location = new Point(17, 19);
            this.pictureBox_pictureLinerlessCutterCleaning.Margin = new Padding(4);
            this.pictureBox_pictureLinerlessCutterCleaning.Name = "pictureBox_pictureLinerlessCutterCleaning";
            this.pictureBox_pictureLinerlessCutterCleaning.Size = new Size(419, 243);
            this.pictureBox_pictureLinerlessCutterCleaning.TabIndex = 0;
            this.pictureBox_pictureLinerlessCutterCleaning.TabStop = false;
            // 
            // button_backLinerlessCutterCleaning
            // 
            this.button_backLinerlessCutterCleaning.Location = new Point(66, 495);
            this.button_backLinerlessCutterCleaning.Margin = new Padding(4);
            this.button_backLinerlessCutterCleaning.Name = "button_backLinerlessCutterCleaning";
            this.button_backLinerlessCutterCleaning.Size = new Size(125, 34);
            this.button_backLinerlessCutterCleaning.TabIndex = 29;
            this.button_backLinerlessCutterCleaning.Text = "Back";
            this.button_backLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_backLinerlessCutterCleaning.Click += new EventHandler(this.button_backLinerlessCutterCleaning_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_pictureLinerlessCutterCleaning);
            this.groupBox1.Location = new Point(15, 213);
            this.groupBox1.Margin = new Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4);
            this.groupBox1.Size = new Size(452, 272);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // label_LinerlessCutterCleaningDesc
            // 
            this.label_LinerlessCutterCleaningDesc.AutoSize = true;
            this.label_LinerlessCutterCleaningDesc.Location = new Point(138, 189);
            this.label_LinerlessCutterCleaningDesc.Margin = new Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc.Name = "label_LinerlessCutterCleaningDesc";
            this.label_LinerlessCutterCleaningDesc.Size = new Size(198, 18);
            this.label_LinerlessCutterCleaningDesc.TabIndex = 26;
            this.label_LinerlessCutterCleaningDesc.Text = "Open the cutter's upper bar.";
            // 
            // button_nextLinerlessCutterCleaning
            // 
            this.button_nextLinerlessCutterCleaning.Location = new Point(280, 495);
            this.button_nextLinerlessCutterCleaning.Margin = new Padding(4);
            this.button_nextLinerlessCutterCleaning.Name = "button_nextLinerlessCutterCleaning";
            this.button_nextLinerlessCutterCleaning.Size = new Size(125, 34);
            this.button_nextLinerlessCutterCleaning.TabIndex = 28;
            this.button_nextLinerlessCutterCleaning.Text = "Next";
            this.button_nextLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_nextLinerlessCutterCleaning.Click += new EventHandler(this.button_nextLinerlessCutterCleaning_Click);
            // 
            // LinerlessCutterCleaningSteps4
            // 
            this.ClientSize = new Size(482, 543);
            this.Controls.Add(this.pictureBox_WarningLinerlessCutterCleaning);
            this.Controls.Add(this.button_backLinerlessCutterCleaning);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label_LinerlessCutterCleaningDesc);
            this.Controls.Add(this.button_nextLinerlessCutterCleaning);
            this.Font = new Font("Arial", 12F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinerlessCutterCleaningSteps4";
            this.ShowIcon = false;
            this.Text = "Linerless Cutter Cleaning";
            ((ISupportInitialize)this.pictureBox_WarningLinerlessCutterCleaning).EndInit();
            ((ISupportInitialize)this.pictureBox_pictureLinerlessCutterCleaning).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

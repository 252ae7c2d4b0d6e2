/*
 * Shows the fifth cleaning step, which tells the user to clean the cutter blade with a swab and
 * cleaning solution. It follows the same pattern as the neighbouring steps. The constructor builds
 * the controls, stores the remaining-mileage value, and translates the title, instruction and
 * button captions. Next hides this form and opens step six modally under the shared owner. Back
 * hides this form and opens step four, with this form as its owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public class LinerlessCutterCleaningSteps5 : Form
    {
        private PictureBox pictureBox_WarningLinerlessCutterCleaning;
        private Button button_backLinerlessCutterCleaning;
        private GroupBox groupBox1;
        private PictureBox pictureBox_pictureLinerlessCutterCleaning;
        private Label label_LinerlessCutterCleaningDesc;
        private Button button_nextLinerlessCutterCleaning;

        /// <summary>
        /// Never used here except to hand it to step four or six.
        /// </summary>
        private double dbRestMilage;
        public LinerlessCutterCleaningSteps5(double dbrestMilage)
        {
            this.InitializeComponent();
            this.dbRestMilage = dbrestMilage;
            // Runs after InitializeComponent so that the label and buttons already exist.
            this.Initialize();
        }
        private void Initialize()
        {
            this.Text = GlobalData.Global.language_data["Linerless Cutter Cleaning"].ToString();
            this.label_LinerlessCutterCleaningDesc.Text = GlobalData.Global.language_data["Apply some cleaning solution on a sponge foam swab to clean the cutter blade."].ToString();
            this.button_nextLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Next"].ToString();
            this.button_backLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Back"].ToString();
            // This label is not AutoSize and keeps a fixed 400-wide box that lets the long text
            // wrap, so centering gives Left = (482 - 400) / 2 = 41 whatever the translation is.
            this.CenterLabel(this.label_LinerlessCutterCleaningDesc);
        }
        private void button_nextLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps6 lcc = new LinerlessCutterCleaningSteps6(this.dbRestMilage);
            lcc.StartPosition = FormStartPosition.CenterParent;
            lcc.Owner = this.Owner;
            // ShowDialog blocks here until step six is closed.
            lcc.ShowDialog(this.Owner);
        }

        private void button_backLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps4 lcc = new LinerlessCutterCleaningSteps4(this.dbRestMilage);
            lcc.StartPosition = FormStartPosition.CenterParent;
            lcc.ShowDialog(this);

        }

        private void CenterLabel(Label label)
        {
            label.Left = (ClientSize.Width - label.Width) / 2;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LinerlessCutterCleaningSteps5));
            this.pictureBox_WarningLinerlessCutterCleaning = new PictureBox();
            this.button_backLinerlessCutterCleaning = new Button();
            this.groupBox1 = new GroupBox();
            this.pictureBox_pictureLinerlessCutterCleaning = new PictureBox();
            this.label_LinerlessCutterCleaningDesc = new Label();
            this.button_nextLinerlessCutterCleaning = new Button();
            ((ISupportInitialize)this.pictureBox_WarningLinerlessCutterCleaning).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox_pictureLinerlessCutterCleaning).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_WarningLinerlessCutterCleaning
            // 
            this.pictureBox_WarningLinerlessCutterCleaning.Image = (Image)resources.GetObject("pictureBox_WarningLinerlessCutterCleaning.Image");
            this.pictureBox_WarningLinerlessCutterCleaning.Location = new Point(160, 16);
            this.pictureBox_WarningLinerlessCutterCleaning.Margin = new Padding(4);
            this.pictureBox_WarningLinerlessCutterCleaning.Name = "pictureBox_WarningLinerlessCutterCleaning";
            this.pictureBox_WarningLinerlessCutterCleaning.Size = new Size(176, 150);
            this.pictureBox_WarningLinerlessCutterCleaning.TabIndex = 30;
            this.pictureBox_WarningLinerlessCutterCleaning.TabStop = false;
            // 
            // button_backLinerlessCutterCleaning
            // 
            this.button_backLinerlessCutterCleaning.Location = new Point(71, 492);
            this.button_backLinerlessCutterCleaning.Margin = new Padding(4);
            this.button_backLinerlessCutterCleaning.Name = "button_backLinerlessCutterCleaning";
            this.button_backLinerlessCutterCleaning.Size = new Size(125, 34);
            this.button_backLinerlessCutterCleaning.TabIndex = 34;
            this.button_backLinerlessCutterCleaning.Text = "Back";
            this.button_backLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_backLinerlessCutterCleaning.Click += new EventHandler(this.button_backLinerlessCutterCleaning_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_pictureLinerlessCutterCleaning);
            this.groupBox1.Location = new Point(11, 204);
            this.groupBox1.Margin = new Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4);
            this.groupBox1.Size = new Size(461, 269);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox_pictureLinerlessCutterCleaning
            // 
            this.pictureBox_pictureLinerlessCutterCleaning.Image = (Image)resources.GetObject("pictureBox_pictureLinerlessCutterCleaning.Image");
            this.pictureBox_pictureLinerlessCutterCleaning.Location = new Point(22, 19);
            this.pictureBox_pictureLinerlessCutterCleaning.Margin = new Padding(4);
            this.pictureBox_pictureLinerlessCutterCleaning.Name = "pictureBox_pictureLinerlessCutterCleaning";
            this.pictureBox_pictureLinerlessCutterCleaning.Size = new Size(419, 237);
            this.pictureBox_pictureLinerlessCutterCleaning.TabIndex = 0;
            this.pictureBox_pictureLinerlessCutterCleaning.TabStop = false;
            // 
            // label_LinerlessCutterCleaningDesc
            // 
            this.label_LinerlessCutterCleaningDesc.Location = new Point(45, 169);
            this.label_LinerlessCutterCleaningDesc.Margin = new Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc.Name = "label_LinerlessCutterCleaningDesc";
            this.label_LinerlessCutterCleaningDesc.Size = new Size(400, 37);
            this.label_LinerlessCutterCleaningDesc.TabIndex = 31;
            this.label_LinerlessCutterCleaningDesc.Text = "Apply some cleaning solution on a sponge foam swab to clean the cutter blade.";
            // 
            // button_nextLinerlessCutterCleaning
            // 
            this.button_nextLinerlessCutterCleaning.Location = new Point(283, 492);
            this.button_nextLinerlessCutterCleaning.Margin = new Padding(4);
            this.button_nextLinerlessCutterCleaning.Name = "button_nextLinerlessCutterCleaning";
            this.button_nextLinerlessCutterCleaning.Size = new Size(125, 34);
            this.button_nextLinerlessCutterCleaning.TabIndex = 33;
            this.button_nextLinerlessCutterCleaning.Text = "Next";
            this.button_nextLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_nextLinerlessCutterCleaning.Click += new EventHandler(this.button_nextLinerlessCutterCleaning_Click);
            // 
            // LinerlessCutterCleaningSteps5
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
            this.Name = "LinerlessCutterCleaningSteps5";
            this.ShowIcon = false;
            this.Text = "Linerless Cutter Cleaning";
            ((ISupportInitialize)this.pictureBox_WarningLinerlessCutterCleaning).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox_pictureLinerlessCutterCleaning).EndInit();
            this.ResumeLayout(false);
        }
    }
}

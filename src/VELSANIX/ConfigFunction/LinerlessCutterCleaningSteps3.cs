/*
 * Shows the third screen of the linerless cutter cleaning sequence, with a translated instruction,
 * two pictures and Back/Next buttons. The remaining-mileage value is only stored and passed
 * unchanged to the next or previous step form. Each button hides this form and opens the other
 * step modally, so its handler does not return until that dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public class LinerlessCutterCleaningSteps3 : Form
    {
        private PictureBox pictureBox_WarningLinerlessCutterCleaning;
        private PictureBox pictureBox_pictureLinerlessCutterCleaning;
        private Button button_backLinerlessCutterCleaning;
        private GroupBox groupBox1;
        private Label label_LinerlessCutterCleaningDesc;
        private Button button_nextLinerlessCutterCleaning;

        /// <summary>
        /// Carried from step to step; this form only forwards it.
        /// </summary>
        private double dbRestMilage;

        public LinerlessCutterCleaningSteps3(double dbrestMilage)
        {
            InitializeComponent();
            this.dbRestMilage = dbrestMilage;
            // Must run after InitializeComponent, because Initialize writes to the controls
            // created there.
            Initialize();
        }

        private void Initialize()
        {
            this.Text = GlobalData.Global.language_data["Linerless Cutter Cleaning"].ToString();
            this.label_LinerlessCutterCleaningDesc.Text = GlobalData.Global.language_data["Open the printer's top cover."].ToString();
            this.button_nextLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Next"].ToString();
            this.button_backLinerlessCutterCleaning.Text = GlobalData.Global.language_data["Back"].ToString();
            // The label is AutoSize, so centering comes after the translated text sets its width;
            // with the designer width 201, Left = (482 - 201) / 2 = 140.
            CenterLabel(this.label_LinerlessCutterCleaningDesc);
        }
        private void button_nextLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps4 lcc = new LinerlessCutterCleaningSteps4(this.dbRestMilage);
            lcc.StartPosition = FormStartPosition.CenterParent;
            // The new step gets this form's owner rather than this hidden form, so it stays tied
            // to the same parent window.
            lcc.Owner = this.Owner;
            lcc.ShowDialog(this.Owner);
        }

        private void button_backLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps2 lcc = new LinerlessCutterCleaningSteps2(this.dbRestMilage);
            lcc.StartPosition = FormStartPosition.CenterParent;
            // Unlike Next, this makes the hidden current form the owner of the previous step.
            lcc.ShowDialog(this);

        }

        private void CenterLabel( Label label)
        {
            label.Left   =  (ClientSize.Width -    label.Width) / 2;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LinerlessCutterCleaningSteps3));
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
            this.pictureBox_WarningLinerlessCutterCleaning.Location = new Point(151, 13);
            this.pictureBox_WarningLinerlessCutterCleaning.Margin = new Padding(4);
            this.pictureBox_WarningLinerlessCutterCleaning.Name = "pictureBox_WarningLinerlessCutterCleaning";
            this.pictureBox_WarningLinerlessCutterCleaning.Size = new Size(175, 151);
            this.pictureBox_WarningLinerlessCutterCleaning.TabIndex = 20;
            this.pictureBox_WarningLinerlessCutterCleaning.TabStop = false;
            // 
            // pictureBox_pictureLinerlessCutterCleaning
            // 
            this.pictureBox_pictureLinerlessCutterCleaning.Image = (Image)resources.GetObject("pictureBox_pictureLinerlessCutterCleaning.Image");
            this.pictureBox_pictureLinerlessCutterCleaning.Location = new Point(15, 20);
            this.pictureBox_pictureLinerlessCutterCleaning.Margin = new Padding(4);
            this.pictureBox_pictureLinerlessCutterCleaning.Name = "pictureBox_pictureLinerlessCutterCleaning";
            this.pictureBox_pictureLinerlessCutterCleaning.Size = new Size(418, 238);
            this.pictureBox_pictureLinerlessCutterCleaning.TabIndex = 0;
            this.pictureBox_pictureLinerlessCutterCleaning.TabStop = false;
            // 
            // button_backLinerlessCutterCleaning
            // 
            this.button_backLinerlessCutterCleaning.Location = new Point(73, 495);
            this.button_backLinerlessCutterCleaning.Margin = new Padding(4);
            this.button_backLinerlessCutterCleaning.Name = "button_backLinerlessCutterCleaning";
            this.button_backLinerlessCutterCleaning.Size = new Size(125, 34);
            this.button_backLinerlessCutterCleaning.TabIndex = 24;
            this.button_backLinerlessCutterCleaning.Text = "Back";
            this.button_backLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_backLinerlessCutterCleaning.Click += new EventHandler(this.button_backLinerlessCutterCleaning_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_pictureLinerlessCutterCleaning);
            this.groupBox1.Location = new Point(15, 208);
            this.groupBox1.Margin = new Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4);
            this.groupBox1.Size = new Size(453, 270);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // label_LinerlessCutterCleaningDesc
            // 
            this.label_LinerlessCutterCleaningDesc.AutoSize = true;
            this.label_LinerlessCutterCleaningDesc.Location = new Point(139, 185);
            this.label_LinerlessCutterCleaningDesc.Margin = new Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc.Name = "label_LinerlessCutterCleaningDesc";
            this.label_LinerlessCutterCleaningDesc.Size = new Size(201, 18);
            this.label_LinerlessCutterCleaningDesc.TabIndex = 21;
            this.label_LinerlessCutterCleaningDesc.Text = "Open the printer's top cover.";
            // 
            // button_nextLinerlessCutterCleaning
            // 
            this.button_nextLinerlessCutterCleaning.Location = new Point(280, 495);
            this.button_nextLinerlessCutterCleaning.Margin = new Padding(4);
            this.button_nextLinerlessCutterCleaning.Name = "button_nextLinerlessCutterCleaning";
            this.button_nextLinerlessCutterCleaning.Size = new Size(125, 34);
            this.button_nextLinerlessCutterCleaning.TabIndex = 23;
            this.button_nextLinerlessCutterCleaning.Text = "Next";
            this.button_nextLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_nextLinerlessCutterCleaning.Click += new EventHandler(this.button_nextLinerlessCutterCleaning_Click);
            // 
            // LinerlessCutterCleaningSteps3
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
            this.Name = "LinerlessCutterCleaningSteps3";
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

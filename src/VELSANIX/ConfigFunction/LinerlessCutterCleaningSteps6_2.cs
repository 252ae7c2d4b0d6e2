/*
 * Designer half of the step 6 form: it declares the controls and the forwarded mileage field, and
 * builds a fixed 482 by 543 dialog with a warning image, an instruction label, a framed picture
 * and Back and Next buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public partial class LinerlessCutterCleaningSteps6 : Form
    {
        private System.Windows.Forms.PictureBox pictureBox_WarningLinerlessCutterCleaning;
        private System.Windows.Forms.Button button_backLinerlessCutterCleaning;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox_pictureLinerlessCutterCleaning;
        private System.Windows.Forms.Label label_LinerlessCutterCleaningDesc;
        private System.Windows.Forms.Button button_nextLinerlessCutterCleaning;
        double dbRestMilage;
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinerlessCutterCleaningSteps6));
            this.pictureBox_WarningLinerlessCutterCleaning = new System.Windows.Forms.PictureBox();
            this.button_backLinerlessCutterCleaning = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox_pictureLinerlessCutterCleaning = new System.Windows.Forms.PictureBox();
            this.label_LinerlessCutterCleaningDesc = new System.Windows.Forms.Label();
            this.button_nextLinerlessCutterCleaning = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningLinerlessCutterCleaning)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pictureLinerlessCutterCleaning)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_WarningLinerlessCutterCleaning
            // 
            this.pictureBox_WarningLinerlessCutterCleaning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningLinerlessCutterCleaning.Image")));
            this.pictureBox_WarningLinerlessCutterCleaning.Location = new System.Drawing.Point(153, 15);
            this.pictureBox_WarningLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_WarningLinerlessCutterCleaning.Name = "pictureBox_WarningLinerlessCutterCleaning";
            this.pictureBox_WarningLinerlessCutterCleaning.Size = new System.Drawing.Size(172, 152);
            this.pictureBox_WarningLinerlessCutterCleaning.TabIndex = 35;
            this.pictureBox_WarningLinerlessCutterCleaning.TabStop = false;
            // 
            // button_backLinerlessCutterCleaning
            // 
            this.button_backLinerlessCutterCleaning.Location = new System.Drawing.Point(64, 494);
            this.button_backLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.button_backLinerlessCutterCleaning.Name = "button_backLinerlessCutterCleaning";
            this.button_backLinerlessCutterCleaning.Size = new System.Drawing.Size(125, 34);
            this.button_backLinerlessCutterCleaning.TabIndex = 39;
            this.button_backLinerlessCutterCleaning.Text = "Back";
            this.button_backLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_backLinerlessCutterCleaning.Click += new System.EventHandler(this.button_backLinerlessCutterCleaning_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_pictureLinerlessCutterCleaning);
            this.groupBox1.Location = new System.Drawing.Point(10, 208);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(462, 268);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox_pictureLinerlessCutterCleaning
            // 
            this.pictureBox_pictureLinerlessCutterCleaning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_pictureLinerlessCutterCleaning.Image")));
            this.pictureBox_pictureLinerlessCutterCleaning.Location = new System.Drawing.Point(23, 20);
            this.pictureBox_pictureLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_pictureLinerlessCutterCleaning.Name = "pictureBox_pictureLinerlessCutterCleaning";
            this.pictureBox_pictureLinerlessCutterCleaning.Size = new System.Drawing.Size(419, 234);
            this.pictureBox_pictureLinerlessCutterCleaning.TabIndex = 0;
            this.pictureBox_pictureLinerlessCutterCleaning.TabStop = false;
            // 
            // label_LinerlessCutterCleaningDesc
            // 
            this.label_LinerlessCutterCleaningDesc.AutoSize = true;
            this.label_LinerlessCutterCleaningDesc.Location = new System.Drawing.Point(141, 183);
            this.label_LinerlessCutterCleaningDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc.Name = "label_LinerlessCutterCleaningDesc";
            this.label_LinerlessCutterCleaningDesc.Size = new System.Drawing.Size(207, 18);
            this.label_LinerlessCutterCleaningDesc.TabIndex = 36;
            this.label_LinerlessCutterCleaningDesc.Text = "Clean the upper cutter blade.";
            // 
            // button_nextLinerlessCutterCleaning
            // 
            this.button_nextLinerlessCutterCleaning.Location = new System.Drawing.Point(290, 494);
            this.button_nextLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.button_nextLinerlessCutterCleaning.Name = "button_nextLinerlessCutterCleaning";
            this.button_nextLinerlessCutterCleaning.Size = new System.Drawing.Size(125, 34);
            this.button_nextLinerlessCutterCleaning.TabIndex = 38;
            this.button_nextLinerlessCutterCleaning.Text = "Next";
            this.button_nextLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_nextLinerlessCutterCleaning.Click += new System.EventHandler(this.button_nextLinerlessCutterCleaning_Click);
            // 
            // LinerlessCutterCleaningSteps6
            // 
            this.ClientSize = new System.Drawing.Size(482, 543);
            this.Controls.Add(this.pictureBox_WarningLinerlessCutterCleaning);
            this.Controls.Add(this.button_backLinerlessCutterCleaning);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label_LinerlessCutterCleaningDesc);
            this.Controls.Add(this.button_nextLinerlessCutterCleaning);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinerlessCutterCleaningSteps6";
            this.ShowIcon = false;
            this.Text = "Linerless Cutter Cleaning";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningLinerlessCutterCleaning)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pictureLinerlessCutterCleaning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

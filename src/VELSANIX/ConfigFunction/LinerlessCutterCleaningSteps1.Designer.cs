namespace VELSANIX.ConfigFunction
{
    partial class LinerlessCutterCleaningSteps1
    {
        ///
        /// Required designer variable.
        ///
        private System.ComponentModel.IContainer components = null;

        ///
        /// Clean up any resources being used.
        ///
        /// true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinerlessCutterCleaningSteps1));
            this.pictureBox_WarningLinerlessCutterCleaning = new System.Windows.Forms.PictureBox();
            this.pictureBox_pictureLinerlessCutterCleaning = new System.Windows.Forms.PictureBox();
            this.button_backLinerlessCutterCleaning = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_LinerlessCutterCleaningDesc = new System.Windows.Forms.Label();
            this.button_nextLinerlessCutterCleaning = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningLinerlessCutterCleaning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pictureLinerlessCutterCleaning)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // pictureBox_WarningLinerlessCutterCleaning
            //
            this.pictureBox_WarningLinerlessCutterCleaning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningLinerlessCutterCleaning.Image")));
            this.pictureBox_WarningLinerlessCutterCleaning.Location = new System.Drawing.Point(148, 15);
            this.pictureBox_WarningLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_WarningLinerlessCutterCleaning.Name = "pictureBox_WarningLinerlessCutterCleaning";
            this.pictureBox_WarningLinerlessCutterCleaning.Size = new System.Drawing.Size(176, 143);
            this.pictureBox_WarningLinerlessCutterCleaning.TabIndex = 10;
            this.pictureBox_WarningLinerlessCutterCleaning.TabStop = false;
            //
            // pictureBox_pictureLinerlessCutterCleaning
            //
            this.pictureBox_pictureLinerlessCutterCleaning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_pictureLinerlessCutterCleaning.Image")));
            this.pictureBox_pictureLinerlessCutterCleaning.Location = new System.Drawing.Point(19, 16);
            this.pictureBox_pictureLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_pictureLinerlessCutterCleaning.Name = "pictureBox_pictureLinerlessCutterCleaning";
            this.pictureBox_pictureLinerlessCutterCleaning.Size = new System.Drawing.Size(420, 271);
            this.pictureBox_pictureLinerlessCutterCleaning.TabIndex = 0;
            this.pictureBox_pictureLinerlessCutterCleaning.TabStop = false;
            //
            // button_backLinerlessCutterCleaning
            //
            this.button_backLinerlessCutterCleaning.Location = new System.Drawing.Point(85, 494);
            this.button_backLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.button_backLinerlessCutterCleaning.Name = "button_backLinerlessCutterCleaning";
            this.button_backLinerlessCutterCleaning.Size = new System.Drawing.Size(125, 34);
            this.button_backLinerlessCutterCleaning.TabIndex = 14;
            this.button_backLinerlessCutterCleaning.Text = "Back";
            this.button_backLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_backLinerlessCutterCleaning.Click += new System.EventHandler(this.Click_BackPicture);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.pictureBox_pictureLinerlessCutterCleaning);
            this.groupBox1.Location = new System.Drawing.Point(13, 183);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(456, 296);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            //
            // label_LinerlessCutterCleaningDesc
            //
            this.label_LinerlessCutterCleaningDesc.AutoSize = true;
            this.label_LinerlessCutterCleaningDesc.Location = new System.Drawing.Point(158, 166);
            this.label_LinerlessCutterCleaningDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc.Name = "label_LinerlessCutterCleaningDesc";
            this.label_LinerlessCutterCleaningDesc.Size = new System.Drawing.Size(162, 18);
            this.label_LinerlessCutterCleaningDesc.TabIndex = 11;
            this.label_LinerlessCutterCleaningDesc.Text = "Cutter blade exposed!";
            //
            // button_nextLinerlessCutterCleaning
            //
            this.button_nextLinerlessCutterCleaning.Location = new System.Drawing.Point(264, 494);
            this.button_nextLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.button_nextLinerlessCutterCleaning.Name = "button_nextLinerlessCutterCleaning";
            this.button_nextLinerlessCutterCleaning.Size = new System.Drawing.Size(125, 34);
            this.button_nextLinerlessCutterCleaning.TabIndex = 13;
            this.button_nextLinerlessCutterCleaning.Text = "Next";
            this.button_nextLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_nextLinerlessCutterCleaning.Click += new System.EventHandler(this.Click_NextPicture);
            //
            // LinerlessCutterCleaningSteps1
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
            this.Name = "LinerlessCutterCleaningSteps1";
            this.ShowIcon = false;
            this.Text = "Linerless Cutter Cleaning";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningLinerlessCutterCleaning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pictureLinerlessCutterCleaning)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox_WarningLinerlessCutterCleaning;
        private System.Windows.Forms.PictureBox pictureBox_pictureLinerlessCutterCleaning;
        private System.Windows.Forms.Button button_backLinerlessCutterCleaning;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_LinerlessCutterCleaningDesc;
        private System.Windows.Forms.Button button_nextLinerlessCutterCleaning;
    }
}

namespace VELSANIX.ConfigFunction
{
    partial class LinerlessCutterCleaningSteps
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinerlessCutterCleaningSteps));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox_pictureLinerlessCutterCleaning = new System.Windows.Forms.PictureBox();
            this.label_LinerlessCutterCleaningDesc = new System.Windows.Forms.Label();
            this.pictureBox_WarningLinerlessCutterCleaning = new System.Windows.Forms.PictureBox();
            this.button_nextLinerlessCutterCleaning = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pictureLinerlessCutterCleaning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningLinerlessCutterCleaning)).BeginInit();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.pictureBox_pictureLinerlessCutterCleaning);
            this.groupBox1.Location = new System.Drawing.Point(11, 206);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(458, 272);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            //
            // pictureBox_pictureLinerlessCutterCleaning
            //
            this.pictureBox_pictureLinerlessCutterCleaning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_pictureLinerlessCutterCleaning.Image")));
            this.pictureBox_pictureLinerlessCutterCleaning.Location = new System.Drawing.Point(20, 17);
            this.pictureBox_pictureLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_pictureLinerlessCutterCleaning.Name = "pictureBox_pictureLinerlessCutterCleaning";
            this.pictureBox_pictureLinerlessCutterCleaning.Size = new System.Drawing.Size(420, 245);
            this.pictureBox_pictureLinerlessCutterCleaning.TabIndex = 0;
            this.pictureBox_pictureLinerlessCutterCleaning.TabStop = false;
            //
            // label_LinerlessCutterCleaningDesc
            //
            this.label_LinerlessCutterCleaningDesc.AutoSize = true;
            this.label_LinerlessCutterCleaningDesc.Location = new System.Drawing.Point(5, 183);
            this.label_LinerlessCutterCleaningDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc.Name = "label_LinerlessCutterCleaningDesc";
            this.label_LinerlessCutterCleaningDesc.Size = new System.Drawing.Size(472, 18);
            this.label_LinerlessCutterCleaningDesc.TabIndex = 6;
            this.label_LinerlessCutterCleaningDesc.Text = "Prepare the linerless cleaning kit and begin the cleaning procedure.";
            //
            // pictureBox_WarningLinerlessCutterCleaning
            //
            this.pictureBox_WarningLinerlessCutterCleaning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_WarningLinerlessCutterCleaning.Image")));
            this.pictureBox_WarningLinerlessCutterCleaning.Location = new System.Drawing.Point(142, 16);
            this.pictureBox_WarningLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_WarningLinerlessCutterCleaning.Name = "pictureBox_WarningLinerlessCutterCleaning";
            this.pictureBox_WarningLinerlessCutterCleaning.Size = new System.Drawing.Size(180, 154);
            this.pictureBox_WarningLinerlessCutterCleaning.TabIndex = 5;
            this.pictureBox_WarningLinerlessCutterCleaning.TabStop = false;
            //
            // button_nextLinerlessCutterCleaning
            //
            this.button_nextLinerlessCutterCleaning.Location = new System.Drawing.Point(173, 492);
            this.button_nextLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.button_nextLinerlessCutterCleaning.Name = "button_nextLinerlessCutterCleaning";
            this.button_nextLinerlessCutterCleaning.Size = new System.Drawing.Size(125, 34);
            this.button_nextLinerlessCutterCleaning.TabIndex = 8;
            this.button_nextLinerlessCutterCleaning.Text = "Next";
            this.button_nextLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_nextLinerlessCutterCleaning.Click += new System.EventHandler(this.Click_NextPicture);
            //
            // LinerlessCutterCleaningSteps
            //
            this.ClientSize = new System.Drawing.Size(482, 543);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label_LinerlessCutterCleaningDesc);
            this.Controls.Add(this.pictureBox_WarningLinerlessCutterCleaning);
            this.Controls.Add(this.button_nextLinerlessCutterCleaning);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinerlessCutterCleaningSteps";
            this.ShowIcon = false;
            this.Text = "Linerless Cutter Cleaning";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pictureLinerlessCutterCleaning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningLinerlessCutterCleaning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox_pictureLinerlessCutterCleaning;
        private System.Windows.Forms.Label label_LinerlessCutterCleaningDesc;
        private System.Windows.Forms.PictureBox pictureBox_WarningLinerlessCutterCleaning;
        private System.Windows.Forms.Button button_nextLinerlessCutterCleaning;
    }
}

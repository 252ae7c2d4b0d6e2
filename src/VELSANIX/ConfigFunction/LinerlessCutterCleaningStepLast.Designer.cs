namespace VELSANIX.ConfigFunction
{
    partial class LinerlessCutterCleaningStepLast
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinerlessCutterCleaningStepLast));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_IntervalLinerlessCutterCleaning = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_LinerlessCutterCleaningDesc_2 = new System.Windows.Forms.Label();
            this.linkLabel_Manual = new System.Windows.Forms.LinkLabel();
            this.pictureBox_QRCodeLinerlessCutterCleaning = new System.Windows.Forms.PictureBox();
            this.label_LinerlessCutterCleaningDesc_1 = new System.Windows.Forms.Label();
            this.button_ResetNoLinerlessCutterCleaning = new System.Windows.Forms.Button();
            this.button_ResetYesLinerlessCutterCleaning = new System.Windows.Forms.Button();
            this.label_LinerlessCutterCleaningDesc = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QRCodeLinerlessCutterCleaning)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(265, 210);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 18);
            this.label1.TabIndex = 25;
            this.label1.Text = "Km";
            // 
            // textBox_IntervalLinerlessCutterCleaning
            // 
            this.textBox_IntervalLinerlessCutterCleaning.Location = new System.Drawing.Point(182, 207);
            this.textBox_IntervalLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_IntervalLinerlessCutterCleaning.Name = "textBox_IntervalLinerlessCutterCleaning";
            this.textBox_IntervalLinerlessCutterCleaning.Size = new System.Drawing.Size(77, 26);
            this.textBox_IntervalLinerlessCutterCleaning.TabIndex = 24;
            this.textBox_IntervalLinerlessCutterCleaning.Text = "1";
            this.textBox_IntervalLinerlessCutterCleaning.TextChanged += new System.EventHandler(this.textBox_IntervalLinerlessCutterCleaning_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(7, 283);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(468, 12);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(150, 17);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(176, 149);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // label_LinerlessCutterCleaningDesc_2
            // 
            this.label_LinerlessCutterCleaningDesc_2.AutoSize = true;
            this.label_LinerlessCutterCleaningDesc_2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LinerlessCutterCleaningDesc_2.Location = new System.Drawing.Point(120, 326);
            this.label_LinerlessCutterCleaningDesc_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc_2.Name = "label_LinerlessCutterCleaningDesc_2";
            this.label_LinerlessCutterCleaningDesc_2.Size = new System.Drawing.Size(230, 16);
            this.label_LinerlessCutterCleaningDesc_2.TabIndex = 21;
            this.label_LinerlessCutterCleaningDesc_2.Text = "Linerless Cleaning Kit User Manual";
            // 
            // linkLabel_Manual
            // 
            this.linkLabel_Manual.AutoSize = true;
            this.linkLabel_Manual.Location = new System.Drawing.Point(147, 516);
            this.linkLabel_Manual.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel_Manual.Name = "linkLabel_Manual";
            this.linkLabel_Manual.Size = new System.Drawing.Size(173, 18);
            this.linkLabel_Manual.TabIndex = 20;
            this.linkLabel_Manual.TabStop = true;
            this.linkLabel_Manual.Text = "https://kaywa.me/6lqMQ";
            this.linkLabel_Manual.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Manual_LinkClicked);
            // 
            // pictureBox_QRCodeLinerlessCutterCleaning
            // 
            this.pictureBox_QRCodeLinerlessCutterCleaning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_QRCodeLinerlessCutterCleaning.Image")));
            this.pictureBox_QRCodeLinerlessCutterCleaning.Location = new System.Drawing.Point(152, 350);
            this.pictureBox_QRCodeLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_QRCodeLinerlessCutterCleaning.Name = "pictureBox_QRCodeLinerlessCutterCleaning";
            this.pictureBox_QRCodeLinerlessCutterCleaning.Size = new System.Drawing.Size(161, 157);
            this.pictureBox_QRCodeLinerlessCutterCleaning.TabIndex = 19;
            this.pictureBox_QRCodeLinerlessCutterCleaning.TabStop = false;
            // 
            // label_LinerlessCutterCleaningDesc_1
            // 
            this.label_LinerlessCutterCleaningDesc_1.AutoSize = true;
            this.label_LinerlessCutterCleaningDesc_1.Location = new System.Drawing.Point(4, 300);
            this.label_LinerlessCutterCleaningDesc_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc_1.Name = "label_LinerlessCutterCleaningDesc_1";
            this.label_LinerlessCutterCleaningDesc_1.Size = new System.Drawing.Size(475, 18);
            this.label_LinerlessCutterCleaningDesc_1.TabIndex = 18;
            this.label_LinerlessCutterCleaningDesc_1.Text = "For details on cleaning parts other than the cutter, please refer to the";
            // 
            // button_ResetNoLinerlessCutterCleaning
            // 
            this.button_ResetNoLinerlessCutterCleaning.Location = new System.Drawing.Point(278, 243);
            this.button_ResetNoLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.button_ResetNoLinerlessCutterCleaning.Name = "button_ResetNoLinerlessCutterCleaning";
            this.button_ResetNoLinerlessCutterCleaning.Size = new System.Drawing.Size(125, 34);
            this.button_ResetNoLinerlessCutterCleaning.TabIndex = 17;
            this.button_ResetNoLinerlessCutterCleaning.Text = "No";
            this.button_ResetNoLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_ResetNoLinerlessCutterCleaning.Click += new System.EventHandler(this.button_ResetNoLinerlessCutterCleaning_Click);
            // 
            // button_ResetYesLinerlessCutterCleaning
            // 
            this.button_ResetYesLinerlessCutterCleaning.Location = new System.Drawing.Point(71, 244);
            this.button_ResetYesLinerlessCutterCleaning.Margin = new System.Windows.Forms.Padding(4);
            this.button_ResetYesLinerlessCutterCleaning.Name = "button_ResetYesLinerlessCutterCleaning";
            this.button_ResetYesLinerlessCutterCleaning.Size = new System.Drawing.Size(125, 34);
            this.button_ResetYesLinerlessCutterCleaning.TabIndex = 16;
            this.button_ResetYesLinerlessCutterCleaning.Text = "Yes";
            this.button_ResetYesLinerlessCutterCleaning.UseVisualStyleBackColor = true;
            this.button_ResetYesLinerlessCutterCleaning.Click += new System.EventHandler(this.button_ResetYesLinerlessCutterCleaning_Click);
            // 
            // label_LinerlessCutterCleaningDesc
            // 
            this.label_LinerlessCutterCleaningDesc.AutoSize = true;
            this.label_LinerlessCutterCleaningDesc.Location = new System.Drawing.Point(101, 178);
            this.label_LinerlessCutterCleaningDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_LinerlessCutterCleaningDesc.Name = "label_LinerlessCutterCleaningDesc";
            this.label_LinerlessCutterCleaningDesc.Size = new System.Drawing.Size(283, 18);
            this.label_LinerlessCutterCleaningDesc.TabIndex = 15;
            this.label_LinerlessCutterCleaningDesc.Text = "Reset the linerless maintenance counter";
            // 
            // LinerlessCutterCleaningStepLast
            // 
            this.ClientSize = new System.Drawing.Size(482, 543);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_IntervalLinerlessCutterCleaning);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_LinerlessCutterCleaningDesc_2);
            this.Controls.Add(this.linkLabel_Manual);
            this.Controls.Add(this.pictureBox_QRCodeLinerlessCutterCleaning);
            this.Controls.Add(this.label_LinerlessCutterCleaningDesc_1);
            this.Controls.Add(this.button_ResetNoLinerlessCutterCleaning);
            this.Controls.Add(this.button_ResetYesLinerlessCutterCleaning);
            this.Controls.Add(this.label_LinerlessCutterCleaningDesc);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinerlessCutterCleaningStepLast";
            this.ShowIcon = false;
            this.Text = "Linerless Cutter Cleaning";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LinerlessCutterCleaningStepLast_FormClosing);
            this.Resize += new System.EventHandler(this.LinerlessCutterCleaningStepLast_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QRCodeLinerlessCutterCleaning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

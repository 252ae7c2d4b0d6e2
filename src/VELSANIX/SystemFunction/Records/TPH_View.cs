/*
 * A WinForms dialog shows a TPH resistance profile image, either loaded from a file path or drawn
 * from a list of device reports. For the report list, the constructor keeps only reports that have
 * a profile and lists their times in the combo box. Choosing a time renders that report's profile
 * with Parser.GenerateTPHImage and shows its bad-dot text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace VELSANIX.SystemFunction.Records
{
    public class TPH_View : Form
    {
        System.Collections.Generic.List<Structure._DeviceReportStruct> DeviceReport_withTPH;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox_tph;
        private System.Windows.Forms.Label label_Date;
        private System.Windows.Forms.ComboBox comboBox_Date;
        private System.Windows.Forms.Label label_BadDot;
        private System.Windows.Forms.Label label_BadDot2;

        public TPH_View()
        {
            InitializeComponent();
        }

        public TPH_View(String path)
        {
            InitializeComponent();
            this.Text = "TPH resistance profile";
            this.pictureBox_tph.Image = System.Drawing.Image.FromFile(path);
        }

        public TPH_View(System.Collections.Generic.List<Structure._DeviceReportStruct> DeviceReport)
        {
            InitializeComponent();
            this.Text = "TPH resistance profile";
            // Reports whose TPHProfile is null or empty are dropped, so combo item i always
            // corresponds to DeviceReport_withTPH[i].
            DeviceReport_withTPH = DeviceReport.Where(x => (x.TPHProfile != "") && (x.TPHProfile != null)).ToList();
            for (int i = 0; i < DeviceReport_withTPH.Count; i++)
            {
                comboBox_Date.Items.Add(DeviceReport_withTPH[i].Time.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            // Moving the selection from -1 to 0 raises SelectedIndexChanged, which draws the first
            // profile. If the list is empty, the picture stays blank and the label keeps "-".
            if (DeviceReport_withTPH.Count > 0) comboBox_Date.SelectedIndex = 0;
        }

        private void comboBox_Date_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DeviceReport_withTPH.Count > 0)
            {
                System.Drawing.Bitmap bmp = Parser.GenerateTPHImage(DeviceReport_withTPH[comboBox_Date.SelectedIndex].TPHProfile);
                pictureBox_tph.Image = bmp;
                GC.Collect();
                label_BadDot2.Text = DeviceReport_withTPH[comboBox_Date.SelectedIndex].TPHBadDot;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox_tph = new System.Windows.Forms.PictureBox();
            this.label_Date = new System.Windows.Forms.Label();
            this.comboBox_Date = new System.Windows.Forms.ComboBox();
            this.label_BadDot = new System.Windows.Forms.Label();
            this.label_BadDot2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tph)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_tph
            // 
            this.pictureBox_tph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_tph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_tph.Location = new System.Drawing.Point(12, 47);
            this.pictureBox_tph.Name = "pictureBox_tph";
            this.pictureBox_tph.Size = new System.Drawing.Size(973, 322);
            this.pictureBox_tph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_tph.TabIndex = 0;
            this.pictureBox_tph.TabStop = false;
            // 
            // label_Date
            // 
            this.label_Date.AutoSize = true;
            this.label_Date.Location = new System.Drawing.Point(13, 13);
            this.label_Date.Name = "label_Date";
            this.label_Date.Size = new System.Drawing.Size(36, 15);
            this.label_Date.TabIndex = 1;
            this.label_Date.Text = "Date:";
            // 
            // comboBox_Date
            // 
            this.comboBox_Date.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Date.FormattingEnabled = true;
            this.comboBox_Date.Location = new System.Drawing.Point(55, 10);
            this.comboBox_Date.Name = "comboBox_Date";
            this.comboBox_Date.Size = new System.Drawing.Size(400, 23);
            this.comboBox_Date.TabIndex = 2;
            this.comboBox_Date.SelectedIndexChanged += new System.EventHandler(this.comboBox_Date_SelectedIndexChanged);
            // 
            // label_BadDot
            // 
            this.label_BadDot.Location = new System.Drawing.Point(694, 10);
            this.label_BadDot.Name = "label_BadDot";
            this.label_BadDot.Size = new System.Drawing.Size(270, 21);
            this.label_BadDot.TabIndex = 3;
            this.label_BadDot.Text = "Unhealthy TPH dot number:";
            this.label_BadDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BadDot2
            // 
            this.label_BadDot2.AutoSize = true;
            this.label_BadDot2.Location = new System.Drawing.Point(970, 13);
            this.label_BadDot2.Name = "label_BadDot2";
            this.label_BadDot2.Size = new System.Drawing.Size(11, 15);
            this.label_BadDot2.TabIndex = 4;
            this.label_BadDot2.Text = "-";
            // 
            // TPH_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 381);
            this.Controls.Add(this.label_BadDot2);
            this.Controls.Add(this.label_BadDot);
            this.Controls.Add(this.comboBox_Date);
            this.Controls.Add(this.label_Date);
            this.Controls.Add(this.pictureBox_tph);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TPH_View";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "TPH resistance profile";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

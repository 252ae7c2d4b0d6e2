using System;
using System.Windows.Forms;
using VELSANIX.Properties;

namespace VELSANIX
{
    public partial class ExtBT : Form
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.EditBTPinCode = new System.Windows.Forms.TextBox();
            this.LabelBTPinCode = new System.Windows.Forms.Label();
            this.LabelBTName = new System.Windows.Forms.Label();
            this.EditBTName = new System.Windows.Forms.TextBox();
            this.btn_external_enable = new System.Windows.Forms.Button();
            this.btn_external_setup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // EditBTPinCode
            // 
            this.EditBTPinCode.Enabled = false;
            this.EditBTPinCode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditBTPinCode.Location = new System.Drawing.Point(142, 50);
            this.EditBTPinCode.Name = "EditBTPinCode";
            this.EditBTPinCode.Size = new System.Drawing.Size(145, 21);
            this.EditBTPinCode.TabIndex = 117;
            // 
            // LabelBTPinCode
            // 
            this.LabelBTPinCode.AutoEllipsis = true;
            this.LabelBTPinCode.Location = new System.Drawing.Point(15, 53);
            this.LabelBTPinCode.Name = "LabelBTPinCode";
            this.LabelBTPinCode.Size = new System.Drawing.Size(120, 15);
            this.LabelBTPinCode.TabIndex = 116;
            this.LabelBTPinCode.Text = "BT Pin Code";
            this.LabelBTPinCode.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // LabelBTName
            // 
            this.LabelBTName.AutoEllipsis = true;
            this.LabelBTName.Location = new System.Drawing.Point(15, 23);
            this.LabelBTName.Name = "LabelBTName";
            this.LabelBTName.Size = new System.Drawing.Size(120, 15);
            this.LabelBTName.TabIndex = 114;
            this.LabelBTName.Text = "BT Name";
            this.LabelBTName.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // EditBTName
            // 
            this.EditBTName.Enabled = false;
            this.EditBTName.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditBTName.Location = new System.Drawing.Point(142, 20);
            this.EditBTName.Name = "EditBTName";
            this.EditBTName.Size = new System.Drawing.Size(145, 21);
            this.EditBTName.TabIndex = 115;
            // 
            // btn_external_enable
            // 
            this.btn_external_enable.AutoEllipsis = true;
            this.btn_external_enable.Location = new System.Drawing.Point(21, 92);
            this.btn_external_enable.Name = "btn_external_enable";
            this.btn_external_enable.Size = new System.Drawing.Size(120, 34);
            this.btn_external_enable.TabIndex = 121;
            this.btn_external_enable.Text = "Start Setting";
            this.btn_external_enable.UseVisualStyleBackColor = true;
            this.btn_external_enable.Click += new System.EventHandler(this.btn_external_enable_Click);
            this.btn_external_enable.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // btn_external_setup
            // 
            this.btn_external_setup.AutoEllipsis = true;
            this.btn_external_setup.Enabled = false;
            this.btn_external_setup.Location = new System.Drawing.Point(164, 92);
            this.btn_external_setup.Name = "btn_external_setup";
            this.btn_external_setup.Size = new System.Drawing.Size(120, 34);
            this.btn_external_setup.TabIndex = 122;
            this.btn_external_setup.Text = "Setup";
            this.btn_external_setup.UseVisualStyleBackColor = true;
            this.btn_external_setup.Click += new System.EventHandler(this.btn_external_setup_Click);
            this.btn_external_setup.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // ExtBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 142);
            this.Controls.Add(this.btn_external_setup);
            this.Controls.Add(this.btn_external_enable);
            this.Controls.Add(this.EditBTPinCode);
            this.Controls.Add(this.LabelBTPinCode);
            this.Controls.Add(this.LabelBTName);
            this.Controls.Add(this.EditBTName);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtBT";
            this.ShowIcon = false;
            this.Text = "External Bluetooth Module";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExtBT_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox EditBTPinCode;
        private System.Windows.Forms.Label LabelBTPinCode;
        private System.Windows.Forms.Label LabelBTName;
        private System.Windows.Forms.TextBox EditBTName;
        private System.Windows.Forms.Button btn_external_enable;
        private System.Windows.Forms.Button btn_external_setup;
    }
}

using Localization;

namespace App.Devices
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem 언어ToolStripMenuItem;
        private System.Windows.Forms.ListView ResultList;

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.언어ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ResultList = new System.Windows.Forms.ListView();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();

            // menuStrip1
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.toolStripMenuItem1, this.toolStripMenuItem5, this.toolStripMenuItem9, this.toolStripMenuItem12});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = LazyStrings.CachedString1491();
            this.menuStrip1.Size = new System.Drawing.Size(923, 31);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = LazyStrings.CachedString1491();

            // toolStripMenuItem1
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem4, this.toolStripMenuItem6, this.toolStripMenuItem10});
            this.toolStripMenuItem1.Name = LazyStrings.CachedString1492();
            this.toolStripMenuItem1.Size = new System.Drawing.Size(88, 27);
            this.toolStripMenuItem1.Text = LazyStrings.CachedString939();
            // toolStripMenuItem2
            this.toolStripMenuItem2.Name = LazyStrings.CachedString1493();
            this.toolStripMenuItem2.Size = new System.Drawing.Size(481, 30);
            this.toolStripMenuItem2.Text = LazyStrings.CachedString1361();
            this.toolStripMenuItem2.Click += new System.EventHandler(this.startScanToolStripMenuItem_Click);

            // toolStripMenuItem3
            this.toolStripMenuItem3.Name = LazyStrings.CachedString1494();
            this.toolStripMenuItem3.Size = new System.Drawing.Size(481, 30);
            this.toolStripMenuItem3.Text = LazyStrings.CachedString1362();
            this.toolStripMenuItem3.Click += new System.EventHandler(this.resetDataToolStripMenuItem_Click);

            // toolStripMenuItem4
            this.toolStripMenuItem4.Name = LazyStrings.CachedString1495();
            this.toolStripMenuItem4.Size = new System.Drawing.Size(481, 30);
            this.toolStripMenuItem4.Text = LazyStrings.CachedString1496();
            this.toolStripMenuItem4.Click += new System.EventHandler(this.selectDBToolStripMenuItem_Click);

            // toolStripMenuItem6
            this.toolStripMenuItem6.Name = LazyStrings.CachedString1497();
            this.toolStripMenuItem6.Size = new System.Drawing.Size(481, 30);
            this.toolStripMenuItem6.Text = LazyStrings.CachedString1498();
            this.toolStripMenuItem6.Click += new System.EventHandler(this.removeItemToolStripMenuItem_Click);

            // toolStripMenuItem10
            this.toolStripMenuItem10.Name = LazyStrings.CachedString1499();
            this.toolStripMenuItem10.Size = new System.Drawing.Size(481, 30);
            this.toolStripMenuItem10.Text = LazyStrings.CachedString1365();
            this.toolStripMenuItem10.Click += new System.EventHandler(this.openResultFileToolStripMenuItem_Click);

            // toolStripMenuItem5
            this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem7 });
            this.toolStripMenuItem5.Name = LazyStrings.CachedString1500();
            this.toolStripMenuItem5.Size = new System.Drawing.Size(63, 27);
            this.toolStripMenuItem5.Text = LazyStrings.CachedString1359();
            // toolStripMenuItem7
            this.toolStripMenuItem7.Name = LazyStrings.CachedString1501();
            this.toolStripMenuItem7.Size = new System.Drawing.Size(319, 30);
            this.toolStripMenuItem7.Text = LazyStrings.CachedString1366();
            this.toolStripMenuItem7.Click += new System.EventHandler(this.pLUSModeToolStripMenuItem_Click);
            // toolStripMenuItem9
            this.toolStripMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.toolStripMenuItem11, this.toolStripMenuItem13, this.toolStripMenuItem8
            });
            this.toolStripMenuItem9.Name = LazyStrings.CachedString1502();
            this.toolStripMenuItem9.Size = new System.Drawing.Size(88, 27);
            this.toolStripMenuItem9.Text = LazyStrings.CachedString976();
            // toolStripMenuItem11
            this.toolStripMenuItem11.Name = LazyStrings.CachedString1503();
            this.toolStripMenuItem11.Size = new System.Drawing.Size(388, 30);
            this.toolStripMenuItem11.Text = LazyStrings.CachedString1367();
            this.toolStripMenuItem11.Click += new System.EventHandler(this.exportSelectedToolStripMenuItem_Click);
            // toolStripMenuItem13
            this.toolStripMenuItem13.Name = LazyStrings.CachedString1504();
            this.toolStripMenuItem13.Size = new System.Drawing.Size(388, 30);
            this.toolStripMenuItem13.Text = LazyStrings.CachedString1368();
            this.toolStripMenuItem13.Click += new System.EventHandler(this.exportAllToolStripMenuItem_Click);
            // toolStripMenuItem8
            this.toolStripMenuItem8.Name = LazyStrings.CachedString1505();
            this.toolStripMenuItem8.Size = new System.Drawing.Size(388, 30);
            this.toolStripMenuItem8.Text = LazyStrings.CachedString1369();
            this.toolStripMenuItem8.Click += new System.EventHandler(this.complianceReportToolStripMenuItem_Click);
            // toolStripMenuItem12
            this.toolStripMenuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.언어ToolStripMenuItem });
            this.toolStripMenuItem12.Name = LazyStrings.CachedString1506();
            this.toolStripMenuItem12.Size = new System.Drawing.Size(53, 27);
            this.toolStripMenuItem12.Text = LazyStrings.CachedString1360();
            // 언어ToolStripMenuItem
            this.언어ToolStripMenuItem.Image = ImageResources.Active();
            this.언어ToolStripMenuItem.Name = LazyStrings.CachedString1507();
            this.언어ToolStripMenuItem.Size = new System.Drawing.Size(270, 30);
            this.언어ToolStripMenuItem.Text = LazyStrings.CachedString1370();
            this.언어ToolStripMenuItem.Click += new System.EventHandler(this.languageMenu_Click);

            // ResultList
            this.ResultList.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ResultList.FullRowSelect = true;
            this.ResultList.HideSelection = false;
            this.ResultList.Location = new System.Drawing.Point(12, 45);
            this.ResultList.MultiSelect = false;
            this.ResultList.Name = LazyStrings.CachedString1508();
            this.ResultList.Size = new System.Drawing.Size(899, 513);
            this.ResultList.TabIndex = 6;
            this.ResultList.UseCompatibleStateImageBehavior = false;

            // MainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(923, 570);
            this.Controls.Add(this.ResultList);
            this.Controls.Add(this.menuStrip1);
            this.MaximizeBox = false;
            this.Name = LazyStrings.CachedString1509();
            this.ShowIcon = false;
            this.Text = LazyStrings.CachedString1510();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace VELSANIX.SystemFunction.Records
{
    partial class Statistics
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_PartsName = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label_Alert = new System.Windows.Forms.Label();
            this.listBox_Statistics = new System.Windows.Forms.ListBox();
            this.panel_Statistics = new System.Windows.Forms.Panel();
            this.chart_Statistics = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.checkedListBox_PrinterList = new System.Windows.Forms.CheckedListBox();
            this.comboBox_Date = new System.Windows.Forms.ComboBox();
            this.panel_Detailed = new System.Windows.Forms.Panel();
            this.chart_Detailed = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel_Statistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Statistics)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel_Detailed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Detailed)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label_PartsName);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 421);
            this.panel1.TabIndex = 0;
            // 
            // label_PartsName
            // 
            this.label_PartsName.AutoSize = true;
            this.label_PartsName.Font = new System.Drawing.Font("Arial", 12F);
            this.label_PartsName.Location = new System.Drawing.Point(13, 13);
            this.label_PartsName.Name = "label_PartsName";
            this.label_PartsName.Size = new System.Drawing.Size(133, 18);
            this.label_PartsName.TabIndex = 5;
            this.label_PartsName.Text = "label_PartsName:";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(660, 367);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label_Alert);
            this.tabPage1.Controls.Add(this.listBox_Statistics);
            this.tabPage1.Controls.Add(this.panel_Statistics);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(652, 339);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Statistics";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label_Alert
            // 
            this.label_Alert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Alert.AutoSize = true;
            this.label_Alert.Location = new System.Drawing.Point(463, 21);
            this.label_Alert.Name = "label_Alert";
            this.label_Alert.Size = new System.Drawing.Size(57, 15);
            this.label_Alert.TabIndex = 11;
            this.label_Alert.Text = "Alert List:";
            // 
            // listBox_Statistics
            // 
            this.listBox_Statistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox_Statistics.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox_Statistics.FormattingEnabled = true;
            this.listBox_Statistics.ItemHeight = 15;
            this.listBox_Statistics.Location = new System.Drawing.Point(466, 59);
            this.listBox_Statistics.Name = "listBox_Statistics";
            this.listBox_Statistics.ScrollAlwaysVisible = true;
            this.listBox_Statistics.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox_Statistics.Size = new System.Drawing.Size(180, 274);
            this.listBox_Statistics.TabIndex = 10;
            this.listBox_Statistics.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_Statistics_DrawItem);
            // 
            // panel_Statistics
            // 
            this.panel_Statistics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Statistics.Controls.Add(this.chart_Statistics);
            this.panel_Statistics.Location = new System.Drawing.Point(6, 6);
            this.panel_Statistics.Name = "panel_Statistics";
            this.panel_Statistics.Size = new System.Drawing.Size(451, 327);
            this.panel_Statistics.TabIndex = 8;
            // 
            // chart_Statistics
            // 
            this.chart_Statistics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "MyChartArea";
            this.chart_Statistics.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart_Statistics.Legends.Add(legend1);
            this.chart_Statistics.Location = new System.Drawing.Point(3, 3);
            this.chart_Statistics.Name = "chart_Statistics";
            series1.ChartArea = "MyChartArea";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart_Statistics.Series.Add(series1);
            this.chart_Statistics.Size = new System.Drawing.Size(445, 321);
            this.chart_Statistics.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.checkBox_All);
            this.tabPage2.Controls.Add(this.checkedListBox_PrinterList);
            this.tabPage2.Controls.Add(this.comboBox_Date);
            this.tabPage2.Controls.Add(this.panel_Detailed);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(652, 339);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Detailed";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // checkBox_All
            // 
            this.checkBox_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_All.AutoSize = true;
            this.checkBox_All.Checked = true;
            this.checkBox_All.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_All.Location = new System.Drawing.Point(465, 35);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(39, 19);
            this.checkBox_All.TabIndex = 9;
            this.checkBox_All.Text = "All";
            this.checkBox_All.UseVisualStyleBackColor = true;
            this.checkBox_All.Click += new System.EventHandler(this.checkBox_All_Click);
            // 
            // checkedListBox_PrinterList
            // 
            this.checkedListBox_PrinterList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox_PrinterList.CheckOnClick = true;
            this.checkedListBox_PrinterList.FormattingEnabled = true;
            this.checkedListBox_PrinterList.Location = new System.Drawing.Point(465, 57);
            this.checkedListBox_PrinterList.Name = "checkedListBox_PrinterList";
            this.checkedListBox_PrinterList.ScrollAlwaysVisible = true;
            this.checkedListBox_PrinterList.Size = new System.Drawing.Size(180, 276);
            this.checkedListBox_PrinterList.TabIndex = 8;
            this.checkedListBox_PrinterList.SelectedValueChanged += new System.EventHandler(this.checkedListBox_PrinterList_SelectedValueChanged);
            // 
            // comboBox_Date
            // 
            this.comboBox_Date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Date.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Date.FormattingEnabled = true;
            this.comboBox_Date.Location = new System.Drawing.Point(465, 6);
            this.comboBox_Date.Name = "comboBox_Date";
            this.comboBox_Date.Size = new System.Drawing.Size(180, 23);
            this.comboBox_Date.TabIndex = 3;
            this.comboBox_Date.SelectedIndexChanged += new System.EventHandler(this.comboBox_Date_SelectedIndexChanged);
            // 
            // panel_Detailed
            // 
            this.panel_Detailed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Detailed.Controls.Add(this.chart_Detailed);
            this.panel_Detailed.Location = new System.Drawing.Point(6, 6);
            this.panel_Detailed.Name = "panel_Detailed";
            this.panel_Detailed.Size = new System.Drawing.Size(451, 327);
            this.panel_Detailed.TabIndex = 7;
            // 
            // chart_Detailed
            // 
            this.chart_Detailed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea2.Name = "MyChartArea";
            this.chart_Detailed.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chart_Detailed.Legends.Add(legend2);
            this.chart_Detailed.Location = new System.Drawing.Point(3, 3);
            this.chart_Detailed.Name = "chart_Detailed";
            series2.ChartArea = "MyChartArea";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.chart_Detailed.Series.Add(series2);
            this.chart_Detailed.Size = new System.Drawing.Size(445, 321);
            this.chart_Detailed.TabIndex = 0;
            // 
            // Statistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 421);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 460);
            this.Name = "Statistics";
            this.ShowIcon = false;
            this.Text = "Statistics";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel_Statistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart_Statistics)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel_Detailed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart_Detailed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_PartsName;
        private System.Windows.Forms.ComboBox comboBox_Date;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListBox listBox_Statistics;
        private System.Windows.Forms.Panel panel_Statistics;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_Statistics;
        private System.Windows.Forms.CheckedListBox checkedListBox_PrinterList;
        private System.Windows.Forms.Panel panel_Detailed;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_Detailed;
        private System.Windows.Forms.CheckBox checkBox_All;
        private System.Windows.Forms.Label label_Alert;
    }
}

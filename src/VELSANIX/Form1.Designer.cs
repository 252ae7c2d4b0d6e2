namespace VELSANIX
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Management;
    
    using System.Windows.Forms;
    using AddPrinter = App.Devices.DeviceSelectDialog;

    public class Form1 : Form
    {
        public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception ex = null;
            ex = e.Exception;
            if (Global.CreateErrorLog)
            {
                String file_path = Global.DirPath + "Log.txt";
                if (!File.Exists(file_path))
                {
                    using (StreamWriter sw = File.CreateText(file_path))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + "\r\n" + ex.StackTrace);
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(file_path))
                    {
                        sw.WriteLine("==========================================");
                        sw.WriteLine(DateTime.Now.ToString() + "\r\n" + ex.StackTrace);
                    }
                }
            }
        }
        private System.Threading.Thread t_auto_refesh;
        private System.Threading.Thread t_auto_refesh_snmp;
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip_Printer;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip_Group;
        
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private ToolStripContainer toolStripContainer1;
        private DataGridView dataGridView_Device;
        private ToolStrip toolStrip_Utilities;
        private ToolStrip toolStrip_Configuration;
        private ToolStripButton btn_add_printer;
        private ToolStripButton btn_refresh_status;
        private ToolStripButton btn_remove_printer;
        private ToolStripLabel label_Group;
        private ToolStripComboBox cbb_group;
        private ToolStripButton btn_printer_conf;
        private ToolStripButton btn_rtc_setup;

        private ToolStripButton btn_cmd_tool;
        private ToolStripButton btn_dl_file;
        private ToolStripButton btn_bmp_font;
        private ToolStrip toolStrip_System;
        private ToolStripButton btn_user;
        private ToolStripButton btn_alert;
        private ToolStripButton btn_manual_name;
        private ToolStripButton btn_settings;
        private ToolStripComboBox cbb_subgroup;
        private ToolStripButton btn_edit_group;
        private CheckBox checkbox_CheckAll = new CheckBox();
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btn_calibrate;
        private ToolStripButton btn_reset;
        private ToolStripButton btn_default;
        private ToolStripButton btn_test_page;
        private ToolStripButton btn_conf_page;
        private ToolStripButton btn_ignore_bas;
        private ToolStripButton btn_enter_lmod;
        private ToolStripButton btn_exit_lmod;
        private ToolStripButton btn_wifi_default;
        private ToolStripButton btn_mqtt_setup;
        private DataGridViewCheckBoxColumn Column_Check;
        private DataGridViewImageColumn Column_Status;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewImageColumn Column_Interface;
        private DataGridViewTextBoxColumn Column_Interface_Info;
        private DataGridViewTextBoxColumn Column_Model;
        private DataGridViewTextBoxColumn Column_Version;
        private DataGridViewTextBoxColumn Column_Serial;
        private DataGridViewTextBoxColumn Column_Mileage;
        private DataGridViewTextBoxColumn Column_SMBCap;
        private DataGridViewTextBoxColumn Column_SMBLife;
        private DataGridViewTextBoxColumn Column_LastUpdate;
        private DataGridViewTextBoxColumn Column_Key;
        private ToolStripButton btn_records;
        private ToolStripButton btn_preview;

        public Form1()
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(Global.FormWidth, Global.FormHeight);
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            load_language();
            process_language();

            Global.registry = new Registry();
            load_registry();

            if (Global.User_List.Count > 0)
            {
                user_login();
            }

            Global.IsRestart = false;

            create_menu();
            create_toolbar();
            user_permission();
            create_device_list();
            create_check_all_cell();
            hide_data_column();

            load_group_into_combobox();

            dataGridView_Device.Columns["Column_Status"].HeaderText = Global.language_data["Status"].ToString();
            dataGridView_Device.Columns["Column_Name"].HeaderText = Global.language_data["Printer"].ToString();
            dataGridView_Device.Columns["Column_Interface_Info"].HeaderText = Global.language_data["Interface"].ToString();
            dataGridView_Device.Columns["Column_Model"].HeaderText = Global.language_data["Model"].ToString();
            dataGridView_Device.Columns["Column_Version"].HeaderText = Global.language_data["Version"].ToString();
            dataGridView_Device.Columns["Column_Serial"].HeaderText = Global.language_data["Serial No."].ToString();
            dataGridView_Device.Columns["Column_Mileage"].HeaderText = Global.language_data["Mileage (Km)"].ToString();
            dataGridView_Device.Columns["Column_SMBCap"].HeaderText = Global.language_data["Batt. Capacity"].ToString();
            dataGridView_Device.Columns["Column_SMBLife"].HeaderText = Global.language_data["Batt. Life"].ToString();
            dataGridView_Device.Columns["Column_LastUpdate"].HeaderText = Global.language_data["Last Update Time"].ToString();

            TimeWaitingDialog_BGWorker twd = new TimeWaitingDialog_BGWorker();
            twd.setLabelText(Global.language_data["Preparing the database..."].ToString());
            twd.bw.DoWork += new DoWorkEventHandler(bw_DoWork_DB);
            twd.StartPosition = FormStartPosition.Manual;
            twd.TopMost = true;
            twd.Location = this.Location + new System.Drawing.Size(this.Size.Width / 2, this.Size.Height / 2) - new System.Drawing.Size(twd.Size.Width / 2, twd.Size.Height / 2);
            twd.ShowDialog();

            create_refresh_snmp_thread();
            create_refresh_thread();
        }

        private void bw_DoWork_DB(object sender, DoWorkEventArgs e)
        {
            DateTime startTime = DateTime.Now;

            FileIO.Init();

            for (int i = 0; i < Global.newDevice.Count; i++)
            {
                AddDevice(Global.newDevice[i], false);
            }
            if (!Global.registry.find_registry(Registry._reg_auto_renew_ip_subnet))
            {
                Global.AddSubnetByIPList(Global.newDevice.Where(device => device._io_interface.GetType().Name.Equals("NET") && !string.IsNullOrWhiteSpace(device._io_interface_info)).Select(device => device._io_interface_info).Distinct().ToList());
                Global.registry.set_registry(Registry._reg_auto_renew_ip, Global.AutoRenewIP.ToString());
                Global.registry.set_registry(Registry._reg_auto_renew_ip_time_interval, Global.TimeInterval_RenewIP);
                Global.registry.set_registry(Registry._reg_auto_renew_ip_subnet, string.Join(";", Global.SNMP_SubnetList));
            }
            Global.newDevice.Clear();

            DateTime endTime = DateTime.Now;
            Console.WriteLine("Time: " + endTime.Subtract(startTime).TotalSeconds.ToString());
        }
        public static void process_language(String lan)
        {
            Global.language_data.Clear();
            Global.lang = new Language();

            if (lan == "English")
            {
                int he_len = Global.lang.Lang_English.Length;
                for (int idx = 0; idx < Global.lang.Lang_English.GetLength(0); idx++)
                {
                    Global.language_data.Add(Global.lang.Lang_English[idx, 0], Global.lang.Lang_English[idx, 1]);
                }
            }
        }

        public static void load_language()
        {
            Global.lang = new Language();
            String file_dir = Global.DirPath + "language\\";
            String file_name = "language.lang";
            if (Directory.Exists(file_dir) && File.Exists(file_dir + file_name))
            {
                Global.lang.Lang_Ext = Global.lang.Lang_English;
                try
                {
                    using (StreamReader sr = new StreamReader(file_dir + file_name))
                    {
                        while (!sr.EndOfStream)
                        {
                            string[] lan_data = Language.SplitLang(Parser.desDecryptBase64(sr.ReadLine()).Replace("\\n", "\n"));
                            if (lan_data.Length == 2)
                            {
                                for (int idx = 0; idx < (Global.lang.Lang_Ext.Length) / 2; idx++)
                                {
                                    if (Global.lang.Lang_Ext[idx, 0].Equals(lan_data[0]))
                                    {
                                        Global.lang.Lang_Ext[idx, 1] = lan_data[1];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e) { Console.WriteLine(e.StackTrace); }
            }
        }

        private void encrypt_language()
        {
            Global.lang = new Language();
            String file_dir = Global.DirPath + "language\\";
            String file_name = "language.lang";
            if (Directory.Exists(file_dir) && File.Exists(file_dir + file_name))
            {
                Global.lang.Lang_Ext = Global.lang.Lang_English;
                try
                {
                    StreamWriter sw = new StreamWriter(file_dir + "out");
                    using (StreamReader sr = new StreamReader(file_dir + file_name))
                    {
                        while (!sr.EndOfStream)
                        {
                            string str = sr.ReadLine();
                            sw.WriteLine(Parser.desEncryptBase64(str));
                            sw.Flush();
                        }
                        sw.Close();
                    }
                }
                catch (Exception e) { Console.WriteLine(e.StackTrace); }
            }
        }

        public static void process_language()
        {
            Global.language_data.Clear();
            if (Global.lang.Lang_Ext == null)
            {
                int he_len = Global.lang.Lang_English.Length;
                for (int idx = 0; idx < Global.lang.Lang_English.GetLength(0); idx++)
                {
                    Global.language_data.Add(Global.lang.Lang_English[idx, 0], Global.lang.Lang_English[idx, 1]);
                }
            }
            else
            {
                int be_len = Global.lang.Lang_Ext.Length;
                for (int idx = 0; idx < Global.lang.Lang_Ext.GetLength(0); idx++)
                {
                    Global.language_data.Add(Global.lang.Lang_Ext[idx, 0], Global.lang.Lang_Ext[idx, 1]);
                }
            }
        }
        private void refresh_lang()
        {
            dataGridView_Device.Columns["Column_Status"].HeaderText = Global.language_data["Status"].ToString();
            dataGridView_Device.Columns["Column_Name"].HeaderText = Global.language_data["Printer"].ToString();
            dataGridView_Device.Columns["Column_Interface_Info"].HeaderText = Global.language_data["Interface"].ToString();
            dataGridView_Device.Columns["Column_Model"].HeaderText = Global.language_data["Model"].ToString();
            dataGridView_Device.Columns["Column_Version"].HeaderText = Global.language_data["Version"].ToString();
            dataGridView_Device.Columns["Column_Serial"].HeaderText = Global.language_data["Serial No."].ToString();
            dataGridView_Device.Columns["Column_Mileage"].HeaderText = Global.language_data["Mileage (Km)"].ToString();
            dataGridView_Device.Columns["Column_SMBCap"].HeaderText = Global.language_data["Batt. Capacity"].ToString();
            dataGridView_Device.Columns["Column_SMBLife"].HeaderText = Global.language_data["Batt. Life"].ToString();
            dataGridView_Device.Columns["Column_LastUpdate"].HeaderText = Global.language_data["Last Update Time"].ToString();
            //--- menu ---
            menuStrip1.Items[0].Text = Global.language_data["Printers"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[0]).DropDownItems[0].Text = Global.language_data["Add Printers"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[0]).DropDownItems[1].Text = Global.language_data["Refresh Status"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[0]).DropDownItems[2].Text = Global.language_data["Remove Printer"].ToString();

            menuStrip1.Items[1].Text = Global.language_data["Functions"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[0].Text = Global.language_data["Printer Configuration"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[1].Text = Global.language_data["RTC Setup"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[2].Text = Global.language_data["SOTI Setup"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[3].Text = Global.language_data["Printer Records"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[5].Text = Global.language_data["Calibration"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[6].Text = Global.language_data["Reset Printer"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[7].Text = Global.language_data["Factory Default"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[8].Text = Global.language_data["Print Test Page"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[9].Text = Global.language_data["Configuration Page"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[10].Text = Global.language_data["Ignore AUTO.BAS"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[11].Text = Global.language_data["Enter Line Mode"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[12].Text = Global.language_data["Exit Line Mode"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[1]).DropDownItems[13].Text = Global.language_data["Wi-Fi Default"].ToString();

            menuStrip1.Items[2].Text = Global.language_data["Tools"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[2]).DropDownItems[0].Text = Global.language_data["CommTool"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[2]).DropDownItems[1].Text = Global.language_data["File Manager Tool"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[2]).DropDownItems[2].Text = Global.language_data["Bitmap Font Tool"].ToString();
            if (Global.OpenReportingFunction)
                ((ToolStripMenuItem)menuStrip1.Items[2]).DropDownItems[3].Text = Global.language_data["Label Preview"].ToString();

            menuStrip1.Items[3].Text = Global.language_data["Advanced"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[3]).DropDownItems[0].Text = Global.language_data["Group Manager"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[3]).DropDownItems[1].Text = Global.language_data["Users Manager"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[3]).DropDownItems[2].Text = Global.language_data["Alert Manager"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[3]).DropDownItems[3].Text = Global.language_data["Manual Name Manager"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[3]).DropDownItems[4].Text = Global.language_data["Preference"].ToString();

            menuStrip1.Items[4].Text = Global.language_data["About"].ToString();
            ((ToolStripMenuItem)menuStrip1.Items[4]).DropDownItems[0].Text = Global.language_data["About"].ToString();
            //--- toolbar ---
            btn_add_printer.Text = Global.language_data["Add Printers"].ToString();
            btn_refresh_status.Text = Global.language_data["Refresh Status"].ToString();
            btn_remove_printer.Text = Global.language_data["Remove Printer"].ToString();

            //toolbar - system
            btn_user.Text = Global.language_data["Users Manager"].ToString();
            btn_alert.Text = Global.language_data["Alert Manager"].ToString();
            btn_manual_name.Text = Global.language_data["Manual Name Manager"].ToString();
            btn_settings.Text = Global.language_data["Preference"].ToString();

            //toolbar - configuration
            btn_printer_conf.Text = Global.language_data["Printer Configuration"].ToString();
            btn_rtc_setup.Text = Global.language_data["RTC Setup"].ToString();
            btn_mqtt_setup.Text = Global.language_data["SOTI Setup"].ToString();
            btn_records.Text = Global.language_data["Printer Records"].ToString();

            btn_calibrate.Text = Global.language_data["Calibration"].ToString();
            btn_reset.Text = Global.language_data["Reset Printer"].ToString();
            btn_default.Text = Global.language_data["Factory Default"].ToString();
            btn_test_page.Text = Global.language_data["Print Test Page"].ToString();
            btn_conf_page.Text = Global.language_data["Configuration Page"].ToString();
            btn_ignore_bas.Text = Global.language_data["Ignore AUTO.BAS"].ToString();
            btn_enter_lmod.Text = Global.language_data["Enter Line Mode"].ToString();
            btn_exit_lmod.Text = Global.language_data["Exit Line Mode"].ToString();
            btn_wifi_default.Text = Global.language_data["Wi-Fi Default"].ToString();

            //toolbar - utilities
            btn_cmd_tool.Text = Global.language_data["CommTool"].ToString();
            btn_dl_file.Text = Global.language_data["File Manager Tool"].ToString();
            btn_bmp_font.Text = Global.language_data["Bitmap Font Tool"].ToString();
            btn_preview.Text = "Label Preview";

            //toolbar - group
            label_Group.Text = Global.language_data["Group"].ToString() + ":";
            btn_edit_group.Text = Global.language_data["Group Manager"].ToString();

            //status column
            for (int r = 0; r < dataGridView_Device.RowCount; r++)
            {
                if (((string)dataGridView_Device.Rows[r].Cells["Column_Status"].Tag).Equals("Ready"))
                {
                    dataGridView_Device.Rows[r].Cells["Column_Status"].ToolTipText = Global.language_data["Ready"].ToString();
                }
                else if (((string)dataGridView_Device.Rows[r].Cells["Column_Status"].Tag).Equals("Offline"))
                {
                    dataGridView_Device.Rows[r].Cells["Column_Status"].ToolTipText = Global.language_data["Offline"].ToString();
                }
                else
                {
                    dataGridView_Device.Rows[r].Cells["Column_Status"].ToolTipText = (string)Global.language_data[(string)dataGridView_Device.Rows[r].Cells["Column_Status"].Tag];
                }

                //Interface 
                if (((string)dataGridView_Device.Rows[r].Cells["Column_Interface"].Tag).Equals("USB"))
                {
                    dataGridView_Device.Rows[r].Cells["Column_Interface"].ToolTipText = Global.language_data["USB"].ToString();
                    dataGridView_Device.Rows[r].Cells["Column_Interface_Info"].ToolTipText = Global.language_data["USB"].ToString();
                }
                else if (((string)dataGridView_Device.Rows[r].Cells["Column_Interface"].Tag).Equals("NET"))
                {
                    dataGridView_Device.Rows[r].Cells["Column_Interface"].ToolTipText = Global.language_data["Network"].ToString();
                    dataGridView_Device.Rows[r].Cells["Column_Interface_Info"].ToolTipText = Global.language_data["Network"].ToString();
                }
                else if (((string)dataGridView_Device.Rows[r].Cells["Column_Interface"].Tag).Equals("COM"))
                {
                    dataGridView_Device.Rows[r].Cells["Column_Interface"].ToolTipText = Global.language_data["COM"].ToString();
                    dataGridView_Device.Rows[r].Cells["Column_Interface_Info"].ToolTipText = Global.language_data["COM"].ToString();
                }
                else if (((string)dataGridView_Device.Rows[r].Cells["Column_Interface"].Tag).Equals("LPT"))
                {
                    dataGridView_Device.Rows[r].Cells["Column_Interface"].ToolTipText = Global.language_data["LPT"].ToString();
                    dataGridView_Device.Rows[r].Cells["Column_Interface_Info"].ToolTipText = Global.language_data["LPT"].ToString();
                }
            }
            load_group_into_combobox();
        }
        private void create_menu()
        {
            //printer
            ToolStripMenuItem printer_menu = new ToolStripMenuItem(Global.language_data["Printers"].ToString());
            printer_menu.Name = "printers_menu";

            ToolStripMenuItem printer_menu_add_printer = new ToolStripMenuItem(Global.language_data["Add Printers"].ToString(), Common.Icons.AddPrinter());
            printer_menu_add_printer.Name = "printers_menu_add_printer";
            printer_menu_add_printer.Click += new System.EventHandler(this.btn_add_printer_Click);
            printer_menu.DropDownItems.Add(printer_menu_add_printer);
            
            ToolStripMenuItem printer_menu_refresh_status = new ToolStripMenuItem(Global.language_data["Refresh Status"].ToString(), Common.Icons.Refresh());
            printer_menu_refresh_status.Name = "printers_menu_refresh_status";
            printer_menu_refresh_status.Click += new System.EventHandler(this.btn_refresh_status_Click);
            printer_menu.DropDownItems.Add(printer_menu_refresh_status);

            ToolStripMenuItem printer_menu_remove_printer = new ToolStripMenuItem(Global.language_data["Remove Printer"].ToString(), Common.Icons.RemovePrinter());
            printer_menu_remove_printer.Name = "printers_menu_remove_printer";
            printer_menu_remove_printer.Click += new System.EventHandler(this.btn_remove_printer_Click);
            printer_menu.DropDownItems.Add(printer_menu_remove_printer);

            menuStrip1.Items.Add(printer_menu);

            //func - configuration
            ToolStripMenuItem func_menu = new ToolStripMenuItem(Global.language_data["Functions"].ToString());
            func_menu.Name = "configuration_menu";

            ToolStripMenuItem func_menu_printer_conf = new ToolStripMenuItem(Global.language_data["Printer Configuration"].ToString(), Common.Icons.PrinterConfiguration());
            func_menu_printer_conf.Name = "configuration_menu_printer_conf";
            func_menu_printer_conf.Click += new System.EventHandler(this.btn_printer_conf_Click);
            func_menu.DropDownItems.Add(func_menu_printer_conf);

            ToolStripMenuItem func_menu_rtc_setup = new ToolStripMenuItem(Global.language_data["RTC Setup"].ToString(), Common.Icons.RtcSetup());
            func_menu_rtc_setup.Name = "configuration_menu_rtc_setup";
            func_menu_rtc_setup.Click += new System.EventHandler(this.btn_rtc_setup_Click);
            func_menu.DropDownItems.Add(func_menu_rtc_setup);

            ToolStripMenuItem func_menu_mqtt_setup = new ToolStripMenuItem(Global.language_data["SOTI Setup"].ToString(), Common.Icons.MqttSetup());
            func_menu_mqtt_setup.Name = "configuration_menu_mqtt_setup";
            func_menu_mqtt_setup.Click += new System.EventHandler(this.btn_mqtt_setup_Click);
            func_menu.DropDownItems.Add(func_menu_mqtt_setup);

            if (Global.OpenReportingFunction)
            {
                ToolStripMenuItem func_menu_records = new ToolStripMenuItem(Global.language_data["Printer Records"].ToString(), Common.Icons.Records());
                func_menu_records.Name = "configuration_menu_records";
                func_menu_records.Click += new System.EventHandler(this.btn_records_Click);
                func_menu.DropDownItems.Add(func_menu_records);
            }

            func_menu.DropDownItems.Add(new ToolStripSeparator());

            ToolStripMenuItem func_menu_calibrate = new ToolStripMenuItem(Global.language_data["Calibration"].ToString(), Common.Icons.Calibrate());
            func_menu_calibrate.Name = "utilities_menu_calibrate";
            func_menu_calibrate.Click += new System.EventHandler(this.btn_calibrate_Click);
            func_menu.DropDownItems.Add(func_menu_calibrate);

            ToolStripMenuItem func_menu_reset = new ToolStripMenuItem(Global.language_data["Reset Printer"].ToString(), Common.Icons.ResetPrinter());
            func_menu_reset.Name = "utilities_menu_reset";
            func_menu_reset.Click += new System.EventHandler(this.btn_reset_Click);
            func_menu.DropDownItems.Add(func_menu_reset);

            ToolStripMenuItem func_menu_default = new ToolStripMenuItem(Global.language_data["Factory Default"].ToString(), Common.Icons.FactoryDefault());
            func_menu_default.Name = "utilities_menu_default";
            func_menu_default.Click += new System.EventHandler(this.btn_default_Click);
            func_menu.DropDownItems.Add(func_menu_default);

            ToolStripMenuItem func_menu_test_page = new ToolStripMenuItem(Global.language_data["Print Test Page"].ToString(), Common.Icons.TestPage());
            func_menu_test_page.Name = "utilities_menu_test_page";
            func_menu_test_page.Click += new System.EventHandler(this.btn_testPage_Click);
            func_menu.DropDownItems.Add(func_menu_test_page);

            ToolStripMenuItem func_menu_conf_page = new ToolStripMenuItem(Global.language_data["Configuration Page"].ToString(), Common.Icons.ConfigurationPage());
            func_menu_conf_page.Name = "utilities_menu_conf_page";
            func_menu_conf_page.Click += new System.EventHandler(this.btn_confPage_Click);
            func_menu.DropDownItems.Add(func_menu_conf_page);

            ToolStripMenuItem func_menu_ignore_bas = new ToolStripMenuItem(Global.language_data["Ignore AUTO.BAS"].ToString(), Common.Icons.IgnoreAutoBas());
            func_menu_ignore_bas.Name = "utilities_menu_ignore_bas";
            func_menu_ignore_bas.Click += new System.EventHandler(this.btn_ignoreAUTOBAS_Click);
            func_menu.DropDownItems.Add(func_menu_ignore_bas);

            ToolStripMenuItem func_menu_enter_lmod = new ToolStripMenuItem(Global.language_data["Enter Line Mode"].ToString(), Common.Icons.EnterLineMode());
            func_menu_enter_lmod.Name = "utilities_menu_enter_lmod";
            func_menu_enter_lmod.Click += new System.EventHandler(this.btn_enterLineMod_Click);
            func_menu.DropDownItems.Add(func_menu_enter_lmod);

            ToolStripMenuItem func_menu_exit_lmod = new ToolStripMenuItem(Global.language_data["Exit Line Mode"].ToString(), Common.Icons.ExitLineMode());
            func_menu_exit_lmod.Name = "utilities_menu_exit_lmod";
            func_menu_exit_lmod.Click += new System.EventHandler(this.btn_exitLineMod_Click);
            func_menu.DropDownItems.Add(func_menu_exit_lmod);

            ToolStripMenuItem func_menu_wifi_default = new ToolStripMenuItem(Global.language_data["Wi-Fi Default"].ToString(), Common.Icons.WifiDefault());
            func_menu_wifi_default.Name = "utilities_menu_wifi_default";
            func_menu_wifi_default.Click += new System.EventHandler(this.btn_wirelessDefault_Click);
            func_menu.DropDownItems.Add(func_menu_wifi_default);

            menuStrip1.Items.Add(func_menu);

            //utilities
            ToolStripMenuItem utilities_menu = new ToolStripMenuItem(Global.language_data["Tools"].ToString());
            utilities_menu.Name = "utilities_menu";

            ToolStripMenuItem utilities_menu_cmd_tool = new ToolStripMenuItem(Global.language_data["CommTool"].ToString(), Common.Icons.CommandTool());
            utilities_menu_cmd_tool.Name = "utilities_menu_cmd_tool";
            utilities_menu_cmd_tool.Click += new System.EventHandler(this.btn_CommTool_Click);
            utilities_menu.DropDownItems.Add(utilities_menu_cmd_tool);

            ToolStripMenuItem utilities_menu_dl_file = new ToolStripMenuItem(Global.language_data["File Manager Tool"].ToString(), Common.Icons.FileManager());
            utilities_menu_dl_file.Name = "utilities_menu_dl_file";
            utilities_menu_dl_file.Click += new System.EventHandler(this.btn_FileManager_Click);
            utilities_menu.DropDownItems.Add(utilities_menu_dl_file);

            ToolStripMenuItem utilities_menu_bmp_font = new ToolStripMenuItem(Global.language_data["Bitmap Font Tool"].ToString(), Common.Icons.BitmapFont());
            utilities_menu_bmp_font.Name = "utilities_menu_bmp_font";
            utilities_menu_bmp_font.Click += new System.EventHandler(this.btn_bmpFontManager_Click);
            utilities_menu.DropDownItems.Add(utilities_menu_bmp_font);

            if (Global.OpenReportingFunction)
            {
                ToolStripMenuItem utilities_menu_preview = new ToolStripMenuItem("Label Preview", Common.Icons.Preview());
                utilities_menu_preview.Name = "utilities_preview";
                utilities_menu_preview.Click += new System.EventHandler(this.btn_Preview_Click);
                utilities_menu_preview.Enabled = false;
                utilities_menu.DropDownItems.Add(utilities_menu_preview);
            }
            menuStrip1.Items.Add(utilities_menu);

            //system
            ToolStripMenuItem system_menu = new ToolStripMenuItem(Global.language_data["Advanced"].ToString());
            system_menu.Name = "system_menu";

            ToolStripMenuItem group_menu_group = new ToolStripMenuItem(Global.language_data["Group Manager"].ToString(), Common.Icons.GroupManager());
            group_menu_group.Name = "system_menu_edit_group";
            group_menu_group.Click += new System.EventHandler(this.btn_group_Click);
            system_menu.DropDownItems.Add(group_menu_group);

            ToolStripMenuItem system_menu_user = new ToolStripMenuItem(Global.language_data["Users Manager"].ToString(), Common.Icons.UsersManager());
            system_menu_user.Name = "system_menu_user";
            system_menu_user.Click += new System.EventHandler(this.btn_users_Click);
            system_menu.DropDownItems.Add(system_menu_user);

            ToolStripMenuItem system_menu_alert = new ToolStripMenuItem(Global.language_data["Alert Manager"].ToString(), Common.Icons.AlertManager());
            system_menu.Name = "system_menu";
            system_menu_alert.Click += new System.EventHandler(this.btn_alert_Click);
            system_menu_alert.Visible = false;
            system_menu.DropDownItems.Add(system_menu_alert);

            ToolStripMenuItem system_menu_manual_name = new ToolStripMenuItem(Global.language_data["Manual Name Manager"].ToString(), Common.Icons.ManualName());
            system_menu_manual_name.Name = "system_menu_manual_name";
            system_menu_manual_name.Click += new System.EventHandler(this.btn_manual_name_Click);
            system_menu.DropDownItems.Add(system_menu_manual_name);

            ToolStripMenuItem system_menu_settings = new ToolStripMenuItem(Global.language_data["Preference"].ToString(), Common.Icons.Preference());
            system_menu_settings.Name = "system_menu_settings";
            system_menu_settings.Click += new System.EventHandler(this.btn_settings_Click);
            system_menu.DropDownItems.Add(system_menu_settings);

            menuStrip1.Items.Add(system_menu);

            //about
            ToolStripMenuItem about_menu = new ToolStripMenuItem(Global.language_data["About"].ToString());
            about_menu.Name = "about_menu";

            ToolStripMenuItem about_menu_about = new ToolStripMenuItem(Global.language_data["About"].ToString(), Common.Icons.About());
            about_menu_about.Name = "about_menu_about";
            about_menu_about.Click += new System.EventHandler(this.btn_about_Click);
            about_menu.DropDownItems.Add(about_menu_about);

            menuStrip1.Items.Add(about_menu);
        }

        private void create_toolbar()
        {
            //toolbar - printer
            btn_add_printer.Image = Common.Icons.AddPrinter();
            btn_add_printer.Text = Global.language_data["Add Printers"].ToString();
            btn_add_printer.Click += new System.EventHandler(this.btn_add_printer_Click);
            
            btn_refresh_status.Image = Common.Icons.Refresh();
            btn_refresh_status.Text = Global.language_data["Refresh Status"].ToString();
            btn_refresh_status.Click += new System.EventHandler(this.btn_refresh_status_Click);

            btn_remove_printer.Image = Common.Icons.RemovePrinter();
            btn_remove_printer.Text = Global.language_data["Remove Printer"].ToString();
            btn_remove_printer.Click += new System.EventHandler(this.btn_remove_printer_Click);

            //toolbar - system
            btn_user.Image = Common.Icons.UsersManager();
            btn_user.Text = Global.language_data["Users Manager"].ToString();
            btn_user.Click += new System.EventHandler(this.btn_users_Click);

            btn_alert.Image = Common.Icons.AlertManager();
            btn_alert.Text = Global.language_data["Alert Manager"].ToString();
            btn_alert.Click += new System.EventHandler(this.btn_alert_Click);
            btn_alert.Visible = false;

            btn_manual_name.Image = Common.Icons.ManualName();
            btn_manual_name.Text = Global.language_data["Manual Name Manager"].ToString();
            btn_manual_name.Click += new System.EventHandler(this.btn_manual_name_Click);

            btn_settings.Image = Common.Icons.Preference();
            btn_settings.Text = Global.language_data["Preference"].ToString();
            btn_settings.Click += new System.EventHandler(this.btn_settings_Click);

            //toolbar - configuration
            btn_printer_conf.Image = Common.Icons.PrinterConfiguration();
            btn_printer_conf.Text = Global.language_data["Printer Configuration"].ToString();
            btn_printer_conf.Click += new System.EventHandler(this.btn_printer_conf_Click);

            btn_rtc_setup.Image = Common.Icons.RtcSetup();
            btn_rtc_setup.Text = Global.language_data["RTC Setup"].ToString();
            btn_rtc_setup.Click += new System.EventHandler(this.btn_rtc_setup_Click);

            btn_mqtt_setup.Image = Common.Icons.MqttSetup();
            btn_mqtt_setup.Text = Global.language_data["SOTI Setup"].ToString();
            btn_mqtt_setup.Click += new System.EventHandler(this.btn_mqtt_setup_Click);

            if (Global.OpenReportingFunction)
            {
                btn_records.Image = Common.Icons.Records();
                btn_records.Text = Global.language_data["Printer Records"].ToString();
                btn_records.Click += new System.EventHandler(this.btn_records_Click);
            }
            else {
                btn_records.Visible = false;
            }

            btn_calibrate.Image = Common.Icons.Calibrate();
            btn_calibrate.Text = Global.language_data["Calibration"].ToString();
            btn_calibrate.Click += new System.EventHandler(this.btn_calibrate_Click);

            btn_reset.Image = Common.Icons.ResetPrinter();
            btn_reset.Text = Global.language_data["Reset Printer"].ToString();
            btn_reset.Click += new System.EventHandler(this.btn_reset_Click);

            btn_default.Image = Common.Icons.FactoryDefault();
            btn_default.Text = Global.language_data["Factory Default"].ToString();
            btn_default.Click += new System.EventHandler(this.btn_default_Click);

            btn_test_page.Image = Common.Icons.TestPage();
            btn_test_page.Text = Global.language_data["Print Test Page"].ToString();
            btn_test_page.Click += new System.EventHandler(this.btn_testPage_Click);
            
            btn_conf_page.Image = Common.Icons.ConfigurationPage();
            btn_conf_page.Text = Global.language_data["Configuration Page"].ToString();
            btn_conf_page.Click += new System.EventHandler(this.btn_confPage_Click);

            btn_ignore_bas.Image = Common.Icons.IgnoreAutoBas();
            btn_ignore_bas.Text = Global.language_data["Ignore AUTO.BAS"].ToString();
            btn_ignore_bas.Click += new System.EventHandler(this.btn_ignoreAUTOBAS_Click);

            btn_enter_lmod.Image = Common.Icons.EnterLineMode();
            btn_enter_lmod.Text = Global.language_data["Enter Line Mode"].ToString();
            btn_enter_lmod.Click += new System.EventHandler(this.btn_enterLineMod_Click);

            btn_exit_lmod.Image = Common.Icons.ExitLineMode();
            btn_exit_lmod.Text = Global.language_data["Exit Line Mode"].ToString();
            btn_exit_lmod.Click += new System.EventHandler(this.btn_exitLineMod_Click);

            btn_wifi_default.Image = Common.Icons.WifiDefault();
            btn_wifi_default.Text = Global.language_data["Wi-Fi Default"].ToString();
            btn_wifi_default.Click += new System.EventHandler(this.btn_wirelessDefault_Click);

            //toolbar - utilities
            btn_cmd_tool.Image = Common.Icons.CommandTool();
            btn_cmd_tool.Text = Global.language_data["CommTool"].ToString();
            btn_cmd_tool.Click += new System.EventHandler(this.btn_CommTool_Click);

            btn_dl_file.Image = Common.Icons.FileManager();
            btn_dl_file.Text = Global.language_data["File Manager Tool"].ToString();
            btn_dl_file.Click += new System.EventHandler(this.btn_FileManager_Click);

            btn_bmp_font.Image = Common.Icons.BitmapFont();
            btn_bmp_font.Text = Global.language_data["Bitmap Font Tool"].ToString();
            btn_bmp_font.Click += new System.EventHandler(this.btn_bmpFontManager_Click);

            //toolbar - preview
            if (Global.OpenReportingFunction)
            {
                btn_preview.Image = Common.Icons.Preview();
                btn_preview.Text = "Label Preview";
                btn_preview.Click += new System.EventHandler(this.btn_Preview_Click);
                btn_preview.Enabled = false;
            }
            else {
                btn_preview.GetCurrentParent().Items.Remove(btn_preview);
            }

            //toolbar - group
            label_Group.Text = Global.language_data["Group"].ToString() + ":";
            label_Group.BackColor = System.Drawing.Color.Transparent;
            label_Group.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            btn_edit_group.Image = Common.Icons.GroupManager();
            btn_edit_group.Text = Global.language_data["Group Manager"].ToString();
            btn_edit_group.Click += new System.EventHandler(this.btn_group_Click);
        }
        private void create_device_list()
        {
            SortedList sldUSB = new SortedList();
            Global.Device_List.Add("USB", sldUSB);

            SortedList sldNET = new SortedList();
            Global.Device_List.Add("NET", sldNET);

            SortedList sldCOM = new SortedList();
            Global.Device_List.Add("COM", sldCOM);

            SortedList sldLPT = new SortedList();
            Global.Device_List.Add("LPT", sldLPT);
        }

        private void create_check_all_cell()
        {
            System.Drawing.Rectangle headerRect = this.dataGridView_Device.GetCellDisplayRectangle(1, -1, true);
            System.Drawing.Point loc = headerRect.Location;
            checkbox_CheckAll.Name = "checkbox_CheckAll";
            checkbox_CheckAll.Location = new System.Drawing.Point(loc.X - 22, loc.Y + 3);
            checkbox_CheckAll.BackColor = System.Drawing.Color.Transparent;
            checkbox_CheckAll.Size = new System.Drawing.Size(18, 18);
            checkbox_CheckAll.Click += new System.EventHandler(checkbox_CheckAll_Clicked);
            dataGridView_Device.Controls.Add(checkbox_CheckAll);
        }

        private void hide_data_column()
        {
            dataGridView_Device.Columns["Column_Model"].Visible = Global.Model_Visible;
            dataGridView_Device.Columns["Column_Version"].Visible = Global.Version_Visible;
            dataGridView_Device.Columns["Column_Serial"].Visible = Global.Serial_Visible;
            dataGridView_Device.Columns["Column_Mileage"].Visible = Global.Mileage_Visible;
            dataGridView_Device.Columns["Column_SMBCap"].Visible = Global.BattCap_Visible;
            dataGridView_Device.Columns["Column_SMBLife"].Visible = Global.BattLife_Visible;
            dataGridView_Device.Columns["Column_LastUpdate"].Visible = Global.LastUpdate_Visible;
        }

        private void load_registry()
        {
            //Load Window size from registry
            if (Global.registry.find_registry(Registry._reg_sizew) && Global.registry.find_registry(Registry._reg_sizeh))
            {
                string sizew = Global.registry.get_registry(Registry._reg_sizew);
                string sizeh = Global.registry.get_registry(Registry._reg_sizeh);
                if (Parser.IsNumeric(sizew) && Parser.IsNumeric(sizeh))
                {
                    this.Size = new System.Drawing.Size(Convert.ToInt32(sizew), Convert.ToInt32(sizeh));
                }
            }

            //Load Window location from registry
            if (Global.registry.find_registry(Registry._reg_locationx) && Global.registry.find_registry(Registry._reg_locationy))
            {
                string locationx = Global.registry.get_registry(Registry._reg_locationx);
                string locationy = Global.registry.get_registry(Registry._reg_locationy);
                if (Parser.IsNumeric(locationx) && Parser.IsNumeric(locationy))
                {
                    if (Convert.ToInt32(locationx) < 0)
                    {
                        locationx = "0";
                    }
                    if (Convert.ToInt32(locationy) < 0)
                    {
                        locationy = "0";
                    }

                    this.Location = new System.Drawing.Point(Convert.ToInt32(locationx), Convert.ToInt32(locationy));
                }
            }

            //Load Auto-startup
            Global.Startup = ((Registry.rkApp.GetValue(Registry._reg_name) == null) ? false : true);
            //Load Show offline printer
            if (Global.registry.find_registry(Registry._reg_show_offline_printer))
            {
                Global.ShowOffline = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_show_offline_printer));
            }
            else
            {
                Global.ShowOffline = true;
            }
            //Load Auto-refresh
            if (Global.registry.find_registry(Registry._reg_auto_refresh_status))
            {
                Global.AutoRefresh = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_auto_refresh_status));
            }
            else
            {
                Global.AutoRefresh = true;
            }
            //Load Auto-refresh interval
            if (Global.registry.find_registry(Registry._reg_auto_refresh_status_time_interval))
            {
                Global.TimeInterval = Global.registry.get_registry(Registry._reg_auto_refresh_status_time_interval);
            }
            else
            {
                Global.TimeInterval = "5 min";
            }
            //Load Refresh IP
            if (Global.registry.find_registry(Registry._reg_auto_renew_ip))
            {
                Global.AutoRenewIP = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_auto_renew_ip));
            }
            else
            {
                Global.AutoRenewIP = true;
            }
            //Load IP-Subnet time interval
            if (Global.registry.find_registry(Registry._reg_auto_renew_ip_time_interval))
            {
                Global.TimeInterval_RenewIP = Global.registry.get_registry(Registry._reg_auto_renew_ip_time_interval);
            }
            else
            {
                Global.TimeInterval_RenewIP = "24 hours";
            }
            //Load IP-Subnet
            if (Global.registry.find_registry(Registry._reg_auto_renew_ip_subnet))
            {
                string subnets = Global.registry.get_registry(Registry._reg_auto_renew_ip_subnet);
                if (subnets.Equals(""))
                {
                    Global.SNMP_SubnetList = new List<string>();
                }
                else {
                    Global.SNMP_SubnetList = new List<string>(subnets.Split(';'));
                }   
            }
            else
            {
                Global.SNMP_SubnetList = new List<string>();
            }
            //Load Alert - data retention period
            if (Global.registry.find_registry(Registry._reg_data_retention_period))
            {
                Global.AlertDeleteDays = Convert.ToInt32(Global.registry.get_registry(Registry._reg_data_retention_period));
            }
            else
            {
                Global.AlertDeleteDays = 30;
            }
            //Load Column Visible - Model
            if (Global.registry.find_registry(Registry._reg_model_visible))
            {
                Global.Model_Visible = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_model_visible));
            }
            else
            {
                Global.Model_Visible = true;
            }
            //Load Column Visible - Version
            if (Global.registry.find_registry(Registry._reg_version_visible))
            {
                Global.Version_Visible = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_version_visible));
            }
            else
            {
                Global.Version_Visible = true;
            }
            //Load Column Visible - Serial
            if (Global.registry.find_registry(Registry._reg_serial_visible))
            {
                Global.Serial_Visible = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_serial_visible));
            }
            else
            {
                Global.Serial_Visible = true;
            }
            //Load Column Visible - Mileage
            if (Global.registry.find_registry(Registry._reg_mileage_visible))
            {
                Global.Mileage_Visible = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_mileage_visible));
            }
            else
            {
                Global.Mileage_Visible = true;
            }
            //Load Column Visible - BattCap
            if (Global.registry.find_registry(Registry._reg_battcap_visible))
            {
                Global.BattCap_Visible = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_battcap_visible));
            }
            else
            {
                Global.BattCap_Visible = true;
            }
            //Load Column Visible - BattCap Remaining
            if (Global.registry.find_registry(Registry._reg_battcap_remaining_enable))
            {
                Global.BattCap_Remaining_Enable = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_battcap_remaining_enable));
            }
            else
            {
                Global.BattCap_Remaining_Enable = true;
            }
            //Load cell Value - BattCap % 
            if (Global.registry.find_registry(Registry._reg_battcap_remaining_value))
            {
                Global.BattCap_Remaining_Value = Convert.ToInt32(Global.registry.get_registry(Registry._reg_battcap_remaining_value));
            }
            else
            {
                Global.BattCap_Remaining_Value = 20;
            }
            //Load Column Visible - BattLife
            if (Global.registry.find_registry(Registry._reg_battlife_visible))
            {
                Global.BattLife_Visible = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_battlife_visible));
            }
            else
            {
                Global.BattLife_Visible = true;
            }
            //Load Column Visible - LastUpdate
            if (Global.registry.find_registry(Registry._reg_lastupdate_visible))
            {
                Global.LastUpdate_Visible = Convert.ToBoolean(Global.registry.get_registry(Registry._reg_lastupdate_visible));
            }
            else
            {
                Global.LastUpdate_Visible = true;
            }

            //Load Group List from registry
            if (!Global.registry.find_registry(Registry._reg_group))
            {
                Global.registry.set_registry(Registry._reg_group, string.Empty);
            }
            foreach (string g in Global.registry.get_registry(Registry._reg_group).Split(new char[] { Global.data_separ2 }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = g.Split(Global.data_separ);
                Structure._GroupStruct gs = new Structure._GroupStruct();
                gs.Column_Name = fields[0];
                gs.Column_Interface = fields[1];
                gs.Column_IP = fields[2];
                gs.Column_Model = fields[3];
                gs.Column_InUse = Convert.ToInt32(fields[4]);
                Global.Group_List.Add(gs.Column_Name, gs);
            }
            //Load Users List from registry
            if (!Global.registry.find_registry(Registry._reg_users_value))
            {
                Global.registry.set_registry(Registry._reg_users_value, string.Empty);
            }
            foreach (string user in Global.registry.get_registry(Registry._reg_users_value).Split(new char[] { Global.data_separ3 }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = user.Split(Global.data_separ2);
                Structure._UserStruct us = new Structure._UserStruct();
                us.UserID = fields[0];
                us.UserPasword = fields[1];
                us.Admin = Convert.ToBoolean(fields[2]);
                us.UserPermission_Add = Convert.ToBoolean(fields[3]);
                us.UserPermission_Set = Convert.ToBoolean(fields[4]);
                string[] g = fields[5].Split(new char[] { Global.data_separ }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < g.Length; i++)
                {
                    us.AvalibleGroup.Add(g[i]);
                }
                Global.User_List.Add(us.UserID, us);
            }
        }

        private void create_refresh_snmp_thread()
        {
            t_auto_refesh_snmp = new System.Threading.Thread(new System.Threading.ThreadStart(this.auto_renew_IP));
            t_auto_refesh_snmp.Start();
        }

        private void create_refresh_thread()
        {
            t_auto_refesh = new System.Threading.Thread(new System.Threading.ThreadStart(this.auto_refresh_all_status));
            t_auto_refesh.Start();
        }

        private void user_login()
        {
            Login l = new Login();
            l.StartPosition = FormStartPosition.CenterScreen;
            l.TopMost = true;
            if (l.ShowDialog(this) == DialogResult.Cancel)
            {
                this.BeginInvoke((MethodInvoker)Application.Exit);
            }
        }
        /// <summary>
        /// Check user permission.
        /// </summary>
        private void user_permission()
        {
            if (!Global.LoginUser.Equals("") && !((Structure._UserStruct)Global.User_List[Global.LoginUser]).Admin)
            {
                //Disable menu item
                btn_user.Enabled = false;
                btn_manual_name.Enabled = false;
                btn_settings.Enabled = false;
                btn_edit_group.Enabled = false;
                ((ToolStripMenuItem)menuStrip1.Items["system_menu"]).DropDownItems["system_menu_user"].Enabled = false;
                ((ToolStripMenuItem)menuStrip1.Items["system_menu"]).DropDownItems["system_menu_manual_name"].Enabled = false;
                ((ToolStripMenuItem)menuStrip1.Items["system_menu"]).DropDownItems["system_menu_settings"].Enabled = false;
                ((ToolStripMenuItem)menuStrip1.Items["system_menu"]).DropDownItems["system_menu_edit_group"].Enabled = false;

                if (!((Structure._UserStruct)Global.User_List[Global.LoginUser]).UserPermission_Add)
                {
                    btn_add_printer.Enabled = false;
                    btn_remove_printer.Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["printers_menu"]).DropDownItems["printers_menu_add_printer"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["printers_menu"]).DropDownItems["printers_menu_remove_printer"].Enabled = false;
                }
                
                if (!((Structure._UserStruct)Global.User_List[Global.LoginUser]).UserPermission_Set)
                {
                    btn_cmd_tool.Enabled = false;
                    btn_mqtt_setup.Enabled = false;
                    btn_calibrate.Enabled = false;
                    btn_reset.Enabled = false;
                    btn_default.Enabled = false;
                    btn_test_page.Enabled = false;
                    btn_conf_page.Enabled = false;
                    btn_ignore_bas.Enabled = false;
                    btn_enter_lmod.Enabled = false;
                    btn_exit_lmod.Enabled = false;
                    btn_wifi_default.Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["utilities_menu"]).DropDownItems["utilities_menu_cmd_tool"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["configuration_menu_mqtt_setup"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_calibrate"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_reset"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_default"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_test_page"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_conf_page"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_ignore_bas"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_enter_lmod"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_exit_lmod"].Enabled = false;
                    ((ToolStripMenuItem)menuStrip1.Items["configuration_menu"]).DropDownItems["utilities_menu_wifi_default"].Enabled = false;
                }
            }
        }
        private void dataGridView_Device_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex.Equals(0))
            {
                bool target_complete = (bool)(dataGridView_Device.Rows[e.RowIndex].Cells["Column_Check"].Value);

                dataGridView_Device.Rows[e.RowIndex].Cells["Column_Check"].Value = !target_complete;
            }
        }

        private void dataGridView_Device_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
            if (e.ColumnIndex.Equals(0)) return;
            if (e.RowIndex >= 0)
            {
                Global.AutoRefreshStop = true;
                Global.cts.Cancel();
                PrinterConfig pconf = new PrinterConfig(dataGridView_Device.Rows[e.RowIndex]);
                pconf.StartPosition = FormStartPosition.CenterParent;
                pconf.ShowDialog();
                Global.AutoRefreshStop = false;
            }
        }
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (dataGridView_Device.Controls.ContainsKey("checkbox_CheckAll"))
            {
                Caculate_CheckAll_Location();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    Global.registry.set_registry(Registry._reg_sizew, this.Size.Width);
                    Global.registry.set_registry(Registry._reg_sizeh, this.Size.Height);
                    Global.registry.set_registry(Registry._reg_locationx, this.Location.X);
                    Global.registry.set_registry(Registry._reg_locationy, this.Location.Y);
                }
                Global.cts.Cancel();
                abort_thread();
                FileIO.SaveDataset();
            }
            catch (Exception ex) { Console.WriteLine(ex.StackTrace); }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!Global.IsRestart)
                System.Environment.Exit(0);
        }

        private void dataGridView_Device_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dataGridView_Device.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name.Equals("Column_Check"))
            {
                string _interface = (string)dataGridView_Device.Rows[e.RowIndex].Cells["Column_Interface"].Tag;
                string _key = (string)dataGridView_Device.Rows[e.RowIndex].Cells["Column_Key"].Value;
                if (_interface != null && _key != null)
                {
                    SortedList _s_device = (SortedList)Global.Device_List[_interface];
                    Structure.DeviceInfo _device = (Structure.DeviceInfo)_s_device[_key];
                    if ((bool)(dataGridView_Device.Rows[e.RowIndex].Cells["Column_Check"].Value))
                    {
                        _device._selected = true;
                        if (!Global.SelectedRow.Contains(dataGridView_Device.Rows[e.RowIndex]))
                        {
                            Global.SelectedRow.Add(dataGridView_Device.Rows[e.RowIndex]);
                        }
                    }
                    else if (!(bool)(dataGridView_Device.Rows[e.RowIndex].Cells["Column_Check"].Value))
                    {
                        _device._selected = false;
                        if (Global.SelectedRow.Contains(dataGridView_Device.Rows[e.RowIndex]))
                        {
                            Global.SelectedRow.Remove(dataGridView_Device.Rows[e.RowIndex]);
                        }
                    }
                }
                if (Global.OpenReportingFunction)
                {
                    ((ToolStripMenuItem)menuStrip1.Items[2]).DropDownItems[3].Enabled = Global.SelectedRow.Count == 1;
                    btn_preview.Enabled = Global.SelectedRow.Count == 1;
                }
            }
        }
        private void dataGridView_Device_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation.Equals(ScrollOrientation.HorizontalScroll))
            {
                Caculate_CheckAll_Location();
            }
        }
        private void dataGridView_Device_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int currentMouseOverRow = (sender as DataGridView).HitTest(e.X, e.Y).RowIndex;
                if (currentMouseOverRow == -1)
                {
                    return;
                }
                if ((dataGridView_Device.Rows.Count > 0) && (currentMouseOverRow != dataGridView_Device.Rows.Count))
                {
                    if (dataGridView_Device.Rows[currentMouseOverRow].Selected)
                    {
                        int x_count = 0;
                        foreach (DataGridViewRow r in dataGridView_Device.Rows)
                        {
                            if (r.Selected)
                            {
                                x_count++;
                            }
                            if (x_count > 1)
                            {
                                break;
                            }
                        }
                        if (x_count > 1)
                        {
                            ShowContextStripMenu("SelectMulti", currentMouseOverRow);
                        }
                        else
                        {
                            ShowContextStripMenu("Normal", currentMouseOverRow);
                        }
                    }
                    else
                    {
                        dataGridView_Device.ClearSelection();
                        dataGridView_Device.Rows[currentMouseOverRow].Selected = true;
                        ShowContextStripMenu("Normal", currentMouseOverRow);
                    }
                }
                else
                {
                    return;
                }
            }
        }
        private void btn_add_printer_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();

            this.Cursor = Cursors.WaitCursor;
            AddPrinter ap = new AddPrinter();
            ap.StartPosition = FormStartPosition.CenterParent;
            DialogResult dlgResult = ap.ShowDialog(this);
            this.Cursor = Cursors.Arrow;

            if (dlgResult == DialogResult.OK)
            {
                for (int i = 0; i < Global.newDevice.Count; i++)
                {
                    AddDevice(Global.newDevice[i], true);
                    FileIO.InsertOrUpdate_device(Global.newDevice[i]);
                }
                Global.newDevice.Clear();
            }
            else if (dlgResult == DialogResult.Retry)
            {
                NetSearch ns = new NetSearch();
                ns.StartPosition = FormStartPosition.CenterParent;
                if (ns.ShowDialog(this) == DialogResult.OK)
                {
                    for (int i = 0; i < Global.newDevice.Count; i++)
                    {
                        AddDevice(Global.newDevice[i], true);
                        FileIO.InsertOrUpdate_device(Global.newDevice[i]);
                    }
                    Global.newDevice.Clear();
                }
            }

            Global.AutoRefreshStop = false;
        }
        private void btn_remove_printer_Click(object sender, EventArgs e)
        {
            String air = Global.messageBox(Global.language_data["Are you sure you want to remove the selected printer?"].ToString(), Global.language_data["Remove Printer"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                for (int i = dataGridView_Device.RowCount - 1; i >= 0; i--)
                {
                    if ((bool)dataGridView_Device.Rows[i].Cells["Column_Check"].Value)
                    {
                        String _interface = (String)dataGridView_Device.Rows[i].Cells["Column_Interface"].Tag;
                        String key = (String)dataGridView_Device.Rows[i].Cells["Column_Key"].Value;

                        FileIO.delete_device(dataGridView_Device.Rows[i]);
                        ((SortedList)Global.Device_List[_interface]).Remove(key);
                        dataGridView_Device.Rows.RemoveAt(i);
                    }
                }
                Global.SelectedRow.Clear();
            }
        }

        private void btn_refresh_status_Click(object sender, EventArgs e)
        {
            if (Global.SelectedRow.Count == 0 || Global.SelectedRow.Count == dataGridView_Device.RowCount - 1)
            {
                Thread rtgt_all = new Thread(this.refresh_all_status);
                rtgt_all.Start();
            }
            else
            {
                Thread rtgt = new Thread(this.refresh_status);
                rtgt.Start();
            }
        }
        private void btn_settings_Click(object sender, EventArgs e)
        {
            Setting s = new Setting();
            s.StartPosition = FormStartPosition.CenterParent;
            if (s.ShowDialog(this) == DialogResult.OK)
            {
                load_language();
                process_language();
                refresh_lang();

                hide_data_column();
                foreach (DataGridViewRow r in dataGridView_Device.Rows)
                {
                    refresh_row_visible(r);
                    UpdateDevice_SMB_Warning(r);
                }
            }
        }

        private void btn_group_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();

            Group g = new Group();
            g.StartPosition = FormStartPosition.CenterParent;
            g.ShowDialog(this);

            load_group_into_combobox();

            Global.AutoRefreshStop = false;
        }
        private void btn_alert_Click(object sender, EventArgs e)
        {
            Alert al = new Alert();
            al.StartPosition = FormStartPosition.CenterParent;
            al.ShowDialog(this);
        }
        private void btn_manual_name_Click(object sender, EventArgs e)
        {
            ManualName mn = new ManualName();
            mn.StartPosition = FormStartPosition.CenterParent;
            mn.ShowDialog(this);

            foreach (DataGridViewRow r in dataGridView_Device.Rows)
            {
                refresh_manual_name(r);
            }
        }
        private void btn_users_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();

            User u = new User();
            u.StartPosition = FormStartPosition.CenterParent;
            if (u.ShowDialog(this) == DialogResult.OK)
            {
                Global.IsRestart = true;
                Global.AutoRefreshStop = false;
                Application.Restart();
            }
            else
            {
                Global.AutoRefreshStop = false;
            }
        }
        private void btn_CommTool_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            CommTool ct = new CommTool();
            ct.StartPosition = FormStartPosition.CenterParent;
            ct.ShowDialog(this);
            Global.AutoRefreshStop = false;
        }
        private void btn_FileManager_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            FileManager fl = new FileManager();
            fl.StartPosition = FormStartPosition.CenterParent;
            fl.ShowDialog(this);
            Global.AutoRefreshStop = false;
        }
        private void btn_bmpFontManager_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            FontTool ft = new FontTool();
            ft.StartPosition = FormStartPosition.CenterParent;
            ft.ShowDialog(this);
            Global.AutoRefreshStop = false;
        }
        private void btn_Preview_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            Common.LabelPreview lp = new Common.LabelPreview();
            lp.StartPosition = FormStartPosition.CenterParent;
            lp.ShowDialog(this);
            Global.AutoRefreshStop = false;
        }
        private void btn_printer_conf_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            PrinterConfig pc = new PrinterConfig();
            pc.StartPosition = FormStartPosition.CenterParent;
            pc.ShowDialog(this);
            Global.AutoRefreshStop = false;
        }
        private void btn_rtc_setup_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            RTCSetup rtc = new RTCSetup();
            rtc.StartPosition = FormStartPosition.CenterParent;
            rtc.ShowDialog(this);
            Global.AutoRefreshStop = false;
        }

        private void btn_mqtt_setup_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            MQTT_Setup mqtt = new MQTT_Setup();
            mqtt.StartPosition = FormStartPosition.CenterParent;
            mqtt.ShowDialog(this);
            Global.AutoRefreshStop = false;
        }

        private void btn_records_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            Records_Statistics rs = new Records_Statistics();
            rs.StartPosition = FormStartPosition.CenterParent;
            rs.ShowDialog();
            Global.AutoRefreshStop = false;
        }
        private void btn_calibrate_Click(object sender, EventArgs e)
        {
            Global.AutoRefreshStop = true;
            Global.cts.Cancel();
            Calibrate clb = new Calibrate();
            clb.StartPosition = FormStartPosition.CenterParent;
            clb.ShowDialog(this);
            Global.AutoRefreshStop = false;
        }
        private void btn_reset_Click(object sender, EventArgs e)
        {

            String air = Global.messageBox(Global.language_data["Are you sure you want to reset the selected printer?"].ToString(), Global.language_data["Reset Printer"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                Global.AutoRefreshStop = true;
                Global.cts.Cancel();

                Thread th = new Thread(new ParameterizedThreadStart(UtilitiesThread.printerReset_thread));
                th.Start(Global.SelectedRow);
            }
        }

        private void btn_default_Click(object sender, EventArgs e)
        {
            String air = Global.messageBox(Global.language_data["Are you sure you want to return the selected printer to the factory default settings?"].ToString(), Global.language_data["Factory Default"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                Global.AutoRefreshStop = true;
                Global.cts.Cancel();

                Thread th = new Thread(new ParameterizedThreadStart(UtilitiesThread.printerDefault_thread));
                th.Start(Global.SelectedRow);
            }
        }

        private void btn_testPage_Click(object sender, EventArgs e)
        {
            String air = Global.messageBox(Global.language_data["Are you sure you want to print test page?"].ToString(), Global.language_data["Print Test Page"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                Global.AutoRefreshStop = true;
                Global.cts.Cancel();

                Thread th = new Thread(new ParameterizedThreadStart(UtilitiesThread.printTestPage_thread));
                th.Start(Global.SelectedRow);
            }
        }

        private void btn_confPage_Click(object sender, EventArgs e)
        {
            String air = Global.messageBox(Global.language_data["Are you sure you want to print configuration page?"].ToString(), Global.language_data["Configuration Page"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                Global.AutoRefreshStop = true;
                Global.cts.Cancel();

                Thread th = new Thread(new ParameterizedThreadStart(UtilitiesThread.printConfigurationPage_thread));
                th.Start(Global.SelectedRow);
            }
        }

        private void btn_ignoreAUTOBAS_Click(object sender, EventArgs e)
        {
            String air = Global.messageBox(Global.language_data["Are you sure you want to reset printer and omits to run AUTO.BAS?"].ToString(), Global.language_data["Ignore AUTO.BAS"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                Global.AutoRefreshStop = true;
                Global.cts.Cancel();

                Thread th = new Thread(new ParameterizedThreadStart(UtilitiesThread.ignoreAUTOBAS_thread));
                th.Start(Global.SelectedRow);
            }
        }

        private void btn_enterLineMod_Click(object sender, EventArgs e)
        {
            String air = Global.messageBox(Global.language_data["Are you sure you want to let the selected printer enter line mode?"].ToString(), Global.language_data["Enter Line Mode"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                Global.AutoRefreshStop = true;
                Global.cts.Cancel();

                Thread th = new Thread(new ParameterizedThreadStart(UtilitiesThread.enterLineMod_thread));
                th.Start(Global.SelectedRow);
            }
        }

        private void btn_exitLineMod_Click(object sender, EventArgs e)
        {
            String air = Global.messageBox(Global.language_data["Are you sure you want to let the selected printer exit line mode?"].ToString(), Global.language_data["Exit Line Mode"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                Global.AutoRefreshStop = true;
                Global.cts.Cancel();

                Thread th = new Thread(new ParameterizedThreadStart(UtilitiesThread.exitLineMod_thread));
                th.Start(Global.SelectedRow);
            }
        }

        private void btn_wirelessDefault_Click(object sender, EventArgs e)
        {
            String air = Global.messageBox(Global.language_data["Are you sure you want to initialize the Wi-Fi module of the selected printer?"].ToString(), Global.language_data["Wi-Fi Default"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
            if (air == "Yes")
            {
                if (Global.SelectedRow.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                    return;
                }

                Global.AutoRefreshStop = true;
                Global.cts.Cancel();

                SortedList sl = new SortedList();
                sl.Add("Pos", this.Location + new Size(this.Size.Width / 2, this.Size.Height / 2));
                sl.Add("SelectedRow", Global.SelectedRow);

                Thread th = new Thread(new ParameterizedThreadStart(UtilitiesThread.wirelessDefault_thread));
                th.Start(sl);
                th.Join();
            }
        }
        private void btn_about_Click(object sender, EventArgs e)
        {
            Global.messageBox(Global.SWName + " " + Global.language_data["Version"].ToString() + ": " + Global.Version + "." + Global.SubVersion + "." + Global.Beta + "." + Global.Sepecial).Show(this);
        }
        private void checkbox_CheckAll_Clicked(object sender, EventArgs e)
        {
            if (checkbox_CheckAll.Checked)
            {
                for (int r = 0; r < dataGridView_Device.RowCount; r++)
                {
                    if (dataGridView_Device.Rows[r].Visible)
                    {
                        dataGridView_Device.Rows[r].Cells["Column_Check"].Value = true;
                    }
                    else
                    {
                        dataGridView_Device.Rows[r].Cells["Column_Check"].Value = false;
                    }
                }
            }
            else
            {
                for (int r = 0; r < dataGridView_Device.RowCount; r++)
                {
                    dataGridView_Device.Rows[r].Cells["Column_Check"].Value = false;
                }
            }
        }
        private void Caculate_CheckAll_Location()
        {
            System.Drawing.Rectangle headerRect = this.dataGridView_Device.GetCellDisplayRectangle(1, -1, true);
            System.Drawing.Point loc = headerRect.Location;
            int new_loc = loc.X - 22;
            if (new_loc < 0)
            {
                if (dataGridView_Device.Controls["checkbox_CheckAll"].Visible)
                {
                    dataGridView_Device.Controls["checkbox_CheckAll"].Visible = false;
                }
            }
            else
            {
                if (!dataGridView_Device.Controls["checkbox_CheckAll"].Visible)
                {
                    dataGridView_Device.Controls["checkbox_CheckAll"].Visible = true;
                }
                dataGridView_Device.Controls["checkbox_CheckAll"].Location = new System.Drawing.Point(new_loc, dataGridView_Device.Controls["checkbox_CheckAll"].Location.Y);
            }
        }
        private void ShowContextStripMenu(String Mode, int r_idx)
        {
            ContextMenuStrip r_click_mnu = new ContextMenuStrip();
            if (Mode == "SelectMulti")
            {
                ToolStripMenuItem r_click_mnu_Check = new ToolStripMenuItem(Global.language_data["Check"].ToString());
                r_click_mnu_Check.Image = Common.Icons.Check();
                r_click_mnu_Check.Click += new EventHandler((sender, e) =>
                    {
                        foreach (DataGridViewRow r in dataGridView_Device.Rows)
                        {
                            if (r.Selected)
                            {
                                r.Cells["Column_Check"].Value = true;
                            }
                        }
                    });
                r_click_mnu.Items.Add(r_click_mnu_Check);

                ToolStripMenuItem r_click_mnu_Uncheck = new ToolStripMenuItem(Global.language_data["Uncheck"].ToString());
                r_click_mnu_Uncheck.Image = Common.Icons.Uncheck();
                r_click_mnu_Uncheck.Click += new EventHandler((sender, e) =>
                    {
                        foreach (DataGridViewRow r in dataGridView_Device.Rows)
                        {
                            if (r.Selected)
                            {
                                r.Cells["Column_Check"].Value = false;
                            }
                        }
                    });
                r_click_mnu.Items.Add(r_click_mnu_Uncheck);
            }
            else if (Mode == "Normal")
            {
                ToolStripMenuItem r_click_mnu_refresh = new ToolStripMenuItem(Global.language_data["Refresh this printer"].ToString());
                r_click_mnu_refresh.Image = Common.Icons.Refresh();
                r_click_mnu_refresh.Click += new EventHandler((sender, e) =>
                    {
                        DataGridViewRow row = dataGridView_Device.Rows[r_idx];
                        Task.Factory.StartNew(() => this.refresh_row_status(row));
                    });
                r_click_mnu.Items.Add(r_click_mnu_refresh);

                ToolStripMenuItem r_click_mnu_remove = new ToolStripMenuItem(Global.language_data["Remove this printer"].ToString());
                r_click_mnu_remove.Image = Common.Icons.RemovePrinter();
                r_click_mnu_remove.Click += new EventHandler((sender, e) =>
                    {
                        String printer_name = (String)dataGridView_Device.Rows[r_idx].Cells["Column_Name"].Value;
                        String air = Global.messageBox(Global.language_data["Are you sure you want to remove the selected printer?"].ToString(), Global.language_data["Remove Printer"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this);
                        if (air == "Yes")
                        {
                            String _interface = (String)dataGridView_Device.Rows[r_idx].Cells["Column_Interface"].Tag;
                            String key = (String)dataGridView_Device.Rows[r_idx].Cells["Column_Key"].Value;
                            dataGridView_Device.Rows[r_idx].Cells["Column_Check"].Value = false;
                            ((SortedList)Global.Device_List[_interface]).Remove(key);
                            FileIO.delete_device(dataGridView_Device.Rows[r_idx]);
                            dataGridView_Device.Rows.RemoveAt(r_idx);
                        }

                    });

                if (!Global.LoginUser.Equals(""))
                {
                    if (!((Structure._UserStruct)Global.User_List[Global.LoginUser]).Admin && !((Structure._UserStruct)Global.User_List[Global.LoginUser]).UserPermission_Add)
                    {
                        r_click_mnu_remove.Enabled = false;
                    }
                }
                r_click_mnu.Items.Add(r_click_mnu_remove);

                if (Global.OpenReportingFunction)
                {
                    ToolStripMenuItem r_click_mnu_records = new ToolStripMenuItem(Global.language_data["Show Printer Records"].ToString());
                    r_click_mnu_records.Image = Common.Icons.Records();
                    r_click_mnu_records.Click += new EventHandler((sender, e) =>
                    {
                        Global.AutoRefreshStop = true;
                        Global.cts.Cancel();
                        Records_Statistics rs = new Records_Statistics(dataGridView_Device.Rows[r_idx]);
                        rs.StartPosition = FormStartPosition.CenterParent;
                        rs.ShowDialog();
                        Global.AutoRefreshStop = false;

                    });
                    r_click_mnu.Items.Add(r_click_mnu_records);
                }
            }
            r_click_mnu.Show(System.Windows.Forms.Cursor.Position);
        }

        public void AddDevice(object _newDevice, object _AddReport)
        {
            if (this.InvokeRequired)
            {
                Global.CallBack_Obj_Par1_Obj_Par2 d = new Global.CallBack_Obj_Par1_Obj_Par2(AddDevice);
                this.BeginInvoke(d, new object[] { _newDevice, _AddReport });
            }
            else
            {
                Structure.DeviceInfo nd = _newDevice as Structure.DeviceInfo;
                Boolean br = (bool)_AddReport;

                bool _not_in_group = false;

                if (Global.LoginUser.Equals(""))
                {
                    _not_in_group = true;
                }
                else if (((Structure._UserStruct)Global.User_List[Global.LoginUser]).Admin)
                {
                    _not_in_group = true;
                }
                else
                {
                    for (int grp_idx = 1; grp_idx < cbb_group.Items.Count; grp_idx++)
                    {
                        if (((Structure._UserStruct)Global.User_List[Global.LoginUser]).AvalibleGroup.Contains(this.cbb_group.Items[grp_idx]) && check_in_group(nd, this.cbb_group.Items[grp_idx].ToString()))
                        {
                            _not_in_group = true;
                            break;
                        }
                    }
                }

                ((Structure.DeviceInfo)(((SortedList)Global.Device_List[nd._io_interface.GetType().Name])[nd._device_key]))._not_in_group = !_not_in_group;

                int rIdx = dataGridView_Device.Rows.Add();
                if (_not_in_group)
                {
                    if (Global.ShowOffline == false && nd._status.Equals("Offline"))
                    {
                        dataGridView_Device.Rows[rIdx].Visible = false;
                    }
                    else
                    {
                        dataGridView_Device.Rows[rIdx].Visible = true;
                    }
                }
                else
                {
                    dataGridView_Device.Rows[rIdx].Visible = false;
                }

                dataGridView_Device.Rows[rIdx].Cells["Column_Check"].Value = false;

                if (nd._status == "Ready")
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].Value = Common.Icons.StatusReady();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].Tag = "Ready";
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].ToolTipText = Global.language_data["Ready"].ToString();
                }
                else if (nd._status == "Offline")
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].Value = Common.Icons.StatusOffline();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].Tag = "Offline";
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].ToolTipText = Global.language_data["Offline"].ToString();
                }
                else if (nd._status == "EZP")
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].Value = Common.Icons.StatusEzp();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].Tag = "EZP";
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].ToolTipText = "EZP";
                }
                else
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].Value = Common.Icons.StatusError();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Status"].Tag = nd._status;
                    if (Global.language_data.Contains(nd._status))
                    {
                        dataGridView_Device.Rows[rIdx].Cells["Column_Status"].ToolTipText = (String)Global.language_data[nd._status];
                    }
                }

                dataGridView_Device.Rows[rIdx].Cells["Column_Name"].Value = ((nd._manual_name.Equals(""))?nd._printer_name:nd._manual_name);

                if (nd._io_interface.GetType().Name.Equals("USB"))
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].Value = Common.Icons.InterfaceUsb();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].Tag = "USB";
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].ToolTipText = Global.language_data["USB"].ToString();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface_Info"].ToolTipText = Global.language_data["USB"].ToString();

                }
                else if (nd._io_interface.GetType().Name.Equals("NET"))
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].Value = Common.Icons.InterfaceNetwork();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].Tag = "NET";
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].ToolTipText = Global.language_data["Network"].ToString();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface_Info"].ToolTipText = Global.language_data["Network"].ToString();
                }
                else if (nd._io_interface.GetType().Name.Equals("COM"))
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].Value = Common.Icons.InterfaceCom();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].Tag = "COM";
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].ToolTipText = Global.language_data["COM"].ToString();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface_Info"].ToolTipText = Global.language_data["COM"].ToString();
                }
                else if (nd._io_interface.GetType().Name.Equals("LPT"))
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].Value = Common.Icons.InterfaceLpt();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].Tag = "LPT";
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface"].ToolTipText = Global.language_data["LPT"].ToString();
                    dataGridView_Device.Rows[rIdx].Cells["Column_Interface_Info"].ToolTipText = Global.language_data["LPT"].ToString();
                }

                dataGridView_Device.Rows[rIdx].Cells["Column_Interface_Info"].Value = nd._io_interface_info;
                dataGridView_Device.Rows[rIdx].Cells["Column_Model"].Value = nd._model_name;
                dataGridView_Device.Rows[rIdx].Cells["Column_Version"].Value = nd._fw_version;
                dataGridView_Device.Rows[rIdx].Cells["Column_Serial"].Value = nd._serial;
                dataGridView_Device.Rows[rIdx].Cells["Column_Mileage"].Value = nd._mileage;
                if (Parser.IsNumeric(nd._battery_capacity))
                {
                    int Capacity = Convert.ToInt32(nd._battery_capacity);
                    if (Capacity >= 0 && Capacity <= 100)
                    {
                        dataGridView_Device.Rows[rIdx].Cells["Column_SMBCap"].Value = Capacity + "%";
                        if (Global.BattCap_Remaining_Enable && Capacity < Global.BattCap_Remaining_Value)
                        {
                            dataGridView_Device.Rows[rIdx].Cells["Column_SMBCap"].Style.BackColor = System.Drawing.Color.Red;
                        }
                    }
                    else
                    {
                        dataGridView_Device.Rows[rIdx].Cells["Column_SMBCap"].Value = "";
                    }
                }
                else
                {
                    dataGridView_Device.Rows[rIdx].Cells["Column_SMBCap"].Value = "";
                }
                dataGridView_Device.Rows[rIdx].Cells["Column_SMBLife"].Value = nd._battery_health;
                dataGridView_Device.Rows[rIdx].Cells["Column_LastUpdate"].Value = ((nd._last_update_success_time.Equals(DateTime.MinValue)) ? "-" : nd._last_update_success_time.ToString("dd/MM/yyyy HH:mm:ss"));
                dataGridView_Device.Rows[rIdx].Cells["Column_Key"].Value = nd._device_key;

                if (Global.OpenReportingFunction)
                    if (br)
                    {
                        FileIO.save_device_report(nd);
                    }
            }
        }

        public void UpdateDevice(Structure.DeviceInfo refreshedDevice, DataGridViewRow r)
        {
            if (this.InvokeRequired)
            {
                Global.CallBack_Device_Par1_DGVR_Par2 d = new Global.CallBack_Device_Par1_DGVR_Par2(UpdateDevice);
                this.BeginInvoke(d, new object[] { refreshedDevice, r });
            }
            else
            {
                if (r.Index != -1)
                {
                    try
                    {
                        if (refreshedDevice._status == "Ready")
                        {
                            r.Cells["Column_Status"].Value = Common.Icons.StatusReady();
                            r.Cells["Column_Status"].Tag = "Ready";
                            r.Cells["Column_Status"].ToolTipText = Global.language_data["Ready"].ToString();
                        }
                        else if (refreshedDevice._status == "Offline")
                        {
                            r.Cells["Column_Status"].Value = Common.Icons.StatusOffline();
                            r.Cells["Column_Status"].Tag = "Offline";
                            r.Cells["Column_Status"].ToolTipText = Global.language_data["Offline"].ToString();
                        }
                        else if (refreshedDevice._status == "EZP")
                        {
                            r.Cells["Column_Status"].Value = Common.Icons.StatusEzp();
                            r.Cells["Column_Status"].Tag = "EZP";
                            r.Cells["Column_Status"].ToolTipText = "EZP";
                        }
                        else
                        {
                            r.Cells["Column_Status"].Value = Common.Icons.StatusError();
                            r.Cells["Column_Status"].Tag = refreshedDevice._status;
                            if (Global.language_data.Contains(refreshedDevice._status))
                            {
                                r.Cells["Column_Status"].ToolTipText = (String)Global.language_data[refreshedDevice._status];
                            }
                        }

                        if (refreshedDevice._manual_name.Equals(""))
                        {
                            r.Cells["Column_Name"].Value = refreshedDevice._printer_name;
                        }
                        else
                        {
                            r.Cells["Column_Name"].Value = refreshedDevice._manual_name;
                        }

                        if (refreshedDevice._io_interface.GetType().Name.Equals("USB"))
                        {
                            r.Cells["Column_Interface"].Value = Common.Icons.InterfaceUsb();
                            r.Cells["Column_Interface"].Tag = "USB";
                            r.Cells["Column_Interface"].ToolTipText = Global.language_data["USB"].ToString();
                            r.Cells["Column_Interface_Info"].ToolTipText = Global.language_data["USB"].ToString();

                        }
                        else if (refreshedDevice._io_interface.GetType().Name.Equals("NET"))
                        {
                            r.Cells["Column_Interface"].Value = Common.Icons.InterfaceNetwork();
                            r.Cells["Column_Interface"].Tag = "NET";
                            r.Cells["Column_Interface"].ToolTipText = Global.language_data["Network"].ToString();
                            r.Cells["Column_Interface_Info"].ToolTipText = Global.language_data["Network"].ToString();
                        }
                        else if (refreshedDevice._io_interface.GetType().Name.Equals("COM"))
                        {
                            r.Cells["Column_Interface"].Value = Common.Icons.InterfaceCom();
                            r.Cells["Column_Interface"].Tag = "COM";
                            r.Cells["Column_Interface"].ToolTipText = Global.language_data["COM"].ToString();
                            r.Cells["Column_Interface_Info"].ToolTipText = Global.language_data["COM"].ToString();
                        }
                        else if (refreshedDevice._io_interface.GetType().Name.Equals("LPT"))
                        {
                            r.Cells["Column_Interface"].Value = Common.Icons.InterfaceLpt();
                            r.Cells["Column_Interface"].Tag = "LPT";
                            r.Cells["Column_Interface"].ToolTipText = Global.language_data["LPT"].ToString();
                            r.Cells["Column_Interface_Info"].ToolTipText = Global.language_data["LPT"].ToString();
                        }

                        r.Cells["Column_Interface_Info"].Value = refreshedDevice._io_interface_info;
                        r.Cells["Column_Model"].Value = refreshedDevice._model_name;
                        r.Cells["Column_Version"].Value = refreshedDevice._fw_version;
                        r.Cells["Column_Serial"].Value = refreshedDevice._serial;
                        r.Cells["Column_Mileage"].Value = refreshedDevice._mileage;

                        if (Parser.IsNumeric(refreshedDevice._battery_capacity))
                        {
                            int Capacity = Convert.ToInt32(refreshedDevice._battery_capacity);
                            if (Capacity >= 0 && Capacity <= 100)
                            {
                                r.Cells["Column_SMBCap"].Value = Capacity + "%";
                                if (Global.BattCap_Remaining_Enable && Capacity < Global.BattCap_Remaining_Value)
                                {
                                    if (!r.Cells["Column_SMBCap"].Style.BackColor.Equals(System.Drawing.Color.Red))
                                        r.Cells["Column_SMBCap"].Style.BackColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    if (!r.Cells["Column_SMBCap"].Style.BackColor.Equals(System.Drawing.Color.White))
                                        r.Cells["Column_SMBCap"].Style.BackColor = System.Drawing.Color.White;
                                }
                            }
                        }
                        else
                        {
                            if (r.Cells["Column_SMBCap"].Style.BackColor.Equals(System.Drawing.Color.Red))
                                r.Cells["Column_SMBCap"].Style.BackColor = System.Drawing.Color.White;
                        }

                        r.Cells["Column_SMBLife"].Value = refreshedDevice._battery_health;
                        r.Cells["Column_LastUpdate"].Value = ((refreshedDevice._last_update_success_time.Equals(DateTime.MinValue)) ? "-" : refreshedDevice._last_update_success_time.ToString("dd/MM/yyyy HH:mm:ss"));
                        
                    }
                    catch (Exception) { }
                }
            }
        }

        public void UpdateDevice_SMB_Warning(DataGridViewRow r)
        {
            if (this.InvokeRequired)
            {
                Global.CallBack_Row_Par1 d = new Global.CallBack_Row_Par1(UpdateDevice_SMB_Warning);
                this.BeginInvoke(d, new object[] { r });
            }
            else
            {
                if (!((String)r.Cells["Column_SMBCap"].Value).Equals(""))
                {
                    String _capacity = ((string)r.Cells["Column_SMBCap"].Value).Replace("%", "");
                    if (Parser.IsNumeric(_capacity))
                    {
                        int Capacity = Convert.ToInt32(_capacity);
                        if (Global.BattCap_Remaining_Enable && Capacity < Global.BattCap_Remaining_Value)
                        {
                            if (!r.Cells["Column_SMBCap"].Style.BackColor.Equals(System.Drawing.Color.Red))
                                r.Cells["Column_SMBCap"].Style.BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            if (!r.Cells["Column_SMBCap"].Style.BackColor.Equals(System.Drawing.Color.White))
                                r.Cells["Column_SMBCap"].Style.BackColor = System.Drawing.Color.White;
                        }
                    }
                }
                else
                {
                    if (r.Cells["Column_SMBCap"].Style.BackColor.Equals(System.Drawing.Color.Red))
                        r.Cells["Column_SMBCap"].Style.BackColor = System.Drawing.Color.White;
                }
            }
        }

        private List<String> GetSubnetList()
        {
            List<string> subnetList = new List<string>();

            try {
                foreach (DataGridViewRow r in Global.SelectedRow)
                {
                    if (((string)r.Cells["Column_Interface"].Tag).Equals("NET"))
                    {
                        String[] ip_info = ((string)r.Cells["Column_Interface_Info"].Value).Split('.');
                        if (ip_info.Length == 4)
                        {
                            if (NET.IPCheck((string)r.Cells["Column_Interface_Info"].Value))
                            {
                                String subnet = ip_info[0] + "." + ip_info[1] + "." + ip_info[2] + ".0";
                                if (!subnetList.Contains(subnet))
                                    subnetList.Add(subnet);
                            }
                        }
                    }
                }
            }
            catch { }
            return subnetList;
        }

        private void auto_renew_IP()
        {
            while (true)
            {

                try
                {
                    while (!Global.AutoRenewIP)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    NET.Refresh_MappingTable();

                    int auto_renew_counter = 0;
                    while (auto_renew_counter < Convert.ToInt32(Global.TimeInterval_RenewIP.Substring(0, Global.TimeInterval_RenewIP.IndexOf(' '))) * 60 * 60)
                    {
                        auto_renew_counter++;
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch (Exception e) { Console.WriteLine(e.StackTrace); }

            }
        }

        private void refresh_status()
        {
            try
            {
                if (Global.jobflag <= 2)
                {
                    Global.jobflag = 2;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int tp_idx = 0; tp_idx < Global._Interface.Length; tp_idx++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow r in Global.SelectedRow)
                            {
                                if (((string)r.Cells["Column_Interface"].Tag).Equals(Global._Interface[tp_idx]))
                                {
                                    concurrencySemaphore.Wait(token);
                                    Task t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            this.refresh_row_status(r);
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                                ;
                                            }

                                        }
                                    }, token);
                                    tasks.Add(t);
                                }
                            }
                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    Task.WaitAll(tasks.ToArray(), token);
                                }
                                if (tp_idx != Global._Interface.Length - 1 && tasks.Count != 0 && !(Global._Interface[tp_idx].Equals("LPT")))
                                {
                                    System.Threading.Thread.Sleep(10 * 1000);
                                }
                            }
                            catch (AggregateException)
                            {
                            }
                        }
                    }
                    // Freed only while this refresh still holds it, as in auto_refresh_all_status.
                    Interlocked.CompareExchange(ref Global.jobflag, (int)JOB_FLAG.JOB_FLAG_FREE, 2);
                }
            }
            catch (Exception) { Interlocked.CompareExchange(ref Global.jobflag, (int)JOB_FLAG.JOB_FLAG_FREE, 2); }
        }

        private void auto_refresh_all_status()
        {
            while (true)
            {
                try
                {
                    while (!Global.AutoRefresh)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    while (Global.AutoRefreshStop)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    if (Global.jobflag <= 1)
                    {
                        Global.jobflag = 1;
                        Global.cts.Cancel();
                        Global.cts = new CancellationTokenSource();
                        CancellationToken token = Global.cts.Token;

                        using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                        {
                            for (int tp_idx = 0; tp_idx < Global._Interface.Length; tp_idx++)
                            {
                                List<Task> tasks = new List<Task>();
                                
                                foreach (DataGridViewRow r in dataGridView_Device.Rows)
                                {
                                    if (((string)r.Cells["Column_Interface"].Tag).Equals(Global._Interface[tp_idx]))
                                    {
                                        concurrencySemaphore.Wait(token);
                                        Task t = Task.Factory.StartNew(() =>
                                        {
                                            try
                                            {    
                                                this.refresh_row_status(r);
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    concurrencySemaphore.Release();
                                                }
                                                catch (ObjectDisposedException)
                                                {
                                                    ;
                                                }
                                            }
                                        }, token);
                                        tasks.Add(t);
                                    }
                                }
                                try
                                {
                                    if (tasks.Count > 0)
                                    {
                                        Task.WaitAll(tasks.ToArray(), token);
                                    }
                                    if (tp_idx != Global._Interface.Length - 1 && tasks.Count != 0 && !(Global._Interface[tp_idx].Equals("LPT")))
                                    {
                                        System.Threading.Thread.Sleep(10 * 1000);
                                    }
                                }
                                catch (AggregateException aggrException)
                                {
                                    Console.WriteLine(aggrException.StackTrace);
                                }
                            }
                            int auto_refresh_counter = 0;
                            while (auto_refresh_counter < Convert.ToInt32(Global.TimeInterval.Substring(0, Global.TimeInterval.IndexOf(' ')))*60)
                            {
                                auto_refresh_counter++;
                                System.Threading.Thread.Sleep(1000);
                            }
                            auto_refresh_counter = 0;
                        }
                        // The flag is freed only while this refresh still holds it, not after a
                        // manual refresh or a job has taken it over.
                        Interlocked.CompareExchange(ref Global.jobflag, (int)JOB_FLAG.JOB_FLAG_FREE, 1);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch (Exception e) { Console.WriteLine(e.StackTrace);  Interlocked.CompareExchange(ref Global.jobflag, (int)JOB_FLAG.JOB_FLAG_FREE, 1); }
            }
        }

        private void refresh_all_status()
        {
            try
            {
                if (Global.jobflag <= 2)
                {
                    Global.jobflag = 2;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int tp_idx = 0; tp_idx < Global._Interface.Length; tp_idx++)
                        {
                            
                            List<Task> tasks = new List<Task>();
                            
                            foreach (DataGridViewRow r in dataGridView_Device.Rows)
                            {
                                if (((string)r.Cells["Column_Interface"].Tag).Equals(Global._Interface[tp_idx]))
                                {
                                    concurrencySemaphore.Wait(token);
                                    Task t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            this.refresh_row_status(r);
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                                ;
                                            }

                                        }
                                    }, token);
                                    tasks.Add(t);
                                }
                            }
                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    Task.WaitAll(tasks.ToArray(), token);
                                }
                                if (tp_idx != Global._Interface.Length - 1 && tasks.Count != 0 && !(Global._Interface[tp_idx].Equals("LPT")))
                                {
                                    System.Threading.Thread.Sleep(10*1000);
                                }
                            }
                            catch (AggregateException)
                            {
                            }
                        }
                    }
                    // Freed only while this refresh still holds it, as in auto_refresh_all_status.
                    Interlocked.CompareExchange(ref Global.jobflag, (int)JOB_FLAG.JOB_FLAG_FREE, 2);
                }
            }
            catch (Exception) { Interlocked.CompareExchange(ref Global.jobflag, (int)JOB_FLAG.JOB_FLAG_FREE, 2); }
        }

        public void refresh_row_status(DataGridViewRow r)
        {
            String _interface = (String)r.Cells["Column_Interface"].Tag;
            String key = (String)r.Cells["Column_Key"].Value;
            try
            {
                if (!((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._IsUsing)
                {
                    if (!((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group)
                    {
                        ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._IsUsing = true;
                        try
                        {
                            Structure.DeviceInfo d = ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]));
                            d._io_interface.GetDeviceInfo(false);
                            d = ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]));

                            this.UpdateDevice(d, r);

                            check_row_group(r);
                            check_row_subgroup(r);

                            if ((Global.ShowOffline == false && d._status.Equals("Offline")) || d._not_in_group)
                            {
                                this.Row_Visible(r, false);
                            }
                            else
                            {
                                this.Row_Visible(r, true);
                            }

                            if (Global.OpenReportingFunction)
                                FileIO.save_device_report(d);
                            FileIO.InsertOrUpdate_device(d);
                        }
                        finally
                        {
                            ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._IsUsing = false;
                        }
                    }
                    else {
                        this.Row_Visible(r, false);
                    }
                }
            }
            catch{}
        }

        private void refresh_row_visible(DataGridViewRow r)
        {
            String _interface = (String)r.Cells["Column_Interface"].Tag;
            String key = (String)r.Cells["Column_Key"].Value;
            String _status = (String)r.Cells["Column_Status"].Tag;

            if (!((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group)
            {
                if ((Global.ShowOffline == false) && _status.Equals("Offline"))
                {
                    this.Row_Visible(r, false);
                }
                else
                {
                    this.Row_Visible(r, true);
                }
            }
            else
            {
                this.Row_Visible(r, false);
            }
        }
        private void check_row_group(DataGridViewRow r)
        {
            if (this.InvokeRequired)
            {
                Global.CallBack_Row_Par1 g = new Global.CallBack_Row_Par1(check_row_group);
                this.BeginInvoke(g, new object[] { r });
            }
            else
            {
                try
                {
                    String _interface = (String)r.Cells["Column_Interface"].Tag;
                    String key = (String)r.Cells["Column_Key"].Value;
                    if (cbb_group.Text.Equals(Global.language_data["All"].ToString()))
                    {
                        if (Global.LoginUser.Equals(""))
                        {
                            ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group = false;
                        }
                        else if (((Structure._UserStruct)Global.User_List[Global.LoginUser]).Admin)
                        {
                            ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group = false;
                        }
                        else
                        {
                            bool user_check_result = false;
                            for (int i = 1; i < cbb_group.Items.Count; i++)
                            {
                                if (((Structure._UserStruct)Global.User_List[Global.LoginUser]).AvalibleGroup.Contains(this.cbb_group.Items[i]) && check_in_group(r, this.cbb_group.Items[i].ToString()))
                                {
                                    user_check_result = true;
                                    break;
                                }
                            }
                            if (user_check_result)
                            {
                                ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group = false;
                            }
                            else {
                                ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group = true;
                            }
                        }
                    }
                    else if (Global.Group_List.Contains(this.cbb_group.Text))
                    {
                        if (check_in_group(r, this.cbb_group.Text))
                        {
                            ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group = false;
                        }
                        else
                        {
                            ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group = true;
                        }
                    }
                }
                catch { }
            }
        }
        private bool check_in_group(DataGridViewRow r, String groupName)
        {
            bool _interfaceCheck = false;
            bool _ipCheck = false;
            bool _modelCheck = false;

            String groupInterface = ((Structure._GroupStruct)Global.Group_List[groupName]).Column_Interface;
            String groupIP = ((Structure._GroupStruct)Global.Group_List[groupName]).Column_IP;
            String groupModel = ((Structure._GroupStruct)Global.Group_List[groupName]).Column_Model;
            String printerInterface = (String)r.Cells["Column_Interface"].Tag;
            String printerIP = (String)r.Cells["Column_Interface_Info"].Value;
            String printerModel = (String)r.Cells["Column_Model"].Value;

            if (groupInterface.Equals(""))
            {
                _interfaceCheck = true;
                _ipCheck = true;
            }
            else
            {
                if (groupInterface.Equals(printerInterface) || (printerInterface.Equals("NET") && groupInterface.Equals("Network")))
                {
                    _interfaceCheck = true;
                }

                if ((!groupInterface.Equals("NET") && !groupInterface.Equals("Network")) || !printerInterface.Equals("NET"))
                {
                    _ipCheck = true;
                }
                else {
                    if (groupIP.Equals(""))
                    {
                        _ipCheck = true;
                    }
                    else
                    {
                        string[] ipR = groupIP.Split(new string[] { Global.ip_separ }, StringSplitOptions.RemoveEmptyEntries);
                        if (ipR.Length == 2)
                        {
                            if (Parser.Dot2LongIP(ipR[0]) <= Parser.Dot2LongIP(printerIP) && Parser.Dot2LongIP(ipR[1]) >= Parser.Dot2LongIP(printerIP))
                            {
                                _ipCheck = true;
                            }
                        }
                    }
                }
            }

            if (groupModel.Equals(""))
            {
                _modelCheck = true;
            }
            else
            {
                if (groupModel.Equals(printerModel))
                {
                    _modelCheck = true;
                }
            }

            if (_interfaceCheck && _ipCheck && _modelCheck)
            {
                return true;
            }
            else {
                return false;
            }
        }

        private bool check_in_group(Structure.DeviceInfo d, String groupName)
        {
            bool _interfaceCheck = false;
            bool _ipCheck = false;
            bool _modelCheck = false;

            String groupInterface = ((Structure._GroupStruct)Global.Group_List[groupName]).Column_Interface;
            String groupIP = ((Structure._GroupStruct)Global.Group_List[groupName]).Column_IP;
            String groupModel = ((Structure._GroupStruct)Global.Group_List[groupName]).Column_Model;
            String printerInterface = d._io_interface.GetType().Name;
            String printerIP = d._io_interface_info;
            String printerModel = d._model_name;

            if (groupInterface.Equals(""))
            {
                _interfaceCheck = true;
                _ipCheck = true;
            }
            else
            {
                if (groupInterface.Equals(printerInterface) || (printerInterface.Equals("NET") && groupInterface.Equals("Network")))
                {
                    _interfaceCheck = true;
                }

                if ((!groupInterface.Equals("NET") && !groupInterface.Equals("Network")) || !printerInterface.Equals("NET"))
                {
                    _ipCheck = true;
                }
                else {
                    if (groupIP.Equals(""))
                    {
                        _ipCheck = true;
                    }
                    else
                    {
                        string[] ipR = groupIP.Split(new string[] { Global.ip_separ }, StringSplitOptions.RemoveEmptyEntries);
                        if (ipR.Length == 2)
                        {
                            if (Parser.Dot2LongIP(ipR[0]) <= Parser.Dot2LongIP(printerIP) && Parser.Dot2LongIP(ipR[1]) >= Parser.Dot2LongIP(printerIP))
                            {
                                _ipCheck = true;
                            }
                        }
                    }
                }
            }

            if (groupModel.Equals(""))
            {
                _modelCheck = true;
            }
            else
            {
                if (groupModel.Equals(printerModel))
                {
                    _modelCheck = true;
                }
            }

            if (_interfaceCheck && _ipCheck && _modelCheck)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void check_row_subgroup(DataGridViewRow r)
        {
            if (this.InvokeRequired)
            {
                Global.CallBack_Row_Par1 g = new Global.CallBack_Row_Par1(check_row_subgroup);
                this.BeginInvoke(g, new object[] { r });
            }
            else
            {
                try
                {
                    String _interface = (String)r.Cells["Column_Interface"].Tag;
                    String key = (String)r.Cells["Column_Key"].Value;
                    if (!this.cbb_subgroup.Text.Equals(Global.language_data["None"].ToString()) 
                        && Global.Group_List.Contains(this.cbb_subgroup.Text)
                        && !((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group)
                    {
                        bool _interfaceCheck = false;
                        bool _ipCheck = false;
                        bool _modelCheck = false;

                        String groupInterface = ((Structure._GroupStruct)Global.Group_List[this.cbb_subgroup.Text]).Column_Interface;
                        String groupIP = ((Structure._GroupStruct)Global.Group_List[this.cbb_subgroup.Text]).Column_IP;
                        String groupModel = ((Structure._GroupStruct)Global.Group_List[this.cbb_subgroup.Text]).Column_Model;
                        String printerInterface = (String)r.Cells["Column_Interface"].Tag;
                        String printerIP = (String)r.Cells["Column_Interface_Info"].Value;
                        String printerModel = (String)r.Cells["Column_Model"].Value;

                        if (groupInterface.Equals(""))
                        {
                            _interfaceCheck = true;
                            _ipCheck = true;
                        }
                        else
                        {
                            if (groupInterface.Equals(printerInterface) || (printerInterface.Equals("NET") && groupInterface.Equals("Network")))
                            {
                                _interfaceCheck = true;
                            }

                            if ((!groupInterface.Equals("NET") && !groupInterface.Equals("Network")) || !printerInterface.Equals("NET"))
                            {
                                _ipCheck = true;
                            }
                            else
                            {
                                if (groupIP.Equals(""))
                                {
                                    _ipCheck = true;
                                }
                                else
                                {
                                    string[] ipR = groupIP.Split(new string[] { Global.ip_separ }, StringSplitOptions.RemoveEmptyEntries);
                                    if (ipR.Length == 2)
                                    {
                                        if (Parser.Dot2LongIP(ipR[0]) <= Parser.Dot2LongIP(printerIP) && Parser.Dot2LongIP(ipR[1]) >= Parser.Dot2LongIP(printerIP))
                                        {
                                            _ipCheck = true;
                                        }
                                    }
                                }
                            }
                        }

                        if (groupModel.Equals(""))
                        {
                            _modelCheck = true;
                        }
                        else
                        {
                            if (groupModel.Equals(printerModel))
                            {
                                _modelCheck = true;
                            }
                        }

                        if (!(_interfaceCheck && _ipCheck && _modelCheck))
                        {
                            ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._not_in_group = true;
                        }
                    }
                }
                catch { }
            }
        }
        private void refresh_manual_name(DataGridViewRow r)
        {
            String _interface = (String)r.Cells["Column_Interface"].Tag;
            String key = (String)r.Cells["Column_Key"].Value;

            if (!((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._manual_name.Equals(""))
            {
                r.Cells["Column_Name"].Value = ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._manual_name;
            }
            else
            {
                r.Cells["Column_Name"].Value = ((Structure.DeviceInfo)(((SortedList)Global.Device_List[_interface])[key]))._printer_name;
            }
        }
        private void load_group_into_combobox()
        {
            String last_select_g = cbb_group.Text;
            String last_select_sg = cbb_subgroup.Text;

            cbb_group.Items.Clear();
            cbb_subgroup.Items.Clear();

            bool _filterChecj = false;

            if (Global.LoginUser.Equals(""))
            {
                _filterChecj = true;
            }
            else if (((Structure._UserStruct)Global.User_List[Global.LoginUser]).Admin)
            {
                _filterChecj = true;
            }

            cbb_group.Items.Insert(0, Global.language_data["All"].ToString());
            for (int i = 0; i < Global.Group_List.Count; i++)
            {
                if (_filterChecj)
                    cbb_group.Items.Add(Global.Group_List.GetKey(i));
                else if (((Structure._UserStruct)Global.User_List[Global.LoginUser]).AvalibleGroup.Contains((String)Global.Group_List.GetKey(i)))
                    cbb_group.Items.Add(Global.Group_List.GetKey(i));
            }
            if (Global.Group_List.Contains(last_select_g))
            {
                cbb_group.Text = last_select_g;
            }
            else
            {
                cbb_group.SelectedIndex = 0;
            }


            cbb_subgroup.Items.Insert(0, Global.language_data["None"].ToString());
            for (int i = 0; i < Global.Group_List.Count; i++)
            {
                if (_filterChecj)
                    cbb_subgroup.Items.Add(Global.Group_List.GetKey(i));
                else if (((Structure._UserStruct)Global.User_List[Global.LoginUser]).AvalibleGroup.Contains((String)Global.Group_List.GetKey(i)))
                    cbb_subgroup.Items.Add(Global.Group_List.GetKey(i));
            }
            if (Global.Group_List.Contains(last_select_sg))
            {
                cbb_subgroup.Text = last_select_sg;
            }
            else
            {
                cbb_subgroup.SelectedIndex = 0;
            }
        }

        private void cbb_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkbox_CheckAll.Checked = false;
            if ((sender as ToolStripComboBox).Equals(this.cbb_group))
            {
                if (cbb_group.Text.Equals(Global.language_data["All"].ToString()))
                {
                    this.cbb_subgroup.Enabled = false;
                }
                else 
                { 
                    this.cbb_subgroup.Enabled = true;
                }

                if (cbb_subgroup.Items.Count > 0 && cbb_subgroup.SelectedIndex != 0)
                {
                    cbb_subgroup.SelectedIndex = 0;
                }
            }
            
            foreach (DataGridViewRow r in dataGridView_Device.Rows)
            {
                r.Cells["Column_Check"].Value = false;
                check_row_group(r);
                check_row_subgroup(r);
                refresh_row_visible(r);
            }
        }
        private void EnableButton(Button btn, bool _enable)
        {
            if (this.InvokeRequired)
            {
                Global.CallBack_Button_Par1_Bool_Par2 b = new Global.CallBack_Button_Par1_Bool_Par2(EnableButton);
                this.BeginInvoke(b, new object[] { btn, _enable });
            }
            else
            {
                btn.Enabled = _enable;
            }
        }
        private void Row_Visible(DataGridViewRow r, bool _visible)
        {
            if (this.InvokeRequired)
            {
                Global.CallBack_Row_Par1_Bool_Par2 d = new Global.CallBack_Row_Par1_Bool_Par2(Row_Visible);
                this.BeginInvoke(d, new object[] { r, _visible });
            }
            else
            {
                if (r.Index != -1)
                {
                    r.Visible = _visible;
                }
            }
        }
        private void abort_thread()
        {
            if (t_auto_refesh.IsAlive)
            {
                try
                {
                    t_auto_refesh.Abort();
                }
                catch (Exception ea) { Console.WriteLine(ea.StackTrace); }
            }

            if (t_auto_refesh_snmp.IsAlive)
            {
                try
                {
                    t_auto_refesh_snmp.Abort();
                }
                catch (Exception ec) { Console.WriteLine(ec.StackTrace); }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.dataGridView_Device = new System.Windows.Forms.DataGridView();
            this.Column_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Status = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Interface = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_Interface_Info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Mileage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SMBCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SMBLife = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_LastUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip_Printer = new System.Windows.Forms.ToolStrip();
            this.btn_add_printer = new System.Windows.Forms.ToolStripButton();
            this.btn_refresh_status = new System.Windows.Forms.ToolStripButton();
            this.btn_remove_printer = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Utilities = new System.Windows.Forms.ToolStrip();
            this.btn_cmd_tool = new System.Windows.Forms.ToolStripButton();
            this.btn_dl_file = new System.Windows.Forms.ToolStripButton();
            this.btn_bmp_font = new System.Windows.Forms.ToolStripButton();
            this.btn_preview = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Configuration = new System.Windows.Forms.ToolStrip();
            this.btn_printer_conf = new System.Windows.Forms.ToolStripButton();
            this.btn_rtc_setup = new System.Windows.Forms.ToolStripButton();
            this.btn_mqtt_setup = new System.Windows.Forms.ToolStripButton();
            this.btn_records = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_calibrate = new System.Windows.Forms.ToolStripButton();
            this.btn_reset = new System.Windows.Forms.ToolStripButton();
            this.btn_default = new System.Windows.Forms.ToolStripButton();
            this.btn_test_page = new System.Windows.Forms.ToolStripButton();
            this.btn_conf_page = new System.Windows.Forms.ToolStripButton();
            this.btn_ignore_bas = new System.Windows.Forms.ToolStripButton();
            this.btn_enter_lmod = new System.Windows.Forms.ToolStripButton();
            this.btn_exit_lmod = new System.Windows.Forms.ToolStripButton();
            this.btn_wifi_default = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_System = new System.Windows.Forms.ToolStrip();
            this.btn_user = new System.Windows.Forms.ToolStripButton();
            this.btn_alert = new System.Windows.Forms.ToolStripButton();
            this.btn_manual_name = new System.Windows.Forms.ToolStripButton();
            this.btn_settings = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Group = new System.Windows.Forms.ToolStrip();
            this.label_Group = new System.Windows.Forms.ToolStripLabel();
            this.cbb_group = new System.Windows.Forms.ToolStripComboBox();
            this.cbb_subgroup = new System.Windows.Forms.ToolStripComboBox();
            this.btn_edit_group = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Device)).BeginInit();
            this.toolStrip_Printer.SuspendLayout();
            this.toolStrip_Utilities.SuspendLayout();
            this.toolStrip_Configuration.SuspendLayout();
            this.toolStrip_System.SuspendLayout();
            this.toolStrip_Group.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dataGridView_Device);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Printer);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Configuration);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Utilities);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_System);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Group);
            // 
            // dataGridView_Device
            // 
            this.dataGridView_Device.AllowUserToAddRows = false;
            this.dataGridView_Device.AllowUserToDeleteRows = false;
            this.dataGridView_Device.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Device, "dataGridView_Device");
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Device.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Device.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Device.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Check,
            this.Column_Status,
            this.Column_Name,
            this.Column_Interface,
            this.Column_Interface_Info,
            this.Column_Model,
            this.Column_Version,
            this.Column_Serial,
            this.Column_Mileage,
            this.Column_SMBCap,
            this.Column_SMBLife,
            this.Column_LastUpdate,
            this.Column_Key});
            this.dataGridView_Device.Name = "dataGridView_Device";
            this.dataGridView_Device.ReadOnly = true;
            this.dataGridView_Device.RowHeadersVisible = false;
            this.dataGridView_Device.RowTemplate.Height = 24;
            this.dataGridView_Device.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Device.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Device_CellClick);
            this.dataGridView_Device.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Device_CellDoubleClick);
            this.dataGridView_Device.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Device_CellValueChanged);
            this.dataGridView_Device.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Device_Scroll);
            this.dataGridView_Device.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_Device_MouseDown);
            // 
            // Column_Check
            // 
            resources.ApplyResources(this.Column_Check, "Column_Check");
            this.Column_Check.Name = "Column_Check";
            this.Column_Check.ReadOnly = true;
            this.Column_Check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Status
            // 
            resources.ApplyResources(this.Column_Status, "Column_Status");
            this.Column_Status.Name = "Column_Status";
            this.Column_Status.ReadOnly = true;
            this.Column_Status.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Name
            // 
            resources.ApplyResources(this.Column_Name, "Column_Name");
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Interface
            // 
            resources.ApplyResources(this.Column_Interface, "Column_Interface");
            this.Column_Interface.Name = "Column_Interface";
            this.Column_Interface.ReadOnly = true;
            this.Column_Interface.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Interface_Info
            // 
            resources.ApplyResources(this.Column_Interface_Info, "Column_Interface_Info");
            this.Column_Interface_Info.Name = "Column_Interface_Info";
            this.Column_Interface_Info.ReadOnly = true;
            this.Column_Interface_Info.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Interface_Info.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Model
            // 
            resources.ApplyResources(this.Column_Model, "Column_Model");
            this.Column_Model.Name = "Column_Model";
            this.Column_Model.ReadOnly = true;
            // 
            // Column_Version
            // 
            resources.ApplyResources(this.Column_Version, "Column_Version");
            this.Column_Version.Name = "Column_Version";
            this.Column_Version.ReadOnly = true;
            // 
            // Column_Serial
            // 
            resources.ApplyResources(this.Column_Serial, "Column_Serial");
            this.Column_Serial.Name = "Column_Serial";
            this.Column_Serial.ReadOnly = true;
            // 
            // Column_Mileage
            // 
            resources.ApplyResources(this.Column_Mileage, "Column_Mileage");
            this.Column_Mileage.Name = "Column_Mileage";
            this.Column_Mileage.ReadOnly = true;
            // 
            // Column_SMBCap
            // 
            resources.ApplyResources(this.Column_SMBCap, "Column_SMBCap");
            this.Column_SMBCap.Name = "Column_SMBCap";
            this.Column_SMBCap.ReadOnly = true;
            // 
            // Column_SMBLife
            // 
            resources.ApplyResources(this.Column_SMBLife, "Column_SMBLife");
            this.Column_SMBLife.Name = "Column_SMBLife";
            this.Column_SMBLife.ReadOnly = true;
            // 
            // Column_LastUpdate
            // 
            resources.ApplyResources(this.Column_LastUpdate, "Column_LastUpdate");
            this.Column_LastUpdate.Name = "Column_LastUpdate";
            this.Column_LastUpdate.ReadOnly = true;
            // 
            // Column_Key
            // 
            resources.ApplyResources(this.Column_Key, "Column_Key");
            this.Column_Key.Name = "Column_Key";
            this.Column_Key.ReadOnly = true;
            // 
            // toolStrip_Printer
            // 
            resources.ApplyResources(this.toolStrip_Printer, "toolStrip_Printer");
            this.toolStrip_Printer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_add_printer,
            this.btn_refresh_status,
            this.btn_remove_printer});
            this.toolStrip_Printer.Name = "toolStrip_Printer";
            // 
            // btn_add_printer
            // 
            this.btn_add_printer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_add_printer, "btn_add_printer");
            this.btn_add_printer.Name = "btn_add_printer";
            // 
            // btn_refresh_status
            // 
            this.btn_refresh_status.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_refresh_status, "btn_refresh_status");
            this.btn_refresh_status.Name = "btn_refresh_status";
            // 
            // btn_remove_printer
            // 
            this.btn_remove_printer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_remove_printer, "btn_remove_printer");
            this.btn_remove_printer.Name = "btn_remove_printer";
            // 
            // toolStrip_Utilities
            // 
            resources.ApplyResources(this.toolStrip_Utilities, "toolStrip_Utilities");
            this.toolStrip_Utilities.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_cmd_tool,
            this.btn_dl_file,
            this.btn_bmp_font,
            this.btn_preview});
            this.toolStrip_Utilities.Name = "toolStrip_Utilities";
            // 
            // btn_cmd_tool
            // 
            this.btn_cmd_tool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_cmd_tool, "btn_cmd_tool");
            this.btn_cmd_tool.Name = "btn_cmd_tool";
            // 
            // btn_dl_file
            // 
            this.btn_dl_file.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_dl_file, "btn_dl_file");
            this.btn_dl_file.Name = "btn_dl_file";
            // 
            // btn_bmp_font
            // 
            this.btn_bmp_font.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_bmp_font, "btn_bmp_font");
            this.btn_bmp_font.Name = "btn_bmp_font";
            // 
            // btn_preview
            // 
            this.btn_preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_preview, "btn_preview");
            this.btn_preview.Name = "btn_preview";
            // 
            // toolStrip_Configuration
            // 
            resources.ApplyResources(this.toolStrip_Configuration, "toolStrip_Configuration");
            this.toolStrip_Configuration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_printer_conf,
            this.btn_rtc_setup,
            this.btn_mqtt_setup,
            this.btn_records,
            this.toolStripSeparator1,
            this.btn_calibrate,
            this.btn_reset,
            this.btn_default,
            this.btn_test_page,
            this.btn_conf_page,
            this.btn_ignore_bas,
            this.btn_enter_lmod,
            this.btn_exit_lmod,
            this.btn_wifi_default});
            this.toolStrip_Configuration.Name = "toolStrip_Configuration";
            // 
            // btn_printer_conf
            // 
            this.btn_printer_conf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_printer_conf, "btn_printer_conf");
            this.btn_printer_conf.Name = "btn_printer_conf";
            // 
            // btn_rtc_setup
            // 
            this.btn_rtc_setup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_rtc_setup, "btn_rtc_setup");
            this.btn_rtc_setup.Name = "btn_rtc_setup";
            // 
            // btn_mqtt_setup
            // 
            this.btn_mqtt_setup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_mqtt_setup, "btn_mqtt_setup");
            this.btn_mqtt_setup.Name = "btn_mqtt_setup";
            // 
            // btn_records
            // 
            this.btn_records.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_records, "btn_records");
            this.btn_records.Name = "btn_records";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btn_calibrate
            // 
            this.btn_calibrate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_calibrate, "btn_calibrate");
            this.btn_calibrate.Name = "btn_calibrate";
            // 
            // btn_reset
            // 
            this.btn_reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_reset, "btn_reset");
            this.btn_reset.Name = "btn_reset";
            // 
            // btn_default
            // 
            this.btn_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_default, "btn_default");
            this.btn_default.Name = "btn_default";
            // 
            // btn_test_page
            // 
            this.btn_test_page.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_test_page, "btn_test_page");
            this.btn_test_page.Name = "btn_test_page";
            // 
            // btn_conf_page
            // 
            this.btn_conf_page.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_conf_page, "btn_conf_page");
            this.btn_conf_page.Name = "btn_conf_page";
            // 
            // btn_ignore_bas
            // 
            this.btn_ignore_bas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_ignore_bas, "btn_ignore_bas");
            this.btn_ignore_bas.Name = "btn_ignore_bas";
            // 
            // btn_enter_lmod
            // 
            this.btn_enter_lmod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_enter_lmod, "btn_enter_lmod");
            this.btn_enter_lmod.Name = "btn_enter_lmod";
            // 
            // btn_exit_lmod
            // 
            this.btn_exit_lmod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_exit_lmod, "btn_exit_lmod");
            this.btn_exit_lmod.Name = "btn_exit_lmod";
            // 
            // btn_wifi_default
            // 
            this.btn_wifi_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_wifi_default, "btn_wifi_default");
            this.btn_wifi_default.Name = "btn_wifi_default";
            // 
            // toolStrip_System
            // 
            resources.ApplyResources(this.toolStrip_System, "toolStrip_System");
            this.toolStrip_System.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_user,
            this.btn_alert,
            this.btn_manual_name,
            this.btn_settings});
            this.toolStrip_System.Name = "toolStrip_System";
            // 
            // btn_user
            // 
            this.btn_user.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_user, "btn_user");
            this.btn_user.Name = "btn_user";
            // 
            // btn_alert
            // 
            this.btn_alert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_alert, "btn_alert");
            this.btn_alert.Name = "btn_alert";
            // 
            // btn_manual_name
            // 
            this.btn_manual_name.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_manual_name, "btn_manual_name");
            this.btn_manual_name.Name = "btn_manual_name";
            // 
            // btn_settings
            // 
            this.btn_settings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_settings, "btn_settings");
            this.btn_settings.Name = "btn_settings";
            // 
            // toolStrip_Group
            // 
            resources.ApplyResources(this.toolStrip_Group, "toolStrip_Group");
            this.toolStrip_Group.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_Group,
            this.cbb_group,
            this.cbb_subgroup,
            this.btn_edit_group});
            this.toolStrip_Group.Name = "toolStrip_Group";
            // 
            // label_Group
            // 
            this.label_Group.Name = "label_Group";
            resources.ApplyResources(this.label_Group, "label_Group");
            // 
            // cbb_group
            // 
            this.cbb_group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_group.Name = "cbb_group";
            resources.ApplyResources(this.cbb_group, "cbb_group");
            this.cbb_group.SelectedIndexChanged += new System.EventHandler(this.cbb_group_SelectedIndexChanged);
            // 
            // cbb_subgroup
            // 
            this.cbb_subgroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_subgroup.Name = "cbb_subgroup";
            resources.ApplyResources(this.cbb_subgroup, "cbb_subgroup");
            this.cbb_subgroup.SelectedIndexChanged += new System.EventHandler(this.cbb_group_SelectedIndexChanged);
            // 
            // btn_edit_group
            // 
            this.btn_edit_group.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_edit_group, "btn_edit_group");
            this.btn_edit_group.Name = "btn_edit_group";
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // dataGridViewImageColumn1
            // 
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewImageColumn2
            // 
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Device)).EndInit();
            this.toolStrip_Printer.ResumeLayout(false);
            this.toolStrip_Printer.PerformLayout();
            this.toolStrip_Utilities.ResumeLayout(false);
            this.toolStrip_Utilities.PerformLayout();
            this.toolStrip_Configuration.ResumeLayout(false);
            this.toolStrip_Configuration.PerformLayout();
            this.toolStrip_System.ResumeLayout(false);
            this.toolStrip_System.PerformLayout();
            this.toolStrip_Group.ResumeLayout(false);
            this.toolStrip_Group.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

/*
 * Lets the user pick a USB, COM or LPT printer connection, or the rbtn_Scan option, and registers
 * the chosen device in the shared Global.Device_List. On construction it localizes the captions,
 * probes attached USB devices through SearchUSB into UsbInfoList and cmb_USB, clears
 * Global.newDevice and seeds default RS232 settings. Pressing OK builds a Structure.DeviceInfo for
 * the checked interface and probes it with GetDeviceInfo for USB and COM. The device is added
 * under that interface's list only if its key is absent, and is also recorded in Global.newDevice
 * for the caller. The caller reads the outcome from DialogResult: OK after a successful probe or
 * an LPT entry, Retry for rbtn_Scan.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using VELSANIX.GlobalData;
using Localization;
using Connection = VELSANIX.GlobalData.Connection;

namespace App.Devices
{
	public class DeviceSelectDialog : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton rbtn_USB;
		private System.Windows.Forms.RadioButton rbtn_Scan;
		private System.Windows.Forms.RadioButton rbtn_CommPort;
		private System.Windows.Forms.RadioButton rbtn_Lpt;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.ComboBox cmb_USB;
		private System.Windows.Forms.ComboBox cmb_Lpt;
		private System.Windows.Forms.ComboBox cmb_CommPort;
		private System.Windows.Forms.Button btn_RS232Setting;
		private System.Windows.Forms.Button btn_Search;
		/// <summary>
		/// Each entry is {display name, status text or empty, device key}; entries are added in the
		/// same order as the cmb_USB items, so cmb_USB.SelectedIndex indexes this list directly.
		/// </summary>
		List<string[]> UsbInfoList = new List<string[]>();
		/// <summary>
		/// Serial settings handed to Connection.COM on OK; init_form fills in defaults and
		/// Btn_RS232Setting_Click passes this by ref to VELSANIX.RS232Setup.
		/// </summary>
		Structure._RS232Setting rs232_Config = new Structure._RS232Setting();
		public DeviceSelectDialog()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// init_form uses the controls created by InitializeComponent, so it must run after it.
			init_form();
		}
		void init_form()
		{
			// Captions are looked up in Global.language_data by cached keys, replacing the fixed
			// texts set in InitializeComponent.
			this.Text = Global.language_data[LazyStrings.CachedString544()].ToString();
			rbtn_Scan.Text = Global.language_data[LazyStrings.CachedString466()].ToString();
			this.btn_OK.Text = Global.language_data[LazyStrings.CachedString39()].ToString();
			// Both lists are filled in InitializeComponent, so index 0 exists; cmb_USB is filled
			// separately by SearchUSB below.
			this.cmb_CommPort.SelectedIndex = 0;
			this.cmb_Lpt.SelectedIndex = 0;
			
			SearchUSB();
			
			// SearchUSB already selects the first item when the list is non-empty, so this repeats
			// that selection.
			if(this.cmb_USB.Items.Count > 0)
				this.cmb_USB.SelectedIndex = 0;
			// Global.newDevice is meant to hold only devices added while this dialog is open; it
			// is cleared here and filled in Btn_OK_Click.
			Global.newDevice.Clear();

			// Checking the USB button raises Rbtn_USB_CheckedChanged, which enables only the USB
			// controls.
			this.rbtn_USB.Checked = true;

			ToolTip setting_ToolTip = new ToolTip();
			setting_ToolTip.SetToolTip(this.btn_Search, Global.language_data[LazyStrings.CachedString545()].ToString());
			setting_ToolTip.SetToolTip(this.btn_RS232Setting, Global.language_data[LazyStrings.CachedString546()].ToString());

			// The default port number is the same cached string as the first cmb_CommPort item;
			// Btn_OK_Click overwrites it with the selected port anyway.
			rs232_Config.comport_portnumber = LazyStrings.CachedString469();
			rs232_Config.comport_baudrate = LazyStrings.CachedString470();
			rs232_Config.comport_databit = LazyStrings.CachedString420();
			rs232_Config.comport_parity = LazyStrings.CachedString402();
			rs232_Config.comport_stopbit = LazyStrings.CachedString434();

		}

		/// <summary>
		/// Shared CheckedChanged handler for all four radio buttons: it picks a branch by the
		/// sender's Name, matching the names assigned in InitializeComponent, and enables only that
		/// interface's controls; the rbtn_Scan branch disables all of them.
		/// </summary>
		void Rbtn_USB_CheckedChanged(object sender, EventArgs e)
		{
			string strDeviceType = ((RadioButton)sender).Name;
			
			if (strDeviceType == LazyStrings.CachedString54())
			{
				this.cmb_USB.Enabled = true;
				this.btn_Search.Enabled = true;

				this.cmb_CommPort.Enabled = false;
				this.btn_RS232Setting.Enabled = false;

				this.cmb_Lpt.Enabled = false;
			}
			else if(strDeviceType == LazyStrings.CachedString489())
			{
				this.cmb_USB.Enabled = false;
				this.btn_Search.Enabled = false;

				this.cmb_CommPort.Enabled = true;
				this.btn_RS232Setting.Enabled = true;

				this.cmb_Lpt.Enabled = false;
			}
			else if (strDeviceType == LazyStrings.CachedString490())
			{
				this.cmb_USB.Enabled = false;
				this.btn_Search.Enabled = false;

				this.cmb_CommPort.Enabled = false;
				this.btn_RS232Setting.Enabled = false;

				this.cmb_Lpt.Enabled = true;
			}
			else if (strDeviceType == LazyStrings.CachedString491())
			{
				this.cmb_USB.Enabled = false;
				this.btn_Search.Enabled = false;

				this.cmb_CommPort.Enabled = false;
				this.btn_RS232Setting.Enabled = false;

				this.cmb_Lpt.Enabled = false;
			}
		}
		/// <summary>
		/// Builds a Structure.DeviceInfo for the checked radio button, blanking its text fields and
		/// stamping both update times with the same instant. Close runs at the end of every path
		/// except the duplicate COM port return, including after a failed probe's message, so the
		/// caller must check DialogResult.
		/// </summary>
		void Btn_OK_Click(object sender, EventArgs e)
		{
			if ( this.rbtn_USB.Checked )
			{
				// SelectedIndex is -1 when the search found nothing, so UsbInfoList is not indexed
				// in that case.
				if (cmb_USB.SelectedIndex >= 0)
				{
					this.Cursor = Cursors.WaitCursor;					

					Structure.DeviceInfo deviceInfo = new Structure.DeviceInfo();
					// Element 2 is the key from SearchSupportedUSBDevice; the same value becomes
					// _device_key, which is what SearchUSB checks to skip already registered
					// devices.
					deviceInfo._io_interface = new Connection.USB(UsbInfoList[cmb_USB.SelectedIndex][2], ref deviceInfo);
					deviceInfo._io_interface_info = "USB";
					deviceInfo._device_key = UsbInfoList[cmb_USB.SelectedIndex][2];
					deviceInfo._model_name = UsbInfoList[cmb_USB.SelectedIndex][0].Trim();
					deviceInfo._fw_version = "";
					deviceInfo._printer_name = "";
					deviceInfo._battery_capacity = "";
					deviceInfo._battery_health = "";
					deviceInfo._download_remark = "";
					deviceInfo._dpi = "";
					deviceInfo._eth_mac = "";
					deviceInfo._mileage = "";
					deviceInfo._not_in_group = false;
					deviceInfo._selected = false;
					deviceInfo._serial = "";
					deviceInfo._wifi_mac = "";
					deviceInfo._wifi_version = "";
					deviceInfo._last_update_time = DateTime.Now;
					deviceInfo._last_update_success_time = deviceInfo._last_update_time;
					
					// LastIndexOf > 0 means a match only at position 0 does not count: if
					// devVector[1] starts with the CachedString547 text and holds it nowhere else,
					// the result is 0 and the status falls back to CachedString548, as it does for
					// an empty string (-1).
					if (UsbInfoList[cmb_USB.SelectedIndex][1].LastIndexOf(LazyStrings.CachedString547()) > 0)
					{
						deviceInfo._status = LazyStrings.CachedString547();
					}
					else
						deviceInfo._status = LazyStrings.CachedString548();

					// A return of 0 from GetDeviceInfo is treated as success; any other value
					// shows the error message and leaves the device unregistered.
					if (deviceInfo._io_interface.GetDeviceInfo(false) == 0 )
					{
						// A key already present is not added again, but the dialog still reports
						// OK.
						if ( ! ((SortedList) Global.Device_List[LazyStrings.CachedString532()]).Contains(deviceInfo._device_key))
						{
							((SortedList)Global.Device_List[LazyStrings.CachedString532()]).Add(deviceInfo._device_key, deviceInfo);
							Global.newDevice.Add(deviceInfo);
						}

						this.DialogResult = DialogResult.OK;
						this.Cursor = Cursors.Arrow;
					}
					else
					{
						this.Cursor = Cursors.Arrow;

						Global.messageBox(Global.language_data[LazyStrings.CachedString549()].ToString(), "", null, Utils.MessageBoxExLib.MessageBoxExIcon.None, "", "").Show(this);
					}
				}
				else {
					Global.messageBox(Global.language_data[LazyStrings.CachedString549()].ToString(), "", null, Utils.MessageBoxExLib.MessageBoxExIcon.None, "", "").Show(this);
				}
			}
			else if (this.rbtn_CommPort.Checked)
			{
				// The chosen port replaces whatever port number the RS232 settings hold, so only
				// the other serial fields come from the settings dialog or the defaults.
				rs232_Config.comport_portnumber = this.cmb_CommPort.Text;

				// Checked before opening the port; returning here skips Close, so the user can
				// choose another port.
				if (((SortedList)Global.Device_List[LazyStrings.CachedString533()]).Contains(cmb_CommPort.Text))
				{
					Global.messageBox(string.Format(Global.language_data[LazyStrings.CachedString550()].ToString(),
						this.cmb_CommPort.Text), "", null, Utils.MessageBoxExLib.MessageBoxExIcon.None, "", "").Show(this);
					return;
				}
				this.Cursor = Cursors.WaitCursor;
				Structure.DeviceInfo deviceInfo = new Structure.DeviceInfo();
				deviceInfo._io_interface = new Connection.COM(rs232_Config, ref deviceInfo);
				deviceInfo._io_interface_info = this.cmb_CommPort.Text;
				deviceInfo._device_key = this.cmb_CommPort.Text;
				deviceInfo._model_name = "";
				deviceInfo._fw_version = "";
				deviceInfo._printer_name = "";
				deviceInfo._battery_capacity = "";
				deviceInfo._battery_health = "";
				deviceInfo._download_remark = "";
				deviceInfo._dpi = "";
				deviceInfo._eth_mac = "";
				deviceInfo._mileage = "";
				deviceInfo._not_in_group = false;
				deviceInfo._selected = false;
				deviceInfo._serial = "";
				deviceInfo._wifi_mac = "";
				deviceInfo._wifi_version = "";
				deviceInfo._last_update_time = DateTime.Now;
				deviceInfo._last_update_success_time = deviceInfo._last_update_time;
				// COM devices always start with the CachedString548 status; only USB entries can
				// get CachedString547.
				deviceInfo._status = LazyStrings.CachedString548();

				if (deviceInfo._io_interface.GetDeviceInfo(false) == 0 )
				{
					if ( ! ((SortedList) Global.Device_List[LazyStrings.CachedString533()]).Contains(deviceInfo._device_key))
					{
						((SortedList)Global.Device_List[LazyStrings.CachedString533()]).Add(deviceInfo._device_key, deviceInfo);
						Global.newDevice.Add(deviceInfo);
					}
					this.DialogResult = DialogResult.OK;
					this.Cursor = Cursors.Arrow;
				}
				else
				{
					this.Cursor = Cursors.Arrow;
					
					Global.messageBox(Global.language_data[LazyStrings.CachedString549()].ToString(), "", null, Utils.MessageBoxExLib.MessageBoxExIcon.None, "", "").Show(this);
				}
			}
			else if (this.rbtn_Lpt.Checked)
			{
				// No probe is made for LPT: the entry is registered with the port name as key and
				// printer name, and the result is OK whether or not it was already listed.
				Structure.DeviceInfo deviceInfo = new Structure.DeviceInfo();
				deviceInfo._io_interface = new Connection.LPT(this.cmb_Lpt.Text, ref deviceInfo);
				deviceInfo._io_interface_info = this.cmb_Lpt.Text;
				deviceInfo._device_key = this.cmb_Lpt.Text;
				deviceInfo._status = LazyStrings.CachedString548();
				deviceInfo._model_name = "";
				deviceInfo._fw_version = "";
				deviceInfo._printer_name = this.cmb_Lpt.Text;
				deviceInfo._battery_capacity = "";
				deviceInfo._battery_health = "";
				deviceInfo._download_remark = "";
				deviceInfo._dpi = "";
				deviceInfo._eth_mac = "";
				deviceInfo._mileage = "";
				deviceInfo._not_in_group = false;
				deviceInfo._selected = false;
				deviceInfo._serial = "";
				deviceInfo._wifi_mac = "";
				deviceInfo._wifi_version = "";
				deviceInfo._last_update_time = DateTime.Now;
				deviceInfo._last_update_success_time = deviceInfo._last_update_time;

				if ( ! ((SortedList) Global.Device_List[LazyStrings.CachedString47()]).Contains(deviceInfo._device_key))
				{
					((SortedList)Global.Device_List[LazyStrings.CachedString47()]).Add(deviceInfo._device_key, deviceInfo);
					Global.newDevice.Add(deviceInfo);
				}

				this.DialogResult = DialogResult.OK;
			}
            else if (this.rbtn_Scan.Checked)
            {
				// Retry registers nothing and leaves the follow-up to the caller.
				this.DialogResult = DialogResult.Retry;
			}
			this.Close();
		}

		/// <summary>
		/// The ShowDialog result is ignored; Btn_OK_Click uses whatever rs232_Config holds when OK
		/// is pressed.
		/// </summary>
		void Btn_RS232Setting_Click(object sender, EventArgs e)
		{		
			VELSANIX.RS232Setup RS232setting = new VELSANIX.RS232Setup(ref rs232_Config);
			RS232setting.StartPosition = FormStartPosition.CenterParent;
			RS232setting.ShowDialog();
		}
		
		void Btn_Search_Click(object sender, EventArgs e)
		{
			SearchUSB();
		}
		/// <summary>
		/// Rebuilds UsbInfoList and cmb_USB from scratch: for each supported USB device not yet
		/// registered it may send a reset command, queries its info, extracts a display name in one
		/// of two formats and for some models reads a status line. Devices whose query is empty or
		/// matches neither format are dropped.
		/// </summary>
		void SearchUSB()
		{			
			this.Cursor = Cursors.WaitCursor;
			// Both are cleared together to keep their indexes aligned.
			UsbInfoList.Clear();
			cmb_USB.Items.Clear();
			string[] UsbInfo = Connection.USB.SearchSupportedUSBDevice();
			for(int i=0;i<UsbInfo.Length;i++)
			{
				// skip devices which are already in device_list
				if (((SortedList)Global.Device_List[LazyStrings.CachedString532()]).Contains(UsbInfo[i]))
					continue;

				Connection.USB handle = new Connection.USB(UsbInfo[i]);
				// For device IDs lacking the CachedString551 text, Parser.ExitLineModeCmd is sent
				// over the command port before querying; if the port does not open, the query
				// proceeds anyway.
				if (!UsbInfo[i].Contains(LazyStrings.CachedString551()))
                {
					if (handle.OpenCommandPort())
					{
						handle.SendData(Parser.ExitLineModeCmd, Convert.ToUInt32(Parser.ExitLineModeCmd.Length));
						handle.ClosePort();
					}
                }
                
				// An empty result drops the device.
				string queryResult = Connection.USB.GetUSBDeviceInfo(UsbInfo[i]);
				if (!queryResult.Equals(""))
				{
					if (queryResult.Contains(LazyStrings.CachedString552()) && queryResult.Contains(LazyStrings.CachedString553()))
					{
						string[] devVector = new string[3];

						// The name is the text between the first occurrences of the two markers,
						// starting 5 characters past the start of CachedString552: with that
						// marker at index 10 and CachedString553 at index 30, pos is 15 and t is
						// 15, so Substring takes characters 15 through 29. If the second marker
						// begins fewer than 5 characters after the first, t is negative and
						// Substring throws.
						int pos = queryResult.IndexOf(LazyStrings.CachedString552())+5;
						int t = queryResult.IndexOf(LazyStrings.CachedString553())-pos;
						devVector[0] = queryResult.Substring(pos, t);
						// Stays empty unless the status query below succeeds.
						devVector[1] = "";
						devVector[2] = UsbInfo[i];

						// Only names containing one of these five texts get the extra status
						// query.
						if (devVector[0].Contains(LazyStrings.CachedString554()) 
								|| devVector[0].Contains(LazyStrings.CachedString555()) 
								|| devVector[0].Contains(LazyStrings.CachedString556()) 
								|| devVector[0].Contains(LazyStrings.CachedString557()) 
								|| devVector[0].Contains(LazyStrings.CachedString558()))
						{
							if (handle.OpenCommandPort())
							{
								string retData = "";
								byte[] cmd = System.Text.Encoding.UTF8.GetBytes(LazyStrings.CachedString559());
								// The reply to this first command is discarded; only the second
								// command's reply, when CheckKeyword returns 0, is parsed.
								handle.CheckKeyword(cmd, LazyStrings.CachedString560(), ref retData, false, 0);
								cmd = System.Text.Encoding.UTF8.GetBytes(LazyStrings.CachedString561());

								if (handle.CheckKeyword(cmd, LazyStrings.CachedString560(), ref retData, false, 0) == 0)
								{
									string strRes = Parser.SplitDiagResult(retData);
									if (strRes.Contains(LazyStrings.CachedString562()))
									{
										// devVector[1] becomes everything after the first
										// CachedString562 marker, and Btn_OK_Click later searches
										// it for CachedString547.
										devVector[1] = strRes.Substring(strRes.IndexOf(LazyStrings.CachedString562()) + LazyStrings.CachedString562().Length);
									}
								}
								handle.ClosePort();
							}
						}

						UsbInfoList.Add(devVector);
					}
					else if (queryResult.Contains(LazyStrings.CachedString563()))
					{
						// Group 1 captures from just after "(word:digits" through the first
						// "(USB)" followed by ")": for "(ABC:12 Model X (USB))" it yields " Model
						// X (USB)", leading space included. No match drops the device.
						string pattern = @"\(\w+:\d+(.*?\(USB\))\)";
						Match match = Regex.Match(queryResult, pattern);
						if (match.Success)
						{
							string extracted = match.Groups[1].Value;
							string[] devVector = new string[3];
							devVector[0] = extracted;
							devVector[1] = "";
							devVector[2] = UsbInfo[i];
							UsbInfoList.Add(devVector);
						}
					}
				}
			}	
			
			// Items are added in list order, which keeps cmb_USB indexes equal to UsbInfoList
			// indexes.
			for (int i = 0; i < UsbInfoList.Count; i++)
			{
				this.cmb_USB.Items.Add(UsbInfoList[i][0]);
			}
			
			if(this.cmb_USB.Items.Count > 0)
				this.cmb_USB.SelectedIndex = 0;
			this.Cursor = Cursors.Arrow;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the Name values set here are what Rbtn_USB_CheckedChanged compares, all
		/// four radio buttons share that handler, and minimum and maximum size are both 270 by 240
		/// so the form cannot be resized. The LPT combo gets four fixed entries and the COM combo a
		/// fixed port list whose first item matches the default RS232 port.
		/// </summary>
		void InitializeComponent()
		{
			this.rbtn_USB = new System.Windows.Forms.RadioButton();
			this.rbtn_Scan = new System.Windows.Forms.RadioButton();
			this.rbtn_CommPort = new System.Windows.Forms.RadioButton();
			this.rbtn_Lpt = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.cmb_USB = new System.Windows.Forms.ComboBox();
			this.cmb_Lpt = new System.Windows.Forms.ComboBox();
			this.cmb_CommPort = new System.Windows.Forms.ComboBox();
			this.btn_RS232Setting = new System.Windows.Forms.Button();
			this.btn_Search = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rbtn_USB
			// 
			this.rbtn_USB.AutoSize = true;
			this.rbtn_USB.Location = new System.Drawing.Point(25, 25);
			this.rbtn_USB.Name = LazyStrings.CachedString54();
			this.rbtn_USB.Size = new System.Drawing.Size(50, 19);
			this.rbtn_USB.TabIndex = 0;
			this.rbtn_USB.Text = LazyStrings.CachedString532();
			this.rbtn_USB.UseVisualStyleBackColor = true;
			this.rbtn_USB.CheckedChanged += new System.EventHandler(this.Rbtn_USB_CheckedChanged);
			// 
			// rbtn_Scan
			// 
			this.rbtn_Scan.AutoSize = true;
			this.rbtn_Scan.Location = new System.Drawing.Point(25, 124);
			this.rbtn_Scan.Name = LazyStrings.CachedString491();
			this.rbtn_Scan.Size = new System.Drawing.Size(70, 19);
			this.rbtn_Scan.TabIndex = 0;
			this.rbtn_Scan.TabStop = true;
			this.rbtn_Scan.Text = LazyStrings.CachedString466();
			this.rbtn_Scan.UseVisualStyleBackColor = true;
			this.rbtn_Scan.CheckedChanged += new System.EventHandler(this.Rbtn_USB_CheckedChanged);
			// 
			// rbtn_CommPort
			// 
			this.rbtn_CommPort.AutoSize = true;
			this.rbtn_CommPort.Location = new System.Drawing.Point(25, 58);
			this.rbtn_CommPort.Name = LazyStrings.CachedString489();
			this.rbtn_CommPort.Size = new System.Drawing.Size(52, 19);
			this.rbtn_CommPort.TabIndex = 0;
			this.rbtn_CommPort.TabStop = true;
			this.rbtn_CommPort.Text = LazyStrings.CachedString533();
			this.rbtn_CommPort.UseVisualStyleBackColor = true;
			this.rbtn_CommPort.CheckedChanged += new System.EventHandler(this.Rbtn_USB_CheckedChanged);
			// 
			// rbtn_Lpt
			// 
			this.rbtn_Lpt.AutoSize = true;
			this.rbtn_Lpt.Location = new System.Drawing.Point(25, 91);
			this.rbtn_Lpt.Name = LazyStrings.CachedString490();
			this.rbtn_Lpt.Size = new System.Drawing.Size(47, 19);
			this.rbtn_Lpt.TabIndex = 0;
			this.rbtn_Lpt.TabStop = true;
			this.rbtn_Lpt.Text = LazyStrings.CachedString47();
			this.rbtn_Lpt.UseVisualStyleBackColor = true;
			this.rbtn_Lpt.CheckedChanged += new System.EventHandler(this.Rbtn_USB_CheckedChanged);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(90, 167);
			this.btn_OK.Name = LazyStrings.CachedString57();
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = LazyStrings.CachedString39();
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
			// 
			// cmb_USB
			// 
			this.cmb_USB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_USB.FormattingEnabled = true;
			this.cmb_USB.Location = new System.Drawing.Point(95, 21);
			this.cmb_USB.Name = LazyStrings.CachedString531();
			this.cmb_USB.Size = new System.Drawing.Size(111, 23);
			this.cmb_USB.TabIndex = 2;
			// 
			// cmb_Lpt
			// 
			this.cmb_Lpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_Lpt.FormattingEnabled = true;
			this.cmb_Lpt.Items.AddRange(new object[] {
				LazyStrings.CachedString494(),
				LazyStrings.CachedString495(),
				LazyStrings.CachedString496(),
				LazyStrings.CachedString497()});
			this.cmb_Lpt.Location = new System.Drawing.Point(95, 90);
			this.cmb_Lpt.Name = LazyStrings.CachedString498();
			this.cmb_Lpt.Size = new System.Drawing.Size(111, 23);
			this.cmb_Lpt.TabIndex = 2;
			// 
			// cmb_CommPort
			// 
			this.cmb_CommPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_CommPort.FormattingEnabled = true;
			this.cmb_CommPort.Items.AddRange(new object[] {
				LazyStrings.CachedString469(),
				LazyStrings.CachedString499(),
				LazyStrings.CachedString500(),
				LazyStrings.CachedString501(),
				LazyStrings.CachedString502(),
				LazyStrings.CachedString503(),
				LazyStrings.CachedString504(),
				LazyStrings.CachedString505(),
				LazyStrings.CachedString506(),
				LazyStrings.CachedString507(),
				LazyStrings.CachedString508(),
				LazyStrings.CachedString509(),
				LazyStrings.CachedString510(),
				LazyStrings.CachedString511(),
				LazyStrings.CachedString512(),
				LazyStrings.CachedString513(),
				LazyStrings.CachedString514(),
				LazyStrings.CachedString515(),
				LazyStrings.CachedString516(),
				LazyStrings.CachedString517(),
				LazyStrings.CachedString518(),
				LazyStrings.CachedString519(),
				LazyStrings.CachedString520(),
				LazyStrings.CachedString521(),
				LazyStrings.CachedString522(),
				LazyStrings.CachedString523(),
				LazyStrings.CachedString524(),
				LazyStrings.CachedString525(),
				LazyStrings.CachedString526(),
				LazyStrings.CachedString527(),
				LazyStrings.CachedString528(),
				LazyStrings.CachedString529()});
			this.cmb_CommPort.Location = new System.Drawing.Point(95, 57);
			this.cmb_CommPort.Name = LazyStrings.CachedString530();
			this.cmb_CommPort.Size = new System.Drawing.Size(111, 23);
			this.cmb_CommPort.TabIndex = 2;
			// 
			// btn_RS232Setting
			// 
			this.btn_RS232Setting.BackgroundImage = (System.Drawing.Image)ImageResources.X();
			this.btn_RS232Setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn_RS232Setting.Location = new System.Drawing.Point(212, 56);
			this.btn_RS232Setting.Name = LazyStrings.CachedString493();
			this.btn_RS232Setting.Size = new System.Drawing.Size(23, 23);
			this.btn_RS232Setting.TabIndex = 3;
			this.btn_RS232Setting.UseVisualStyleBackColor = true;
			this.btn_RS232Setting.Click += new System.EventHandler(this.Btn_RS232Setting_Click);
			// 
			// btn_Search
			// 
			this.btn_Search.BackgroundImage = (System.Drawing.Image)ImageResources.t();
			this.btn_Search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn_Search.Location = new System.Drawing.Point(212, 20);
			this.btn_Search.Name = LazyStrings.CachedString492();
			this.btn_Search.Size = new System.Drawing.Size(23, 23);
			this.btn_Search.TabIndex = 3;
			this.btn_Search.UseVisualStyleBackColor = true;
			this.btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
			// 
			// DeviceSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(254, 201);
			this.Controls.Add(this.btn_Search);
			this.Controls.Add(this.btn_RS232Setting);
			this.Controls.Add(this.cmb_Lpt);
			this.Controls.Add(this.cmb_CommPort);
			this.Controls.Add(this.cmb_USB);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.rbtn_USB);
			this.Controls.Add(this.rbtn_Lpt);
			this.Controls.Add(this.rbtn_CommPort);
			this.Controls.Add(this.rbtn_Scan);
			this.Font = new System.Drawing.Font("微軟正黑體", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(270, 240);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(270, 240);
			this.Name = LazyStrings.CachedString565();
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = LazyStrings.CachedString544();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

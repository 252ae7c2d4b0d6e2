/*
 * Holds process-wide state in static fields that screens and worker threads read and write
 * directly. Some fields are computed once during static initialisation: DirPath, which also
 * creates the data folder, and DiscoveryAddress, read from the configuration file. The run-state
 * fields are volatile so that a flag set on one thread is seen by loops on another. All the
 * messageBox overloads end in the six-argument one, which builds the box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Utils.MessageBoxExLib;

namespace VELSANIX.GlobalData
{
    /// <summary>
    /// The program's shared state: the settings loaded from the registry at start, the printer and
    /// group lists, the job flags, and the small helpers every screen uses.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Callback shapes passed between screens and threads; each name gives its parameter types.
        /// </summary>
        public delegate void CallBack_Par0();
        public delegate void CallBack_Bool_Par1(bool b);
        public delegate void CallBack_Int_Par1(int i);
        public delegate void CallBack_String_Par1(string s);
        public delegate void CallBack_Obj_Par1(object o);
        public delegate void CallBack_Obj_Par1_Obj_Par2(object o1, object o2);
        public delegate void CallBack_Row_Par1(DataGridViewRow r);
        public delegate void CallBack_Row_Par1_Bool_Par2(DataGridViewRow r, bool b);
        public delegate void CallBack_Button_Par1_Bool_Par2(Button btn, bool b);
        public delegate void CallBack_Device_Par1_DGVR_Par2(Structure.DeviceInfo d, DataGridViewRow r);

        public enum MsgBoxButtons { OK, YesNo }

        // About box
        public static string SWName = "VELSANIX";
        public static string Version = "1";
        public static string SubVersion = "0";
        public static string Beta = "0";
        public static string Sepecial = "0";

        // Feature switches
        public static bool OpenReportingFunction = true;
        public static bool OpenInitWiFiBeforeSettingFunction = true;
        public static bool Support_codepage_864 = true;
        public static bool CreateErrorLog = true;

        // Settings (Form1.load_registry falls back to these)
        public static int FormWidth = 1024;
        public static int FormHeight = 640;
        public static bool Startup = false;
        public static bool ShowOffline = true;
        public static bool AutoRefresh = true;
        /// <summary>
        /// Interval settings are kept as display text such as "5 min" and "24 hours", not as
        /// numbers.
        /// </summary>
        public static string TimeInterval = "5 min";
        public static bool AutoRenewIP = true;
        public static string TimeInterval_RenewIP = "24 hours";
        public static int AlertDeleteDays = 30;
        public static bool Model_Visible = true;
        public static bool Version_Visible = true;
        public static bool Serial_Visible = true;
        public static bool Mileage_Visible = true;
        public static bool BattCap_Visible = true;
        public static bool BattLife_Visible = true;
        public static bool LastUpdate_Visible = true;
        public static bool BattCap_Remaining_Enable = true;
        public static int BattCap_Remaining_Value = 20;

        // Run state
        public static volatile bool AutoRefreshStop = false;
        public static volatile bool IsRestart = false;
        public static volatile bool ProgressFinished = false;
        public static volatile bool ConfigurationPageIsShow = false;
        /// <summary>
        /// Holds a JOB_FLAG value as int and starts at JOB_FLAG_FREE.
        /// </summary>
        public static volatile int jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
        public static volatile int progress_MakeFont = 0;
        public static volatile int CompleteAddNetThread = 0;
        /// <summary>
        /// Two separate sources, so cancelling the SNMP work leaves other jobs running and the
        /// reverse; a source once cancelled stays cancelled, so starting again needs a new
        /// instance.
        /// </summary>
        public static CancellationTokenSource cts = new CancellationTokenSource();
        public static CancellationTokenSource cts_SNMP = new CancellationTokenSource();
        /// <summary>
        /// Empty means nobody is logged in, which CheckPermission treats as full permission.
        /// </summary>
        public static string LoginUser = "";

        // Limits
        public static int ConnectTimeOut = 3000;
        public static int MaxThread = 10;
        public static int MaxTask = 10;
        public static int MaxThread_snmp = 64;
        public static int Auto_Scan_TPH_Duration = 50;

        /// <summary>
        /// Where the network search sends its discovery request: the limited broadcast unless the
        /// program's configuration (appSettings "DiscoveryAddress") names another address.
        /// </summary>
        public static string DiscoveryAddress = ConfigurationManager.AppSettings["DiscoveryAddress"] ?? "255.255.255.255";

        // Stored data
        public static string DirPath = GetDirPath();
        public static string DeviceListName = "DeviceList.dat";
        public static string AlertListName = "AlertList.dat";
        public static string LabelTableName = "LabelTable.dat";
        public static string MediaTableName = "MediaTable.dat";
        public static string RibbonTableName = "RibbonTable.dat";
        public static string SNMPMappingTableName = "SNMPMappingTable.dat";
        public static string SNMPMappingTableBackupName = "SNMPMappingTable.bak";

        /// <summary>
        /// Separators U+0001 to U+0003 are control characters rather than printable ones.
        /// </summary>
        public const char data_separ = '\u0001';
        public const char data_separ2 = '\u0002';
        public const char data_separ3 = '\u0003';
        public const string ip_separ = "~";

        // Keyed ("immediate") command frame: ESC STX <command> ETX
        public static byte[] imm_command_head = new byte[] { 0x1B, 0x02 };
        public static byte[] imm_command_foot = new byte[] { 0x03 };

        // Shared collections
        public static Hashtable language_data = new Hashtable();
        public static Language lang;
        public static Registry registry;
        /// <summary>
        /// Keyed by a row's interface tag; each value is a SortedList keyed by device key and
        /// holding a Structure.DeviceInfo, as FileIO.load_device_config reads it.
        /// </summary>
        public static Hashtable Device_List = new Hashtable();
        public static List<Structure.DeviceInfo> newDevice = new List<Structure.DeviceInfo>();
        public static List<DataGridViewRow> SelectedRow = new List<DataGridViewRow>();
        public static SortedList Group_List = new SortedList();
        public static SortedList User_List = new SortedList();
        public static List<string> SNMP_SubnetList = new List<string>();
        public static List<string> IPList = new List<string>();
        public static string[] _Interface = new string[] { "USB", "NET", "COM", "LPT" };

        private static string GetDirPath()
        {
            // CreateDirectory leaves an existing folder as it is, so every start can call it.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VELSANIX") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Seconds a printer is given to come back after a reset, unless it says otherwise.</summary>
        public static int GetDefaultWaitTime()
        {
            return 30;
        }

        /// <summary>
        /// Adds the "a.b.c.*" subnet of each address to SNMP_SubnetList, once.
        /// </summary>
        public static void AddSubnetByIPList(List<string> ips)
        {
            foreach (string ip in ips)
            {
                // Only the dot count is checked: any text with exactly three dots is accepted, and
                // null is skipped.
                if (ip == null || ip.Split('.').Length != 4)
                    continue;
                string subnet = ip.Substring(0, ip.LastIndexOf('.') + 1) + "*";
                // The linear Contains check keeps each subnet once, however many addresses share
                // it.
                if (!SNMP_SubnetList.Contains(subnet))
                    SNMP_SubnetList.Add(subnet);
            }
        }

        /// <summary>
        /// True when the logged-in user may change printer settings: nobody logged in, an
        /// administrator, or a user with the "Modify Printer Settings" permission.
        /// </summary>
        public static bool CheckPermission()
        {
            // A name not in User_List also gets full permission, the same as nobody logged in.
            if (LoginUser.Equals("") || !User_List.Contains(LoginUser))
                return true;
            Structure._UserStruct user = (Structure._UserStruct)User_List[LoginUser];
            return user.Admin || user.UserPermission_Set;
        }

        public static MessageBoxEx messageBox(string text)
        {
            // The short overloads pass "" as both button texts, so the default texts apply.
            return messageBox(text, "", MsgBoxButtons.OK, MessageBoxExIcon.None, "", "");
        }

        public static MessageBoxEx messageBox(string text, string caption)
        {
            return messageBox(text, caption, MsgBoxButtons.OK, MessageBoxExIcon.None, "", "");
        }

        public static MessageBoxEx messageBox(string text, string caption, MsgBoxButtons buttons, MessageBoxExIcon icon)
        {
            return messageBox(text, caption, buttons, icon, "", "");
        }

        public static MessageBoxEx messageBox(string text, string caption, Icon formIcon, MessageBoxExIcon icon, string button1Text, string button2Text)
        {
            MessageBoxEx box = messageBox(text, caption, MsgBoxButtons.OK, icon, button1Text, button2Text);
            // This overload always gives a single OK button, whatever button2Text holds.
            box.FormIcon = formIcon;
            return box;
        }

        /// <summary>
        /// Builds the program's message box. Non-empty button texts replace the texts shown on
        /// the buttons; Show still returns "OK", "Yes" or "No".
        /// </summary>
        public static MessageBoxEx messageBox(string text, string caption, MsgBoxButtons buttons, MessageBoxExIcon icon, string button1Text, string button2Text)
        {
            MessageBoxEx box = new MessageBoxEx();
            box.Text = text;
            box.Caption = caption;
            box.Icon = icon;
            if (buttons == MsgBoxButtons.YesNo)
            {
                // Null or "" keeps the standard text; the second AddButton argument is the value
                // Show returns, so button1Text "Delete" shows Delete and No, and Delete returns
                // "Yes".
                box.AddButton(button1Text == null || button1Text.Equals("") ? "Yes" : button1Text, "Yes");
                box.AddButton(button2Text == null || button2Text.Equals("") ? "No" : button2Text, "No");
            }
            else
                box.AddButton(button1Text == null || button1Text.Equals("") ? "OK" : button1Text, "OK");
            return box;
        }
    }
}

/*
 * Builds an Excel report for a set of device grid rows over a date range, using option controls
 * the user sets in this dialog. On click, the options are snapshotted into a SortedList and handed
 * to a waiting dialog, which runs backgroundWorker_Create_Excel_DoWork off the UI thread. The
 * worker deletes any existing target, then writes the workbook in stages: an overview sheet,
 * optional sheets for TPH statistics, device statistics, media and TPH profiles, and finally the
 * data, tables and embedded chart pictures that fill them. Each stage reopens the path with a new
 * ExcelPackage and saves it, so later stages find earlier sheets by name, or by position for the
 * statistics sheet. Line charts come from Chart_Initialize and Series_Initialize, and pie charts
 * from Update_Y_Axis, fed by media totals that accumulate in two SortedList fields across devices.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using App.Dialogs;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;
using static Localization.LazyStrings;
using Global = VELSANIX.GlobalData.Global;
using FileIO_SQLite = VELSANIX.GlobalData.FileIO_SQLite;
using Parser = VELSANIX.GlobalData.Parser;
using Structure = VELSANIX.GlobalData.Structure;
using StatisticsData = VELSANIX.SystemFunction.Records.StatisticsData;
using MessageBoxExIcon = Utils.MessageBoxExLib.MessageBoxExIcon;

namespace App.Devices
{
    /// <summary>
    /// Modal options dialog that owns the export worker and its helpers. The caller passes the
    /// device rows, the period, a check list and the initial unit choices. The form closes itself
    /// once the worker reports a result. Its fields mix control references, report options that the
    /// date handlers update, and running media totals that the worker fills while it runs.
    /// </summary>
    public class ReportExportForm : Form
    {
        /// <summary>
        /// Start of the report period. The constructor seeds it and the start picker handlers
        /// replace it. The worker reads it for the overview sheet, the statistics queries and the
        /// pie chart titles, so it must be settled before the export button is pressed.
        /// </summary>
        private DateTime StartTime;
        /// <summary>
        /// End of the report period, seeded by the constructor and replaced by the end picker
        /// handlers. It is read in the same places as StartTime and has the same timing rule.
        /// </summary>
        private DateTime EndTime;
        /// <summary>
        /// Stays false until the constructor has finished. As a result, ValueChanged events raised
        /// while LoadLanguage assigns the pickers' initial values return early instead of rewriting
        /// StartTime and EndTime.
        /// </summary>
        private bool Date_Setting_Flag;
        /// <summary>
        /// True while the start picker's calendar is open. During that time Date_Start_ValueChanged
        /// ignores intermediate values, and Date_Start_CloseUp records the final one.
        /// </summary>
        private bool Date_Flag_Start;
        /// <summary>
        /// Guard tested by Date_End_ValueChanged. While it is true, changes in the end picker are
        /// not copied into EndTime.
        /// </summary>
        private bool Date_Flag_End;
        /// <summary>
        /// Drop-down that hosts the device preview panel. The device selection toggle opens it, its
        /// Closed event resets that toggle, and it is disposed when the form closes.
        /// </summary>
        private ColumnPickerDropDown _ColumnPickerDropDown;
        /// <summary>
        /// A static field, so one panel is shared by every instance of this form, and each
        /// Initialize_FormSetting call replaces it. The click handler reads the check states of its
        /// device list, and the worker forwards those states to the TPH statistics loader.
        /// </summary>
        public static PreviewPanel PreviewPanel;
        /// <summary>
        /// Waiting dialog that runs the export worker. A new one is created on each click, and it
        /// is disposed on close when one exists.
        /// </summary>
        private TimeWaitingDialog_BGWorker formWaiting;
        /// <summary>
        /// Designer container that Dispose releases. InitializeComponent never assigns it here, so
        /// Dispose only acts on it when it is not null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox_Statistics;
        private CheckedListBox Main_Statistics_List;
        private Label Main_End_Date_Left;
        private DateTimePicker dateTimePicker_Sta_End;
        private Label Main_Start_Date_Left;
        private DateTimePicker dateTimePicker_Sta_Start;
        private GroupBox groupBox_Devices;
        private CheckedListBox Main_Devices_List;
        private CheckBox checkBox_Devices;
        private GroupBox groupBox_Media;
        private CheckBox checkBox_Media_Ribbon;
        private CheckBox checkBox_Media_Paper;
        private CheckBox checkBox_Media;
        private Button button_Report_Satrt;
        private CheckBox checkBox_TPH_Profile;
        private GroupBox groupBox_Main;
        private GroupBox groupBox_TPH_Profile;
        private CheckBox checkBox_TPH_Profile_Image;
        private CheckBox checkBox_Statistics;
        private CheckBox checkBox_Statistics_Copy;
        private GroupBox panel_Sta_Graph_Color;
        private RadioButton radioButton_Sta_LF;
        private RadioButton radioButton_Sta_SQ;
        private ComboBox comboBox_Sta_DistanceUnit;
        private Label Main_Sta_DistanceInfo;
        private ComboBox comboBox_Dev_DistanceUnit;
        private Label Main_Dev_DistanceInfo;
        private CheckBox checkBox_Select_Device;
        /// <summary>
        /// Grid rows of the devices to report. Their order is the row order on every sheet and the
        /// index stored with each media value. The constructor replaces this initial empty list
        /// with the caller's list, so the form shares that object rather than holding its own copy.
        /// </summary>
        private List<DataGridViewRow> Device_List = new List<DataGridViewRow>();
        /// <summary>
        /// Running total of label media length per media name, summed over every device processed
        /// in one export. SortedList keeps the keys ordered. That key order fixes the column order
        /// of the paper table, its formulas, and the slice order of the paper pie.
        /// </summary>
        private SortedList MediaLength_Hashtable = new SortedList();
        /// <summary>
        /// Running total of ribbon media length per name, filled and read the same way as
        /// MediaLength_Hashtable. It drives the ribbon table, its formulas and the ribbon pie
        /// chart.
        /// </summary>
        private SortedList MediaLength_Hashtable_DeviceType = new SortedList();
        /// <summary>
        /// Check list received from the caller. It is the same list object, so clearing it on close
        /// also empties the caller's list.
        /// </summary>
        private List<bool> m_Check_List = new List<bool>();

        /// <summary>
        /// Builds the controls, stores the caller's devices, period and check list, and then
        /// localises every caption. unitselected 0 selects the LF radio button and any other value
        /// selects SQ. distanceselect and mediaselect must be valid indexes (0 to 3) into the
        /// four-entry unit combo boxes, or SelectedIndex throws. Because they are applied after
        /// LoadLanguage, they override the region-based default it picks.
        /// </summary>
        public ReportExportForm(List<DataGridViewRow> Select_Drvice_List, DateTime StartDate, DateTime EndDate, List<bool> Check_List, int unitselected, int distanceselect, int mediaselect)
        {
            // The controls must exist before anything below assigns to them, so this call comes
            // first.
            InitializeComponent();
            Device_List = Select_Drvice_List;
            StartTime = StartDate;
            EndTime = EndDate;
            m_Check_List = Check_List;

            // Runs after the period fields are assigned, because it copies StartTime and EndTime
            // into the date pickers.
            LoadLanguage();
            // Creates the preview panel and its drop-down before any event can try to show them.
            Initialize_FormSetting();
            if (unitselected == 0)
            {
                radioButton_Sta_LF.Checked = true;
            }
            else
            {
                radioButton_Sta_SQ.Checked = true;
            }
            // Both indexes select entries that LoadLanguage has just added. Calling this before
            // LoadLanguage would fail, because the combo boxes would still be empty.
            comboBox_Sta_DistanceUnit.SelectedIndex = distanceselect;
            comboBox_Dev_DistanceUnit.SelectedIndex = mediaselect;
            // Set last, so only changes the user makes from now on reach the picker ValueChanged
            // handlers.
            Date_Setting_Flag = true;
        }

        /// <summary>
        /// Fills every caption, list and combo box from Global.language_data, and sets the pickers
        /// to the stored period. The order of the Add calls matters. The worker and chart helpers
        /// refer to Main_Devices_List entries by position (0 to 4) and to unit entries by index (0
        /// to 3). Reordering or inserting entries here therefore changes which data appears under
        /// which heading. Every list item is added in the checked state, so all are selected by
        /// default.
        /// </summary>
        private void LoadLanguage()
        {
            Text = Global.language_data[CachedString891()].ToString();
            // Captions get the CachedString38 suffix appended after the translated text. The end
            // date label and the two unit labels are built the same way.
            Main_Start_Date_Left.Text = Global.language_data[CachedString144()].ToString() + CachedString38();
            Main_End_Date_Left.Text = Global.language_data[CachedString892()].ToString() + CachedString38();
            checkBox_Statistics.Text = Global.language_data[CachedString893()].ToString();
            checkBox_Select_Device.Text = Global.language_data[CachedString894()].ToString();
            panel_Sta_Graph_Color.Text = Global.language_data[CachedString895()].ToString();
            radioButton_Sta_SQ.Text = Global.language_data[CachedString129()].ToString();
            radioButton_Sta_LF.Text = Global.language_data[CachedString130()].ToString();
            // Nineteen statistics entries, all checked. Their positions are what
            // Main_Statistics_List.CheckedIndices reports, and the worker passes those indices to
            // the statistics loader in the final stage.
            Main_Statistics_List.Items.Add(Global.language_data[CachedString896()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString25()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString401()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString646()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString897()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString482()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString720()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString721()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString898()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString899()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString900()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString901()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString902()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString903()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString904()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString905()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString906()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString907()].ToString(), true);
            Main_Statistics_List.Items.Add(Global.language_data[CachedString908()].ToString(), true);
            checkBox_Devices.Text = Global.language_data[CachedString829()].ToString();
            Main_Sta_DistanceInfo.Text = Global.language_data[CachedString128()].ToString() + CachedString38();
            // Five device statistics entries at positions 0 to 4. Chart_Initialize titles its
            // charts with the same language keys in the same order. Positions 3 and 4 are treated
            // as counts rather than distances in the worker's headers, the chart axes and
            // Series_Initialize.
            Main_Devices_List.Items.Add(Global.language_data[CachedString830()].ToString(), true);
            Main_Devices_List.Items.Add(Global.language_data[CachedString831()].ToString(), true);
            Main_Devices_List.Items.Add(Global.language_data[CachedString832()].ToString(), true);
            Main_Devices_List.Items.Add(Global.language_data[CachedString834()].ToString(), true);
            Main_Devices_List.Items.Add(Global.language_data[CachedString909()].ToString(), true);
            checkBox_Media.Text = Global.language_data[CachedString910()].ToString();
            Main_Dev_DistanceInfo.Text = Global.language_data[CachedString128()].ToString() + CachedString38();
            // The paper and ribbon captions reuse the keys of device entry 3 (CachedString834) and
            // a media key (CachedString911). The worker also uses these keys as the titles of the
            // media tables and pie charts.
            checkBox_Media_Paper.Text = Global.language_data[CachedString834()].ToString();
            checkBox_Media_Ribbon.Text = Global.language_data[CachedString911()].ToString();
            groupBox_TPH_Profile.Text = Global.language_data[CachedString831()].ToString();
            checkBox_TPH_Profile_Image.Text = Global.language_data[CachedString912()].ToString();
            // Assigning Value raises ValueChanged. Date_Setting_Flag is still false here, so the
            // handlers return without changing the fields.
            dateTimePicker_Sta_Start.Value = StartTime;
            dateTimePicker_Sta_End.Value = EndTime;
            // Four unit entries. Their index is the unit code used by the conversion switches in
            // the worker and chart helpers: code 0 keeps a value as stored, 1 multiplies it by
            // 1000, 2 by 0.621371192 and 3 by 3280.8399.
            comboBox_Sta_DistanceUnit.Items.Add(Global.language_data[CachedString913()].ToString());
            comboBox_Sta_DistanceUnit.Items.Add(Global.language_data[CachedString914()].ToString());
            comboBox_Sta_DistanceUnit.Items.Add(Global.language_data[CachedString915()].ToString());
            comboBox_Sta_DistanceUnit.Items.Add(Global.language_data[CachedString916()].ToString());
            // Assigning Text selects the entry with that caption: entry 0 in metric regions and
            // entry 2 elsewhere. The constructor overwrites this choice with the caller's index
            // afterwards.
            comboBox_Sta_DistanceUnit.Text = RegionInfo.CurrentRegion.IsMetric ? Global.language_data[CachedString913()].ToString() : Global.language_data[CachedString915()].ToString();
            // The media unit combo gets the same four entries in the same order, because the media
            // tables and pies use the same unit codes and factors.
            comboBox_Dev_DistanceUnit.Items.Add(Global.language_data[CachedString913()].ToString());
            comboBox_Dev_DistanceUnit.Items.Add(Global.language_data[CachedString914()].ToString());
            comboBox_Dev_DistanceUnit.Items.Add(Global.language_data[CachedString915()].ToString());
            comboBox_Dev_DistanceUnit.Items.Add(Global.language_data[CachedString916()].ToString());
            comboBox_Dev_DistanceUnit.Text = RegionInfo.CurrentRegion.IsMetric ? Global.language_data[CachedString913()].ToString() : Global.language_data[CachedString915()].ToString();
            button_Report_Satrt.Text = Global.language_data[CachedString891()].ToString();
        }

        /// <summary>
        /// Creates a new preview panel, stores it in the static PreviewPanel and wraps it in a
        /// drop-down that cannot be resized. Subscribing to Closed lets contextMenu_Closed reset
        /// the toggle button, so the next click can open the drop-down again.
        /// </summary>
        private void Initialize_FormSetting()
        {
            _ColumnPickerDropDown = new ColumnPickerDropDown(PreviewPanel = new PreviewPanel());
            _ColumnPickerDropDown.SetResizable(false);
            _ColumnPickerDropDown.Closed += new ToolStripDropDownClosedEventHandler(contextMenu_Closed);
        }

        //Releases the device selection button when the drop-down closes.
        void contextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Setting Checked to false raises CheckedChanged. The handler ignores an unchecked
            // box, so closing does not reopen the drop-down.
            if (checkBox_Select_Device.Checked)
            {
                checkBox_Select_Device.Checked = false;
            }
        }

        //Chk_Statistics EventHandler
        private void checkBox_Statistics_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is attached to more than one check box in InitializeComponent, so it
            // reads the state from the sender rather than from a fixed control. The graph mode
            // buttons and the statistics list follow that state.
            panel_Sta_Graph_Color.Enabled = ((CheckBox)sender).Checked;
            Main_Statistics_List.Enabled = ((CheckBox)sender).Checked;
        }

        /*
         * Date_Start_ValueChanged EventHandler                     
         */
        private void Date_Start_ValueChanged(object sender, EventArgs e)
        {
            //Checking condition first.            
            if (!Date_Setting_Flag)
                return;
            // While the start calendar is open, intermediate values are ignored, and
            // Date_Start_CloseUp stores the final one.
            if (Date_Flag_Start)
                return;
            //if condition was passed, Updates StartTime
            StartTime = dateTimePicker_Sta_Start.Value;
        }

        /*
         *Date_End_ValueChanged EventHandler                     
         */
        private void Date_End_ValueChanged(object sender, EventArgs e)
        {
            //Checking condition first.
            if (!Date_Setting_Flag)
                return;
            // While Date_Flag_End is true, changes in the end picker are not copied into EndTime.
            if (Date_Flag_End)
                return;
            //if condition was passed, updates EndTime
            EndTime = dateTimePicker_Sta_End.Value;
        }

        /// <summary>
        /// Marks the start calendar as open so that Date_Start_ValueChanged stops copying values
        /// until it closes.
        /// </summary>
        private void Date_Start_DropDown(object sender, EventArgs e)
        {
            Date_Flag_Start = true;
        }


        private void Date_End_DropDown(object sender, EventArgs e)
        {
            Date_Flag_Start = true;
        }

        /*
         * Date_Start_CloseUp EventHandler                     
         */
        private void Date_Start_CloseUp(object sender, EventArgs e)
        {
            //Updates StartTime
            StartTime = dateTimePicker_Sta_Start.Value;
            // Clearing the flag afterwards lets keyboard edits, which do not open the calendar,
            // update StartTime through ValueChanged again.
            Date_Flag_Start = false;
        }

        /*
         * Date_End_CloseUp EventHandler 
         */
        private void Date_End_CloseUp(object sender, EventArgs e)
        {
            //Updates EndTime
            EndTime = dateTimePicker_Sta_End.Value;
            Date_Flag_Start = false;
        }

        private void checkBox_Devices_CheckedChanged(object sender, EventArgs e)
        {
            // The device statistics list is editable only while device statistics are requested.
            // Its checked entries decide which columns and charts the worker produces.
            Main_Devices_List.Enabled = ((CheckBox)sender).Checked;
        }

        /*
         * checkBox_Media_CheckedChanged EventHandler                       
         */
        private void checkBox_Media_CheckedChanged(object sender, EventArgs e)
        {
            // Disabled paper and ribbon boxes keep their checked state. The worker reads those
            // values directly, including when choosing the calculator mode.
            checkBox_Media_Paper.Enabled = ((CheckBox)sender).Checked;
            checkBox_Media_Ribbon.Enabled = ((CheckBox)sender).Checked;
        }

        private void checkBox_TPH_Profile_CheckedChanged(object sender, EventArgs e)
        {
            // The image option only matters together with the profile option, because the worker
            // reads the image flag only inside the profile branch.
            checkBox_TPH_Profile_Image.Enabled = ((CheckBox)sender).Checked;
        }

        private void checkBox_Select_Device_CheckedChanged(object sender, EventArgs e)
        {
            // Only the transition to checked opens the drop-down anchored to the toggle.
            // contextMenu_Closed unchecks the toggle when the drop-down closes.
            if (checkBox_Select_Device.Checked)
            {
                _ColumnPickerDropDown.Show(sender as CheckBox);
            }
        }

        /// <summary>
        /// Releases the shared preview panel and the drop-down, empties the media totals and the
        /// caller's check list, and disposes the waiting dialog if one was created. Because
        /// PreviewPanel is static, the panel being disposed is the one most recently created by any
        /// instance.
        /// </summary>
        private void ReportExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PreviewPanel.Dispose();
            _ColumnPickerDropDown.Dispose();
            MediaLength_Hashtable.Clear();
            MediaLength_Hashtable_DeviceType.Clear();
            m_Check_List.Clear();
            if (formWaiting != null)
            {
                formWaiting.Dispose();
            }
            // Requests a garbage collection once the form's large objects have been released.
            GC.Collect();
        }

        /*
         * Button_Report Click Eventhandler
         */
        private void button_Report_Satrt_Click(object sender, EventArgs e)
        {
            // Asks for the target path first. If the user cancels or leaves the name empty, the
            // dialog is disposed and nothing else happens.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = CachedString917();
            sfd.FileName = string.Empty;

            if (sfd.ShowDialog() == DialogResult.Cancel || sfd.FileName.Length == 0)
            {
                sfd.Dispose();
                return;
            }
            sfd.Dispose();

            // FileInfo only wraps the chosen path. The worker decides whether to delete the file
            // and then creates the workbook there.
            FileInfo File_Full_Path = new FileInfo(sfd.FileName);

            // Snapshot of every option the worker needs, taken on the UI thread so that DoWork
            // does not read control properties. Each key is a distinct cached string, and
            // SortedList.Add throws on a duplicate key, so a new option needs a new key. The
            // worker reads each entry back with a matching cast (bool, int, List<bool> or a
            // CheckedListBox collection type).
            SortedList sta_para = new SortedList();
            sta_para.Add(CachedString918(), File_Full_Path);
            sta_para.Add(CachedString919(), checkBox_Statistics.Checked);
            // Check state of each device row in the preview panel, one bool per item in list
            // order, as produced by GetCheckedStates.
            sta_para.Add(CachedString920(), GetCheckedStates(PreviewPanel.Main_Select_Device_List));
            // True when LF is selected. The worker passes it to the statistics loader under the
            // CachedString921 key.
            sta_para.Add(CachedString921(), radioButton_Sta_LF.Checked);
            sta_para.Add(CachedString922(), Main_Statistics_List.Items);
            // The checked statistics items and their indices travel together. The worker uses the
            // item count to decide whether the statistics sheet is created, and hands both
            // collections to the loader.
            sta_para.Add(CachedString923(), Main_Statistics_List.CheckedItems);
            sta_para.Add(CachedString924(), Main_Statistics_List.CheckedIndices);
            sta_para.Add(CachedString925(), checkBox_Devices.Checked);
            // The device list is passed as its Items, CheckedItems and CheckedIndices collections.
            // The worker relies on Items.Count and positions, on membership in CheckedIndices, and
            // on the texts of CheckedItems, so all three must describe the same list.
            sta_para.Add(CachedString926(), Main_Devices_List.Items);
            sta_para.Add(CachedString927(), Main_Devices_List.CheckedItems);
            sta_para.Add(CachedString928(), Main_Devices_List.CheckedIndices);
            // Unit code 0 to 3 for device statistics. It controls the summary values, their
            // headers and the line chart axes.
            sta_para.Add(CachedString929(), comboBox_Sta_DistanceUnit.SelectedIndex);
            // Media and its paper and ribbon sub-options are passed separately. The worker
            // combines them in several places rather than relying on the sub-options being
            // disabled.
            sta_para.Add(CachedString930(), checkBox_Media.Checked);
            sta_para.Add(CachedString931(), checkBox_Media_Paper.Checked);
            sta_para.Add(CachedString932(), checkBox_Media_Ribbon.Checked);
            // Separate unit code for the media tables, their number formats and the pie charts.
            sta_para.Add(CachedString933(), comboBox_Dev_DistanceUnit.SelectedIndex);
            sta_para.Add(CachedString934(), checkBox_TPH_Profile.Checked);
            sta_para.Add(CachedString935(), checkBox_TPH_Profile_Image.Checked);

            // The waiting dialog runs backgroundWorker_Create_Excel_DoWork with sta_para as its
            // argument, then calls backgroundWorker_Create_Excel_RunWorkerCompleted. The handlers
            // must be set before ShowDialog, which blocks this handler until the dialog closes.
            formWaiting = new TimeWaitingDialog_BGWorker();
            formWaiting.setLabelText(Global.language_data[CachedString11()].ToString());
            formWaiting.setArgs(sta_para);
            formWaiting.setDoWork(new DoWorkEventHandler(backgroundWorker_Create_Excel_DoWork));
            formWaiting.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(backgroundWorker_Create_Excel_RunWorkerCompleted));
            formWaiting.StartPosition = FormStartPosition.CenterParent;
            formWaiting.ShowDialog();
            // Reached only after the dialog has closed. The worker has already cleared the same
            // list at the end of DoWork.
            sta_para.Clear();
        }

        /// <summary>
        /// Writes the workbook in stages. First come the period and device overview and the
        /// optional sheets, then one pass over the devices that fills values, then chart pictures,
        /// the media tables and finally the statistics data. Each stage opens a new ExcelPackage on
        /// the same path and saves it, so a stage sees only what earlier stages saved, and sheet
        /// creation must stay ahead of every stage that looks a sheet up. e.Result receives a
        /// localised success or failure message for RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker_Create_Excel_DoWork(object sender, DoWorkEventArgs e)
        {
            // Unpacks the options with the keys and types the click handler used. These casts run
            // before the try block, so a mismatch ends the worker with an exception instead of the
            // failure message.
            FileInfo File_Full_Path = (FileInfo)((SortedList)e.Argument)[CachedString918()];
            bool enable_statistics = (bool)((SortedList)e.Argument)[CachedString919()];
            List<bool> checked_device_list = (List<bool>)((SortedList)e.Argument)[CachedString920()];
            bool checked_unit = (bool)((SortedList)e.Argument)[CachedString921()];
            CheckedListBox.CheckedItemCollection statistics_checked_items = (CheckedListBox.CheckedItemCollection)((SortedList)e.Argument)[CachedString923()];
            CheckedListBox.CheckedIndexCollection statistics_checked_indices = (CheckedListBox.CheckedIndexCollection)((SortedList)e.Argument)[CachedString924()];
            bool enable_devices = (bool)((SortedList)e.Argument)[CachedString925()];
            CheckedListBox.ObjectCollection device_items = (CheckedListBox.ObjectCollection)((SortedList)e.Argument)[CachedString926()];
            CheckedListBox.CheckedItemCollection device_checked_items = (CheckedListBox.CheckedItemCollection)((SortedList)e.Argument)[CachedString927()];
            CheckedListBox.CheckedIndexCollection device_checked_indices = (CheckedListBox.CheckedIndexCollection)((SortedList)e.Argument)[CachedString928()];
            int distance_unit_selectedindex = (int)((SortedList)e.Argument)[CachedString929()];
            bool enable_media = (bool)((SortedList)e.Argument)[CachedString930()];
            bool enable_paper = (bool)((SortedList)e.Argument)[CachedString931()];
            bool enable_ribbon = (bool)((SortedList)e.Argument)[CachedString932()];
            int distance_unit_selectedindex_device = (int)((SortedList)e.Argument)[CachedString933()];
            bool enable_tph_profile = (bool)((SortedList)e.Argument)[CachedString934()];
            bool enable_tph_image = (bool)((SortedList)e.Argument)[CachedString935()];

            // From here on, any exception is turned into the single localised failure message, and
            // whatever has been saved so far remains on disk.
            try
            {
                //Step 1 : Checks exist file exists hava same name.
                if (File.Exists(File_Full_Path.ToString()))
                {
                    // An existing file is removed first. ExcelPackage opens an existing file at
                    // the path, so without this step the first stage would extend the old workbook
                    // instead of starting an empty one.
                    try
                    {
                        File.Delete(File_Full_Path.ToString());
                    }
                    catch (Exception)
                    {
                        //Sets reason of failure.
                        e.Result = Global.language_data[CachedString936()].ToString() + CachedString72() +
                                   Global.language_data[CachedString937()].ToString();
                        // Stops before writing anything. RunWorkerCompleted shows the message
                        // built from the two language entries.
                        return;
                    }
                }
                // Checked again after the delete. If the file is still there, no stage runs and
                // e.Result stays unset.
                if (!File.Exists(File_Full_Path.ToString()))
                {
                    //Step 2 : Creates xlxs.
                    ExcelPackage package = null;
                    ExcelWorksheet workSheet1 = null;
                    ExcelWorksheet workSheet2 = null;
                    ExcelWorksheet workSheet3 = null;
                    ExcelWorksheet workSheet4 = null;
                    ExcelWorksheet workSheet5 = null;

                    //Step 2-1 : Creates one worksheet. it is info of start-date,end-date
                    string Memory_str = CachedString938();
                    // Memory readings are printed to the console between stages.
                    // GetTotalMemory(true) forces a full collection before measuring, so each
                    // reading also costs a collection.
                    long mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str + mem.ToString());
                    // First stage. With no file at the path, the package starts empty, and Save
                    // writes the workbook that every later stage reopens.
                    using (package = new ExcelPackage(File_Full_Path))
                    {
                        // Sheet 1 lists the report period in rows 1 and 2 and one row per device
                        // below the header in row 4.
                        workSheet1 = package.Workbook.Worksheets.Add(Global.language_data[CachedString939()].ToString());
                        //Set WorkSheet1 Width        
                        workSheet1.Column(1).Width = 30;
                        workSheet1.Column(2).Width = 30;
                        //Set WorkSheet1-HeadNote of Infomation Format.
                        using (var range = workSheet1.Cells[1, 1, 2, 1])
                        {
                            // Only the two caption cells, A1 and A2, get the black header style.
                            // The dates in column B stay plain.
                            range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                            range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                            range.Style.Font.Size = 12;
                            range.Style.Font.Bold = true;
                            range.Style.Font.Color.SetColor(Color.White);
                        }
                        //Set WorkSheet1-HeadNote Title.
                        workSheet1.Cells[1, 1].Value = Global.language_data[CachedString940()].ToString();
                        workSheet1.Cells[2, 1].Value = Global.language_data[CachedString941()].ToString();
                        //Set WorkSheet1-HeadNote Setting.
                        workSheet1.Cells[1, 2].Value = StartTime.ToString(CachedString942());
                        workSheet1.Cells[2, 2].Value = EndTime.ToString(CachedString942());
                        //Set WorkSheet-Header Title.
                        using (var range = workSheet1.Cells[4, 1, 4, 2])
                        {
                            // The table header in row 4 gets the same black style as the captions,
                            // with centred text.
                            range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                            range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                            range.Style.Font.Size = 12;
                            range.Style.Font.Bold = true;
                            range.Style.Font.Color.SetColor(Color.White);
                            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        }
                        workSheet1.Cells[4, 1].Value = Global.language_data[CachedString943()].ToString();
                        workSheet1.Cells[4, 2].Value = Global.language_data[CachedString944()].ToString();
                        //Set WorkSheet-Border of Cell.
                        using (var range = workSheet1.Cells[4, 1, 4 + Device_List.Count, 2])
                        {
                            range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        }
                        // The state column is centred from row 5 down to the last device row, 4 +
                        // N.
                        using (var range = workSheet1.Cells[5, 2, 4 + Device_List.Count, 2])
                        {
                            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        }

                        //Set WorkSheet-Body       
                        for (int index = 0; index < Device_List.Count; index++)
                        {
                            //First Column is Device's Name.
                            workSheet1.Cells[index + 5, 1].Value = Device_List[index].Cells[CachedString22()].Value;
                            //Second Column is Using Device
                            if (Device_List[index].Cells[CachedString20()].Tag.Equals(CachedString177()))
                            {
                                // A row whose status cell tag equals the CachedString177 marker
                                // gets the fixed localised text of key 466. Any other tag object
                                // is itself used as the language key for that row's text.
                                workSheet1.Cells[index + 5, 2].Value = Global.language_data[CachedString466()].ToString();
                            }
                            else
                            {
                                workSheet1.Cells[index + 5, 2].Value = Global.language_data[Device_List[index].Cells[CachedString20()].Tag].ToString();
                            }
                        }
                        //Final Work on Excel      
                        package.Save();
                        workSheet1 = null;
                        GC.Collect();
                        package.Save();
                        workSheet1 = null;
                    }

                    // Collects after the first package has been disposed, so the following console
                    // reading excludes the first stage's objects.
                    GC.Collect();

                    string Memory_str1 = CachedString945();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str1 + mem.ToString());

                    //Step 2-2 : Creates Tph Statistics
                    if (enable_statistics && statistics_checked_items.Count > 0)
                    {
                        // Second stage. It runs only when statistics are enabled and at least one
                        // statistic is checked; the final statistics stage applies the same test,
                        // so it never looks for a sheet that was not created.
                        using (package = new ExcelPackage(File_Full_Path))
                        {
                            // The sheet name is the same translated caption as
                            // checkBox_Statistics.
                            workSheet2 = package.Workbook.Worksheets.Add(Global.language_data[CachedString893()].ToString());
                            //Set WorkSheet2-HeadNote Style.
                            using (var range = workSheet2.Cells[1, 1, 1, statistics_checked_items.Count])
                            {
                                range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                range.Style.Font.Size = 12;
                                range.Style.Font.Bold = true;
                                range.Style.Font.Color.SetColor(Color.White);
                            }
                            //Set WorkSheet2-HeadNote Title.
                            for (int index = 0; index < statistics_checked_items.Count; index++)
                            {
                                // The statistic whose text equals language key 900 gets a unit
                                // suffix, built from unit entry 0's caption between the
                                // CachedString946 and CachedString947 fragments. This does not
                                // depend on the unit combo selection.
                                if (statistics_checked_items[index].ToString().Equals(Global.language_data[CachedString900()].ToString()))
                                {
                                    workSheet2.Cells[1, index + 1].Value = statistics_checked_items[index].ToString() + CachedString946() +
                                                                           Global.language_data[CachedString913()].ToString() +
                                                                           CachedString947();
                                }
                                else
                                {
                                    workSheet2.Cells[1, index + 1].Value = statistics_checked_items[index].ToString();
                                }
                                // Each statistics column is set to width 30 as its header is
                                // written.
                                workSheet2.Column(index + 1).Width = 30;
                            }

                            //Final Work on Execl.      
                            package.Save();
                            workSheet2 = null;
                        }
                        GC.Collect();
                    }

                    string Memory_str2 = CachedString948();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str2 + mem.ToString());
                    //Step 2-3 : Creates Device Statistics.
                    if (enable_devices && device_checked_items.Count > 0)
                    {
                        // Third stage: the device statistics sheet. With N devices and K checked
                        // items, it holds a status table in rows 1 to N+2, a summary table in rows
                        // N+4 to 2N+5, and a chart area starting at row 2N+7.
                        using (package = new ExcelPackage(File_Full_Path))
                        {
                            // The name matches the caption used later to fetch this sheet by name
                            // in the data and chart stages.
                            workSheet3 = package.Workbook.Worksheets.Add(Global.language_data[CachedString829()].ToString());
                            //Set WorkSheet3-HeadNote Style
                            using (var range = workSheet3.Cells[1, 1, 1, 1 + device_checked_items.Count])
                            {
                                range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                range.Style.Font.Size = 12;
                                range.Style.Font.Bold = true;
                                range.Style.Font.Color.SetColor(Color.White);
                            }
                            //Set WorkSheet3-HeadNote Title.
                            workSheet3.Cells[1, 1, 1, 1 + device_checked_items.Count].Merge = true;
                            workSheet3.Cells[1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                            workSheet3.Cells[1, 1].Value = Global.language_data[CachedString949()].ToString();
                            // Widens 3 + item count columns, which is 8 with the five device
                            // items. The chart blocks below span the same number of columns.
                            for (int index = 0; index < 3 + device_items.Count; index++)
                            {
                                workSheet3.Column(index + 1).Width = 30;
                            }
                            //Set WorkSheet3-HeadNote Style.
                            using (var range = workSheet3.Cells[2, 1, 2, 1 + device_checked_items.Count])
                            {
                                range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                range.Style.Fill.BackgroundColor.SetColor(Color.DimGray);
                                range.Style.Font.Size = 12;
                                range.Style.Font.Bold = true;
                                range.Style.Font.Color.SetColor(Color.White);
                                range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                            }
                            //Set WorkSheet3-HeadNote Title.
                            workSheet3.Cells[2, 1].Value = Global.language_data[CachedString943()].ToString();
                            workSheet3.Cells[2, 1].Style.Fill.BackgroundColor.SetColor(Color.DarkSlateGray);
                            for (int index = 0; index < device_checked_items.Count; index++)
                            {
                                // Item captions in checked order. The status and summary values
                                // below use the same packing, so the columns line up.
                                workSheet3.Cells[2, index + 2].Value = device_checked_items[index].ToString();
                            }

                            //Write Select device by statistic warning 
                            for (int index = 0; index < Device_List.Count; index++)
                            {
                                // Device names go in column A from row 3, one row per device in
                                // Device_List order.
                                workSheet3.Cells[index + 3, 1].Value = Device_List[index].Cells[CachedString22()].Value;
                            }
                            // Thin borders over the title, header and status rows: rows 1 to N+2,
                            // columns 1 to K+1.
                            using (var range = workSheet3.Cells[1, 1, Device_List.Count + 2, device_checked_items.Count + 1])
                            {
                                range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            }
                            //WorkSheet3-Body
                            for (int device_index = 0; device_index < Device_List.Count; device_index++)
                            {
                                // Warning summary for one device, as a colon-separated string.
                                // When it equals the CachedString45 marker, every checked column
                                // shows the language 950 text.
                                string Statistics_warning_str = FileIO_SQLite.get_device_warning(Device_List[device_index]);
                                if (Statistics_warning_str.Equals(CachedString45()))
                                {
                                    for (int temp_index = 0; temp_index < device_checked_items.Count; temp_index++)
                                    {
                                        workSheet3.Cells[device_index + 3, temp_index + 2].Value = Global.language_data[CachedString950()].ToString();
                                    }
                                }
                                else
                                {
                                    // Fields are taken by position. Item 0 reads field 1, item 1
                                    // field 2, item 2 field 5, item 3 field 9 and item 4 field 10.
                                    // A string with too few fields throws IndexOutOfRangeException
                                    // for the first checked item whose field is missing, and that
                                    // ends the export with the failure message.
                                    string[] Statistics_warning_array = Statistics_warning_str.Split(':');

                                    // attach_index counts only checked items, so values go into
                                    // adjacent columns. With checked items {1, 3}, item 1 goes to
                                    // column B using field 2, and item 3 goes to column C using
                                    // field 9.
                                    int attach_index = 0;
                                    for (int temp_index = 0; temp_index < device_items.Count; temp_index++)
                                    {
                                        if (device_checked_indices.Contains(temp_index))
                                        {
                                            switch (temp_index)
                                            {
                                                case 0:
                                                    // A field equal to CachedString197 shows the
                                                    // language 950 text, and any other value shows the
                                                    // 951 text. The conditional formats below fill cells
                                                    // with the 951 text in red.
                                                    if (Statistics_warning_array[1].Equals(CachedString197()))
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString950()].ToString();
                                                    }
                                                    else
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString951()].ToString();
                                                    }
                                                    break;
                                                case 1:
                                                    if (Statistics_warning_array[2].Equals(CachedString197()))
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString950()].ToString();
                                                    }
                                                    else
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString951()].ToString();
                                                    }
                                                    break;
                                                case 2:
                                                    if (Statistics_warning_array[5].Equals(CachedString197()))
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString950()].ToString();
                                                    }
                                                    else
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString951()].ToString();
                                                    }
                                                    break;
                                                case 3:
                                                    if (Statistics_warning_array[9].Equals(CachedString197()))
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString950()].ToString();
                                                    }
                                                    else
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString951()].ToString();
                                                    }
                                                    break;
                                                case 4:
                                                    if (Statistics_warning_array[10].Equals(CachedString197()))
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString950()].ToString();
                                                    }
                                                    else
                                                    {
                                                        workSheet3.Cells[device_index + 3, attach_index + 2].Value = Global.language_data[CachedString951()].ToString();
                                                    }
                                                    break;
                                            }

                                            // Advanced only for checked items, whatever the switch
                                            // did, so the next checked item moves one column
                                            // right.
                                            attach_index++;
                                        }
                                    }
                                }
                            }

                            // Red fill for cells whose text equals the 951 status. The formula
                            // fragments and the address prefix are cached strings. Only the last
                            // row, N+2, is computed here, so the address ends at the last device
                            // row.
                            string condition1 = CachedString952() + Global.language_data[CachedString951()].ToString() + CachedString953();
                            string Add_range = CachedString954();
                            int Add_index = Device_List.Count + 2;
                            var exc1 = workSheet3.ConditionalFormatting.AddExpression(new ExcelAddress(Add_range + Add_index.ToString()));
                            exc1.Style.Fill.PatternType = ExcelFillStyle.Solid;
                            exc1.Style.Fill.BackgroundColor.Color = Color.Red;
                            exc1.Formula = condition1;

                            // A second red rule, built from five comparisons against the same 951
                            // text, over its own cached address that also ends at row N+2.
                            string condition2 = CachedString955() + Global.language_data[CachedString951()].ToString() + CachedString956() +
                                                       Global.language_data[CachedString951()].ToString() + CachedString957() +
                                                       Global.language_data[CachedString951()].ToString() + CachedString958() +
                                                       Global.language_data[CachedString951()].ToString() + CachedString959() +
                                                       Global.language_data[CachedString951()].ToString() + CachedString960();
                            string Add_range2 = CachedString961();
                            int Add_index2 = Device_List.Count + 2;

                            var exc2 = workSheet3.ConditionalFormatting.AddExpression(new ExcelAddress(Add_range2 + Add_index2.ToString()));
                            exc2.Style.Fill.PatternType = ExcelFillStyle.Solid;
                            exc2.Style.Fill.BackgroundColor.Color = Color.Red;
                            exc2.Formula = condition2;

                            // Summary title in row N+4, styled like the sheet title and merged
                            // across K+1 columns.
                            using (var range = workSheet3.Cells[Device_List.Count + 4, 1, Device_List.Count + 4, 1 + device_checked_items.Count])
                            {
                                range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                range.Style.Font.Size = 12;
                                range.Style.Font.Bold = true;
                                range.Style.Font.Color.SetColor(Color.White);
                            }
                            // Merged after styling. The text goes into the first cell of the
                            // merged range.
                            workSheet3.Cells[Device_List.Count + 4, 1, Device_List.Count + 4, 1 + device_checked_items.Count].Merge = true;
                            workSheet3.Cells[Device_List.Count + 4, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                            workSheet3.Cells[Device_List.Count + 4, 1].Value = Global.language_data[CachedString962()].ToString();
                            //Set summary table hedear style.
                            using (var range = workSheet3.Cells[Device_List.Count + 5, 1, Device_List.Count + 5, 1 + device_checked_items.Count])
                            {
                                range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                range.Style.Fill.BackgroundColor.SetColor(Color.DimGray);
                                range.Style.Font.Size = 12;
                                range.Style.Font.Bold = true;
                                range.Style.Font.Color.SetColor(Color.White);
                                range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                            }
                            //Set summary header data.
                            workSheet3.Cells[Device_List.Count + 5, 1].Value = Global.language_data[CachedString943()].ToString();
                            workSheet3.Cells[Device_List.Count + 5, 1].Style.Fill.BackgroundColor.SetColor(Color.DarkSlateGray);
                            //Writes summary items.
                            int summary = 0;
                            for (int index = 0; index < device_items.Count; index++)
                            {
                                if (device_checked_indices.Contains(index))
                                {
                                    // Items 3 and 4 are counts and get the language 963 suffix.
                                    // The other items carry the selected unit's caption; for
                                    // example, unit code 1 uses entry 914.
                                    if (index == 4 || index == 3)
                                    {
                                        workSheet3.Cells[Device_List.Count + 5, summary + 2].Value = device_items[index].ToString() + CachedString946() +
                                                                  Global.language_data[CachedString963()].ToString() +
                                                                  CachedString947();
                                        summary++;
                                    }
                                    else
                                    {
                                        // An unknown unit code writes no header for this item but
                                        // still advances summary, leaving that header cell empty.
                                        switch (distance_unit_selectedindex)
                                        {
                                            case 0:
                                                workSheet3.Cells[Device_List.Count + 5, summary + 2].Value = device_items[index].ToString() + CachedString946() +
                                                                  Global.language_data[CachedString913()].ToString() +
                                                                  CachedString947();
                                                break;
                                            case 1:
                                                workSheet3.Cells[Device_List.Count + 5, summary + 2].Value = device_items[index].ToString() + CachedString946() +
                                                                  Global.language_data[CachedString914()].ToString() +
                                                                  CachedString947();
                                                break;
                                            case 2:
                                                workSheet3.Cells[Device_List.Count + 5, summary + 2].Value = device_items[index].ToString() + CachedString946() +
                                                                  Global.language_data[CachedString915()].ToString() +
                                                                  CachedString947();
                                                break;
                                            case 3:
                                                workSheet3.Cells[Device_List.Count + 5, summary + 2].Value = device_items[index].ToString() + CachedString946() +
                                                                  Global.language_data[CachedString916()].ToString() +
                                                                  CachedString947();
                                                break;
                                        }
                                        summary++;
                                    }
                                }
                            }

                            //Writes device name.
                            for (int index = 0; index < Device_List.Count; index++)
                            {
                                // Summary rows start at N+6. The data pass writes each device's
                                // values at row count + N + 6, the same row as its name here.
                                workSheet3.Cells[index + Device_List.Count + 6, 1].Value = Device_List[index].Cells[CachedString22()].Value;
                            }
                            //Set summary data border.
                            using (var range = workSheet3.Cells[Device_List.Count + 5, 1, Device_List.Count * 2 + 5, device_checked_items.Count + 1])
                            {
                                range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            }

                            // Chart title in row 2N+7. With more than one chart it spans 3 + item
                            // count columns (8 for five items). With a single chart it spans four
                            // columns, like the single chart block below.
                            if (device_checked_items.Count > 1)
                            {
                                workSheet3.Cells[Device_List.Count * 2 + 7, 1, Device_List.Count * 2 + 7, 3 + device_items.Count].Merge = true;
                                workSheet3.Cells[Device_List.Count * 2 + 7, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                workSheet3.Cells[Device_List.Count * 2 + 7, 1].Value = Global.language_data[CachedString964()].ToString();
                                using (var range = workSheet3.Cells[Device_List.Count * 2 + 7, 1, Device_List.Count * 2 + 7, 3 + device_items.Count])
                                {
                                    range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                    range.Style.Font.Size = 12;
                                    range.Style.Font.Bold = true;
                                    range.Style.Font.Color.SetColor(Color.White);
                                }
                            }
                            else
                            {
                                workSheet3.Cells[Device_List.Count * 2 + 7, 1, Device_List.Count * 2 + 7, 4].Merge = true;
                                workSheet3.Cells[Device_List.Count * 2 + 7, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                workSheet3.Cells[Device_List.Count * 2 + 7, 1].Value = Global.language_data[CachedString964()].ToString();
                                using (var range = workSheet3.Cells[Device_List.Count * 2 + 7, 1, Device_List.Count * 2 + 7, 4])
                                {
                                    range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                    range.Style.Font.Size = 12;
                                    range.Style.Font.Bold = true;
                                    range.Style.Font.Color.SetColor(Color.White);
                                }
                            }
                            // Reserves rows of height 300 for K charts, two per row. K=1 gives one
                            // left block, K=2 a left and a right block, K=3 or 4 two rows, and K=5
                            // three rows. Each block is half of (item count + 3) columns: with
                            // five items, (5+3)/2 = 4, so the blocks are A–D and E–H. The chart
                            // stage places pictures on the same grid.
                            int summary_count = device_checked_items.Count;
                            switch (summary_count)
                            {
                                case 1:
                                    workSheet3.Row(Device_List.Count * 2 + 8).Height = 300;
                                    workSheet3.Cells[Device_List.Count * 2 + 8, 1, Device_List.Count * 2 + 8, (device_items.Count + 3) / 2].Merge = true;
                                    // With one chart, the thick border covers columns 1 to 4,
                                    // which equals the left block when there are five items.
                                    using (var range = workSheet3.Cells[Device_List.Count * 2 + 8, 1, Device_List.Count * 2 + 8, 4])
                                    {
                                        range.Style.Border.Top.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Left.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Right.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thick;
                                    }
                                    break;
                                case 2:
                                    workSheet3.Row(Device_List.Count * 2 + 8).Height = 300;
                                    workSheet3.Cells[Device_List.Count * 2 + 8, 1, Device_List.Count * 2 + 8, (device_items.Count + 3) / 2].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 8, (device_items.Count + 3) / 2 + 1, Device_List.Count * 2 + 8, device_items.Count + 3].Merge = true;
                                    using (var range = workSheet3.Cells[Device_List.Count * 2 + 8, 1, Device_List.Count * 2 + 8, device_items.Count + 3])
                                    {
                                        range.Style.Border.Top.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Left.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Right.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thick;
                                    }
                                    break;
                                case 3:
                                case 4:
                                    // Three and four charts share a two-row grid. With three, the
                                    // right block of the second row stays empty.
                                    workSheet3.Row(Device_List.Count * 2 + 8).Height = 300;
                                    workSheet3.Row(Device_List.Count * 2 + 9).Height = 300;
                                    workSheet3.Cells[Device_List.Count * 2 + 8, 1, Device_List.Count * 2 + 8, (device_items.Count + 3) / 2].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 8, (device_items.Count + 3) / 2 + 1, Device_List.Count * 2 + 8, device_items.Count + 3].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 9, 1, Device_List.Count * 2 + 9, (device_items.Count + 3) / 2].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 9, (device_items.Count + 3) / 2 + 1, Device_List.Count * 2 + 9, device_items.Count + 3].Merge = true;
                                    using (var range = workSheet3.Cells[Device_List.Count * 2 + 8, 1, Device_List.Count * 2 + 9, device_items.Count + 3])
                                    {
                                        range.Style.Border.Top.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Left.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Right.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thick;
                                    }
                                    break;
                                // Five charts need three rows. The sixth position, on the right of
                                // the third row, stays empty.
                                case 5:
                                    workSheet3.Row(Device_List.Count * 2 + 8).Height = 300;
                                    workSheet3.Row(Device_List.Count * 2 + 9).Height = 300;
                                    workSheet3.Row(Device_List.Count * 2 + 10).Height = 300;
                                    workSheet3.Cells[Device_List.Count * 2 + 8, 1, Device_List.Count * 2 + 8, (device_items.Count + 3) / 2].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 8, (device_items.Count + 3) / 2 + 1, Device_List.Count * 2 + 8, device_items.Count + 3].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 9, 1, Device_List.Count * 2 + 9, (device_items.Count + 3) / 2].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 9, (device_items.Count + 3) / 2 + 1, Device_List.Count * 2 + 9, device_items.Count + 3].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 10, 1, Device_List.Count * 2 + 10, (device_items.Count + 3) / 2].Merge = true;
                                    workSheet3.Cells[Device_List.Count * 2 + 10, (device_items.Count + 3) / 2 + 1, Device_List.Count * 2 + 10, device_items.Count + 3].Merge = true;
                                    using (var range = workSheet3.Cells[Device_List.Count * 2 + 8, 1, Device_List.Count * 2 + 10, device_items.Count + 3])
                                    {
                                        range.Style.Border.Top.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Left.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Right.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thick;
                                    }
                                    break;
                                default:
                                    break;
                            }

                            //Final Work on Execl.      
                            package.Save();
                            workSheet3 = null;
                        }
                        GC.Collect();
                    }

                    string Memory_str3 = CachedString965();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str3 + mem.ToString());
                    //Step 2-4 : Creates Media Setting.
                    if (enable_media && (enable_paper | enable_ribbon))
                    {
                        using (package = new ExcelPackage(File_Full_Path))
                        {
                            workSheet4 = package.Workbook.Worksheets.Add(Global.language_data[CachedString910()].ToString());
                            package.Save();
                            workSheet4 = null;
                        }
                        GC.Collect();
                    }

                    string Memory_str4 = CachedString966();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str4 + mem.ToString());
                    //Step 2-5 : Creates TPH Profile sheet.
                    if (enable_tph_profile)
                    {
                        // Fifth stage: the TPH profile sheet. It has five columns of width 30, a
                        // three-column table of device, time and TPHBadDot value, and room below
                        // for profile images.
                        using (package = new ExcelPackage(File_Full_Path))
                        {
                            workSheet5 = package.Workbook.Worksheets.Add(Global.language_data[CachedString967()].ToString());
                            for (int index = 1; index <= 5; index++)
                            {
                                workSheet5.Column(index).Width = 30;
                            }
                            // The title spans the three table columns. The image rows further down
                            // span five columns.
                            using (var range = workSheet5.Cells[1, 1, 1, 3])
                            {
                                range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                range.Style.Font.Size = 12;
                                range.Style.Font.Bold = true;
                                range.Style.Font.Color.SetColor(Color.White);
                            }
                            workSheet5.Cells[1, 1, 1, 3].Merge = true;
                            workSheet5.Cells[1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                            workSheet5.Cells[1, 1].Value = Global.language_data[CachedString968()].ToString();
                            using (var range = workSheet5.Cells[2, 1, 2, 3])
                            {
                                range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                range.Style.Fill.BackgroundColor.SetColor(Color.DimGray);
                                range.Style.Font.Size = 12;
                                range.Style.Font.Bold = true;
                                range.Style.Font.Color.SetColor(Color.White);
                                range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                            }
                            // Header row 2: the device caption in column A with its darker fill,
                            // then the captions of language keys 969 and 970.
                            workSheet5.Cells[2, 1].Value = Global.language_data[CachedString943()].ToString();
                            workSheet5.Cells[2, 1].Style.Fill.BackgroundColor.SetColor(Color.DarkSlateGray);
                            workSheet5.Cells[2, 2].Value = Global.language_data[CachedString969()].ToString();
                            workSheet5.Cells[2, 3].Value = Global.language_data[CachedString970()].ToString();
                            // Names start at row 3. The data pass writes each device's time and
                            // TPHBadDot value into columns 2 and 3 of row 3 + device index.
                            for (int index = 0; index < Device_List.Count; index++)
                            {
                                workSheet5.Cells[index + 3, 1].Value = Device_List[index].Cells[CachedString22()].Value.ToString();
                            }
                            // Borders over rows 1 to N+2 and columns 1 to 3.
                            using (var range = workSheet5.Cells[1, 1, Device_List.Count + 2, 3])
                            {
                                range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            }
                            package.Save();
                            workSheet5 = null;
                        }
                        GC.Collect();
                    }

                    string Memory_str5 = CachedString971();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str5 + mem.ToString());

                    //Step 3 : Source-Data Copy.
                    List<Chart> device_chart_holder = new List<Chart>();
                    if (enable_devices && device_checked_items.Count > 0)
                    {
                        for (int index = 0; index < device_items.Count; index++)
                        {
                            if (device_checked_indices.Contains(index))
                            {
                                // Each chart gets its own small argument list with the item
                                // position and the device unit code, read back by
                                // Chart_Initialize.
                                SortedList sorted_list = new SortedList();
                                sorted_list.Add(CachedString972(), index);
                                sorted_list.Add(CachedString929(), distance_unit_selectedindex);

                                // Chart_Initialize returns null only when Device_List is empty. In
                                // that case the per-device loop never runs, so the shorter holder
                                // is never indexed.
                                Chart Tmp_1 = Chart_Initialize(sorted_list);
                                if (Tmp_1 != null)
                                {
                                    device_chart_holder.Add(Tmp_1);
                                }
                                sorted_list.Clear();
                            }
                        }
                    }

                    // Per-device media values, each tagged with the device index and media name.
                    // They are collected in the data pass and written to the media sheet
                    // afterwards, once the full set of names is known.
                    List<IndexedValue<int, string, double>> media_label_list = new List<IndexedValue<int, string, double>>();
                    List<IndexedValue<int, string, double>> device_list = new List<IndexedValue<int, string, double>>();
                    // Counts the images placed so far, so each profile image takes the next free
                    // pair of rows with no gaps left by devices without a profile.
                    int image_count = 0;
                    // One package for the whole data pass. Per-device writes go into the sheets
                    // created by the earlier stages and are saved once at the end.
                    using (package = new ExcelPackage(File_Full_Path))
                    {
                        for (int count = 0; count < Device_List.Count; count++)
                        {
                            if (enable_devices | enable_media)
                            {
                                // This device's records within the period. A device without
                                // records is skipped here, so its summary and profile cells stay
                                // unwritten, although its media cells still get placeholders in
                                // the second pass.
                                List<Structure._DeviceReportStruct_Statictics> Return_Device_List = FileIO_SQLite.load_device_report_statistics(Device_List[count], StartTime, EndTime);
                                if (Return_Device_List.Count > 0)
                                {
                                    if (enable_devices)
                                    {
                                        // Key for the device's line colour: either a 17-character
                                        // slice of the cell value starting at the CachedString973
                                        // marker, or the whole value, decoded by
                                        // Parser.desEncryptBase64 and passed through one Replace.
                                        // The tag chooses between the two. The same key gives the
                                        // same colour in every chart.
                                        string file_Full_path = CachedString45();
                                        if (Device_List[count].Cells[CachedString20()].Tag.ToString().Equals(CachedString532()))
                                        {
                                            file_Full_path = Parser.desEncryptBase64(Device_List[count].Cells[CachedString21()].Value.ToString().Substring(Device_List[count].Cells[CachedString21()].Value.ToString().IndexOf(CachedString973()), 17)).Replace(CachedString974(), CachedString277());
                                        }
                                        else
                                        {
                                            file_Full_path = Parser.desEncryptBase64(Device_List[count].Cells[CachedString21()].Value.ToString()).Replace(CachedString974(), CachedString277());
                                        }

                                        // Series_Initialize reads these five entries by key, with
                                        // casts that must match the types stored here.
                                        SortedList series_para = new SortedList();
                                        series_para.Add(CachedString928(), device_checked_indices);
                                        series_para.Add(CachedString929(), distance_unit_selectedindex);
                                        series_para.Add(CachedString975(), Device_List[count].Cells[CachedString22()].Value.ToString());
                                        series_para.Add(CachedString976(), Return_Device_List);
                                        series_para.Add(CachedString977(), file_Full_path);

                                        List<Series> tmp = Series_Initialize(series_para);

                                        series_para.Clear();

                                        // Adds this device's series to the charts, one per checked
                                        // item, so each chart gets one line for every device that
                                        // has records.
                                        for (int index = 0; index < tmp.Count; index++)
                                        {
                                            device_chart_holder[index].Series.Add(tmp[index]);
                                        }
                                    }

                                    if (enable_tph_profile)
                                    {
                                        // Worksheet positions follow the order in which the sheets
                                        // were added: overview 1, TPH statistics 2, device
                                        // statistics 3, media 4, TPH profile 5. Optional sheets
                                        // shift these positions, so the profile sheet is looked
                                        // up by the name it was added with.
                                        workSheet5 = package.Workbook.Worksheets[Global.language_data[CachedString967()].ToString()];
                                        // Scans from the end of the record list backwards and uses
                                        // the first record whose profile differs from
                                        // CachedString45. A device with no such record gets the
                                        // CachedString277 placeholder in both cells.
                                        bool profile_found = false;
                                        for (int index = Return_Device_List.Count - 1; index >= 0; index--)
                                        {
                                            if (Return_Device_List[index].TPHProfile != CachedString45())
                                            {
                                                profile_found = true;
                                                // Row 3 + count pairs the time and TPHBadDot value
                                                // with the device name written in stage five.
                                                workSheet5.Cells[3 + count, 2].Value = Return_Device_List[index].Time.ToString(CachedString978());
                                                workSheet5.Cells[3 + count, 3].Value = Return_Device_List[index].TPHBadDot;
                                                break;
                                            }
                                        }
                                        if (!profile_found)
                                        {
                                            workSheet5.Cells[3 + count, 2].Value = CachedString277();
                                            workSheet5.Cells[3 + count, 3].Value = CachedString277();
                                        }
                                        // Image rows for image i = image_count: the title at
                                        // N+4+2i and the picture at N+5+2i. With N=3, the first
                                        // image uses rows 7 and 8 and the second uses rows 9 and
                                        // 10.
                                        if (enable_tph_image)
                                        {
                                            for (int index = Return_Device_List.Count - 1; index >= 0; index--)
                                            {
                                                if (Return_Device_List[index].TPHProfile != CachedString45())
                                                {
                                                    Bitmap profile_image = null;
                                                    try
                                                    {
                                                        // The rendered profile is resized to 1040 x 265. If
                                                        // generation or resizing throws, a blank bitmap of
                                                        // the same size is used, so the layout stays the
                                                        // same.
                                                        profile_image = Parser.ResizeImage(Parser.GenerateTPHImage(Return_Device_List[index].TPHProfile), 1040, 265);
                                                    }
                                                    catch (Exception)
                                                    {
                                                        profile_image = new Bitmap(1040, 265);
                                                    }
                                                    // Both rows are merged across columns 1 to 5, giving
                                                    // a single cell for the device name and one for the
                                                    // image.
                                                    workSheet5.Cells[Device_List.Count + 4 + image_count * 2, 1, Device_List.Count + 4 + image_count * 2, 5].Merge = true;
                                                    workSheet5.Cells[Device_List.Count + 5 + image_count * 2, 1, Device_List.Count + 5 + image_count * 2, 5].Merge = true;
                                                    using (var range = workSheet5.Cells[Device_List.Count + 4 + image_count * 2, 1, Device_List.Count + 4 + image_count * 2, 5])
                                                    {
                                                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                                        range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                                        range.Style.Font.Size = 12;
                                                        range.Style.Font.Bold = true;
                                                        range.Style.Font.Color.SetColor(Color.White);
                                                        range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                                    }
                                                    // Height 200 for the picture row below the device
                                                    // name.
                                                    workSheet5.Row(Device_List.Count + 5 + image_count * 2).Height = 200;
                                                    workSheet5.Cells[Device_List.Count + 4 + image_count * 2, 1].Value = Device_List[count].Cells[CachedString22()].Value.ToString();
                                                    using (var range = workSheet5.Cells[Device_List.Count + 4 + image_count * 2, 1, Device_List.Count + 5 + image_count * 2, 5])
                                                    {
                                                        range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                                        range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                                        range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                                    }
                                                    // The name combines the CachedString831 text with
                                                    // the device index, which keeps picture names
                                                    // distinct on the sheet. The anchor row uses the
                                                    // same N+4+2i value as the title row; because
                                                    // drawing anchors count rows from zero, the picture
                                                    // lands on the taller row below.
                                                    using (ExcelPicture pic = workSheet5.Drawings.AddPicture(CachedString831() + count.ToString(), profile_image))
                                                    {
                                                        pic.From.Row = Device_List.Count + 4 + image_count * 2;
                                                        pic.From.Column = 0;
                                                        pic.SetSize(profile_image.Width, profile_image.Height);
                                                    }
                                                    image_count++;
                                                    // The bitmap is disposed once the picture has been
                                                    // added. The break keeps one image per device.
                                                    profile_image.Dispose();
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // Calculator mode: 0 when device statistics and any media
                                    // option are on, 1 for device statistics alone, and 2 for
                                    // media alone. Given the enclosing enable_devices |
                                    // enable_media test, one of the three branches runs, so
                                    // calculator is set below.
                                    StatisticsData calculator = null;
                                    if (enable_devices && (enable_media | enable_paper | enable_ribbon))
                                    {
                                        calculator = new StatisticsData(Return_Device_List, 0);
                                    }
                                    else if (enable_devices)
                                    {
                                        calculator = new StatisticsData(Return_Device_List, 1);
                                    }
                                    else if (enable_media | enable_paper | enable_ribbon)
                                    {
                                        calculator = new StatisticsData(Return_Device_List, 2);
                                    }
                                    //Clear Container
                                    Return_Device_List.Clear();
                                    GC.Collect();
                                    // The summary rows are written per device, straight into the
                                    // sheet found by name.
                                    if (enable_devices)
                                    {
                                        // The device statistics sheet is looked up by the name it
                                        // was added with, because its position depends on the
                                        // sheets added before it.
                                        workSheet3 = package.Workbook.Worksheets[Global.language_data[CachedString829()].ToString()];
                                        // offset packs checked items into adjacent columns
                                        // starting at B, as in the summary header.
                                        int offset = 0;
                                        for (int index = 0; index < device_items.Count; index++)
                                        {
                                            if (device_checked_indices.Contains(index))
                                            {
                                                // LifeCycle is indexed by device item position. The
                                                // value is converted and written as formatted text,
                                                // not as a number. For example, 1.25 with unit code
                                                // 1 becomes 1250, formatted with CachedString980;
                                                // codes 0 and 2 use CachedString979.
                                                double unit = calculator.LifeCycle[index];
                                                // Remains the CachedString197 text if the unit code
                                                // is outside 0 to 3.
                                                string Trans_unit_str = CachedString197();
                                                switch (distance_unit_selectedindex)
                                                {
                                                    case 0:
                                                        Trans_unit_str = unit.ToString(CachedString979());
                                                        break;
                                                    case 1:
                                                        unit = unit * 1000;
                                                        Trans_unit_str = unit.ToString(CachedString980());
                                                        break;
                                                    case 2:
                                                        unit = unit * 0.621371192;
                                                        Trans_unit_str = unit.ToString(CachedString979());
                                                        break;
                                                    case 3:
                                                        unit = unit * 3280.8399;
                                                        Trans_unit_str = unit.ToString(CachedString980());
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                workSheet3.Cells[count + Device_List.Count + 6, offset + 2].Value = Trans_unit_str;
                                                offset++;
                                            }
                                        }
                                    }
                                    // Media totals are merged into the running SortedList fields
                                    // before this device's values are read, so the name loops
                                    // below include names first seen on this device.
                                    if (enable_media)
                                    {
                                        // The media sheet is looked up by the name it was added
                                        // with, because its position depends on the sheets added
                                        // before it.
                                        workSheet4 = package.Workbook.Worksheets[Global.language_data[CachedString910()].ToString()];

                                        // Adds this device's label lengths to the running totals
                                        // by name. A new name is inserted and a known one is
                                        // summed; for example, 2.0 from device 0 and 1.5 from
                                        // device 1 give 3.5.
                                        for (int media_index = 0; media_index < calculator.GetLabelNames().Length; media_index++)
                                        {
                                            string key = calculator.GetLabelNames()[media_index];
                                            double value = calculator.GetLabelLengthByKey(key);
                                            //Store
                                            if (MediaLength_Hashtable.Contains(key))
                                            {
                                                MediaLength_Hashtable[key] = value + (double)MediaLength_Hashtable[key];
                                            }
                                            else
                                            {
                                                MediaLength_Hashtable.Add(key, value);
                                            }
                                        }

                                        // The same accumulation for ribbon lengths into
                                        // MediaLength_Hashtable_DeviceType.
                                        for (int ribbon_index = 0; ribbon_index < calculator.GetRibbonNames().Length; ribbon_index++)
                                        {
                                            string key = calculator.GetRibbonNames()[ribbon_index];
                                            double value = calculator.GetRibbonLengthByKey(key);
                                            //Store
                                            if (MediaLength_Hashtable_DeviceType.Contains(key))
                                            {
                                                MediaLength_Hashtable_DeviceType[key] = value + (double)MediaLength_Hashtable_DeviceType[key];
                                            }
                                            else
                                            {
                                                MediaLength_Hashtable_DeviceType.Add(key, value);
                                            }
                                        }

                                        // For every name known so far, including names from
                                        // earlier devices, asks the calculator for this device's
                                        // length. A result of -1 means the device has no such
                                        // label, and nothing is stored.
                                        if (enable_paper)
                                        {
                                            for (int index = 0; index < MediaLength_Hashtable.Count; index++)
                                            {
                                                double media_value = calculator.GetLabelLengthByKey((string)MediaLength_Hashtable.GetKey(index));
                                                if (media_value != -1)
                                                {
                                                    // Converted with the media unit code, while the
                                                    // running totals stay in stored units for
                                                    // Update_Y_Axis. Code 0 and unknown codes keep the
                                                    // value unchanged.
                                                    switch (distance_unit_selectedindex_device)
                                                    {
                                                        case 1:
                                                            media_value *= 1000;
                                                            break;
                                                        case 2:
                                                            media_value *= 0.621371192;
                                                            break;
                                                        case 3:
                                                            media_value *= 3280.8399;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    // Stored per device and name. The cells are written
                                                    // in the second pass, because a column's position
                                                    // depends on the complete set of names.
                                                    media_label_list.Add(IndexedValues.Create(count, (string)MediaLength_Hashtable.GetKey(index), media_value));
                                                }
                                            }
                                        }

                                        if (enable_ribbon)
                                        {
                                            for (int index = 0; index < MediaLength_Hashtable_DeviceType.Count; index++)
                                            {
                                                double device_value = calculator.GetRibbonLengthByKey((string)MediaLength_Hashtable_DeviceType.GetKey(index));
                                                if (device_value != -1)
                                                {
                                                    switch (distance_unit_selectedindex_device)
                                                    {
                                                        case 1:
                                                            device_value = device_value * 1000;
                                                            break;
                                                        case 2:
                                                            device_value = device_value * 0.621371192;
                                                            break;
                                                        case 3:
                                                            device_value = device_value * 3280.8399;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    device_list.Add(IndexedValues.Create(count, (string)MediaLength_Hashtable_DeviceType.GetKey(index), device_value));
                                                }
                                            }
                                        }
                                    }
                                    // Releases the calculator before the next device's records are
                                    // loaded.
                                    calculator = null;
                                    GC.Collect();
                                }
                            }
                            GC.Collect();
                        }

                        //Source-Data Save.
                        for (int index_1 = 0; index_1 < Device_List.Count; index_1++)
                        {
                            if (enable_devices | enable_media)
                            {
                                if (enable_media)
                                {
                                    workSheet4 = package.Workbook.Worksheets[Global.language_data[CachedString910()].ToString()];
                                    if (enable_paper)
                                    {
                                        for (int index_2 = 0; index_2 < MediaLength_Hashtable.Count; index_2++)
                                        {
                                            // Finds the entry for this device and name. Real
                                            // entries always carry a non-null name, so comparing
                                            // with default (index 0, null name, value 0) tells a
                                            // miss from a hit, even for device 0 or a zero value.
                                            IndexedValue<int, string, double> patient = media_label_list.FirstOrDefault(row => row.Index.Equals(index_1) && row.Key.Equals((string)MediaLength_Hashtable.GetKey(index_2)));
                                            if (!patient.Equals(default(IndexedValue<int, string, double>)))
                                            {
                                                // The number format follows the unit code: 0 and 2
                                                // use CachedString981, 1 and 3 use CachedString982.
                                                switch (distance_unit_selectedindex_device)
                                                {
                                                    case 0:
                                                        workSheet4.Cells[index_1 + 3, index_2 + 2].Style.Numberformat.Format = CachedString981();
                                                        break;
                                                    case 1:
                                                        workSheet4.Cells[index_1 + 3, index_2 + 2].Style.Numberformat.Format = CachedString982();
                                                        break;
                                                    case 2:
                                                        workSheet4.Cells[index_1 + 3, index_2 + 2].Style.Numberformat.Format = CachedString981();
                                                        break;
                                                    case 3:
                                                        workSheet4.Cells[index_1 + 3, index_2 + 2].Style.Numberformat.Format = CachedString982();
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                workSheet4.Cells[index_1 + 3, index_2 + 2].Value = patient.Value;
                                            }
                                            else
                                            {
                                                // No value for this device and name: the placeholder
                                                // text, right-aligned like the numbers.
                                                workSheet4.Cells[index_1 + 3, index_2 + 2].Value = CachedString277();
                                                workSheet4.Cells[index_1 + 3, index_2 + 2].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                            }
                                        }
                                    }
                                    if (enable_ribbon)
                                    {
                                        // With the paper table present, ribbon rows start N+6
                                        // lower, below the paper table's N+5 rows and one spacer
                                        // row. With N=3 the paper table fills rows 1 to 8 and the
                                        // ribbon table starts at row 10.
                                        int offset = enable_paper ? Device_List.Count + 6 : 0;

                                        for (int index_2 = 0; index_2 < MediaLength_Hashtable_DeviceType.Count; index_2++)
                                        {
                                            IndexedValue<int, string, double> patient = device_list.FirstOrDefault(row => row.Index.Equals(index_1) && row.Key.Equals((string)MediaLength_Hashtable_DeviceType.GetKey(index_2)));
                                            // Same default-value test as for paper, against the
                                            // ribbon entries.
                                            if (!patient.Equals(default(IndexedValue<int, string, double>)))
                                            {
                                                switch (distance_unit_selectedindex_device)
                                                {
                                                    case 0:
                                                        workSheet4.Cells[index_1 + 3 + offset, index_2 + 2].Style.Numberformat.Format = CachedString981();
                                                        break;
                                                    case 1:
                                                        workSheet4.Cells[index_1 + 3 + offset, index_2 + 2].Style.Numberformat.Format = CachedString982();
                                                        break;
                                                    case 2:
                                                        workSheet4.Cells[index_1 + 3 + offset, index_2 + 2].Style.Numberformat.Format = CachedString981();
                                                        break;
                                                    case 3:
                                                        workSheet4.Cells[index_1 + 3 + offset, index_2 + 2].Style.Numberformat.Format = CachedString982();
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                workSheet4.Cells[index_1 + 3 + offset, index_2 + 2].Value = patient.Value;
                                            }
                                            else
                                            {
                                                workSheet4.Cells[index_1 + 3 + offset, index_2 + 2].Value = CachedString277();
                                                workSheet4.Cells[index_1 + 3 + offset, index_2 + 2].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        package.Save();
                        workSheet3 = null;
                        workSheet4 = null;
                        workSheet5 = null;

                        media_label_list.Clear();
                        device_list.Clear();
                        GC.Collect();
                    }

                    string Memory_str6 = CachedString983();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str6 + mem.ToString());
                    //Chart for Device Statistics
                    if (enable_devices && device_checked_items.Count > 0)
                    {
                        // Chart stage: embeds one PNG per device chart into the grid reserved in
                        // stage three, reopening the package after the data pass has saved it.
                        using (package = new ExcelPackage(File_Full_Path))
                        {
                            workSheet3 = package.Workbook.Worksheets[Global.language_data[CachedString829()].ToString()];
                            for (int index = 0; index < device_chart_holder.Count; index++)
                            {
                                MemoryStream tmpImage = new MemoryStream();
                                // Each chart is rendered to PNG in memory and read back as an
                                // Image for AddPicture.
                                device_chart_holder[index].SaveImage(tmpImage, ChartImageFormat.Png);
                                Image image = Image.FromStream(tmpImage);
                                // Pictures are named after the checked item texts. Chart i goes to
                                // grid row i/2, on the left for even i and the right for odd i.
                                // With five items, chart 2 has zero-based anchor row 2N+8, which
                                // is sheet row 2N+9, and column 0; chart 3 starts at zero-based
                                // column 4, which is column E.
                                using (ExcelPicture pic = workSheet3.Drawings.AddPicture(device_checked_items[index].ToString(), image))
                                {
                                    pic.From.Row = Device_List.Count * 2 + 8 - 1 + index / 2;
                                    pic.From.Column = index % 2 == 0 ? 0 : (device_items.Count + 3) / 2;
                                    pic.SetSize(image.Width, image.Height);
                                }
                                // The image and the chart are released after embedding, and the
                                // holder is emptied once all charts are placed.
                                image.Dispose();
                                device_chart_holder[index].Dispose();
                            }
                            device_chart_holder.Clear();
                            //Final Work on Execl.      
                            package.Save();
                            workSheet3 = null;
                        }
                    }
                    GC.Collect();

                    string Memory_str7 = CachedString984();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str7 + mem.ToString());
                    //Media statistics
                    if (enable_media)
                    {
                        // Media stage: the paper and ribbon tables, their summary rows and
                        // formulas, and one pie chart each.
                        using (package = new ExcelPackage(File_Full_Path))
                        {
                            workSheet4 = package.Workbook.Worksheets[Global.language_data[CachedString910()].ToString()];
                            // The chart row sits below both tables: 1, plus N+6 for paper, plus
                            // N+5 for ribbon. With N=3 and both tables it is 1 + 9 + 8 = 18.
                            int chart_row = 1;
                            if (enable_paper)
                            {
                                chart_row += Device_List.Count + 6;
                            }
                            if (enable_ribbon)
                            {
                                chart_row += Device_List.Count + 5;
                            }
                            if (enable_paper | enable_ribbon)
                            {
                                // With both tables, the title is merged across 3 + item count
                                // columns, and the 300-high row below is split into two blocks at
                                // (item count + 3)/2. With one table, the title and a single block
                                // span four columns.
                                if (enable_paper & enable_ribbon)
                                {
                                    workSheet4.Cells[chart_row, 1, chart_row, 3 + device_items.Count].Merge = true;
                                    workSheet4.Cells[chart_row, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                    workSheet4.Cells[chart_row, 1].Value = CachedString964();
                                    using (var range = workSheet4.Cells[chart_row, 1, chart_row, 3 + device_items.Count])
                                    {
                                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                        range.Style.Font.Size = 12;
                                        range.Style.Font.Bold = true;
                                        range.Style.Font.Color.SetColor(Color.White);
                                    }
                                    workSheet4.Row(chart_row + 1).Height = 300;
                                    workSheet4.Cells[chart_row + 1, 1, chart_row + 1, (device_items.Count + 3) / 2].Merge = true;
                                    workSheet4.Cells[chart_row + 1, (device_items.Count + 3) / 2 + 1, chart_row + 1, device_items.Count + 3].Merge = true;
                                    using (var range = workSheet4.Cells[chart_row + 1, 1, chart_row + 1, device_items.Count + 3])
                                    {
                                        range.Style.Border.Top.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Left.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Right.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thick;
                                    }
                                }
                                else
                                {
                                    workSheet4.Cells[chart_row, 1, chart_row, 4].Merge = true;
                                    workSheet4.Cells[chart_row, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                    workSheet4.Cells[chart_row, 1].Value = CachedString964();
                                    using (var range = workSheet4.Cells[chart_row, 1, chart_row, 4])
                                    {
                                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                        range.Style.Font.Size = 12;
                                        range.Style.Font.Bold = true;
                                        range.Style.Font.Color.SetColor(Color.White);
                                    }
                                    workSheet4.Row(chart_row + 1).Height = 300;
                                    workSheet4.Cells[chart_row + 1, 1, chart_row + 1, 4].Merge = true;
                                    using (var range = workSheet4.Cells[chart_row + 1, 1, chart_row + 1, 4])
                                    {
                                        range.Style.Border.Top.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Left.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Right.Style = ExcelBorderStyle.Thick;
                                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thick;
                                    }
                                }
                            }

                            // Widens 3 + max(5, larger name count) + 1 columns. With 7 paper names
                            // and 2 ribbon names that is 3 + 7 + 1 = 11 columns; with fewer than
                            // five of each it is 9.
                            for (int index = 0; index < 3 + (MediaLength_Hashtable.Count >= 5 || MediaLength_Hashtable_DeviceType.Count >= 5 ? (MediaLength_Hashtable.Count > MediaLength_Hashtable_DeviceType.Count ? MediaLength_Hashtable.Count : MediaLength_Hashtable_DeviceType.Count) : 5) + 1; index++)
                            {
                                workSheet4.Column(index + 1).Width = 30;
                            }

                            // Paper table layout: title in row 1, header in row 2 with one column
                            // per name in key order, device rows 3 to N+2, then summary rows N+3
                            // to N+5.
                            if (enable_paper)
                            {
                                using (var range = workSheet4.Cells[1, 1, 1, 1 + MediaLength_Hashtable.Count])
                                {
                                    range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                    range.Style.Font.Size = 12;
                                    range.Style.Font.Bold = true;
                                    range.Style.Font.Color.SetColor(Color.White);
                                }
                                // The title is merged across the device column plus one column per
                                // name. With no names this is the single cell A1.
                                workSheet4.Cells[1, 1, 1, 1 + MediaLength_Hashtable.Count].Merge = true;
                                workSheet4.Cells[1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                workSheet4.Cells[1, 1].Value = Global.language_data[CachedString834()].ToString();
                                using (var range = workSheet4.Cells[2, 1, 2, 1 + MediaLength_Hashtable.Count])
                                {
                                    range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    range.Style.Fill.BackgroundColor.SetColor(Color.DimGray);
                                    range.Style.Font.Size = 12;
                                    range.Style.Font.Bold = true;
                                    range.Style.Font.Color.SetColor(Color.White);
                                    range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                }
                                workSheet4.Cells[2, 1].Value = Global.language_data[CachedString943()].ToString();
                                workSheet4.Cells[2, 1].Style.Fill.BackgroundColor.SetColor(Color.DarkSlateGray);
                                for (int index = 0; index < MediaLength_Hashtable.Count; index++)
                                {
                                    // Header cells take the SortedList key order, the same order
                                    // the second pass used for the value columns.
                                    workSheet4.Cells[2, index + 2].Value = MediaLength_Hashtable.GetKey(index).ToString();
                                }
                                for (int index = 0; index < Device_List.Count; index++)
                                {
                                    workSheet4.Cells[index + 3, 1].Value = Device_List[index].Cells[CachedString22()].Value.ToString();
                                }
                                // Borders over rows 1 to N+5, across the device column and every
                                // name column.
                                using (var range = workSheet4.Cells[1, 1, Device_List.Count + 5, MediaLength_Hashtable.Count + 1])
                                {
                                    range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                    range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                    range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                    range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                }
                                // The row N+3 caption carries the caption of the unit that matches
                                // the media unit code.
                                switch (distance_unit_selectedindex_device)
                                {
                                    case 0:
                                        workSheet4.Cells[Device_List.Count + 3, 1].Value = Global.language_data[CachedString985()].ToString() + CachedString946() + Global.language_data[CachedString913()].ToString() + CachedString947();
                                        break;
                                    case 1:
                                        workSheet4.Cells[Device_List.Count + 3, 1].Value = Global.language_data[CachedString985()].ToString() + CachedString946() + Global.language_data[CachedString914()].ToString() + CachedString947();
                                        break;
                                    case 2:
                                        workSheet4.Cells[Device_List.Count + 3, 1].Value = Global.language_data[CachedString985()].ToString() + CachedString946() + Global.language_data[CachedString915()].ToString() + CachedString947();
                                        break;
                                    case 3:
                                        workSheet4.Cells[Device_List.Count + 3, 1].Value = Global.language_data[CachedString985()].ToString() + CachedString946() + Global.language_data[CachedString916()].ToString() + CachedString947();
                                        break;
                                }
                                // Captions for the two derived rows, N+4 and N+5, which are filled
                                // below with formulas built from the media definitions.
                                workSheet4.Cells[Device_List.Count + 4, 1].Value = Global.language_data[CachedString986()].ToString();
                                workSheet4.Cells[Device_List.Count + 5, 1].Value = Global.language_data[CachedString987()].ToString();
                                using (var range = workSheet4.Cells[Device_List.Count + 3, 1, Device_List.Count + 5, 1])
                                {
                                    range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    range.Style.Fill.BackgroundColor.SetColor(Color.SlateGray);
                                    range.Style.Font.Size = 12;
                                    range.Style.Font.Bold = true;
                                    range.Style.Font.Color.SetColor(Color.White);
                                    range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                }

                                // Formulas are written only when at least one name exists, because
                                // otherwise there is no column to total.
                                if (MediaLength_Hashtable.Count > 0)
                                {
                                    using (var range = workSheet4.Cells[Device_List.Count + 3, 2, Device_List.Count + 5, MediaLength_Hashtable.Count + 1])
                                    {
                                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        range.Style.Fill.BackgroundColor.SetColor(Color.LightGray);
                                        range.Style.Font.Size = 12;
                                        range.Style.Font.Bold = true;
                                        range.Style.Font.Color.SetColor(Color.Black);
                                        range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                    }

                                    // Column letters come from character arithmetic: name 0 is B,
                                    // name 1 is C, and so on. Each totals cell gets a formula made
                                    // of cached fragments, the letter, and the last device row
                                    // 2+N; for example, column C with N=3 ends at C5.
                                    char alphabet = 'B';
                                    for (int index = 0; index < MediaLength_Hashtable.Count; index++)
                                    {
                                        workSheet4.Cells[Device_List.Count + 3, 2 + index].Formula = CachedString988() + ((char)(alphabet + index)).ToString() + CachedString989() + ((char)(alphabet + index)).ToString() + (2 + Device_List.Count).ToString() + CachedString947();
                                        switch (distance_unit_selectedindex_device)
                                        {
                                            case 0:
                                            case 2:
                                                // Totals use the same pairing of unit codes and
                                                // number formats as the device values above them.
                                                workSheet4.Cells[Device_List.Count + 3, 2 + index].Style.Numberformat.Format = CachedString981();
                                                break;
                                            case 1:
                                            case 3:
                                                workSheet4.Cells[Device_List.Count + 3, 2 + index].Style.Numberformat.Format = CachedString982();
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    // Grand total cell to the right of the last name. Its formula
                                    // spans the totals row N+3 from the start given by
                                    // CachedString990 up to the last name's letter; with 3 names
                                    // that letter is D.
                                    workSheet4.Cells[Device_List.Count + 3, 2 + MediaLength_Hashtable.Count].Formula = CachedString990() + (3 + Device_List.Count).ToString() + CachedString38() + ((char)(alphabet + MediaLength_Hashtable.Count - 1)).ToString() + (3 + Device_List.Count).ToString() + CachedString947();
                                    using (var range = workSheet4.Cells[Device_List.Count + 3, 2 + MediaLength_Hashtable.Count, Device_List.Count + 3, 2 + MediaLength_Hashtable.Count])
                                    {
                                        switch (distance_unit_selectedindex_device)
                                        {
                                            case 0:
                                            case 2:
                                                range.Style.Numberformat.Format = CachedString981();
                                                break;
                                            case 1:
                                            case 3:
                                                range.Style.Numberformat.Format = CachedString982();
                                                break;
                                            default:
                                                break;
                                        }
                                        range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                        range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                        range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        range.Style.Fill.BackgroundColor.SetColor(Color.LightBlue);
                                        range.Style.Font.Size = 12;
                                        range.Style.Font.Bold = true;
                                        range.Style.Font.Color.SetColor(Color.Black);
                                        range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                    }

                                    // Media definitions of kind 0 whose names appear among the
                                    // paper totals; only those with a numeric MediaLength are
                                    // kept. SortedList.Add throws on a repeated name, which would
                                    // end the export with the failure message.
                                    SortedList Defined_Media_List = new SortedList();
                                    List<Structure._MediaSettingStruct> structs = FileIO_SQLite.load_media_table(0, null).Where(_IsMediaExistInMediaLength).ToList();
                                    foreach (Structure._MediaSettingStruct tmp in structs)
                                    {
                                        if (Parser.IsNumeric(tmp.MediaLength))
                                        {
                                            Defined_Media_List.Add(tmp.MediaName, tmp);
                                        }
                                    }
                                    structs.Clear();

                                    // Unit fragment inserted into the length formula. Code 0
                                    // inserts CachedString45, and codes 1 to 3 insert their own
                                    // cached fragments.
                                    string DistanceUnitStr = CachedString45();
                                    switch (distance_unit_selectedindex_device)
                                    {
                                        case 1:
                                            DistanceUnitStr = CachedString991();
                                            break;
                                        case 2:
                                            DistanceUnitStr = CachedString992();
                                            break;
                                        case 3:
                                            DistanceUnitStr = CachedString993();
                                            break;
                                        default:
                                            break;
                                    }

                                    alphabet = 'B';
                                    for (int index = 0; index < MediaLength_Hashtable.Count; index++)
                                    {
                                        if (Defined_Media_List.ContainsKey(MediaLength_Hashtable.GetKey(index).ToString()))
                                        {
                                            Structure._MediaSettingStruct tmp = (Structure._MediaSettingStruct)Defined_Media_List[MediaLength_Hashtable.GetKey(index).ToString()];

                                            // Row N+4 formula: the total cell, the unit fragment,
                                            // CachedString974, and MediaLength divided by
                                            // 1,000,000. Invariant culture keeps a dot as the
                                            // decimal separator; for example, MediaLength 250000
                                            // gives 0.25.
                                            double percent = Convert.ToDouble(tmp.MediaLength, CultureInfo.InvariantCulture);
                                            workSheet4.Cells[Device_List.Count + 4, 2 + index].Formula = ((char)(alphabet + index)).ToString() + (3 + Device_List.Count).ToString()
                                                + DistanceUnitStr
                                                + CachedString974()
                                                + (percent / 1000000).ToString(CultureInfo.InvariantCulture);
                                            workSheet4.Cells[Device_List.Count + 4, 2 + index].Style.Numberformat.Format = CachedString994();

                                            // Row N+5 builds on the row N+4 cell with the numeric
                                            // LabelPieces value. A non-numeric LabelPieces gets
                                            // the placeholder.
                                            if (Parser.IsNumeric(tmp.LabelPieces))
                                            {
                                                double value = Convert.ToDouble(tmp.LabelPieces);
                                                workSheet4.Cells[Device_List.Count + 5, 2 + index].Formula = ((char)(alphabet + index)).ToString() + (4 + Device_List.Count).ToString()
                                                    + CachedString974()
                                                    + value.ToString(CultureInfo.InvariantCulture);
                                                workSheet4.Cells[Device_List.Count + 5, 2 + index].Style.Numberformat.Format = CachedString995();
                                            }
                                            else
                                            {
                                                workSheet4.Cells[Device_List.Count + 5, 2 + index].Value = CachedString277();
                                            }
                                        }
                                        else
                                        {
                                            // Names without a numeric definition get placeholders
                                            // in both derived rows.
                                            workSheet4.Cells[Device_List.Count + 4, 2 + index].Value = CachedString277();
                                            workSheet4.Cells[Device_List.Count + 5, 2 + index].Value = CachedString277();
                                        }
                                    }
                                    Defined_Media_List.Clear();
                                }
                            }

                            if (enable_ribbon)
                            {
                                // Ribbon table: the same layout shifted down by offset, but with a
                                // single derived row. Totals go in row N+3+offset and the
                                // length-based row in N+4+offset.
                                int offset = enable_paper ? Device_List.Count + 6 : 0;
                                using (var range = workSheet4.Cells[1 + offset, 1, 1 + offset, 1 + MediaLength_Hashtable_DeviceType.Count])
                                {
                                    range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    range.Style.Fill.BackgroundColor.SetColor(Color.Black);
                                    range.Style.Font.Size = 12;
                                    range.Style.Font.Bold = true;
                                    range.Style.Font.Color.SetColor(Color.White);
                                }
                                // Title merged across the device column and one column per ribbon
                                // name.
                                workSheet4.Cells[1 + offset, 1, 1 + offset, 1 + MediaLength_Hashtable_DeviceType.Count].Merge = true;
                                workSheet4.Cells[1 + offset, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                workSheet4.Cells[1 + offset, 1].Value = Global.language_data[CachedString911()].ToString();
                                using (var range = workSheet4.Cells[2 + offset, 1, 2 + offset, 1 + MediaLength_Hashtable_DeviceType.Count])
                                {
                                    range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    range.Style.Fill.BackgroundColor.SetColor(Color.DimGray);
                                    range.Style.Font.Size = 12;
                                    range.Style.Font.Bold = true;
                                    range.Style.Font.Color.SetColor(Color.White);
                                    range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                }
                                workSheet4.Cells[2 + offset, 1].Value = Global.language_data[CachedString943()].ToString();
                                workSheet4.Cells[2 + offset, 1].Style.Fill.BackgroundColor.SetColor(Color.DarkSlateGray);
                                for (int index = 0; index < MediaLength_Hashtable_DeviceType.Count; index++)
                                {
                                    workSheet4.Cells[2 + offset, index + 2].Value = MediaLength_Hashtable_DeviceType.GetKey(index).ToString();
                                }
                                for (int index = 0; index < Device_List.Count; index++)
                                {
                                    workSheet4.Cells[index + 3 + offset, 1].Value = Device_List[index].Cells[CachedString22()].Value.ToString();
                                }
                                // Borders over rows 1+offset to N+4+offset, across the device
                                // column and every ribbon column.
                                using (var range = workSheet4.Cells[1 + offset, 1, Device_List.Count + 4 + offset, MediaLength_Hashtable_DeviceType.Count + 1])
                                {
                                    range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                    range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                    range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                    range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                }
                                switch (distance_unit_selectedindex_device)
                                {
                                    case 0:
                                        workSheet4.Cells[Device_List.Count + 3 + offset, 1].Value = Global.language_data[CachedString985()].ToString() + CachedString946() + Global.language_data[CachedString913()].ToString() + CachedString947();
                                        break;
                                    case 1:
                                        workSheet4.Cells[Device_List.Count + 3 + offset, 1].Value = Global.language_data[CachedString985()].ToString() + CachedString946() + Global.language_data[CachedString914()].ToString() + CachedString947();
                                        break;
                                    case 2:
                                        workSheet4.Cells[Device_List.Count + 3 + offset, 1].Value = Global.language_data[CachedString985()].ToString() + CachedString946() + Global.language_data[CachedString915()].ToString() + CachedString947();
                                        break;
                                    case 3:
                                        workSheet4.Cells[Device_List.Count + 3 + offset, 1].Value = Global.language_data[CachedString985()].ToString() + CachedString946() + Global.language_data[CachedString916()].ToString() + CachedString947();
                                        break;
                                }
                                // Caption of the single derived ribbon row, styled together with
                                // the totals caption above it.
                                workSheet4.Cells[Device_List.Count + 4 + offset, 1].Value = Global.language_data[CachedString987()].ToString();
                                using (var range = workSheet4.Cells[Device_List.Count + 3 + offset, 1, Device_List.Count + 4 + offset, 1])
                                {
                                    range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    range.Style.Fill.BackgroundColor.SetColor(Color.SlateGray);
                                    range.Style.Font.Size = 12;
                                    range.Style.Font.Bold = true;
                                    range.Style.Font.Color.SetColor(Color.White);
                                    range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                }
                                if (MediaLength_Hashtable.Count > 0)
                                {
                                    using (var range = workSheet4.Cells[Device_List.Count + 3 + offset, 2, Device_List.Count + 4 + offset, MediaLength_Hashtable_DeviceType.Count + 1])
                                    {
                                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                        range.Style.Fill.BackgroundColor.SetColor(Color.LightGray);
                                        range.Style.Font.Size = 12;
                                        range.Style.Font.Bold = true;
                                        range.Style.Font.Color.SetColor(Color.Black);
                                        range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                    }

                                    char alphabet2 = 'B';
                                    for (int index = 0; index < MediaLength_Hashtable_DeviceType.Count; index++)
                                    {
                                        // The totals formula for each ribbon name covers rows
                                        // 3+offset to 2+N+offset of its column. With N=3 and paper
                                        // present (offset 9), the first ribbon column sums B12 to
                                        // B14.
                                        workSheet4.Cells[Device_List.Count + 3 + offset, 2 + index].Formula = CachedString988() + ((char)(alphabet2 + index)).ToString() + (3 + offset).ToString() + CachedString38() + ((char)(alphabet2 + index)).ToString() + (2 + Device_List.Count + offset).ToString() + CachedString947();
                                        switch (distance_unit_selectedindex_device)
                                        {
                                            case 0:
                                            case 2:
                                                workSheet4.Cells[Device_List.Count + 3 + offset, 2 + index].Style.Numberformat.Format = CachedString981();
                                                break;
                                            case 1:
                                            case 3:
                                                workSheet4.Cells[Device_List.Count + 3 + offset, 2 + index].Style.Numberformat.Format = CachedString982();
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    // Ribbon grand total, built like the paper one but on row
                                    // N+3+offset, with its border and fill set cell property by
                                    // cell property.
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Formula = CachedString990() + (3 + Device_List.Count + offset).ToString() + CachedString38() + ((char)(alphabet2 + MediaLength_Hashtable_DeviceType.Count - 1)).ToString() + (3 + Device_List.Count + offset).ToString() + CachedString947();
                                    switch (distance_unit_selectedindex_device)
                                    {
                                        case 0:
                                        case 2:
                                            workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Numberformat.Format = CachedString981();
                                            break;
                                        case 1:
                                        case 3:
                                            workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Numberformat.Format = CachedString982();
                                            break;
                                    }
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Fill.BackgroundColor.SetColor(Color.LightBlue);
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Font.Size = 12;
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Font.Bold = true;
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.Font.Color.SetColor(Color.Black);
                                    workSheet4.Cells[Device_List.Count + 3 + offset, 2 + MediaLength_Hashtable_DeviceType.Count].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;

                                    // Ribbon definitions of kind 1 whose names are among the
                                    // ribbon totals, kept only if MediaLength is numeric.
                                    SortedList Defined_Ribbon_List = new SortedList();
                                    foreach (Structure._MediaSettingStruct tmp in FileIO_SQLite.load_media_table(1, null).Where(_IsMediaExistInMediaLength_DeviceType).ToList())
                                    {
                                        if (Parser.IsNumeric(tmp.MediaLength))
                                        {
                                            Defined_Ribbon_List.Add(tmp.MediaName, tmp);
                                        }
                                    }

                                    string DistanceUnitStr = CachedString45();
                                    switch (distance_unit_selectedindex_device)
                                    {
                                        case 1:
                                            DistanceUnitStr = CachedString991();
                                            break;
                                        case 2:
                                            DistanceUnitStr = CachedString992();
                                            break;
                                        case 3:
                                            DistanceUnitStr = CachedString993();
                                            break;
                                        default:
                                            break;
                                    }
                                    alphabet2 = 'B';
                                    for (int index = 0; index < MediaLength_Hashtable_DeviceType.Count; index++)
                                    {
                                        if (Defined_Ribbon_List.ContainsKey(MediaLength_Hashtable_DeviceType.GetKey(index).ToString()))
                                        {
                                            // Length formula: the total cell, the unit fragment,
                                            // CachedString996, and MediaLength as it is, without
                                            // the division by 1,000,000 used in the paper table.
                                            double length = Convert.ToDouble(((Structure._MediaSettingStruct)Defined_Ribbon_List[MediaLength_Hashtable_DeviceType.GetKey(index).ToString()]).MediaLength, CultureInfo.InvariantCulture);
                                            workSheet4.Cells[Device_List.Count + 4 + offset, 2 + index].Formula = ((char)(alphabet2 + index)).ToString() + (3 + Device_List.Count + offset).ToString()
                                                + DistanceUnitStr
                                                + CachedString996()
                                                + length.ToString(CultureInfo.InvariantCulture);
                                            workSheet4.Cells[Device_List.Count + 4 + offset, 2 + index].Style.Numberformat.Format = CachedString995();
                                        }
                                        else
                                        {
                                            workSheet4.Cells[Device_List.Count + 4 + offset, 2 + index].Value = CachedString277();
                                        }
                                    }
                                    Defined_Ribbon_List.Clear();
                                }
                            }

                            if (enable_paper)
                            {
                                // Paper pie chart, 835 x 395. Update_Y_Axis builds it from the
                                // paper totals with colour table 0.
                                Chart Chart_1 = new Chart();
                                Chart_1.ChartAreas.Add(CachedString997());
                                Chart_1.Size = new Size(835, 395);
                                Chart_1.Legends.Add(new Legend());

                                SortedList Statistics_Media_Para = new SortedList();
                                Statistics_Media_Para.Add(CachedString964(), Chart_1);
                                Statistics_Media_Para.Add(CachedString972(), 0);
                                Statistics_Media_Para.Add(CachedString998(), MediaLength_Hashtable);
                                Statistics_Media_Para.Add(CachedString933(), distance_unit_selectedindex_device);
                                Update_Y_Axis(Statistics_Media_Para);
                                Statistics_Media_Para.Clear();

                                MemoryStream tmpImage = new MemoryStream();
                                // Rendered to PNG and read back as an Image before the chart is
                                // disposed.
                                Chart_1.SaveImage(tmpImage, ChartImageFormat.Png);
                                Image image = Image.FromStream(tmpImage);
                                Chart_1.Dispose();

                                ExcelPicture pic = workSheet4.Drawings.AddPicture(CachedString834(), image);
                                // Anchored at zero-based row chart_row, which is the 300-high row
                                // below the title, in the left block.
                                pic.From.Row = chart_row;
                                pic.From.Column = 0;
                                pic.SetSize(image.Width, image.Height);
                            }
                            if (enable_ribbon)
                            {
                                // Ribbon pie chart, built from the ribbon totals with colour table
                                // 1.
                                Chart Chart_2 = new Chart();
                                Chart_2.ChartAreas.Add(CachedString997());
                                Chart_2.Size = new Size(835, 395);
                                Chart_2.Legends.Add(new Legend());

                                SortedList Statistics_Media_Para = new SortedList();
                                Statistics_Media_Para.Add(CachedString964(), Chart_2);
                                Statistics_Media_Para.Add(CachedString972(), 1);
                                Statistics_Media_Para.Add(CachedString998(), MediaLength_Hashtable_DeviceType);
                                Statistics_Media_Para.Add(CachedString933(), distance_unit_selectedindex_device);
                                Update_Y_Axis(Statistics_Media_Para);
                                Statistics_Media_Para.Clear();

                                MemoryStream tmpImage = new MemoryStream();
                                Chart_2.SaveImage(tmpImage, ChartImageFormat.Png);
                                Image image = Image.FromStream(tmpImage);
                                Chart_2.Dispose();

                                ExcelPicture pic = workSheet4.Drawings.AddPicture(CachedString911(), image);
                                pic.From.Row = chart_row;
                                // Placed at zero-based column 4 when the paper pie occupies the
                                // left block; otherwise it takes the left block itself.
                                pic.From.Column = enable_paper ? 4 : 0;
                                pic.SetSize(image.Width, image.Height);
                            }
                            package.Save();
                            workSheet4 = null;
                        }
                        GC.Collect();
                    }

                    string Memory_str8 = CachedString999();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str8 + mem.ToString());
                    //TPH statistics data
                    if (enable_statistics && statistics_checked_items.Count > 0)
                    {
                        // Last stage: fills the statistics sheet created in stage two.
                        using (package = new ExcelPackage(File_Full_Path))
                        {
                            // Fetched by position 2 in the Worksheets collection rather than by
                            // name. The collection keeps the sheets in the order the stages added
                            // them.
                            workSheet2 = package.Workbook.Worksheets[2];
                            SortedList report_para = new SortedList()
                            {
                                { CachedString1000(), statistics_checked_items },
                                { CachedString1001(), statistics_checked_indices },
                                { CachedString1002(), workSheet2 },
                                { CachedString921(), checked_unit }
                            };
                            // The loader receives the checked statistics and their indices, the
                            // target sheet, the LF flag, the devices, the period and the preview
                            // panel's check states.
                            FileIO_SQLite.load_device_report_to_Excel(report_para, Device_List, StartTime, EndTime, checked_device_list);
                            report_para.Clear();
                            package.Save();
                            workSheet2 = null;
                        }
                        GC.Collect();
                    }

                    string Memory_str9 = CachedString1003();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str9 + mem.ToString());
                    package.Dispose();
                    package = null;
                    //Memory Garbage Collect
                    GC.Collect();
                    string Memory_str10 = CachedString1004();
                    mem = GC.GetTotalMemory(true);
                    Console.WriteLine(Memory_str10 + mem.ToString());
                    //Making Success
                    e.Result = Global.language_data[CachedString1005()].ToString();
                }
            }
            catch (Exception ex)
            {
                //Making Failed.
                Console.WriteLine(ex.StackTrace);
                // Any failure in the stages produces this one localised message, and the stack
                // trace is written to the console.
                e.Result = Global.language_data[CachedString1006()].ToString();
            }
            ((SortedList)e.Argument).Clear();
            GC.Collect();
        }

        /// <summary>
        /// Shows the worker's message, then closes the waiting dialog and this form. If
        /// cancellation was requested on the worker, nothing happens and both stay open.
        /// </summary>
        private void backgroundWorker_Create_Excel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!((BackgroundWorker)sender).CancellationPending)
            {
                // The message box is shown with this form as its owner before the dialogs close,
                // so the outcome is displayed first.
                Global.messageBox((string)e.Result, CachedString45(), null, MessageBoxExIcon.None, CachedString45(), CachedString45()).Show(this);

                //Close Old Form
                formWaiting.Close();
                Close();
            }
        }

        /// <summary>
        /// Returns one bool per item in list order, true where the item is checked. Items A, B and
        /// C with only B checked give [false, true, false], and an empty list gives an empty
        /// result.
        /// </summary>
        public static List<bool> GetCheckedStates(CheckedListBox Main_Select_Device_List)
        {
            List<bool> check_list = new List<bool>();

            for (int index = 0; index < Main_Select_Device_List.Items.Count; index++)
            {
                if (Main_Select_Device_List.GetItemChecked(index))
                {
                    check_list.Add(true);
                }
                else
                {
                    check_list.Add(false);
                }
            }
            return check_list;
        }

        /// <summary>
        /// Creates an 835 x 395 line chart for one device item. The title comes from the item
        /// position, using the same keys as Main_Devices_List. The X axis shows dates with labels
        /// at -30 degrees, and the Y axis is labelled with the unit for distance items or the count
        /// caption for items 3 and 4. Returns null when there are no devices; a position outside 0
        /// to 4 gives a title of the CachedString45 text.
        /// </summary>
        private Chart Chart_Initialize(SortedList sortedList)
        {
            if (Device_List.Count > 0)
            {
                Chart Chart_1 = new Chart();
                Chart_1.Size = new Size(835, 395);
                Chart_1.Legends.Add(new Legend());
                Chart_1.ChartAreas.Add(CachedString997());

                // Both values are boxed ints that the worker stored under these keys.
                int Statistics_Index = (int)sortedList[CachedString972()];
                int distance_Index = (int)sortedList[CachedString929()];
                string THPStr = CachedString45();
                switch (Statistics_Index)
                {
                    case 0:
                        THPStr = Global.language_data[CachedString830()].ToString();
                        break;
                    case 1:
                        THPStr = Global.language_data[CachedString831()].ToString();
                        break;
                    case 2:
                        THPStr = Global.language_data[CachedString832()].ToString();
                        break;
                    case 3:
                        THPStr = Global.language_data[CachedString834()].ToString();
                        break;
                    case 4:
                        THPStr = Global.language_data[CachedString909()].ToString();
                        break;
                    default:
                        break;
                }

                Title Title1 = new Title(THPStr,
                                         Docking.Top,
                                         new Font(CachedString14(), 12),
                                         Color.Black);
                Chart_1.Titles.Add(Title1);

                // The X axis uses day intervals. An interval of 0 leaves the actual spacing to the
                // chart control.
                Chart_1.ChartAreas[0].AxisX.Title = Global.language_data[CachedString1007()].ToString();
                Chart_1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Days;
                Chart_1.ChartAreas[0].AxisX.Interval = 0;
                Chart_1.ChartAreas[0].AxisY.Interval = 0;
                // IsStartedFromZero set to false lets the axis minimum follow the data instead of
                // zero.
                Chart_1.ChartAreas[0].AxisY.IsStartedFromZero = false;
                // Items 3 and 4 are counts, so they get the CachedString197 label format and the
                // count caption, whatever the unit code.
                if (Statistics_Index == 3 || Statistics_Index == 4)
                {
                    Chart_1.ChartAreas[0].AxisY.LabelStyle.Format = CachedString197();
                    Chart_1.ChartAreas[0].AxisY.Title = Global.language_data[CachedString963()].ToString();
                }
                else
                {
                    // Label formats pair with the conversions in Series_Initialize: codes 0 and 2
                    // use CachedString979, and codes 1 and 3 use CachedString980, as for the
                    // summary values.
                    switch (distance_Index)
                    {
                        case 0:
                            Chart_1.ChartAreas[0].AxisY.LabelStyle.Format = CachedString979();
                            Chart_1.ChartAreas[0].AxisY.Title = Global.language_data[CachedString1008()].ToString() + CachedString331() + Global.language_data[CachedString913()].ToString() + CachedString947();
                            break;
                        case 1:
                            Chart_1.ChartAreas[0].AxisY.LabelStyle.Format = CachedString980();
                            Chart_1.ChartAreas[0].AxisY.Title = Global.language_data[CachedString1008()].ToString() + CachedString331() + Global.language_data[CachedString914()].ToString() + CachedString947();
                            break;
                        case 2:
                            Chart_1.ChartAreas[0].AxisY.LabelStyle.Format = CachedString979();
                            Chart_1.ChartAreas[0].AxisY.Title = Global.language_data[CachedString1008()].ToString() + CachedString331() + Global.language_data[CachedString915()].ToString() + CachedString947();
                            break;
                        case 3:
                            Chart_1.ChartAreas[0].AxisY.LabelStyle.Format = CachedString980();
                            Chart_1.ChartAreas[0].AxisY.Title = Global.language_data[CachedString1008()].ToString() + CachedString331() + Global.language_data[CachedString916()].ToString() + CachedString947();
                            break;
                        default:
                            break;
                    }
                }
                Chart_1.ChartAreas[0].AxisX.LabelStyle.Format = CachedString978();
                //Sets Oblique
                Chart_1.ChartAreas[0].AxisX.LabelStyle.Angle = -30;

                return Chart_1;
            }
            return null;
        }

        /// <summary>
        /// Builds one FastLine series per checked device item for a single device, in checked
        /// order, each with that device's name, tooltip and colour. Points come from records with a
        /// numeric DPI, reduced to roughly one per calendar day. Items 0 to 2 are converted through
        /// Parser.Dot2Km and the unit factor, while items 3 and 4 are plotted as plain numbers.
        /// Errors while adding points are logged, and the series built so far are returned.
        /// </summary>
        private List<Series> Series_Initialize(SortedList sortedList)
        {
            //--Uses input arguments---
            CheckedListBox.CheckedIndexCollection check_list_2 = (CheckedListBox.CheckedIndexCollection)sortedList[CachedString928()];
            int distance_Index = (int)sortedList[CachedString929()];
            string device_Name = (string)sortedList[CachedString975()];
            List<Structure._DeviceReportStruct_Statictics> Return_Device_List = (List<Structure._DeviceReportStruct_Statictics>)sortedList[CachedString976()];
            string file_Path = (string)sortedList[CachedString977()];
            //1.Make Series
            List<Series> return_List = new List<Series>();
            // Iterating the checked indices in order gives the same series order as the charts in
            // device_chart_holder.
            foreach (int unit_Index in check_list_2)
            {
                Series Series_7 = new Series();
                Series_7.ChartType = SeriesChartType.FastLine;

                // Circle markers of size 8 make individual daily points visible on the line.
                Series_7.MarkerStyle = MarkerStyle.Circle;
                Series_7.MarkerSize = 8;
                //Sets Legend String.
                Series_7.LegendText = device_Name;

                // The tooltip carries the count caption for items 3 and 4 and the unit caption
                // otherwise. Codes 0 and 2 and codes 1 and 3 use different cached fragments.
                if (unit_Index == 3 || unit_Index == 4)
                {
                    Series_7.ToolTip = device_Name + CachedString1009() + Global.language_data[CachedString963()].ToString() + CachedString1010();
                }
                else
                {
                    switch (distance_Index)
                    {
                        case 0:
                            Series_7.ToolTip = device_Name + CachedString1011() + Global.language_data[CachedString913()].ToString() + CachedString1010();
                            break;
                        case 1:
                            Series_7.ToolTip = device_Name + CachedString1012() + Global.language_data[CachedString914()].ToString() + CachedString1010();
                            break;
                        case 2:
                            Series_7.ToolTip = device_Name + CachedString1011() + Global.language_data[CachedString915()].ToString() + CachedString1010();
                            break;
                        case 3:
                            Series_7.ToolTip = device_Name + CachedString1012() + Global.language_data[CachedString916()].ToString() + CachedString1010();
                            break;
                        default:
                            break;
                    }
                }

                //Keeps the same color for the same device
                if (ChartColors.color_string_ht.Contains(file_Path))
                {
                    // Colours are kept in the static ChartColors.color_string_ht, keyed by the
                    // device's path key. The first chart that meets a device generates its colour,
                    // and later charts reuse it.
                    Series_7.Color = (Color)ChartColors.color_string_ht[file_Path];
                }
                else
                {
                    Series_7.Color = ChartColors.newColorGen(ChartColors.color_string_ht);
                    //Save-data
                    ChartColors.color_string_ht.Add(file_Path, Series_7.Color);
                }
                return_List.Add(Series_7);
            }

            try
            {
                // True when the first and last records fall on the same date; in that case every
                // record with a numeric DPI becomes a point. Indexing [0] throws on an empty list,
                // and the catch below then leaves the series without points.
                bool all_exists = DateTime.Equals(Return_Device_List[0].Time.Date, Return_Device_List[Return_Device_List.Count - 1].Time.Date);
                for (int index = 0; index < Return_Device_List.Count; index++)
                {
                    // Records without a numeric DPI are skipped entirely, because the distance
                    // items cannot be converted without it.
                    if (Parser.IsNumeric((object)Return_Device_List[index].DPI))
                    {
                        // A record is kept when it is the last of its date (the next record has
                        // another date, or there is none), when all records share one date, or
                        // when it is the first of several. For example, 08:00, 12:00 and 17:00 on
                        // day 1 followed by 09:00 on day 2 keep 08:00, 17:00 and the day-2 record,
                        // and drop 12:00.
                        if ((index != Return_Device_List.Count - 1 ? !DateTime.Equals(Return_Device_List[index].Time.Date, Return_Device_List[index + 1].Time.Date) : true)
                            | all_exists || (index == 0 && Return_Device_List.Count > 1))
                        {
                            if (check_list_2.Contains(0) && Parser.IsNumeric(Return_Device_List[index].Maintenance_Current))
                            {
                                // Item 0 plots Maintenance_Current converted to distance using the
                                // record's DPI, then scaled by the unit factor. The point goes to
                                // the series at item 0's position among the checked indices.
                                double tmp0 = Parser.Dot2Km(Return_Device_List[index].Maintenance_Current, Return_Device_List[index].DPI);
                                switch (distance_Index)
                                {
                                    case 1:
                                        tmp0 = tmp0 * 1000;
                                        break;
                                    case 2:
                                        tmp0 = tmp0 * 0.621371192;
                                        break;
                                    case 3:
                                        tmp0 = tmp0 * 3280.8399;
                                        break;
                                    default:
                                        break;
                                }
                                return_List[check_list_2.IndexOf(0)].Points.AddXY(Return_Device_List[index].Time, tmp0);
                            }
                            if (check_list_2.Contains(1) && Parser.IsNumeric(Return_Device_List[index].TPH_Current))
                            {
                                // Item 1 plots TPH_Current, converted the same way as item 0.
                                double tmp1 = Parser.Dot2Km(Return_Device_List[index].TPH_Current, Return_Device_List[index].DPI);
                                switch (distance_Index)
                                {
                                    case 1:
                                        tmp1 = tmp1 * 1000;
                                        break;
                                    case 2:
                                        tmp1 = tmp1 * 0.621371192;
                                        break;
                                    case 3:
                                        tmp1 = tmp1 * 3280.8399;
                                        break;
                                    default:
                                        break;
                                }
                                return_List[check_list_2.IndexOf(1)].Points.AddXY(Return_Device_List[index].Time, tmp1);
                            }
                            if (check_list_2.Contains(2) && Parser.IsNumeric(Return_Device_List[index].Platen_Current))
                            {
                                // Item 2 plots Platen_Current, converted the same way.
                                double tmp2 = Parser.Dot2Km(Return_Device_List[index].Platen_Current, Return_Device_List[index].DPI);
                                switch (distance_Index)
                                {
                                    case 1:
                                        tmp2 = tmp2 * 1000;
                                        break;
                                    case 2:
                                        tmp2 = tmp2 * 0.621371192;
                                        break;
                                    case 3:
                                        tmp2 = tmp2 * 3280.8399;
                                        break;
                                    default:
                                        break;
                                }
                                return_List[check_list_2.IndexOf(2)].Points.AddXY(Return_Device_List[index].Time, tmp2);
                            }
                            if (check_list_2.Contains(4) && Parser.IsNumeric(Return_Device_List[index].Cutter_Current))
                            {
                                // Items 4 and 3 are counts, parsed with invariant culture and
                                // plotted as read, without DPI or unit conversion.
                                double tmp4 = Convert.ToDouble(Return_Device_List[index].Cutter_Current, CultureInfo.InvariantCulture);
                                return_List[check_list_2.IndexOf(4)].Points.AddXY(Return_Device_List[index].Time, tmp4);
                            }
                            if (check_list_2.Contains(3) && Parser.IsNumeric(Return_Device_List[index].Label_Current))
                            {
                                double tmp3 = Convert.ToDouble(Return_Device_List[index].Label_Current, CultureInfo.InvariantCulture);
                                return_List[check_list_2.IndexOf(3)].Points.AddXY(Return_Device_List[index].Time, tmp3);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return return_List;
        }

        /// <summary>
        /// Turns the given chart into a 3D pie with one slice per entry of the supplied SortedList,
        /// converted with the unit code and coloured from a per-kind table (0 for paper, 1 for
        /// ribbon). It adds a top title with the kind and the period, and a bottom title with the
        /// total of the non-zero slices. The media stage calls it once for each pie.
        /// </summary>
        private void Update_Y_Axis(SortedList sortedList)
        {
            //--Init every Input--
            Chart Chart_1 = (Chart)sortedList[CachedString964()];
            // index selects the colour table and the title caption. 0 means paper, and any other
            // value gives the ribbon caption.
            int index = (int)sortedList[CachedString972()];
            SortedList Name_List_inUse = (SortedList)sortedList[CachedString998()];
            int distance_Index = (int)sortedList[CachedString933()];

            Series Series_Pie = new Series();

            //Sets Properties of Series_Pie
            Series_Pie.ChartType = SeriesChartType.Pie;
            Series_Pie.IsValueShownAsLabel = true;
            // Sets the custom property named by CachedString1013 for the whole series. The same
            // property is set per point further down to hide the labels of zero slices.
            Series_Pie[CachedString1013()] = CachedString1014();

            //3D View
            Chart_1.ChartAreas[0].Area3DStyle.Enable3D = true;
            // Enables 3D with a slight inclination of 10 for the pie.
            Chart_1.ChartAreas[0].Area3DStyle.Inclination = 10;

            // Sum of the non-zero slice values, shown in the bottom title. It stays 0 when there
            // are no names or when every value is zero.
            double baseline = 0;
            //If NoData
            if (Name_List_inUse.Count == 0)
            {
                // With no names, a single slice of value 1 carries the no-data caption, so the pie
                // still draws.
                Series_Pie.Points.DataBindXY(new[] { Global.language_data[CachedString1015()].ToString() }, new[] { 1 });
                Series_Pie.Label = Global.language_data[CachedString1015()].ToString() + CachedString1016();
                Series_Pie.LegendText = CachedString1017();
                Series_Pie.ToolTip = Global.language_data[CachedString1015()].ToString();
            }
            else
            {
                for (int series_index = 0; series_index < Name_List_inUse.Count; series_index++)
                {
                    // Totals arrive in stored units and are converted here; for example, 3.5 with
                    // unit code 1 becomes 3500.
                    double value = (double)Name_List_inUse.GetValueList()[series_index];
                    switch (distance_Index)
                    {
                        case 1:
                            value = value * 1000;
                            break;
                        case 2:
                            value = value * 0.621371192;
                            break;
                        case 3:
                            value = value * 3280.8399;
                            break;
                        default:
                            break;
                    }
                    // AddXY returns the new point's index, which is used to colour that point.
                    int B = Series_Pie.Points.AddXY(Name_List_inUse.GetKeyList()[series_index], value);

                    //Color the Different Color Type
                    switch (index)
                    {
                        case 0:
                            // The same name keeps the same colour. The colour is looked up in the
                            // static table for this kind, and generated and stored on first use.
                            if (ChartColors.tmp_tank_color_string_ht.Contains(Name_List_inUse.GetKeyList()[series_index]))
                            {
                                Series_Pie.Points[B].Color = (Color)ChartColors.tmp_tank_color_string_ht[Name_List_inUse.GetKeyList()[series_index]];
                            }
                            else
                            {
                                Series_Pie.Points[B].Color = ChartColors.newColorGen(ChartColors.tmp_tank_color_string_ht);
                                //Save-data
                                ChartColors.tmp_tank_color_string_ht.Add(Name_List_inUse.GetKeyList()[series_index], Series_Pie.Points[B].Color);
                            }
                            break;
                        case 1:
                            if (ChartColors.tmp_waste_color_string_ht.Contains(Name_List_inUse.GetKeyList()[series_index]))
                            {
                                Series_Pie.Points[B].Color = (Color)ChartColors.tmp_waste_color_string_ht[Name_List_inUse.GetKeyList()[series_index]];
                            }
                            else
                            {
                                Series_Pie.Points[B].Color = ChartColors.newColorGen(ChartColors.tmp_waste_color_string_ht);
                                //Save-data
                                ChartColors.tmp_waste_color_string_ht.Add(Name_List_inUse.GetKeyList()[series_index], Series_Pie.Points[B].Color);
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Sets the label pattern for the unit code. The branch below sets it again when
                // the values are not all zero.
                switch (distance_Index)
                {
                    case 0:
                        Series_Pie.Label = CachedString1018() + Global.language_data[CachedString913()].ToString() + CachedString1016();
                        break;
                    case 1:
                        Series_Pie.Label = CachedString1019() + Global.language_data[CachedString914()].ToString() + CachedString1016();
                        break;
                    case 2:
                        Series_Pie.Label = CachedString1018() + Global.language_data[CachedString915()].ToString() + CachedString1016();
                        break;
                    case 3:
                        Series_Pie.Label = CachedString1019() + Global.language_data[CachedString916()].ToString() + CachedString1016();
                        break;
                    default:
                        break;
                }
                Series_Pie.LegendText = CachedString1017();
                //Solve Pie Chart No Data Issue
                if (Series_Pie.Points.Select(point => point.YValues[0]).ToList().Sum() == 0)
                {
                    Color Temp_C1 = Color.FromArgb(128, 128, 128);
                    Series_Pie.Points.DataBindXY(new[] { Global.language_data[CachedString1015()].ToString() }, new[] { 1 });
                    Series_Pie.Points[0].Color = Temp_C1;
                    Series_Pie.Label = Global.language_data[CachedString1015()].ToString() + CachedString1016();
                    Series_Pie.LegendText = CachedString1017();
                    //Set Tooltip
                    Series_Pie.ToolTip = Global.language_data[CachedString1015()].ToString();
                }
                else
                {
                    // Label, legend and tooltip patterns depend on the unit code. Codes 0 and 2
                    // and codes 1 and 3 share their cached fragments, with the unit caption
                    // between them.
                    switch (distance_Index)
                    {
                        case 0:
                            Series_Pie.Label = CachedString1018() + Global.language_data[CachedString913()].ToString() + CachedString1016();
                            Series_Pie.LegendText = CachedString1017();
                            Series_Pie.ToolTip = CachedString1020() + Global.language_data[CachedString913()].ToString() + CachedString1016();
                            break;
                        case 1:
                            Series_Pie.Label = CachedString1019() + Global.language_data[CachedString914()].ToString() + CachedString1016();
                            Series_Pie.LegendText = CachedString1017();
                            Series_Pie.ToolTip = CachedString1021() + Global.language_data[CachedString914()].ToString() + CachedString1016();
                            break;
                        case 2:
                            Series_Pie.Label = CachedString1018() + Global.language_data[CachedString915()].ToString() + CachedString1016();
                            Series_Pie.LegendText = CachedString1017();
                            Series_Pie.ToolTip = CachedString1020() + Global.language_data[CachedString915()].ToString() + CachedString1016();
                            break;
                        case 3:
                            Series_Pie.Label = CachedString1019() + Global.language_data[CachedString916()].ToString() + CachedString1016();
                            Series_Pie.LegendText = CachedString1017();
                            Series_Pie.ToolTip = CachedString1021() + Global.language_data[CachedString916()].ToString() + CachedString1016();
                            break;
                        default:
                            break;
                    }

                    // Zero slices get their label hidden through the per-point property, and the
                    // other slices add to baseline. Values 1.2, 0 and 3.3 give a baseline of 4.5
                    // and one hidden label.
                    for (int a = 0; a < Series_Pie.Points.Count; a++)
                    {
                        if (Series_Pie.Points[a].YValues[0].Equals(0d))
                        {
                            //Hides the label of a zero-value slice
                            Series_Pie.Points[a][CachedString1013()] = CachedString1022();
                        }
                        else
                        {
                            baseline += Series_Pie.Points[a].YValues[0];
                        }
                    }
                }
            }
            //Adds Title in alignment head
            Title Title1 = new Title((index == 0 ? Global.language_data[CachedString834()].ToString() : Global.language_data[CachedString911()].ToString()) +
                              CachedString946() +
                              StartTime.ToShortDateString() +
                              CachedString1023() +
                              EndTime.ToShortDateString() + CachedString947(),
                              Docking.Top,
                              new Font(CachedString14(), 14),
                              Color.Black);
            // The top title shows the paper or ribbon caption and the period, using short date
            // strings of StartTime and EndTime.
            Chart_1.Titles.Add(Title1);

            //Adds Title in alignment bottom
            string unit_tmp = CachedString45();

            // The bottom title shows baseline in the unit's number format followed by the unit
            // caption. For codes outside 0 to 3 it shows only the caption and separator.
            switch (distance_Index)
            {
                case 0:
                    unit_tmp = baseline.ToString(CachedString979()) + CachedString110() + Global.language_data[CachedString913()].ToString();
                    break;
                case 1:
                    unit_tmp = baseline.ToString(CachedString980()) + CachedString110() + Global.language_data[CachedString914()].ToString();
                    break;
                case 2:
                    unit_tmp = baseline.ToString(CachedString979()) + CachedString110() + Global.language_data[CachedString915()].ToString();
                    break;
                case 3:
                    unit_tmp = baseline.ToString(CachedString980()) + CachedString110() + Global.language_data[CachedString916()].ToString();
                    break;
                default:
                    break;
            }

            Title Title2 = new Title(Global.language_data[CachedString985()].ToString() + CachedString475() + unit_tmp, Docking.Bottom, new Font(CachedString14(), 12), Color.Black);
            Chart_1.Titles.Add(Title2);
            //Add Series_Pie and save it.
            Chart_1.Series.Add(Series_Pie);
        }

        /// <summary>
        /// Disposes the designer container when it exists and then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. It creates every control, nests the option groups inside
        /// groupBox_Main, sets positions, sizes and tab order, and wires the event handlers used
        /// above. Every option check box except the device selection toggle starts checked. Several
        /// control names use the same cached strings as the option keys in the click handler.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox_Statistics = new GroupBox();
            checkBox_Select_Device = new CheckBox();
            panel_Sta_Graph_Color = new GroupBox();
            radioButton_Sta_LF = new RadioButton();
            radioButton_Sta_SQ = new RadioButton();
            checkBox_Statistics = new CheckBox();
            checkBox_Statistics_Copy = new CheckBox();
            Main_Statistics_List = new CheckedListBox();
            Main_End_Date_Left = new Label();
            dateTimePicker_Sta_End = new DateTimePicker();
            Main_Start_Date_Left = new Label();
            dateTimePicker_Sta_Start = new DateTimePicker();
            groupBox_Devices = new GroupBox();
            comboBox_Sta_DistanceUnit = new ComboBox();
            Main_Sta_DistanceInfo = new Label();
            Main_Devices_List = new CheckedListBox();
            checkBox_Devices = new CheckBox();
            groupBox_Media = new GroupBox();
            comboBox_Dev_DistanceUnit = new ComboBox();
            Main_Dev_DistanceInfo = new Label();
            checkBox_Media_Ribbon = new CheckBox();
            checkBox_Media_Paper = new CheckBox();
            checkBox_Media = new CheckBox();
            button_Report_Satrt = new Button();
            checkBox_TPH_Profile = new CheckBox();
            groupBox_Main = new GroupBox();
            groupBox_TPH_Profile = new GroupBox();
            checkBox_TPH_Profile_Image = new CheckBox();
            groupBox_Statistics.SuspendLayout();
            panel_Sta_Graph_Color.SuspendLayout();
            groupBox_Devices.SuspendLayout();
            groupBox_Media.SuspendLayout();
            groupBox_Main.SuspendLayout();
            groupBox_TPH_Profile.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox_Statistics
            // 
            groupBox_Statistics.Controls.Add(checkBox_Select_Device);
            groupBox_Statistics.Controls.Add(panel_Sta_Graph_Color);
            groupBox_Statistics.Controls.Add(checkBox_Statistics);
            groupBox_Statistics.Controls.Add(checkBox_Statistics_Copy);
            groupBox_Statistics.Controls.Add(Main_Statistics_List);
            groupBox_Statistics.Location = new Point(13, 20);
            groupBox_Statistics.Margin = new Padding(3, 4, 3, 4);
            groupBox_Statistics.Name = CachedString1024();
            groupBox_Statistics.Padding = new Padding(3, 4, 3, 4);
            groupBox_Statistics.Size = new Size(250, 290);
            groupBox_Statistics.TabIndex = 0;
            groupBox_Statistics.TabStop = false;
            // 
            // checkBox_Select_Device
            // 
            checkBox_Select_Device.Appearance = Appearance.Button;
            checkBox_Select_Device.Location = new Point(86, 27);
            checkBox_Select_Device.Name = CachedString1025();
            checkBox_Select_Device.Size = new Size(75, 23);
            checkBox_Select_Device.TabIndex = 67;
            checkBox_Select_Device.Text = CachedString1026();
            checkBox_Select_Device.TextAlign = ContentAlignment.MiddleCenter;
            checkBox_Select_Device.UseVisualStyleBackColor = true;
            checkBox_Select_Device.CheckedChanged += new EventHandler(checkBox_Select_Device_CheckedChanged);
            // 
            // panel_Sta_Graph_Color
            // 
            panel_Sta_Graph_Color.Controls.Add(radioButton_Sta_LF);
            panel_Sta_Graph_Color.Controls.Add(radioButton_Sta_SQ);
            panel_Sta_Graph_Color.Location = new Point(6, 61);
            panel_Sta_Graph_Color.Name = CachedString235();
            panel_Sta_Graph_Color.Size = new Size(238, 40);
            panel_Sta_Graph_Color.TabIndex = 66;
            panel_Sta_Graph_Color.TabStop = false;
            panel_Sta_Graph_Color.Text = CachedString895();
            // 
            // radioButton_Sta_LF
            // 
            radioButton_Sta_LF.AutoSize = true;
            radioButton_Sta_LF.Location = new Point(142, 16);
            radioButton_Sta_LF.Name = CachedString236();
            radioButton_Sta_LF.Size = new Size(47, 19);
            radioButton_Sta_LF.TabIndex = 1;
            radioButton_Sta_LF.TabStop = true;
            radioButton_Sta_LF.Text = CachedString130();
            radioButton_Sta_LF.UseVisualStyleBackColor = true;
            // 
            // radioButton_Sta_SQ
            // 
            radioButton_Sta_SQ.AutoSize = true;
            radioButton_Sta_SQ.Location = new Point(28, 16);
            radioButton_Sta_SQ.Name = CachedString237();
            radioButton_Sta_SQ.Size = new Size(48, 19);
            radioButton_Sta_SQ.TabIndex = 0;
            radioButton_Sta_SQ.TabStop = true;
            radioButton_Sta_SQ.Text = CachedString129();
            radioButton_Sta_SQ.UseVisualStyleBackColor = true;
            // 
            // checkBox_Statistics
            // 
            checkBox_Statistics.AutoSize = true;
            checkBox_Statistics.Checked = true;
            checkBox_Statistics.CheckState = CheckState.Checked;
            checkBox_Statistics.Location = new Point(0, 0);
            checkBox_Statistics.Name = CachedString919();
            checkBox_Statistics.Size = new Size(80, 19);
            checkBox_Statistics.TabIndex = 57;
            checkBox_Statistics.Text = CachedString893();
            checkBox_Statistics.UseVisualStyleBackColor = true;
            checkBox_Statistics.CheckedChanged += new EventHandler(checkBox_Statistics_CheckedChanged);
            // 
            // checkBox_Statistics_Copy
            // 
            checkBox_Statistics_Copy.AutoSize = true;
            checkBox_Statistics_Copy.Checked = true;
            checkBox_Statistics_Copy.CheckState = CheckState.Checked;
            checkBox_Statistics_Copy.Location = new Point(0, 0);
            checkBox_Statistics_Copy.Name = CachedString1027();
            checkBox_Statistics_Copy.Size = new Size(80, 19);
            checkBox_Statistics_Copy.TabIndex = 57;
            checkBox_Statistics_Copy.Text = CachedString893();
            checkBox_Statistics_Copy.UseVisualStyleBackColor = true;
            checkBox_Statistics_Copy.CheckedChanged += new EventHandler(checkBox_Statistics_CheckedChanged);
            // 
            // Main_Statistics_List
            // 
            Main_Statistics_List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Main_Statistics_List.BackColor = SystemColors.Control;
            Main_Statistics_List.FormattingEnabled = true;
            Main_Statistics_List.Location = new Point(6, 105);
            Main_Statistics_List.Name = CachedString1028();
            Main_Statistics_List.Size = new Size(238, 180);
            Main_Statistics_List.TabIndex = 0;
            // 
            // Main_End_Date_Left
            // 
            Main_End_Date_Left.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Main_End_Date_Left.Location = new Point(328, 15);
            Main_End_Date_Left.Name = CachedString1029();
            Main_End_Date_Left.Size = new Size(50, 15);
            Main_End_Date_Left.TabIndex = 54;
            Main_End_Date_Left.Text = CachedString1030();
            Main_End_Date_Left.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dateTimePicker_Sta_End
            // 
            dateTimePicker_Sta_End.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dateTimePicker_Sta_End.Format = DateTimePickerFormat.Short;
            dateTimePicker_Sta_End.Location = new Point(384, 12);
            dateTimePicker_Sta_End.Name = CachedString1031();
            dateTimePicker_Sta_End.Size = new Size(130, 21);
            dateTimePicker_Sta_End.TabIndex = 55;
            dateTimePicker_Sta_End.CloseUp += new EventHandler(Date_End_CloseUp);
            dateTimePicker_Sta_End.ValueChanged += new EventHandler(Date_End_ValueChanged);
            dateTimePicker_Sta_End.DropDown += new EventHandler(Date_End_DropDown);
            // 
            // Main_Start_Date_Left
            // 
            Main_Start_Date_Left.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Main_Start_Date_Left.Location = new Point(136, 15);
            Main_Start_Date_Left.Name = CachedString1032();
            Main_Start_Date_Left.Size = new Size(50, 15);
            Main_Start_Date_Left.TabIndex = 52;
            Main_Start_Date_Left.Text = CachedString1033();
            Main_Start_Date_Left.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dateTimePicker_Sta_Start
            // 
            dateTimePicker_Sta_Start.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dateTimePicker_Sta_Start.Format = DateTimePickerFormat.Short;
            dateTimePicker_Sta_Start.ImeMode = ImeMode.NoControl;
            dateTimePicker_Sta_Start.Location = new Point(192, 12);
            dateTimePicker_Sta_Start.Name = CachedString1034();
            dateTimePicker_Sta_Start.Size = new Size(130, 21);
            dateTimePicker_Sta_Start.TabIndex = 53;
            dateTimePicker_Sta_Start.CloseUp += new EventHandler(Date_Start_CloseUp);
            dateTimePicker_Sta_Start.ValueChanged += new EventHandler(Date_Start_ValueChanged);
            dateTimePicker_Sta_Start.DropDown += new EventHandler(Date_Start_DropDown);
            // 
            // groupBox_Devices
            // 
            groupBox_Devices.Controls.Add(comboBox_Sta_DistanceUnit);
            groupBox_Devices.Controls.Add(Main_Sta_DistanceInfo);
            groupBox_Devices.Controls.Add(Main_Devices_List);
            groupBox_Devices.Controls.Add(checkBox_Devices);
            groupBox_Devices.Location = new Point(269, 20);
            groupBox_Devices.Name = CachedString1035();
            groupBox_Devices.Size = new Size(222, 140);
            groupBox_Devices.TabIndex = 56;
            groupBox_Devices.TabStop = false;
            // 
            // comboBox_Sta_DistanceUnit
            // 
            comboBox_Sta_DistanceUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            comboBox_Sta_DistanceUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Sta_DistanceUnit.FormattingEnabled = true;
            comboBox_Sta_DistanceUnit.Location = new Point(106, 21);
            comboBox_Sta_DistanceUnit.Name = CachedString1036();
            comboBox_Sta_DistanceUnit.Size = new Size(110, 23);
            comboBox_Sta_DistanceUnit.TabIndex = 65;
            // 
            // Main_Sta_DistanceInfo
            // 
            Main_Sta_DistanceInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Main_Sta_DistanceInfo.Location = new Point(20, 21);
            Main_Sta_DistanceInfo.Name = CachedString1037();
            Main_Sta_DistanceInfo.Size = new Size(80, 20);
            Main_Sta_DistanceInfo.TabIndex = 64;
            Main_Sta_DistanceInfo.Text = CachedString1038();
            Main_Sta_DistanceInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Main_Devices_List
            // 
            Main_Devices_List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Main_Devices_List.BackColor = SystemColors.Control;
            Main_Devices_List.FormattingEnabled = true;
            Main_Devices_List.Location = new Point(6, 50);
            Main_Devices_List.Name = CachedString1039();
            Main_Devices_List.Size = new Size(210, 84);
            Main_Devices_List.TabIndex = 59;
            // 
            // checkBox_Devices
            // 
            checkBox_Devices.AutoSize = true;
            checkBox_Devices.Checked = true;
            checkBox_Devices.CheckState = CheckState.Checked;
            checkBox_Devices.Location = new Point(0, 0);
            checkBox_Devices.Name = CachedString925();
            checkBox_Devices.Size = new Size(79, 19);
            checkBox_Devices.TabIndex = 58;
            checkBox_Devices.Text = CachedString829();
            checkBox_Devices.UseVisualStyleBackColor = true;
            checkBox_Devices.CheckedChanged += new EventHandler(checkBox_Devices_CheckedChanged);
            // 
            // groupBox_Media
            // 
            groupBox_Media.Controls.Add(comboBox_Dev_DistanceUnit);
            groupBox_Media.Controls.Add(Main_Dev_DistanceInfo);
            groupBox_Media.Controls.Add(checkBox_Media_Ribbon);
            groupBox_Media.Controls.Add(checkBox_Media_Paper);
            groupBox_Media.Controls.Add(checkBox_Media);
            groupBox_Media.Location = new Point(269, 166);
            groupBox_Media.Name = CachedString1040();
            groupBox_Media.Size = new Size(222, 88);
            groupBox_Media.TabIndex = 61;
            groupBox_Media.TabStop = false;
            // 
            // comboBox_Dev_DistanceUnit
            // 
            comboBox_Dev_DistanceUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            comboBox_Dev_DistanceUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Dev_DistanceUnit.FormattingEnabled = true;
            comboBox_Dev_DistanceUnit.Location = new Point(106, 25);
            comboBox_Dev_DistanceUnit.Name = CachedString1041();
            comboBox_Dev_DistanceUnit.Size = new Size(110, 23);
            comboBox_Dev_DistanceUnit.TabIndex = 67;
            // 
            // Main_Dev_DistanceInfo
            // 
            Main_Dev_DistanceInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Main_Dev_DistanceInfo.Location = new Point(20, 25);
            Main_Dev_DistanceInfo.Name = CachedString1042();
            Main_Dev_DistanceInfo.Size = new Size(80, 20);
            Main_Dev_DistanceInfo.TabIndex = 66;
            Main_Dev_DistanceInfo.Text = CachedString1038();
            Main_Dev_DistanceInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkBox_Media_Ribbon
            // 
            checkBox_Media_Ribbon.AutoSize = true;
            checkBox_Media_Ribbon.Checked = true;
            checkBox_Media_Ribbon.CheckState = CheckState.Checked;
            checkBox_Media_Ribbon.Location = new Point(141, 54);
            checkBox_Media_Ribbon.Name = CachedString932();
            checkBox_Media_Ribbon.Size = new Size(66, 19);
            checkBox_Media_Ribbon.TabIndex = 58;
            checkBox_Media_Ribbon.Text = CachedString911();
            checkBox_Media_Ribbon.UseVisualStyleBackColor = true;
            // 
            // checkBox_Media_Paper
            // 
            checkBox_Media_Paper.AutoSize = true;
            checkBox_Media_Paper.Checked = true;
            checkBox_Media_Paper.CheckState = CheckState.Checked;
            checkBox_Media_Paper.Location = new Point(23, 54);
            checkBox_Media_Paper.Name = CachedString931();
            checkBox_Media_Paper.Size = new Size(57, 19);
            checkBox_Media_Paper.TabIndex = 58;
            checkBox_Media_Paper.Text = CachedString834();
            checkBox_Media_Paper.UseVisualStyleBackColor = true;
            // 
            // checkBox_Media
            // 
            checkBox_Media.AutoSize = true;
            checkBox_Media.Checked = true;
            checkBox_Media.CheckState = CheckState.Checked;
            checkBox_Media.Location = new Point(0, 0);
            checkBox_Media.Name = CachedString930();
            checkBox_Media.Size = new Size(99, 19);
            checkBox_Media.TabIndex = 58;
            checkBox_Media.Text = CachedString910();
            checkBox_Media.UseVisualStyleBackColor = true;
            checkBox_Media.CheckedChanged += new EventHandler(checkBox_Media_CheckedChanged);
            // 
            // button_Report_Satrt
            // 
            button_Report_Satrt.Location = new Point(226, 367);
            button_Report_Satrt.Name = CachedString1043();
            button_Report_Satrt.Size = new Size(75, 23);
            button_Report_Satrt.TabIndex = 63;
            button_Report_Satrt.Text = CachedString891();
            button_Report_Satrt.UseVisualStyleBackColor = true;
            button_Report_Satrt.Click += new EventHandler(button_Report_Satrt_Click);
            // 
            // checkBox_TPH_Profile
            // 
            checkBox_TPH_Profile.AutoSize = true;
            checkBox_TPH_Profile.Checked = true;
            checkBox_TPH_Profile.CheckState = CheckState.Checked;
            checkBox_TPH_Profile.Location = new Point(0, 0);
            checkBox_TPH_Profile.Name = CachedString934();
            checkBox_TPH_Profile.Size = new Size(50, 19);
            checkBox_TPH_Profile.TabIndex = 58;
            checkBox_TPH_Profile.Text = CachedString831();
            checkBox_TPH_Profile.UseVisualStyleBackColor = true;
            checkBox_TPH_Profile.CheckedChanged += new EventHandler(checkBox_TPH_Profile_CheckedChanged);
            // 
            // groupBox_Main
            // 
            groupBox_Main.Controls.Add(groupBox_TPH_Profile);
            groupBox_Main.Controls.Add(groupBox_Devices);
            groupBox_Main.Controls.Add(groupBox_Media);
            groupBox_Main.Controls.Add(groupBox_Statistics);
            groupBox_Main.Location = new Point(12, 40);
            groupBox_Main.Name = CachedString1044();
            groupBox_Main.Size = new Size(502, 321);
            groupBox_Main.TabIndex = 62;
            groupBox_Main.TabStop = false;
            // 
            // groupBox_TPH_Profile
            // 
            groupBox_TPH_Profile.Controls.Add(checkBox_TPH_Profile);
            groupBox_TPH_Profile.Controls.Add(checkBox_TPH_Profile_Image);
            groupBox_TPH_Profile.Location = new Point(269, 260);
            groupBox_TPH_Profile.Name = CachedString1045();
            groupBox_TPH_Profile.Size = new Size(222, 50);
            groupBox_TPH_Profile.TabIndex = 62;
            groupBox_TPH_Profile.TabStop = false;
            // 
            // checkBox_TPH_Profile_Image
            // 
            checkBox_TPH_Profile_Image.AutoSize = true;
            checkBox_TPH_Profile_Image.Checked = true;
            checkBox_TPH_Profile_Image.CheckState = CheckState.Checked;
            checkBox_TPH_Profile_Image.Location = new Point(23, 20);
            checkBox_TPH_Profile_Image.Name = CachedString935();
            checkBox_TPH_Profile_Image.Size = new Size(99, 19);
            checkBox_TPH_Profile_Image.TabIndex = 58;
            checkBox_TPH_Profile_Image.Text = CachedString1046();
            checkBox_TPH_Profile_Image.UseVisualStyleBackColor = true;
            // 
            // ReportExportForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(527, 397);
            Controls.Add(button_Report_Satrt);
            Controls.Add(Main_End_Date_Left);
            Controls.Add(dateTimePicker_Sta_End);
            Controls.Add(Main_Start_Date_Left);
            Controls.Add(dateTimePicker_Sta_Start);
            Controls.Add(groupBox_Main);
            Font = new Font(CachedString14(), 9F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = CachedString1047();
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = CachedString891();
            FormClosing += new FormClosingEventHandler(ReportExportForm_FormClosing);
            groupBox_Statistics.ResumeLayout(false);
            groupBox_Statistics.PerformLayout();
            panel_Sta_Graph_Color.ResumeLayout(false);
            panel_Sta_Graph_Color.PerformLayout();
            groupBox_Devices.ResumeLayout(false);
            groupBox_Devices.PerformLayout();
            groupBox_Media.ResumeLayout(false);
            groupBox_Media.PerformLayout();
            groupBox_Main.ResumeLayout(false);
            groupBox_TPH_Profile.ResumeLayout(false);
            groupBox_TPH_Profile.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Filter for the kind 0 load_media_table results: keeps definitions whose name has a paper
        /// total.
        /// </summary>
        private bool _IsMediaExistInMediaLength(Structure._MediaSettingStruct _MediaSettingStruct)
        {
            return MediaLength_Hashtable.ContainsKey(_MediaSettingStruct.MediaName);
        }

        /// <summary>
        /// Filter for the kind 1 load_media_table results: keeps definitions whose name has a
        /// ribbon total.
        /// </summary>
        private bool _IsMediaExistInMediaLength_DeviceType(Structure._MediaSettingStruct _MediaSettingStruct)
        {
            return MediaLength_Hashtable_DeviceType.ContainsKey(_MediaSettingStruct.MediaName);
        }

        /// <summary>
        /// Immutable triple of device index, media name and value. As a struct with the string key
        /// used here, its default has index 0, a null name and a value of 0.0, which the worker
        /// relies on to detect a failed FirstOrDefault search.
        /// </summary>
        public struct IndexedValue<TIndex, TKey, TValue>
        {
            public readonly TIndex Index;
            public readonly TKey Key;
            public readonly TValue Value;

            public IndexedValue(TIndex index, TKey key, TValue value)
            {
                Index = index;
                Key = key;
                Value = value;
            }
        }

        public static class IndexedValues
        {
            /// <summary>
            /// Builds an IndexedValue with type inference, so callers do not spell out the three
            /// type arguments.
            /// </summary>
            public static IndexedValue<TIndex, TKey, TValue> Create<TIndex, TKey, TValue>(TIndex index, TKey key, TValue value)
            {
                return new IndexedValue<TIndex, TKey, TValue>(index, key, value);
            }
        }
    }
}

/*
 * Runs the utility actions of the printer configuration form. Most action handlers return early
 * when no grid row is selected, ask for a Yes/No confirmation, cancel the shared Global.cts token,
 * and then hand SelectedRow to a UtilitiesThread worker on a new thread. The dump and RFID
 * handlers open modal dialogs instead. The status query runs on its own thread: it claims the
 * shared Global.jobflag, swaps in a fresh cancellation source, reads the status of one device, and
 * passes the text back to the UI thread through the BeginInvoke helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using Utils.MessageBoxExLib;
using VELSANIX.ConfigFunction;

namespace VELSANIX
{
    #region Utilities

    /// <summary>
    /// 此类別設定各項參數。
    /// </summary>
    public partial class PrinterConfig : Form
    {
        private void ButtonInitial_Click(object sender, EventArgs e)
        {
            // With nothing selected, a localized warning is shown and the handler returns without
            // cancelling or starting any work; the other confirmation handlers guard the same way.
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            // Show(this) returns the pressed button's text, so only the exact string "Yes"
            // proceeds; any other answer leaves the printer untouched.
            if (Global.messageBox(Global.language_data["Are you sure you want to return the selected printer to the factory default settings?"].ToString(), Global.language_data["Factory Default"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) == "Yes")
            {
				// Cancelling here signals any work observing the current Global.cts token to stop
				// before the new worker starts.
				Global.cts.Cancel();
                Thread thread_printer_default = new Thread(UtilitiesThread.printerDefault_thread);
				// SelectedRow is passed by reference as the thread's object argument, so the
				// worker sees the form's list itself rather than a snapshot.
				thread_printer_default.Start(SelectedRow);
            }
        }

        private void ButtonRestPrinter_Click(object sender, EventArgs e)
        {
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            if (Global.messageBox(Global.language_data["Are you sure you want to reset the selected printer?"].ToString(), Global.language_data["Reset Printer"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) == "Yes")
            {
				Global.cts.Cancel();
				Thread reset_printer_thread = new Thread(UtilitiesThread.printerReset_thread);
				reset_printer_thread.Start(SelectedRow);
            }
        }

        private void ButtonTestPage_Click(object sender, EventArgs e)
        {
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            if (Global.messageBox(Global.language_data["Are you sure you want to print test page?"].ToString(), Global.language_data["Print Test Page"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) == "Yes")
            {
				Global.cts.Cancel();
				Thread test_page_thread = new Thread(UtilitiesThread.printTestPage_thread);
				test_page_thread.Start(SelectedRow);
            }
        }

        private void ButtonSelfTest_Click(object sender, EventArgs e)
        {
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            if (Global.messageBox(Global.language_data["Are you sure you want to print configuration page?"].ToString(), Global.language_data["Configuration Page"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) == "Yes")
            {
				Global.cts.Cancel();
				Thread print_conf_page_thread = new Thread(UtilitiesThread.printConfigurationPage_thread);
				print_conf_page_thread.Start(SelectedRow);
            }
        }

        private void ButtonDump_Click(object sender, EventArgs e)
        {
			Global.cts.Cancel();
			// The dialog receives the selection as it stands, even when empty, and ShowDialog
			// keeps this form blocked until the dialog closes.
			var data = new DumpText(SelectedRow);
			data.StartPosition = FormStartPosition.CenterParent;
			data.ShowDialog(this);
        }

        private void ButtonIgnoreAuto_Click(object sender, EventArgs e)
        {
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            if (Global.messageBox(Global.language_data["Are you sure you want to reset printer and omits to run AUTO.BAS?"].ToString(), Global.language_data["Ignore AUTO.BAS"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) == "Yes")
            {
				Global.cts.Cancel();
				Thread t = new Thread(UtilitiesThread.ignoreAUTOBAS_thread);
				t.Start(SelectedRow);
            }
        }

        private void ButtonLineModeOut_Click(object sender, EventArgs e)
        {
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            if (Global.messageBox(Global.language_data["Are you sure you want to let the selected printer exit line mode?"].ToString(), Global.language_data["Exit Line Mode"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) == "Yes")
            {
				Global.cts.Cancel();
				Thread t = new Thread(UtilitiesThread.exitLineMod_thread);
				t.Start(SelectedRow);
            }
        }

        private void ButtonLineModeIn_Click(object sender, EventArgs e)
        {
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            if (Global.messageBox(Global.language_data["Are you sure you want to let the selected printer enter line mode?"].ToString(), Global.language_data["Enter Line Mode"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) == "Yes")
            {
				Global.cts.Cancel();
				Thread t = new Thread(UtilitiesThread.enterLineMod_thread);
				t.Start(SelectedRow);
            }
        }

        private void ButtonWifiInitial_Click(object sender, EventArgs e)
        {
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            if (Global.messageBox(Global.language_data["Are you sure you want to initialize the Wi-Fi module of the selected printer?"].ToString(), Global.language_data["Wi-Fi Default"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) == "Yes")
            {
				Global.cts.Cancel();
				Thread t = new Thread(UtilitiesThread.wirelessDefault_thread);
                // A thread accepts a single object argument, so the screen position and the
                // selection are packed under the keys "Pos" and "SelectedRow".
                SortedList parameter = new SortedList();
                // Pos is the screen point at the form's centre; for example, a form at (100,50)
                // sized 800x600 gives (100+400, 50+300) = (500,350).
                parameter.Add("Pos", this.Location + new Size(this.Size.Width / 2, this.Size.Height / 2));
                parameter.Add("SelectedRow", SelectedRow);
                t.Start(parameter);
				// Join makes this click handler wait on the UI thread until the Wi-Fi worker
				// finishes, whereas the other handlers return as soon as their thread starts.
				t.Join();
            }
        }

        private void ButtonRFID_Click(object sender, EventArgs e)
        {
			Global.cts.Cancel();
			// As with the dump dialog, the RFID window gets the current selection and runs modally
			// over this form.
			var data = new RFID_Configuration(SelectedRow);
			data.StartPosition = FormStartPosition.CenterParent;
			data.ShowDialog(this);
        }

        private void comboBox_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            setUnit();
        }

        private void radio_bt_btn_CheckedChanged(object sender, EventArgs e)
        {
            // All four Bluetooth controls follow radio_bt_btn1: when it is checked, the MAC and
            // module label/edit pairs are shown and enabled, and otherwise they are hidden and
            // disabled; the two button-state helpers run afterwards so the buttons reflect the new
            // choice.
            LabelBTMac.Visible = radio_bt_btn1.Checked;
            LabelBTMac.Enabled = radio_bt_btn1.Checked;
            EditBTMACAddress.Visible = radio_bt_btn1.Checked;
            EditBTMACAddress.Enabled = radio_bt_btn1.Checked;
            LabelBTModule.Visible = radio_bt_btn1.Checked;
            LabelBTModule.Enabled = radio_bt_btn1.Checked;
            EditBTModule.Visible = radio_bt_btn1.Checked;
            EditBTModule.Enabled = radio_bt_btn1.Checked;
            SetButtonEnableHasFunction();
            SetButtonEnablePermission();
        }

        private void setUnit()
        {
            // Every unit label is set to the combo's current text, so all measurement fields show
            // the same unit; this runs on each selection change of comboBox_Unit.
            LabelUnit1.Text = comboBox_Unit.Text;
            LabelUnit2.Text = comboBox_Unit.Text;
            LabelUnit3.Text = comboBox_Unit.Text;
            LabelUnit6.Text = comboBox_Unit.Text;
            LabelUnit6.Text = comboBox_Unit.Text;
            LabelUnit7.Text = comboBox_Unit.Text;
            LabelUnit8.Text = comboBox_Unit.Text;
            LabelUnit9.Text = comboBox_Unit.Text;
        }

        private void buttonGetStatus_Click(object sender, EventArgs e)
        {
            // The status is queried only when exactly one row is selected; zero or several rows do
            // nothing.
            if (SelectedRow.Count == 1)
            {
                Thread thread = new Thread(getStatus_thread);
                thread.Start(SelectedRow);
            }
        }

        public void getStatus_thread(object o)
        {
            try
            {
                List<DataGridViewRow> SelectedRow = o as List<DataGridViewRow>;
                // Global.jobflag works as a shared busy marker: the query runs only while the flag
                // is at most JOB_FLAG_CLOSED and is set to that value at once to claim it,
                // otherwise the thread ends without touching the UI.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    SetStatusButtonEnable(false);
                    Global.cts.Cancel();
                    // The old source is cancelled and then replaced, so the token given to the new
                    // task is not already cancelled; other code reading Global.cts afterwards sees
                    // this new source.
                    Global.cts = new CancellationTokenSource();
                    var token = Global.cts.Token;
                    List<Task> taskList = new List<Task>();
						Task taskGetStatus_SellectAllTable = Task.Factory.StartNew(() =>
						{
							// The interface name stored in the cell Tag and the key in the cell
							// Value locate the device: Device_List maps an interface to a
							// SortedList of devices keyed by that key.
							string interface_ = (string)SelectedRow[0].Cells["Column_Interface"].Tag;
							string key = (string)SelectedRow[0].Cells["Column_Key"].Value;
                            // A missing key or a failing GetStatus call throws inside the task,
                            // and WaitAll reports that as an AggregateException, which is shown as
                            // "Unknown".
                            SetStatusText(((Structure.DeviceInfo)((SortedList)Global.Device_List[interface_])[key])._io_interface.GetStatus());
                            return;
                        }, token);
                        taskList.Add(taskGetStatus_SellectAllTable);
                    try
                    {
                        if (taskList.Count > 0)
                        {
                            // If the token is cancelled during the wait, WaitAll throws
                            // OperationCanceledException rather than AggregateException, which is
                            // handled by the outer catch.
                            Task.WaitAll(taskList.ToArray(), token);
                        }
                    }
                    catch (AggregateException) { SetStatusText("Unknown"); }
                    // The button is re-enabled and the flag freed only after the wait, so a second
                    // query cannot start while this one is still running.
                    SetStatusButtonEnable(true);
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;    
                }
            }
            catch (Exception)
            {
                // Any other exception still frees jobflag, so later jobs that test the flag are
                // not locked out.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
            return;

        }

        private void SetStatusText(string str)
        {
            // Calls from worker threads are re-posted to the UI thread with BeginInvoke, which
            // returns without waiting, so the text changes a moment later.
            if (this.InvokeRequired)
            {
                Global.CallBack_String_Par1 callBack = new Global.CallBack_String_Par1(SetStatusText);
                this.BeginInvoke(callBack, new object[] { str });
                return;
            }
            try {
                // The status string is used as the key into language_data to get localized text; a
                // failed lookup, such as a status with no translation entry, falls through to the
                // catch and shows the "Unknown" entry.
                EditPrinterStatus.Text = Global.language_data[str].ToString();
            }
            catch (Exception) {
                EditPrinterStatus.Text = Global.language_data["Unknown"].ToString();
            }
        }

        private void SetStatusButtonEnable(bool enable)
        {
            // Like SetStatusText, this helper can be called from the status worker; BeginInvoke
            // queues the change on the UI thread.
            if (this.InvokeRequired)
            {
                Global.CallBack_Bool_Par1 callBack = new Global.CallBack_Bool_Par1(SetStatusButtonEnable);
                this.BeginInvoke(callBack, new object[] { enable });
                return;
            }
            buttonGetStatus.Enabled = enable;
        }

        private bool GetFormEnable()
        {
            if (this.InvokeRequired)
            {
                // Invoke is used here instead of BeginInvoke because the caller needs the bool
                // result; the lambda runs again on the UI thread, where InvokeRequired is false
                // and Enabled is read directly.
                return (bool)this.Invoke(new Func<bool>(() => { return GetFormEnable(); }));
            }
            return this.Enabled;
        }
    }
    #endregion
}

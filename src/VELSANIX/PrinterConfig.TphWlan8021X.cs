/*
 * Handles the form's print-head bad-dot image, a self-test print job, a wireless-ready pass over
 * selected USB devices, highlighting of WLAN and 802.1X fields, loading of certificate and key
 * files, and a password box key handler. The background jobs share Global.jobflag as a busy gate
 * and Global.cts as the cancellation source, which is cancelled and replaced at the start of each
 * job. Highlighting uses a fixed convention: yellow marks a value that differs from the original
 * kept in the control's Tag, and white or the system Control color marks an unchanged or disabled
 * control. Most color handlers do nothing until Global.ProgressFinished is true. Certificate and
 * key bytes are stored in static fields on IO_INTERFACE.
 */
using static VELSANIX.GlobalData.Structure;
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

using Utils;


namespace VELSANIX
{
    public partial class PrinterConfig : Form
    {
        /// <summary>
        /// Draws the bad-dot scan in _config.BadDotScan into PicTPHBadDotShow and resizes the
        /// picture box to the bitmap's size. When called from a worker thread it re-posts itself to
        /// the UI thread. With no scan data it returns without drawing, and a null image from
        /// Parser.GenerateTPHImage leaves the previous picture in place.
        /// </summary>
        private void DrawTPHBadDotImage()
        {
            // BeginInvoke queues the call and returns at once, so the calling thread does not wait
            // for the drawing to finish.
            if (this.InvokeRequired)
            {
                Global.CallBack_Par0 CallBack = new Global.CallBack_Par0(this.DrawTPHBadDotImage);
                this.BeginInvoke(CallBack);
            }
            else
            {
                if (_config.BadDotScan == null)
                    return;

                Bitmap image = (Bitmap)Parser.GenerateTPHImage(_config.BadDotScan);
                if (image != null)
                {
                    PicTPHBadDotShow.Size = image.Size;
                    PicTPHBadDotShow.Image = image;
                }
            }
        }

        /// <summary>
        /// Thread entry that sends a self-test print command to the device in the first selected
        /// row only. The argument must be a List&lt;DataGridViewRow&gt;. The job runs only when
        /// jobflag is at most JOB_FLAG_CLOSED. From then until it returns, the job holds jobflag at
        /// JOB_FLAG_CLOSED and keeps the status buttons disabled, and every exit path after that
        /// point restores JOB_FLAG_FREE and re-enables the buttons.
        /// </summary>
        public void sendTPHTestPage_thread(object o)
        {
            try
            {
                List<DataGridViewRow> SelectedRow = o as List<DataGridViewRow>;
                if (Global.jobflag > (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    return;
                }

                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                SetStatusButtonEnable(false);

                // Cancelling the old source signals any task still holding the previous token
                // before a new source is created for this job.
                Global.cts.Cancel();
                Global.cts = new CancellationTokenSource();
                CancellationToken cancellation = Global.cts.Token;

                List<Task> TaskAll = new List<Task>();
                // Opens the port, sends the text "SELFTEST PATTERN" plus CR LF encoded as UTF-8,
                // and closes the port. The device is found in Global.Device_List by interface name
                // and then in the inner SortedList by row key.
                Task task = Task.Factory.StartNew(() =>
                {


                    // The interface name is read from the cell Tag, while the key is read from the
                    // cell Value.
                    string iface = (string)SelectedRow[0].Cells["Column_Interface"].Tag;
                    string key = (string)SelectedRow[0].Cells["Column_Key"].Value;

                    ((DeviceInfo)((SortedList)Global.Device_List[iface])[key])._io_interface.OpenPort_Check();
                    ((DeviceInfo)((SortedList)Global.Device_List[iface])[key])._io_interface.SendLargeData_Check(Encoding.UTF8.GetBytes("SELFTEST PATTERN\r\n"));
                    ((DeviceInfo)((SortedList)Global.Device_List[iface])[key])._io_interface.ClosePort_Check();
                }, cancellation);
                TaskAll.Add(task);

                try
                {
                    if (TaskAll.Count > 0)
                    {
                        // A failure inside the task arrives here wrapped in an AggregateException.
                        // A cancelled token instead throws OperationCanceledException, which is
                        // handled by the outer catch.
                        Task.WaitAll(TaskAll.ToArray(), cancellation);
                    }
                }
                catch (AggregateException e)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }

                // Runs after both a successful send and a failed task, so the buttons come back in
                // either case.
                SetStatusButtonEnable(true);
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            catch (Exception ex)
            {
                // Catches any other exception so the busy flag and the buttons are not left
                // locked.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                SetStatusButtonEnable(true);
            }
        }

        /// <summary>
        /// BackgroundWorker job that calls WirelessReady on every online USB row in the form's
        /// SelectedRow. It walks Global._Interface in order and starts one batch of tasks per
        /// interface, waiting for each batch to finish before starting the next. Because the rows
        /// are first filtered to "USB", only the "USB" entry of _Interface yields any tasks. If
        /// jobflag shows another job running, the work is skipped silently, but the one-second
        /// sleep at the end still runs.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<DataGridViewRow> rowsSelected = SelectedRow.Where(rows => ((string)rows.Cells["Column_Interface"].Tag).Equals("USB")).ToList();

                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken cancellation = Global.cts.Token;

                    // Limits how many WirelessReady calls run at once. For example, with MaxThread
                    // 4 and 10 rows, the fifth Wait blocks the loop until one of the first four
                    // tasks releases its slot.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> TaskAll = new List<Task>();

                            foreach (DataGridViewRow rows in rowsSelected)
                            {
                                // Rows whose status Tag is "Offline" are skipped, so no task is
                                // started for them.
                                if (((string)rows.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }

                                if (((string)rows.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]) == false)
                                {
                                    continue;
                                }

                                {

                                    // Blocks the worker thread until a slot is free. If the token
                                    // is cancelled, it throws OperationCanceledException, which
                                    // the outer catch turns into JOB_FLAG_FREE.
                                    concurrencySemaphore.Wait(cancellation);

                                    Task task = Task.Factory.StartNew(() =>
                                    {

                                        try
                                        {
                                            {
                                                // Each foreach iteration has its own rows variable,
                                                // so each lambda reads the row it was started for.
                                                string iface = (string)rows.Cells["Column_Interface"].Tag;
                                                string key = (string)rows.Cells["Column_Key"].Value;

                                                ((DeviceInfo)((SortedList)Global.Device_List[iface])[key])._io_interface.WirelessReady();
                                            }
                                        }
                                        finally
                                        {
                                            // Releasing in finally means a WirelessReady that
                                            // throws still frees its slot. The catch covers the
                                            // case where the using block has already been left and
                                            // the semaphore disposed while tasks are still
                                            // running.
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException ex)
                                            {

                                            }
                                        }
                                    }, cancellation);
                                    TaskAll.Add(task);
                                }

                            }

                            try
                            {
                                if (TaskAll.Count > 0)
                                {
                                    // Task failures are ignored here so the remaining interfaces
                                    // are still processed.
                                    Task.WaitAll(TaskAll.ToArray(), cancellation);
                                }
                            }
                            catch (AggregateException ex)
                            {
                            }
                        }
                    }

                    // The flag returns to free only after every interface batch has been waited
                    // on.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }

            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // This one-second pause runs on every path, including when the job was skipped because
            // another job was busy.
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Saves the bitmap currently shown in PicTPHBadDotShow as a PNG file at the chosen path,
        /// then shows a localized success message owned by this form.
        /// </summary>
        private void ButtonSaveImg_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "*.png|*.png";
            saveFileDialog.FileName = string.Empty;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Guards against an empty file name even when the dialog returns OK.
            if (saveFileDialog.FileName.Length == 0)
            {
                return;
            }

            PicTPHBadDotShow.Image.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
            Global.messageBox(Global.language_data["SUCCESS"].ToString()).Show(this);
        }

        /// <summary>
        /// Clamps the form's height to the primary screen's working area, so the bottom of the form
        /// is not pushed off smaller displays.
        /// </summary>
        private void PrinterConfig_Load(object sender, EventArgs e)
        {

            if (this.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
        }

        private void checkBox_WLANDefault_CheckedChanged(object sender, EventArgs e)
        {
            WLANDefault_CheckState();
        }

        /// <summary>
        /// Recolors every WLAN field against the default-settings checkbox. ComboBoxWiFiDHCP is
        /// recolored before IP, mask and gateway, because TextBox_DHCP_ChangeColor reads that
        /// combo's current color.
        /// </summary>
        private void WLANDefault_CheckState()
        {
            TextBox_WLANDefault_ChangeColor(EditWiFiSSID);
            ComboBox_WLANDefault_ChangeColor(ComboBoxWiFiEncryption);
            TextBox_WLANDefault_ChangeColor(EditWiFiKey);
            ComboBox_WLANDefault_ChangeColor(ComboBoxWiFiDHCP);
            TextBox_DHCP_ChangeColor(EditWiFiIP);
            TextBox_DHCP_ChangeColor(EditWiFiMask);
            TextBox_DHCP_ChangeColor(EditWiFiGateway);
            TextBox_WLANDefault_ChangeColor(EditWiFiDNS0);
            TextBox_WLANDefault_ChangeColor(EditWiFiDNS1);
            TextBox_WLANDefault_ChangeColor(EditWiFiRawPort);
            TextBox_WLANDefault_ChangeColor(EditWiFiPrinterName);
            ComboBox_WLANDefault_ChangeColor(ComboBoxEAPType);
            TextBox_WLANDefault_ChangeColor(EditUsername);
            TextBox_WLANDefault_ChangeColor(EditPassword);
            ComboBox_WLANDefault_ChangeColor(comboBox_802_11r);
        }

        /// <summary>
        /// Colors a WLAN text box in one of two modes. With checkBox_WLANDefault checked, any
        /// non-empty text is yellow and empty text is white. With the box unchecked, the text is
        /// compared to the original kept in Tag: for example, Tag "Printer1" with Text "Printer2"
        /// turns yellow. Disabled boxes are always white.
        /// </summary>
        private void TextBox_WLANDefault_ChangeColor(object sender)
        {
            if (Global.ProgressFinished == false)
            {
                return;
            }

            TextBox thisTextBox = sender as TextBox;
            if (thisTextBox.Enabled == true)
            {
                if (checkBox_WLANDefault.Checked == true)
                {
                    if (thisTextBox.Text.Equals("") == false)
                    {
                        thisTextBox.BackColor = Color.Yellow;
                    }
                    else
                    {
                        thisTextBox.BackColor = Color.White;
                    }
                }
                else
                {
                    // string.Equals(object) is false when Tag is not a string, so a box whose Tag
                    // is null shows any non-empty text as changed.
                    if (thisTextBox.Text.Equals(thisTextBox.Tag) == true)
                    {
                        if (thisTextBox.BackColor.Equals(Color.White) == false)
                        {
                            thisTextBox.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        // Emptied text counts as unchanged and turns white, except for
                        // EditSMTPServer, which stays yellow when emptied.
                        if (thisTextBox.Text.Equals("") == true &&
                            thisTextBox.Name.Equals(this.EditSMTPServer.Name) == false)
                        {
                            thisTextBox.BackColor = Color.White;
                        }
                        else
                        {
                            if (thisTextBox.BackColor.Equals(Color.Yellow) == false)
                            {
                                thisTextBox.BackColor = Color.Yellow;
                            }
                        }
                    }
                }
            }
            else
            {
                if (thisTextBox.BackColor.Equals(Color.White) == false)
                {
                    thisTextBox.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Colors the IP, mask and gateway boxes. There is no ProgressFinished gate here. When the
        /// DHCP combo is highlighted and set to index 1, the box is forced yellow whatever its
        /// text. Otherwise the box follows the same Tag comparison as the other WLAN boxes, with
        /// empty text shown as white.
        /// </summary>
        private void TextBox_DHCP_ChangeColor(object sender)
        {
            TextBox thisTextBox = sender as TextBox;
            if (thisTextBox.Enabled == true)
            {
                if (ComboBoxWiFiDHCP.BackColor.Equals(Color.Yellow) == true &&
                   ComboBoxWiFiDHCP.SelectedIndex == 1)
                {
                    thisTextBox.BackColor = Color.Yellow;
                    return;
                }

                if (thisTextBox.Text.Equals(thisTextBox.Tag) == true)
                {
                    if (thisTextBox.BackColor.Equals(Color.White) == false)
                    {
                        thisTextBox.BackColor = Color.White;
                    }
                }
                else
                {
                    if (thisTextBox.Text.Equals(""))
                    {
                        thisTextBox.BackColor = Color.White;
                    }
                    else
                    {
                        if (thisTextBox.BackColor.Equals(Color.Yellow) == false)
                        {
                            thisTextBox.BackColor = Color.Yellow;
                        }
                    }
                }
            }
            else
            {
                if (thisTextBox.BackColor.Equals(Color.White) == false)
                {
                    thisTextBox.BackColor = Color.White;
                }
            }

        }

        /// <summary>
        /// Combo counterpart of the WLAN text rule. In default mode, any index other than 0 is
        /// yellow. Otherwise the index is compared with the int stored in Tag, and the Tag must
        /// hold a boxed int for the cast to succeed. Index 0 is white even when it differs from
        /// Tag: for example, with Tag 2, index 0 gives white and index 1 gives yellow.
        /// </summary>
        private void ComboBox_WLANDefault_ChangeColor(object sender)
        {
            if (Global.ProgressFinished == false)
            {
                return;
            }

            ComboBox thisComboBox = sender as ComboBox;
            if (thisComboBox.Enabled == true)
            {
                if (checkBox_WLANDefault.Checked == true)
                {
                    if (thisComboBox.SelectedIndex != 0)
                    {
                        thisComboBox.BackColor = Color.Yellow;
                    }
                    else
                    {
                        thisComboBox.BackColor = Color.White;
                    }
                }
                else
                {
                    if (thisComboBox.SelectedIndex.Equals((int)thisComboBox.Tag) == true)
                    {
                        if (thisComboBox.BackColor.Equals(Color.White) == false)
                        {
                            thisComboBox.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        if (thisComboBox.SelectedIndex == 0)
                        {
                            thisComboBox.BackColor = Color.White;
                        }
                        else
                        {
                            if (thisComboBox.BackColor.Equals(Color.Yellow) == false)
                            {
                                thisComboBox.BackColor = Color.Yellow;
                            }
                        }
                    }
                }
            }
            else
            {
                if (thisComboBox.BackColor.Equals(Color.White) == false)
                {
                    thisComboBox.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Unchecks the default-settings box from any thread by re-posting itself to the UI thread.
        /// Setting Checked raises the checkbox's CheckedChanged event.
        /// </summary>
        private void checkBox_WLANDefault_UnChecked()
        {
            if (InvokeRequired)
            {
                Global.CallBack_Par0 CallBack = new Global.CallBack_Par0(this.checkBox_WLANDefault_UnChecked);
                BeginInvoke(CallBack);
            }
            else
            {
                checkBox_WLANDefault.Checked = false;
            }
        }

        /// <summary>
        /// Shows the localized RTC warning on the UI thread, re-posting itself when called from a
        /// worker.
        /// </summary>
        private void rtc_warning()
        {
            if (InvokeRequired)
            {
                Global.CallBack_Par0 CallBack = new Global.CallBack_Par0(this.rtc_warning);
                BeginInvoke(CallBack);
            }
            else
            {
                Global.messageBox(Global.language_data["Please note that an incorrect RTC value may cause network connection failure"].ToString()).Show(this);
            }
        }

        /// <summary>
        /// Recolors the EAP combo and then recomputes which buttons are enabled, first by function
        /// and then by permission.
        /// </summary>
        private void comboBox_8021X_EAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_ChangeColor(sender);
            SetButtonEnableHasFunction();
            SetButtonEnablePermission();
        }

        /// <summary>
        /// Starts set_thread on a new thread with the selected rows after setting SetPart to 10.
        /// Nothing happens when no rows are selected.
        /// </summary>
        private void button_8021X_Set_Click(object sender, EventArgs e)
        {
            if (SelectedRow.Count > 0)
            {
                SetPart = 10;
                Thread td = new Thread(set_thread);
                td.Start(SelectedRow);
            }
        }

        private void textBox_8021X_UserPwd_TextChanged(object sender, EventArgs e)
        {
            // Turning masking off once the box is emptied lets newly typed characters show in
            // clear text.
            if (((TextBox)sender).Text.Length == 0)
            {
                ((TextBox)sender).UseSystemPasswordChar = false;
            }

            TextBox_EnabledChanged(sender, e);
        }

        /// <summary>
        /// Highlights the checkbox yellow when its Checked value differs from the bool in Tag, and
        /// uses the system Control color otherwise or when disabled. The Tag must hold a boxed bool
        /// for the cast to succeed. Button enablement is refreshed afterwards.
        /// </summary>
        private void checkBox_8021X_VerifyTLS_S_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox thisCheckBox = sender as CheckBox;
            if (thisCheckBox.Enabled == true)
            {
                if (thisCheckBox.Checked.Equals((Boolean)thisCheckBox.Tag) == true)
                {
                    if (thisCheckBox.BackColor.Equals(System.Drawing.SystemColors.Control) == false)
                    {
                        thisCheckBox.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
                else
                {
                    if (thisCheckBox.BackColor.Equals(Color.Yellow) == false)
                    {
                        thisCheckBox.BackColor = Color.Yellow;
                    }
                }
            }
            else
            {
                if (thisCheckBox.BackColor.Equals(System.Drawing.SystemColors.Control) == false)
                {
                    thisCheckBox.BackColor = System.Drawing.SystemColors.Control;
                }
            }

            SetButtonEnableHasFunction();
            SetButtonEnablePermission();
        }

        private void radioButton_8021X_TLSVer10_EnabledChanged(object sender, EventArgs e)
        {
            if (Global.ProgressFinished == false)
            {
                return;
            }

            RadioButton thisRadioButton = sender as RadioButton;
            if (thisRadioButton.Enabled == true)
            {
                // bool.Equals(object) returns false when Tag is not a bool, so a radio button with
                // a null Tag is shown as changed.
                if (thisRadioButton.Checked.Equals(thisRadioButton.Tag) == true)
                {
                    if (thisRadioButton.BackColor.Equals(System.Drawing.SystemColors.Control) == false)
                    {
                        thisRadioButton.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
                else
                {
                    thisRadioButton.BackColor = Color.Yellow;
                }
            }
            else
            {
                if (thisRadioButton.BackColor.Equals(System.Drawing.SystemColors.Control) == false)
                {
                    thisRadioButton.BackColor = System.Drawing.SystemColors.Control;
                }
            }
        }    

        /// <summary>
        /// Lets the user choose a CA certificate file, shows its bare file name, and stores the
        /// file's bytes in the static IO_INTERFACE._8021X_CACert.
        /// </summary>
        private void button_8021X_CACert_Click(object sender, EventArgs e)
        {
            
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FilterIndex = 0;
            openFileDialog.FileName = string.Empty;

            // Two filter choices are offered: the certificate extensions and all files.
            openFileDialog.Filter = "*.der; *.cer; *.pem|*.der; *.cer; *.pem|" + "*.*|*.*";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {                
                return;
            }
            else
            {
                // Clearing Tag before showing the file name means the displayed name no longer
                // matches the stored original when the box is recolored.
                textBox_8021X_CACert.Tag = "";
                textBox_8021X_CACert.Text = openFileDialog.SafeFileName;
                TextBox_EnabledChanged(textBox_8021X_CACert, null);
            }

            // If the file no longer exists, the displayed name is cleared, but any bytes loaded
            // earlier stay in _8021X_CACert.
            if(File.Exists(openFileDialog.FileName) == false)
            {
                textBox_8021X_CACert.Text = "";
                return;
            }

            IO_INTERFACE._8021X_CACert = File.ReadAllBytes(openFileDialog.FileName);


        }


        /// <summary>
        /// Same flow as the CA certificate button, storing the chosen file's bytes in
        /// IO_INTERFACE._8021X_ClientCert.
        /// </summary>
        private void button_8021X_ClientCert_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FilterIndex = 0;
            openFileDialog.FileName = string.Empty;

            openFileDialog.Filter = "*.der; *.cer; *.pem|*.der; *.cer; *.pem|" + "*.*|*.*";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                textBox_8021X_ClientCert.Tag = "";
                textBox_8021X_ClientCert.Text = openFileDialog.SafeFileName;
                TextBox_EnabledChanged(textBox_8021X_ClientCert, null);
            }

            if (File.Exists(openFileDialog.FileName) == false)
            {
                textBox_8021X_ClientCert.Text = "";
                return;
            }

            IO_INTERFACE._8021X_ClientCert = File.ReadAllBytes(openFileDialog.FileName);

        }

        /// <summary>
        /// Same flow as the certificate buttons, but the filter also accepts .key files, and the
        /// bytes go to IO_INTERFACE._8021X_ClientKey.
        /// </summary>
        private void button_8021X_ClientKey_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FilterIndex = 0;
            openFileDialog.FileName = string.Empty;

            openFileDialog.Filter = "*.der; *.cer; *.pem; *.key|*.der; *.cer; *.pem; *.key|" + "*.*|*.*";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                textBox_8021X_ClientKey.Tag = "";
                textBox_8021X_ClientKey.Text = openFileDialog.SafeFileName;
                TextBox_EnabledChanged(textBox_8021X_ClientKey, null);
            }
            
            if(File.Exists(openFileDialog.FileName) == false)
            {
                textBox_8021X_ClientKey.Text = "";
                return;
            }

            IO_INTERFACE._8021X_ClientKey = File.ReadAllBytes(openFileDialog.FileName);

        }

        #region Function Script changed event
        /// <summary>
        /// Generic combo highlight: white when SelectedIndex equals the int in Tag or is 0, yellow
        /// otherwise. Unlike the WLAN variant, the enabled state is not checked.
        /// </summary>
        private void ComboBox_ChangeColor(object sender)
        {
            if (Global.ProgressFinished == false)
            {
                return;
            }
            ComboBox thisComboBox = sender as ComboBox;
            if (thisComboBox.SelectedIndex.Equals((int)thisComboBox.Tag) == true)
            {
                if (thisComboBox.BackColor.Equals(Color.White) == false)
                {
                    thisComboBox.BackColor = Color.White;
                }
            }
            else
            {
                if (thisComboBox.SelectedIndex == 0)
                {
                    thisComboBox.BackColor = Color.White;
                }
                else
                {
                    if (thisComboBox.BackColor.Equals(Color.Yellow) == false)
                    {
                        thisComboBox.BackColor = Color.Yellow;
                    }
                }
            }
        }

        #endregion     

        #region Password function
        /// <summary>
        /// Only acts while the box is masked. In that state, Ctrl+V pastes, Backspace clears the
        /// box, and any other key replaces the entire text with that one character. The caret is
        /// then moved to the end and masking is turned off, so later typing shows in clear text.
        /// </summary>
        private void textBox_Pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((TextBox)sender).UseSystemPasswordChar == true)
            {
                if (e.KeyChar.ToString().Equals(((char)22).ToString()))      //Ctrl + V
                {
                    ((TextBox)sender).Paste();
                }
                else if (e.KeyChar.ToString().Equals(((char)3).ToString()))    // Ctrl + C       
                {
                    // Ctrl+C returns before masking is turned off, so the box stays masked.
                    return;
                }
                else if (e.KeyChar.ToString().Equals(((char)8).ToString()))
                {
                    ((TextBox)sender).Text = "";
                }
                else
                {
                    ((TextBox)sender).Text = e.KeyChar.ToString();
                }

                ((TextBox)sender).Select(((TextBox)sender).TextLength, 0);
                ((TextBox)sender).UseSystemPasswordChar = false;
            }
        }
        #endregion    
        /// <summary>
        /// Disposes the designer's component container when disposing is true, and then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}

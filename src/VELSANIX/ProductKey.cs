/*
 * Shows a dialog that takes an account name and a product key, and runs the static checks that
 * validate the key and a local timestamp log. A key decrypts to three fields separated by ';': the
 * account, the expiry date text, and a machine UUID (everything after the second ';'). On OK the
 * form checks all three against the typed account, a network-sourced current time and this
 * machine's WMI UUID. If they match, it restarts the log file with one encrypted timestamp.
 * CheckExpDate later reads that log, rejects out-of-order entries or a clock earlier than the last
 * entry, checks expiry, then appends a new entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace VELSANIX
{
    public class ProductKey : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_account;
        private System.Windows.Forms.Label label_key;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_account;
        private System.Windows.Forms.TextBox textBox_key;

        /// <summary>
        /// Set only on a successful OK, so a caller that sees DialogResult.OK can read the accepted
        /// account and key here.
        /// </summary>
        public string account = "";
        public string key = "";

        /// <summary>
        /// The static checks return these values cast to int, not the enum itself.
        /// </summary>
        public enum _Check_Result { Success, Expired, HasBeenChange, DifferentDevice, UnKnowError }
        /// <summary>
        /// Path of the log in the user's roaming application data folder. Each line is one
        /// encrypted timestamp, oldest first.
        /// </summary>
        private static string strFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\tc_key";

        public ProductKey()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every failure path, including any exception, shows the same message and leaves the
        /// dialog open for another try.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                string strAccountData = DESHelper.DecryptDES(textBox_key.Text);
                int iIndex = strAccountData.IndexOf(';');

                // A decrypted string with no ';' or one identical to the typed key is rejected
                // before any field is split out.
                if (iIndex != -1 && !strAccountData.Equals(textBox_key.Text))
                {
                    account = strAccountData.Substring(0, iIndex);
                    string strData = strAccountData.Substring(iIndex + 1);

                    iIndex = strData.IndexOf(';');
                    if (iIndex != -1)
                    {
                        string strExpDate = strData.Substring(0, iIndex);
                        string strUUID = strData.Substring(iIndex + 1);
                        DateTime current_date;
                        // Repeats until GetNistTime returns something other than
                        // DateTime.MinValue, showing the message after each failed attempt. The
                        // only way out of the loop is a successful time fetch.
                        while (true)
                        {
                            current_date = Global.GetNistTime();
                            if (!current_date.Equals(DateTime.MinValue))
                            {
                                break;
                            }
                            else
                            {
                                MessageBox.Show("Please connect to Internet while input product key!!!");
                            }

                        }
                        // A date text that cannot be parsed throws here and lands in the catch
                        // below as an invalid key.
                        DateTime exp_date = DateTime.Parse(strExpDate);


                        // All three must hold: the decrypted account equals the typed one exactly,
                        // the network time is strictly before expiry, and the key's UUID equals
                        // this machine's.
                        if (account.Equals(textBox_account.Text)
                            && current_date < exp_date
                            && strUUID.Equals(GetUUID())
                            )
                        {
                            account = textBox_account.Text;
                            key = textBox_key.Text;

                            FileInfo finfo = new FileInfo(strFileName);
                            // Setting Normal also removes the Hidden flag left by an earlier
                            // write. Creating over a hidden file with StreamWriter fails on
                            // Windows.
                            if (System.IO.File.Exists(finfo.FullName))
                            {
                                // clear readonly attribute
                                finfo.Attributes = System.IO.FileAttributes.Normal;
                            }

                            // Opens in create mode, so any earlier log is replaced by this single
                            // entry.
                            using (StreamWriter swWriteIni = new StreamWriter(finfo.FullName))
                            {
                                // The seed lies one day before the activation time. At the first
                                // CheckExpDate, the last entry is therefore already earlier than
                                // the current time.
                                DateTime strDateTime = current_date.AddDays(-1);
                                swWriteIni.WriteLine(DESHelper.EncryptDES(strDateTime.ToString("yyyy/MM/dd HH:mm:ss")));
                            }

                            // set hidden
                            finfo.Attributes = System.IO.FileAttributes.Hidden;

                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("Invalid Account or Key!");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid Account or Key!");
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Account or Key!");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Invalid Account or Key!");
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns DateTime.MinValue when the key lacks two ';' separators or the date text will
        /// not parse. _account is not used.
        /// </summary>
        public static DateTime GetExpDate(string _account, string _key)
        {
            DateTime exp_date;
            string strAccountData = DESHelper.DecryptDES(_key);
            int iIndex = strAccountData.IndexOf(';');

            if (iIndex != -1)
            {
                string _dec_account = strAccountData.Substring(0, iIndex);
                string strData = strAccountData.Substring(iIndex + 1);

                iIndex = strData.IndexOf(';');
                if (iIndex != -1)
                {
                    string strExpDate = strData.Substring(0, iIndex);
                    string strUUID = strData.Substring(iIndex + 1);
                    try
                    {
                        exp_date = DateTime.Parse(strExpDate);
                    }
                    catch (Exception ex)
                    {
                        exp_date = DateTime.MinValue;
                    }
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            else
            {
                return DateTime.MinValue;
            }

            return exp_date;
        }

        /// <summary>
        /// Returns the text after the second ';', or an empty string if either separator is
        /// missing. _account is not used.
        /// </summary>
        public static string GetUUID(string _account, string _key)
        {
            string strAccountData = DESHelper.DecryptDES(_key);
            int iIndex = strAccountData.IndexOf(';');

            if (iIndex != -1)
            {
                string _dec_account = strAccountData.Substring(0, iIndex);
                string strData = strAccountData.Substring(iIndex + 1);

                iIndex = strData.IndexOf(';');
                if (iIndex != -1)
                {
                    string strExpDate = strData.Substring(0, iIndex);
                    string strUUID = strData.Substring(iIndex + 1);

                    return strUUID;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Compares only the first field of the decrypted key with _account, case-sensitively.
        /// </summary>
        public static int CheckAccount(string _account, string _key)
        {
            string strAccountData = DESHelper.DecryptDES(_key);
            int iIndex = strAccountData.IndexOf(';');

            if (iIndex != -1)
            {
                string _dec_account = strAccountData.Substring(0, iIndex);
                if (_account.Equals(_dec_account))
                {
                    return (int)_Check_Result.Success;
                }
                else
                {
                    return (int)_Check_Result.UnKnowError;
                }
            }
            else
            {
                return (int)_Check_Result.UnKnowError;
            }
        }

        /// <summary>
        /// With no log file, an empty file, or any line that fails to decrypt or convert, the
        /// result is UnKnowError. An empty list throws at dateList[Count - 1] and is caught.
        /// </summary>
        public static int CheckExpDate(string _account, string _key)
        {
            try
            {
                List<DateTime> dateList = new List<DateTime>();
                FileInfo finfo = new FileInfo(strFileName);
                if (System.IO.File.Exists(finfo.FullName))
                {
                    // clear readonly attribute
                    finfo.Attributes = System.IO.FileAttributes.Normal;

                    using (StreamReader srLoadIni = new StreamReader(finfo.FullName))
                    {
                        while (!srLoadIni.EndOfStream)
                        {
                            string strline = srLoadIni.ReadLine();
                            dateList.Add(Convert.ToDateTime(DESHelper.DecryptDES(strline)));
                        }
                    }

                    // Falls back to the local clock only when the network time comes back as
                    // MinValue.
                    DateTime current_date = DateTime.Now;
                    DateTime date;
                    date = Global.GetNistTime();
                    if (!date.Equals(DateTime.MinValue))
                    {
                        current_date = date;
                    }

                    // Entries must never decrease. Example: entries at day 5, day 7, day 6 fail at
                    // i = 1 because day 7 is later than day 6.
                    for (int i = 0; i < (dateList.Count - 1); i++)
                    {
                        if (DateTime.Compare(dateList[i], dateList[i + 1]) > 0)
                        {
                            return (int)_Check_Result.HasBeenChange;
                        }
                    }

                    // A current time earlier than the newest logged entry also counts as
                    // HasBeenChange.
                    if (DateTime.Compare(dateList[dateList.Count - 1], current_date) > 0)
                    {
                        return (int)_Check_Result.HasBeenChange;
                    }

                    // A malformed key gives an expiry of MinValue, so any current time exceeds it
                    // and the result is Expired.
                    if (DateTime.Compare(current_date, ProductKey.GetExpDate(_account, _key)) > 0)
                    {
                        return (int)_Check_Result.Expired;
                    }

                    // Append mode adds one line per successful check. The entry uses the local
                    // clock even when the comparison above used network time.
                    using (StreamWriter swWriteIni = new StreamWriter(finfo.FullName, true))
                    {
                        swWriteIni.WriteLine(DESHelper.EncryptDES(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")));
                    }

                    // Stored only after every check has passed.
                    Global.ExpDate = ProductKey.GetExpDate(_account, _key);

                    // set hidden
                    finfo.Attributes = System.IO.FileAttributes.Hidden;

                    return (int)_Check_Result.Success;
                }

                return (int)_Check_Result.UnKnowError;
            }
            catch (Exception ex)
            {
                return (int)_Check_Result.UnKnowError;
            }
        }

        /// <summary>
        /// A WMI failure inside GetUUID() is caught and reported as UnKnowError rather than
        /// DifferentDevice.
        /// </summary>
        public static int CheckUUID(string _account, string _key)
        {
            try
            {
                if (GetUUID().Equals(GetUUID(_account, _key)))
                {
                    return (int)_Check_Result.Success;
                }
                else
                {
                    return (int)_Check_Result.DifferentDevice;
                }
            }
            catch (Exception ex)
            {
                return (int)_Check_Result.UnKnowError;
            }
        }

        /// <summary>
        /// Queries WMI for Win32_ComputerSystemProduct and returns the UUID of the first instance
        /// found, or an empty string when the query yields none.
        /// </summary>
        private static string GetUUID()
        {
            string myHardDiskID = null;
            using (ManagementObjectSearcher mos = new ManagementObjectSearcher(new SelectQuery("select * from Win32_ComputerSystemProduct")))
            {
                foreach (ManagementBaseObject mo in mos.Get())
                {
                    // Disposes the management object before returning its already-copied UUID
                    // string.
                    using (mo)
                    {
                        myHardDiskID = mo["UUID"].ToString();
                    }
                    return myHardDiskID;
                }
            }
            return "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The window has no control box, so the OK and Cancel handlers
        /// are the ones that set DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_account = new System.Windows.Forms.Label();
            this.label_key = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_account = new System.Windows.Forms.TextBox();
            this.textBox_key = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label_account
            // 
            this.label_account.AutoSize = true;
            this.label_account.Location = new System.Drawing.Point(22, 20);
            this.label_account.Name = "label_account";
            this.label_account.Size = new System.Drawing.Size(79, 15);
            this.label_account.TabIndex = 0;
            this.label_account.Text = "SOLVOFEN Account:";
            // 
            // label_key
            // 
            this.label_key.AutoSize = true;
            this.label_key.Location = new System.Drawing.Point(22, 56);
            this.label_key.Name = "label_key";
            this.label_key.Size = new System.Drawing.Size(30, 15);
            this.label_key.TabIndex = 0;
            this.label_key.Text = "Key:";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(131, 82);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(270, 82);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // textBox_account
            // 
            this.textBox_account.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_account.Location = new System.Drawing.Point(131, 17);
            this.textBox_account.Name = "textBox_account";
            this.textBox_account.Size = new System.Drawing.Size(320, 21);
            this.textBox_account.TabIndex = 2;
            // 
            // textBox_key
            // 
            this.textBox_key.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_key.Location = new System.Drawing.Point(131, 53);
            this.textBox_key.Name = "textBox_key";
            this.textBox_key.Size = new System.Drawing.Size(320, 21);
            this.textBox_key.TabIndex = 2;
            // 
            // ProductKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 112);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_key);
            this.Controls.Add(this.textBox_account);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_key);
            this.Controls.Add(this.label_account);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ProductKey";
            this.ShowInTaskbar = false;
            this.Text = "Please Input Product Key";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

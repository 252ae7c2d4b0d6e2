/*
 * Shows one serial number's stored test record as a read-only list. The constructor builds the
 * form and calls Show_WipReport. Show_WipReport reads the file named by the serial number under
 * Global.DirPath, reverses each byte with an invert-and-increment step, writes the result to a
 * temporary file, and streams every JSON object in it to AddEntryRow. AddEntryRow adds a list row
 * for each recognised test type and stores the entry in FILE_WIP_SE_TEST_RESULT_ITEM_LIST. A
 * double-click or the menu's open item then passes the selected row's stored entry to
 * FilePropertiesForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using TOOL;
using VELSANIX.GlobalData;
using Localization;
using CatalogInterfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace App.Devices
{
    /// <summary>
    /// All loading happens inside the constructor, so the list is already filled when the caller
    /// shows the form.
    /// </summary>
    public class ResultListForm : Form
    {

        private System.ComponentModel.IContainer components;
        private MenuStrip MENU_REPORT_FILE;

        private ToolStripMenuItem MENU_REPORT_FILE_FILE;
        private ToolStripMenuItem MENU_REPORT_FILE_FILE_OPEN;
        private ListView XML_WIP_REPORT;
        /// <summary>
        /// Set by Show_WipReport from the constructor arguments. openDetailReport passes the serial
        /// number, test name and test code to the detail form.
        /// </summary>
        string orderSN = "";
        string sectionCode = "";
        string testCode = "";
        string traveller = "";
        string testName = "";
        /// <summary>
        /// Holds the entries that can be opened in the details form, added in file order. Assembly
        /// entries hold a null place, so they cannot be opened while the rows after them keep
        /// matching their indexes.
        /// </summary>
        List<JObject> FILE_WIP_SE_TEST_RESULT_ITEM_LIST = new List<JObject>();
        /// <summary>
        /// Loading runs synchronously here, so a large record delays the form's creation.
        /// </summary>
        public ResultListForm(string pSN, string tName,string tCode, string sid, string seq)
        {
            InitializeComponent();
            // The test name is added to the title inside parentheses, after a full-width colon.
            this.Text = this.Text + "：(" + tName + ")"; 
            this.Show_WipReport(pSN, tName, tCode, sid, seq);
           
        }
       
            /// <summary>
            /// Sets up the columns, reverses the stored file's byte transform, and feeds each
            /// top-level JSON object to AddEntryRow in file order. If the directory or the file is
            /// missing, the list stays empty.
            /// </summary>
            private void Show_WipReport(string pSN, string tName,string tCode, string sid, string seq)
        {
            // The menu caption is replaced by looking up Global.language_data, using the same text
            // the designer set as the key.
            MENU_REPORT_FILE_FILE.Text = Global.language_data["檔案(&F)"].ToString();
            XML_WIP_REPORT.View = View.Details;
            XML_WIP_REPORT.Columns.Add("Index").Width = 60;
            XML_WIP_REPORT.Columns.Add("StepResult").Width = 90;
            XML_WIP_REPORT.Columns.Add("StepName").Width = 90;
            XML_WIP_REPORT.Columns.Add("Spec").Width = 90;
            XML_WIP_REPORT.Columns.Add("Value").Width = 60;
            XML_WIP_REPORT.Columns.Add("Other").Width = 4500;
            // Columns and the double-click handler are added here, not in InitializeComponent.
            // This method runs once, from the constructor, so they are added once.
            XML_WIP_REPORT.DoubleClick += new EventHandler(OpenDetailWipReport);

            orderSN = pSN;
            this.testName = tName;
            this.testCode = tCode;
            this.sectionCode = sid;
            this.traveller = seq;
            if (Directory.Exists(Global.DirPath))
            {
                string s = Path.Combine(Global.DirPath, pSN);
                if (File.Exists(s))
                {
                    byte[] encryptedbytes = File.ReadAllBytes(s);
                 
                    // Each byte is XORed with 255 and then incremented, which negates it modulo
                    // 256. For example, 0x10 becomes 0xEF and then 0xF0. In the default unchecked
                    // context, 0x00 becomes 0xFF and then wraps to 0x00. Running the same step
                    // twice gives back the original byte.
                    for (int i = 0; i < encryptedbytes.Length; i++)
                    {
                        encryptedbytes[i] ^= (byte)255;
                        encryptedbytes[i]++;
                    }
                    // The reversed bytes go to a fixed temporary name in the same directory. That
                    // file is overwritten on every load and deleted after reading.
                    string tempFilePath = Path.Combine(Global.DirPath, "tmp.xml");
                    File.WriteAllBytes(tempFilePath, encryptedbytes);
                    using (StreamReader stream1 = File.OpenText(tempFilePath))
                    {               
                        using (JsonTextReader reader = new JsonTextReader(stream1))
                        {
                            JsonSerializer deserializer = new JsonSerializer();
                            // Without this setting the reader would stop after the first top-level
                            // value. With it, the file can hold a run of concatenated JSON
                            // objects.
                            reader.SupportMultipleContent = true;
                            // number counts the barcode, assembly and message rows, and number2
                            // counts the PPM, result and SE rows. Both start at 0, so the first
                            // label of each kind is numbered 1.
                            int number = 0;
                            int number2 = 0;
                            // BeginUpdate stops the list from repainting after every row until
                            // EndUpdate.
                            XML_WIP_REPORT.BeginUpdate();
                          
                            while (reader.Read())
                            {
                              
                                // Deserialize reads the whole object and leaves the reader on its
                                // end token, so nested objects are never seen as separate entries.
                                // Objects inside a top-level array still reach this check.
                                if (reader.TokenType == JsonToken.StartObject)
                                {                                   
                                    JObject entry = deserializer.Deserialize<JObject>(reader);                                    
                                    AddEntryRow(entry, ref number, ref number2);
                                }                          
                                
                            }
                            XML_WIP_REPORT.EndUpdate();
                        }
                        
                    }
                    File.Delete(tempFilePath);
                }
            }
        }
       
        /// <summary>
        /// Double-clicks are routed to the same method that the menu's open item uses.
        /// </summary>
        private void OpenDetailWipReport(object sender, EventArgs e)
        {
            openDetailReport(sender, e);
        }
        private void openDetailReport(object sender, EventArgs e)
        {
            // MultiSelect is off, so the first selected item is the only one.
            if (XML_WIP_REPORT.SelectedItems.Count > 0)
            {
                // Access the selected item here - For example, you can use ListView.SelectedItems property
                ListViewItem selectedItem = XML_WIP_REPORT.SelectedItems[0];
                
                // The first column holds the step label built by AddEntryRow, such as B1- followed
                // by the barcode step name.
                string step = selectedItem.SubItems[0].Text;

                // The row index is used directly as the position in the entry list, because both
                // are filled in the same order.
                JObject item = FILE_WIP_SE_TEST_RESULT_ITEM_LIST[selectedItem.Index];
                if (item == null)
                {
                    return;
                }

                FilePropertiesForm f = new FilePropertiesForm(orderSN, item, step, testName, testCode, selectedItem.Index)
                {
                    StartPosition = FormStartPosition.CenterParent
                };

                // The dialog is modal, so this form stays blocked until the details form is
                // closed.
                f.ShowDialog();
            }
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
        /// SelectToken treats key as a JSON path and returns null when nothing matches. A plain
        /// property name matches a direct child.
        /// </summary>
        private bool ContainsJsonKey(JObject token, string key)
        {
            return ((JToken)token).SelectToken(key) != null;
        }
        /// <summary>
        /// Builds one six-column row: a label, then result, name, spec, value and other. The branch
        /// is chosen by substring matches on testType, in this order: barcode, PPM, assembly,
        /// result, message, SE. A type containing several markers takes the first match. cv and cv2
        /// are passed by reference so the numbering continues across calls.
        /// </summary>
        protected void AddEntryRow(JObject item, ref int cv ,ref int cv2)
        {
            var it = item;

          
            // The entry list is filled before any branch runs. Its position for this entry is
            // fixed even when no branch matches.
            string t = it["testType"].ToString();
            // Assembly entries get a null place in the detail list even though they get a row.
            if (!t.Contains(Setting.Template.XML_ASSEMBLY))
            {
                FILE_WIP_SE_TEST_RESULT_ITEM_LIST.Add(item);
            }
            else
            {
                FILE_WIP_SE_TEST_RESULT_ITEM_LIST.Add(null);
            }
            string previousString = "";
            if (t.Contains(Setting.Template.XML_BARCODE))
            {
                // Barcode pass is read as an integer, where 0 counts as PASS and any other number
                // as FAIL. The other branches read pass as a boolean.
                int pass = Extensions.Value<int>((IEnumerable<JToken>)it["params"]["pass"]);
                string name = it["params"]["name"].ToString();
                int barLen = Extensions.Value<int>((IEnumerable<JToken>)it["params"]["barLen"]);
                string barValue = it["params"]["barValue"].ToString();
                // The counter only moves when the name contains the message-barcode marker;
                // otherwise the label repeats the current number. For example, after one message
                // row, a barcode whose name lacks the marker is labelled B1 again.
                if (name.Contains(Setting.Template.XML_MESSAGE_BARCODE))
                {
                    cv = cv + 1;

                }
              
                // Only this label has a dash between the number and the step name. With cv at 2,
                // the label is B2- followed by BARCODE_STEP_NAME.
                previousString = "B" + cv.ToString() + "-" + Setting.Template.BARCODE_STEP_NAME;


                ListViewItem listViewItem15 = new ListViewItem();
                listViewItem15.Text = previousString;
                // This must be false, or the red fore colour of a FAIL cell would be replaced by
                // the row's style.
                listViewItem15.UseItemStyleForSubItems = false;
                ListViewItem.ListViewSubItem listViewSubItem83 = new ListViewItem.ListViewSubItem();
                if (pass == 0)
                {
                    listViewSubItem83.Text = Setting.Template.PASS;
                }
                else
                {

                    listViewSubItem83.Text = Setting.Template.FAIL;
                    listViewSubItem83.ForeColor = Color.Red;
                }
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = name;
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                // For barcodes, the spec column shows the expected length and the value column
                // shows the scanned value.
                listViewSubItem83.Text = barLen.ToString();
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = barValue;
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                XML_WIP_REPORT.Items.Add(listViewItem15);

            }
            else if (t.Contains(Setting.Template.XML_PPM))
            {
                // PPM rows show only the label and the pass state; the other four cells are empty
                // strings, added to keep the column count.
                bool pass = Extensions.Value<bool>((IEnumerable<JToken>)it["params"]["pass"]);
                cv2 = cv2 + 1;

                 // The PPM label has no separator after the number: with cv2 at 1 it reads PPM-1
                 // followed by PPM_STEP_NAME.
                 previousString = "PPM-"+cv2.ToString()+ Setting.Template.PPM_STEP_NAME;


                ListViewItem listViewItem15 = new ListViewItem();
                listViewItem15.Text = previousString;
                listViewItem15.UseItemStyleForSubItems = false;
                ListViewItem.ListViewSubItem listViewSubItem83 = new ListViewItem.ListViewSubItem();
                if (pass)
                {
                    listViewSubItem83.Text = Setting.Template.PASS;
                }
                else
                {

                    listViewSubItem83.Text = Setting.Template.FAIL;
                    listViewSubItem83.ForeColor = Color.Red;
                }
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                XML_WIP_REPORT.Items.Add(listViewItem15);

            }          
            else if (t.Contains(Setting.Template.XML_ASSEMBLY))
            {
                string name = it["params"]["name"].ToString();
                // The first key found wins, checked as integer value, then string value, then
                // Base64 value. If none is present, the value stays empty.
                string value="";
                byte[] decodedBytes;
                // In this branch the key is looked up on params, where the value is read from,
                // as in the message branch.
                if(ContainsJsonKey((JObject)it["params"],Setting.Template.XML_INT_VALUE))
                {
                     value = it["params"][Setting.Template.XML_INT_VALUE].ToString();
                } else if (ContainsJsonKey((JObject)it["params"], Setting.Template.XML_STRING_VALUE))
                {
                    value = it["params"][Setting.Template.XML_STRING_VALUE].ToString();
                } else if (ContainsJsonKey((JObject)it["params"], Setting.Template.XML_BASE64_VALUE))
                {
                     // Convert.FromBase64String throws a FormatException on text that is not valid
                     // Base64, which stops the load. The decoded bytes are read as UTF-8.
                     decodedBytes = Convert.FromBase64String(it["params"][Setting.Template.XML_BASE64_VALUE].ToString());
                    value = Encoding.UTF8.GetString(decodedBytes);
                }
                // Assembly rows share cv with barcode and message rows, so their FAS numbers
                // continue that sequence.
                cv = cv + 1;
               previousString = "FAS" + cv.ToString() + Setting.Template.FINAL_ASSEMBLY_STEP_NAME;


                ListViewItem listViewItem15 = new ListViewItem();
                listViewItem15.Text = previousString;
                listViewItem15.UseItemStyleForSubItems = false;
                ListViewItem.ListViewSubItem listViewSubItem83 = new ListViewItem.ListViewSubItem();
                // Only an exact name match against XML_FINAL gives PASS. Any other name is shown
                // as a red FAIL.
                if (name.Equals(Setting.Template.XML_FINAL))
                {
                    listViewSubItem83.Text = Setting.Template.PASS;
                }
                else
                {

                    listViewSubItem83.Text = Setting.Template.FAIL;
                    listViewSubItem83.ForeColor = Color.Red;
                }
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                // The value is wrapped between VALUE_SECTION and VALUE_POINT and placed in the
                // last column.
                listViewSubItem83.Text = Setting.Template.VALUE_SECTION + value + Setting.Template.VALUE_POINT;
                listViewItem15.SubItems.Add(listViewSubItem83);
                XML_WIP_REPORT.Items.Add(listViewItem15);

            }
            else if (t.Contains(Setting.Template.XML_RESULT))
            {
                // Result rows share cv2 with PPM and SE rows. For example, PPM, result and SE in
                // that order are labelled 1, 2 and 3.
                bool pass = Extensions.Value<bool>((IEnumerable<JToken>)it["params"]["pass"]);
                cv2 = cv2 + 1;
                previousString = "A-"+cv2.ToString() + Setting.Template.RESULT_STEP_NAME;


                ListViewItem listViewItem15 = new ListViewItem();
                listViewItem15.Text = previousString;
                listViewItem15.UseItemStyleForSubItems = false;
                ListViewItem.ListViewSubItem listViewSubItem83 = new ListViewItem.ListViewSubItem();
                if (pass)
                {
                    listViewSubItem83.Text = Setting.Template.PASS;
                }
                else
                {

                    listViewSubItem83.Text = Setting.Template.FAIL;
                    listViewSubItem83.ForeColor = Color.Red;
                }
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                XML_WIP_REPORT.Items.Add(listViewItem15);

            }

            else if (t.Contains(Setting.Template.XML_MESSAGE))
            {
                // The name is read through the XML_NAME setting, while the other branches read the
                // literal key name.
                string name = it["params"][Setting.Template.XML_NAME].ToString();                    
                string valueCheck = "";
                byte[] decodedBytes;
                if (ContainsJsonKey((JObject)it["params"],Setting.Template.XML_INT_VALUE))
                {
                    valueCheck = it["params"][Setting.Template.XML_INT_VALUE].ToString();
                }
                else if (ContainsJsonKey((JObject)it["params"],Setting.Template.XML_STRING_VALUE))
                {
                    valueCheck = it["params"][Setting.Template.XML_STRING_VALUE].ToString();
                }
                else if (ContainsJsonKey((JObject)it["params"],Setting.Template.XML_BASE64_VALUE))
                {
                    decodedBytes = Convert.FromBase64String(it["params"][Setting.Template.XML_BASE64_VALUE].ToString());
                    valueCheck = Encoding.UTF8.GetString(decodedBytes);
                }
                // Message rows always advance cv, so a later barcode whose name lacks the marker
                // takes this row's number.
                cv = cv + 1;
                previousString = "M" + cv.ToString() + Setting.Template.MESSAGE_STEP_NAME;


                ListViewItem listViewItem15 = new ListViewItem();
                listViewItem15.Text = previousString;
                listViewItem15.UseItemStyleForSubItems = false;
                ListViewItem.ListViewSubItem listViewSubItem83 = new ListViewItem.ListViewSubItem();
                // PASS here means the name exactly equals XML_CODE_READER. Any other name gives
                // FAIL.
                if (name.Equals(Setting.Template.XML_CODE_READER))
                {
                    listViewSubItem83.Text = Setting.Template.PASS;
                }
                else
                {

                    listViewSubItem83.Text = Setting.Template.FAIL;
                    listViewSubItem83.ForeColor = Color.Red;
                }
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = Setting.Template.VALUE_SECTION + valueCheck + Setting.Template.VALUE_POINT; 
                    listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                // The same decoded value appears twice: wrapped in the name column and after a
                // DeviceNO prefix in the last column.
                listViewSubItem83.Text = "DeviceNO： "+valueCheck + Setting.Template.VALUE_POINT; 
                    listViewItem15.SubItems.Add(listViewSubItem83);
                XML_WIP_REPORT.Items.Add(listViewItem15);

            }

            else if (t.Contains(Setting.Template.XML_SE_RESULT))
            {
                // An SE row reads pass, name and time; time is read as a double and shown in the
                // value column.
                bool pass = Extensions.Value<bool>((IEnumerable<JToken>)it["params"]["pass"]);
                string name = it["params"]["name"].ToString();
                double time = Extensions.Value<double>((IEnumerable<JToken>)it["params"]["time"]);

                cv2 = cv2 + 1;
                 previousString = "SE" + cv2.ToString() + Setting.Template.SE_STEP_NAME;


                ListViewItem listViewItem15 = new ListViewItem();
                listViewItem15.Text = previousString;
                listViewItem15.UseItemStyleForSubItems = false;
                ListViewItem.ListViewSubItem listViewSubItem83 = new ListViewItem.ListViewSubItem();
                if (pass)
                {
                    listViewSubItem83.Text = Setting.Template.PASS;
                }
                else
                {

                    listViewSubItem83.Text = Setting.Template.FAIL;
                    listViewSubItem83.ForeColor = Color.Red;
                }
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = name;
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                // The double is formatted with the current culture, so the decimal separator
                // depends on the machine, and then MS is appended.
                listViewSubItem83.Text = time + Setting.Template.MS;
                listViewItem15.SubItems.Add(listViewSubItem83);
                listViewSubItem83 = new ListViewItem.ListViewSubItem();
                listViewSubItem83.Text = "";
                listViewItem15.SubItems.Add(listViewSubItem83);
                XML_WIP_REPORT.Items.Add(listViewItem15);


            }


        }

        /// <summary>
        /// Creates the menu, its open item and the list. Clicking the open item calls
        /// openDetailReport, the same method the double-click uses. The list allows one selection
        /// at a time and selects the full row, which openDetailReport relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.MENU_REPORT_FILE = new MenuStrip();
            this.MENU_REPORT_FILE_FILE = new ToolStripMenuItem();
            this.MENU_REPORT_FILE_FILE_OPEN = new ToolStripMenuItem();
            this.XML_WIP_REPORT = new ListView();
            this.MENU_REPORT_FILE.SuspendLayout();
            this.SuspendLayout();
            // 
            // MENU_REPORT_FILE
            // 
            this.MENU_REPORT_FILE.ImageScalingSize = new Size(24, 24);
            this.MENU_REPORT_FILE.Items.AddRange(new ToolStripItem[] {
            this.MENU_REPORT_FILE_FILE});
            this.MENU_REPORT_FILE.Location = new Point(0, 0);
            this.MENU_REPORT_FILE.Name = LazyStrings.CachedString1491();
            this.MENU_REPORT_FILE.Padding = new Padding(7, 2, 0, 2);
            this.MENU_REPORT_FILE.Size = new Size(843, 31);
            this.MENU_REPORT_FILE.TabIndex = 6;
            this.MENU_REPORT_FILE.Text = LazyStrings.CachedString1491();
            // 
            // MENU_REPORT_FILE_FILE
            // 
            this.MENU_REPORT_FILE_FILE.DropDownItems.AddRange(new ToolStripItem[] {
            this.MENU_REPORT_FILE_FILE_OPEN});
            this.MENU_REPORT_FILE_FILE.Name = LazyStrings.CachedString1492();
            this.MENU_REPORT_FILE_FILE.Size = new Size(63, 27);
            this.MENU_REPORT_FILE_FILE.Text = "檔案(&F)";
            // 
            // MENU_REPORT_FILE_FILE_OPEN
            // 
            this.MENU_REPORT_FILE_FILE_OPEN.Name = LazyStrings.CachedString1514();
            this.MENU_REPORT_FILE_FILE_OPEN.Size = new Size(294, 30);
            this.MENU_REPORT_FILE_FILE_OPEN.Text = LazyStrings.CachedString1515();
            this.MENU_REPORT_FILE_FILE_OPEN.Click += new EventHandler(this.openDetailReport);
            // 
            // XML_WIP_REPORT
            // 
            this.XML_WIP_REPORT.FullRowSelect = true;
            this.XML_WIP_REPORT.HideSelection = false;
            this.XML_WIP_REPORT.Location = new Point(13, 41);
            this.XML_WIP_REPORT.MultiSelect = false;
            this.XML_WIP_REPORT.Name = LazyStrings.CachedString1516();
            this.XML_WIP_REPORT.Size = new Size(818, 447);
            this.XML_WIP_REPORT.TabIndex = 7;
            this.XML_WIP_REPORT.UseCompatibleStateImageBehavior = false;
            // 
            // ResultListForm
            // 
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(843, 500);
            this.Controls.Add(this.XML_WIP_REPORT);
            this.Controls.Add(this.MENU_REPORT_FILE);
            this.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = LazyStrings.CachedString1517();
            this.ShowIcon = false;
            this.Text = LazyStrings.CachedString1518();
            this.MENU_REPORT_FILE.ResumeLayout(false);
            this.MENU_REPORT_FILE.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
   
  
  
}

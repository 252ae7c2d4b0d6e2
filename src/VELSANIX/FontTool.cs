/*
 * Turns a chosen Windows font into a printer bitmap font, then saves it to a file or sends it to
 * printers. The control event handlers keep the encode, pitch, code page and character range
 * consistent. GetFontAttr copies the control values into a _FontAttr, and StartMaking passes it to
 * a BackgroundWorker that runs FontMaker.MakeFont. For a download, the worker then reads the made
 * file, deletes it, and sends it in a DOWNLOAD F command to each checked printer row not tagged
 * Offline. Global.progress_MakeFont is the shared progress value, which a 200 ms timer copies to
 * the progress bar on the UI thread.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// Bitmap Font Tool: renders a Windows font into a printer bitmap font with FontMaker, saves
    /// it to a file or downloads it to the checked printers.
    /// </summary>
    public class FontTool : Form
    {
        /// <summary>
        /// Holds the progress timer, so Dispose releases it with the form.
        /// </summary>
        private IContainer components = (IContainer)null;
        private GroupBox groupBox_FontSelect;
        private Label label_Encode;
        private ComboBox comboBox_Encode;
        private Label label_Pitch;
        private ComboBox comboBox_Pitch;
        private Label label_WinFont;
        private TextBox textBox_WinFont;
        private Label label_FontSize;
        private TextBox textBox_FontSize;
        private Button button_SelectFont;
        private GroupBox groupBox_Preview;
        private Label label_Preview;
        private Label label_PrinterFont;
        private TextBox textBox_PrinterFont;
        private Label label_Width;
        private NumericUpDown numericUpDown_Width;
        private Label label_Height;
        private NumericUpDown numericUpDown_Height;
        private Label label_Italic;
        private NumericUpDown numericUpDown_Italic;
        private Label label_CodePage;
        private ComboBox comboBox_CodePage;
        private CheckBox checkBox_AntiAlias;
        private GroupBox groupBox_Mapping;
        private RadioButton radioButton_Standard;
        private RadioButton radioButton_FullASCII;
        private RadioButton radioButton_Custom;
        private Label label_Start;
        private NumericUpDown numericUpDown_Start;
        private Label label_End;
        private NumericUpDown numericUpDown_End;
        private Label label_Making;
        private ProgressBar progressBar_Making;
        private Button button_Save;
        private Button button_Download;
        private Button button_Exit;
        private Timer timer_Progress;
        private BackgroundWorker bw_MakeFont;

        /// <summary>
        /// The current Windows font, replaced only by SetFont. GetFontAttr hands the worker a
        /// clone, so the worker disposes its own copy and not this one.
        /// </summary>
        private Font winFont = new Font("Arial", 12f);
        // Code pages of the Asian encodes, in the order of comboBox_Encode (after Standard Encode).
        private static readonly int[] AsiaCodePage = new int[] { 950, 936, 949, 932 };

        public FontTool()
        {
            InitializeComponent();
            this.Text = Global.language_data["Bitmap Font Tool"].ToString();
            this.groupBox_FontSelect.Text = Global.language_data["Font Select"].ToString();
            this.label_Encode.Text = Global.language_data["Font Encode"].ToString() + ":";
            this.comboBox_Encode.Items.AddRange(new object[] { Global.language_data["Standard Encode"].ToString(), Global.language_data["Traditional Chinese"].ToString(), Global.language_data["Simplified Chinese"].ToString(), Global.language_data["Korean"].ToString(), Global.language_data["Japanese"].ToString() });
            this.label_Pitch.Text = Global.language_data["Font Pitch"].ToString() + ":";
            this.comboBox_Pitch.Items.AddRange(new object[] { Global.language_data["Fixed Pitch"].ToString(), Global.language_data["Variable Pitch"].ToString() });
            this.label_WinFont.Text = Global.language_data["Windows Font Name"].ToString() + ":";
            this.label_FontSize.Text = Global.language_data["Font Size"].ToString() + ":";
            this.button_SelectFont.Text = Global.language_data["Select Font"].ToString();
            this.groupBox_Preview.Text = Global.language_data["Preview Font"].ToString();
            this.label_PrinterFont.Text = Global.language_data["Printer Font Name"].ToString() + ":";
            this.label_Width.Text = Global.language_data["Font Width"].ToString() + ":";
            this.label_Height.Text = Global.language_data["Font Height"].ToString() + ":";
            this.label_Italic.Text = Global.language_data["Italic Width"].ToString() + ":";
            this.label_CodePage.Text = Global.language_data["Code Page"].ToString() + ":";
            this.checkBox_AntiAlias.Text = Global.language_data["Anti-Alias"].ToString();
            this.groupBox_Mapping.Text = Global.language_data["Font Mapping"].ToString();
            this.radioButton_Standard.Text = Global.language_data["Standard Mapping"].ToString();
            this.radioButton_FullASCII.Text = Global.language_data["Full ASCII Mapping"].ToString();
            this.radioButton_Custom.Text = Global.language_data["Custom Mapping"].ToString();
            this.label_Start.Text = Global.language_data["ASCII Start Character"].ToString() + ":";
            this.label_End.Text = Global.language_data["ASCII End Character"].ToString() + ":";
            this.label_Making.Text = Global.language_data["Making..."].ToString();
            this.button_Save.Text = Global.language_data["Save Font"].ToString();
            this.button_Download.Text = Global.language_data["Download Font"].ToString();
            this.button_Exit.Text = Global.language_data["Exit"].ToString();
            // Includes the four Asian code pages, so the encode handler can select them in this
            // drop-down list.
            foreach (int cp in new int[] { 437, 850, 852, 864, 874, 932, 936, 949, 950, 1250, 1251, 1252, 1253, 1254, 1255, 1256, 1257, 1258 })
                this.comboBox_CodePage.Items.Add(cp.ToString());
            // Index 0 is Fixed Pitch, and GetFontAttr treats only index 1 as variable pitch.
            this.comboBox_Pitch.SelectedIndex = 0;
            // Setting the index raises comboBox_Encode_SelectedIndexChanged, which enables the
            // pitch, code page and mapping controls for Standard Encode.
            this.comboBox_Encode.SelectedIndex = 0;
            // Raises radioButton_Mapping_CheckedChanged, which loads the 0x20–0x7F range and locks
            // the start and end spinners.
            this.radioButton_Standard.Checked = true;
            // Runs after the encode is set, so the code page is taken from the default font's
            // character set.
            SetFont(winFont);
        }

        /// <summary>Takes the Windows font: names it, previews it, and sizes the glyphs and code page from it.</summary>
        private void SetFont(Font font)
        {
            winFont = font;
            this.textBox_WinFont.Text = font.Name;
            this.textBox_FontSize.Text = font.SizeInPoints.ToString();
            this.label_Preview.Font = font;
            // Value outside the spinner's 1–999 range would throw, so the font height is capped at
            // Maximum. A font 1200 pixels high gives 999.
            this.numericUpDown_Height.Value = Math.Min(this.numericUpDown_Height.Maximum, font.Height);
            // The glyph width is the measured width of "W", kept between 1 and 999. A width
            // measured as 0 becomes 1.
            this.numericUpDown_Width.Value = Math.Min(this.numericUpDown_Width.Maximum, Math.Max(1, FontMaker.get_word_size("W", font).Width));
            // Only Standard Encode (index 0, or -1 before any selection) lets the code page follow
            // the font's GDI charset, so an Asian encode keeps its fixed code page.
            if (this.comboBox_Encode.SelectedIndex <= 0)
                this.comboBox_CodePage.Text = FontMaker.charset_to_codepage(font.GdiCharSet).ToString();
        }

        private void button_SelectFont_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current font; Cancel leaves every control unchanged.
            using (FontDialog fd = new FontDialog())
            {
                fd.Font = winFont;
                if (fd.ShowDialog(this) == DialogResult.OK)
                    SetFont(fd.Font);
            }
        }

        /// <summary>The Asian encodes are double-byte fonts in a fixed pitch, their code page and ranges fixed.</summary>
        private void comboBox_Encode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is Standard Encode. Indexes 1–4 map into AsiaCodePage at index minus one:
            // Korean at index 3 gives AsiaCodePage[2] = 949.
            bool asia = this.comboBox_Encode.SelectedIndex > 0;
            if (asia)
            {
                this.comboBox_Pitch.SelectedIndex = 0;
                this.comboBox_CodePage.Text = AsiaCodePage[this.comboBox_Encode.SelectedIndex - 1].ToString();
            }
            // Locks pitch, code page and mapping at their fixed values for Asian encodes.
            // Switching back to Standard unlocks them but keeps the Asian code page until SetFont
            // runs again.
            this.comboBox_Pitch.Enabled = !asia;
            this.comboBox_CodePage.Enabled = !asia;
            this.groupBox_Mapping.Enabled = !asia;
        }

        /// <summary>
        /// Shared by all three radio buttons and raised for both the unchecked and the checked one.
        /// Each call reads the current state, so both calls reach the same result.
        /// </summary>
        private void radioButton_Mapping_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_Standard.Checked)
            {
                this.numericUpDown_Start.Value = 0x20;
                this.numericUpDown_End.Value = 0x7F;
            }
            else if (this.radioButton_FullASCII.Checked)
            {
                this.numericUpDown_Start.Value = 0x00;
                this.numericUpDown_End.Value = 0xFF;
            }
            // Only Custom Mapping lets the user edit the hexadecimal 0–255 range; the other two
            // overwrite it above.
            this.numericUpDown_Start.Enabled = this.radioButton_Custom.Checked;
            this.numericUpDown_End.Enabled = this.radioButton_Custom.Checked;
        }

        /// <summary>The font as the controls describe it, to be written to path.</summary>
        private Structure._FontAttr GetFontAttr(string path)
        {
            Structure._FontAttr attr = new Structure._FontAttr();
            // FontName carries the output file path, not the printer-side font name, because
            // MakeFont's output is later read back from this path.
            attr.FontName = path;
            // Cloned because the worker disposes attr.font once the font is made.
            attr.font = (Font)winFont.Clone();
            attr.codePage = Convert.ToInt32(this.comboBox_CodePage.Text);
            attr.FontPitch = this.comboBox_Pitch.SelectedIndex == 1 ? Parser._FontPitch.FONT_VARIABLE_PITCH : Parser._FontPitch.FONT_FIXED_PITCH;
            attr.FontByte = this.comboBox_Encode.SelectedIndex > 0 ? Parser._FontByte.DOUBLE_BYTE : Parser._FontByte.SINGLE_BYTE;
            // Encode index 1–4 becomes decoder value 0–3, the same offset used for AsiaCodePage.
            if (this.comboBox_Encode.SelectedIndex > 0)
                attr.AsiaDecode = (Parser._AsiaDecoder)(this.comboBox_Encode.SelectedIndex - 1);
            attr.FontWidth = (int)this.numericUpDown_Width.Value;
            attr.FontHeight = (int)this.numericUpDown_Height.Value;
            attr.ItalicWidth = (int)this.numericUpDown_Italic.Value;
            attr.StartChar = (int)this.numericUpDown_Start.Value;
            attr.EndChar = (int)this.numericUpDown_End.Value;
            return attr;
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // Offers .FNT files or all files, with the printer font name as the suggested file
                // name.
                sfd.Filter = "FNT (*.FNT)|*.FNT|*.*|*.*";
                sfd.FileName = this.textBox_PrinterFont.Text;
                if (sfd.ShowDialog(this) != DialogResult.OK || sfd.FileName.Length == 0)
                    return;
                // A null download list means the font is only written to the chosen file.
                StartMaking(GetFontAttr(sfd.FileName), null);
            }
        }

        private void button_Download_Click(object sender, EventArgs e)
        {
            if (Global.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            // The font is made into a temporary file, which the worker deletes after reading it.
            // The selected rows are copied into a new list, so later changes to Global.SelectedRow
            // do not affect this run. Slot 0 holds the printer file name and slot 1 holds the
            // rows.
            StartMaking(GetFontAttr(Path.GetTempFileName()), new ArrayList { this.textBox_PrinterFont.Text, new System.Collections.Generic.List<DataGridViewRow>(Global.SelectedRow) });
        }

        /// <summary>Makes the font on the worker; download holds the printer file name and the rows to send it to.</summary>
        private void StartMaking(Structure._FontAttr attr, ArrayList download)
        {
            // Set on the UI thread before the worker starts, because the maker reads it as a
            // static setting.
            FontMaker.AntiAlias = this.checkBox_AntiAlias.Checked;
            // Reset so the timer does not show the previous run's progress.
            Global.progress_MakeFont = 0;
            this.progressBar_Making.Value = 0;
            this.label_Making.Visible = true;
            // Keeps the user from starting a second run while the worker is busy, since
            // RunWorkerAsync throws when called on a busy worker.
            this.button_Save.Enabled = false;
            this.button_Download.Enabled = false;
            this.timer_Progress.Start();
            // RunWorkerAsync takes one argument, so the attributes and the download list are
            // packed into an array.
            this.bw_MakeFont.RunWorkerAsync(new object[] { attr, download });
        }

        private void bw_MakeFont_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            Structure._FontAttr attr = (Structure._FontAttr)args[0];
            ArrayList download = (ArrayList)args[1];
            // True means the font file was made; MakeFont may also update attr through ref.
            bool made = new FontMaker().MakeFont(ref attr);
            attr.font.Dispose();
            // Set before any sending, so a failed make skips the download. An exception while
            // sending surfaces as e.Error in the completion handler.
            e.Result = made;
            if (!made || download == null)
                return;
            // DOWNLOAD F,"name",length, followed by the font file, on each checked printer that is not offline.
            byte[] font = File.ReadAllBytes(attr.FontName);
            File.Delete(attr.FontName);
            // A 1234-byte file named FONT.FNT gives the ASCII header DOWNLOAD F,"FONT.FNT",1234,
            // followed by the 1234 file bytes.
            byte[] cmd = Parser.byte_array_combine(Encoding.ASCII.GetBytes("DOWNLOAD F,\"" + download[0] + "\"," + font.Length + ","), font);
            foreach (DataGridViewRow r in (System.Collections.Generic.List<DataGridViewRow>)download[1])
            {
                if (((string)r.Cells["Column_Status"].Tag).Equals("Offline"))
                    continue;
                // Device_List is keyed by interface, and each entry is a SortedList keyed by the
                // row's Column_Key value.
                string _interface = (string)r.Cells["Column_Interface"].Tag;
                string _key = (string)r.Cells["Column_Key"].Value;
                ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.SendByteCMD_DataPort(cmd, true);
            }
        }

        private void bw_MakeFont_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The timer stops first, so a late tick cannot overwrite the final value.
            this.timer_Progress.Stop();
            this.label_Making.Visible = false;
            this.button_Save.Enabled = true;
            this.button_Download.Enabled = true;
            // Reading e.Result after a worker exception would throw, so the Error check has to
            // come first.
            if (e.Error == null && (bool)e.Result)
            {
                // Set directly to 100 because the last timer tick may have run before the worker
                // finished.
                this.progressBar_Making.Value = 100;
                Global.messageBox(Global.language_data["Finished"].ToString()).Show(this);
            }
        }

        private void timer_Progress_Tick(object sender, EventArgs e)
        {
            // ProgressBar.Value throws outside 0–100, so the shared value is clamped. A value of
            // 130 shows as 100.
            this.progressBar_Making.Value = Math.Max(0, Math.Min(100, Global.progress_MakeFont));
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the progress timer.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers that the constructor's selections trigger. The
        /// English texts set here are replaced by the constructor's localized strings. The italic
        /// spinner keeps its default minimum of 0, while width and height start at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox_FontSelect = new GroupBox();
            this.label_Encode = new Label();
            this.comboBox_Encode = new ComboBox();
            this.label_Pitch = new Label();
            this.comboBox_Pitch = new ComboBox();
            this.label_WinFont = new Label();
            this.textBox_WinFont = new TextBox();
            this.label_FontSize = new Label();
            this.textBox_FontSize = new TextBox();
            this.button_SelectFont = new Button();
            this.groupBox_Preview = new GroupBox();
            this.label_Preview = new Label();
            this.label_PrinterFont = new Label();
            this.textBox_PrinterFont = new TextBox();
            this.label_Width = new Label();
            this.numericUpDown_Width = new NumericUpDown();
            this.label_Height = new Label();
            this.numericUpDown_Height = new NumericUpDown();
            this.label_Italic = new Label();
            this.numericUpDown_Italic = new NumericUpDown();
            this.label_CodePage = new Label();
            this.comboBox_CodePage = new ComboBox();
            this.checkBox_AntiAlias = new CheckBox();
            this.groupBox_Mapping = new GroupBox();
            this.radioButton_Standard = new RadioButton();
            this.radioButton_FullASCII = new RadioButton();
            this.radioButton_Custom = new RadioButton();
            this.label_Start = new Label();
            this.numericUpDown_Start = new NumericUpDown();
            this.label_End = new Label();
            this.numericUpDown_End = new NumericUpDown();
            this.label_Making = new Label();
            this.progressBar_Making = new ProgressBar();
            this.button_Save = new Button();
            this.button_Download = new Button();
            this.button_Exit = new Button();
            this.timer_Progress = new Timer(this.components);
            this.bw_MakeFont = new BackgroundWorker();
            this.groupBox_FontSelect.SuspendLayout();
            this.groupBox_Preview.SuspendLayout();
            this.groupBox_Mapping.SuspendLayout();
            this.SuspendLayout();
            // groupBox_FontSelect
            this.groupBox_FontSelect.Controls.Add(this.label_Encode);
            this.groupBox_FontSelect.Controls.Add(this.comboBox_Encode);
            this.groupBox_FontSelect.Controls.Add(this.label_Pitch);
            this.groupBox_FontSelect.Controls.Add(this.comboBox_Pitch);
            this.groupBox_FontSelect.Controls.Add(this.label_WinFont);
            this.groupBox_FontSelect.Controls.Add(this.textBox_WinFont);
            this.groupBox_FontSelect.Controls.Add(this.label_FontSize);
            this.groupBox_FontSelect.Controls.Add(this.textBox_FontSize);
            this.groupBox_FontSelect.Controls.Add(this.button_SelectFont);
            this.groupBox_FontSelect.Controls.Add(this.groupBox_Preview);
            this.groupBox_FontSelect.Location = new Point(12, 12);
            this.groupBox_FontSelect.Name = "groupBox_FontSelect";
            this.groupBox_FontSelect.Size = new Size(360, 250);
            this.groupBox_FontSelect.TabStop = false;
            this.groupBox_FontSelect.Text = "Font Select";
            this.label_Encode.Location = new Point(6, 24);
            this.label_Encode.Name = "label_Encode";
            this.label_Encode.Size = new Size(140, 21);
            this.label_Encode.TextAlign = ContentAlignment.MiddleRight;
            this.comboBox_Encode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Encode.Location = new Point(152, 24);
            this.comboBox_Encode.Name = "comboBox_Encode";
            this.comboBox_Encode.Size = new Size(200, 23);
            this.comboBox_Encode.SelectedIndexChanged += new EventHandler(this.comboBox_Encode_SelectedIndexChanged);
            this.label_Pitch.Location = new Point(6, 53);
            this.label_Pitch.Name = "label_Pitch";
            this.label_Pitch.Size = new Size(140, 21);
            this.label_Pitch.TextAlign = ContentAlignment.MiddleRight;
            this.comboBox_Pitch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Pitch.Location = new Point(152, 53);
            this.comboBox_Pitch.Name = "comboBox_Pitch";
            this.comboBox_Pitch.Size = new Size(200, 23);
            this.label_WinFont.Location = new Point(6, 82);
            this.label_WinFont.Name = "label_WinFont";
            this.label_WinFont.Size = new Size(140, 21);
            this.label_WinFont.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_WinFont.Location = new Point(152, 82);
            this.textBox_WinFont.Name = "textBox_WinFont";
            this.textBox_WinFont.ReadOnly = true;
            this.textBox_WinFont.Size = new Size(200, 21);
            this.label_FontSize.Location = new Point(6, 111);
            this.label_FontSize.Name = "label_FontSize";
            this.label_FontSize.Size = new Size(140, 21);
            this.label_FontSize.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_FontSize.Location = new Point(152, 111);
            this.textBox_FontSize.Name = "textBox_FontSize";
            this.textBox_FontSize.ReadOnly = true;
            this.textBox_FontSize.Size = new Size(90, 21);
            this.button_SelectFont.Location = new Point(248, 110);
            this.button_SelectFont.Name = "button_SelectFont";
            this.button_SelectFont.Size = new Size(104, 23);
            this.button_SelectFont.Text = "Select Font";
            this.button_SelectFont.UseVisualStyleBackColor = true;
            this.button_SelectFont.Click += new EventHandler(this.button_SelectFont_Click);
            // groupBox_Preview
            this.groupBox_Preview.Controls.Add(this.label_Preview);
            this.groupBox_Preview.Location = new Point(6, 140);
            this.groupBox_Preview.Name = "groupBox_Preview";
            this.groupBox_Preview.Size = new Size(346, 102);
            this.groupBox_Preview.TabStop = false;
            this.groupBox_Preview.Text = "Preview Font";
            this.label_Preview.Location = new Point(6, 18);
            this.label_Preview.Size = new Size(334, 78);
            this.label_Preview.Name = "label_Preview";
            this.label_Preview.Text = "AaBbCc 0123";
            this.label_Preview.TextAlign = ContentAlignment.MiddleCenter;
            // printer font
            this.label_PrinterFont.Location = new Point(380, 24);
            this.label_PrinterFont.Name = "label_PrinterFont";
            this.label_PrinterFont.Size = new Size(140, 21);
            this.label_PrinterFont.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_PrinterFont.Location = new Point(526, 24);
            this.textBox_PrinterFont.Name = "textBox_PrinterFont";
            this.textBox_PrinterFont.Size = new Size(150, 21);
            this.textBox_PrinterFont.Text = "FONT.FNT";
            this.label_Width.Location = new Point(380, 53);
            this.label_Width.Name = "label_Width";
            this.label_Width.Size = new Size(140, 21);
            this.label_Width.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Width.Location = new Point(526, 53);
            this.numericUpDown_Width.Maximum = 999;
            this.numericUpDown_Width.Minimum = 1;
            this.numericUpDown_Width.Name = "numericUpDown_Width";
            this.numericUpDown_Width.Size = new Size(80, 21);
            this.label_Height.Location = new Point(380, 82);
            this.label_Height.Name = "label_Height";
            this.label_Height.Size = new Size(140, 21);
            this.label_Height.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Height.Location = new Point(526, 82);
            this.numericUpDown_Height.Maximum = 999;
            this.numericUpDown_Height.Minimum = 1;
            this.numericUpDown_Height.Name = "numericUpDown_Height";
            this.numericUpDown_Height.Size = new Size(80, 21);
            this.label_Italic.Location = new Point(380, 111);
            this.label_Italic.Name = "label_Italic";
            this.label_Italic.Size = new Size(140, 21);
            this.label_Italic.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Italic.Location = new Point(526, 111);
            this.numericUpDown_Italic.Maximum = 999;
            this.numericUpDown_Italic.Name = "numericUpDown_Italic";
            this.numericUpDown_Italic.Size = new Size(80, 21);
            this.label_CodePage.Location = new Point(380, 140);
            this.label_CodePage.Name = "label_CodePage";
            this.label_CodePage.Size = new Size(140, 21);
            this.label_CodePage.TextAlign = ContentAlignment.MiddleRight;
            this.comboBox_CodePage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_CodePage.Location = new Point(526, 140);
            this.comboBox_CodePage.Name = "comboBox_CodePage";
            this.comboBox_CodePage.Size = new Size(80, 23);
            this.checkBox_AntiAlias.Location = new Point(526, 169);
            this.checkBox_AntiAlias.Name = "checkBox_AntiAlias";
            this.checkBox_AntiAlias.Size = new Size(150, 21);
            this.checkBox_AntiAlias.Text = "Anti-Alias";
            // groupBox_Mapping
            this.groupBox_Mapping.Controls.Add(this.radioButton_Standard);
            this.groupBox_Mapping.Controls.Add(this.radioButton_FullASCII);
            this.groupBox_Mapping.Controls.Add(this.radioButton_Custom);
            this.groupBox_Mapping.Controls.Add(this.label_Start);
            this.groupBox_Mapping.Controls.Add(this.numericUpDown_Start);
            this.groupBox_Mapping.Controls.Add(this.label_End);
            this.groupBox_Mapping.Controls.Add(this.numericUpDown_End);
            this.groupBox_Mapping.Location = new Point(12, 268);
            this.groupBox_Mapping.Name = "groupBox_Mapping";
            this.groupBox_Mapping.Size = new Size(664, 84);
            this.groupBox_Mapping.TabStop = false;
            this.groupBox_Mapping.Text = "Font Mapping";
            this.radioButton_Standard.Location = new Point(12, 22);
            this.radioButton_Standard.Name = "radioButton_Standard";
            this.radioButton_Standard.Size = new Size(200, 21);
            this.radioButton_Standard.CheckedChanged += new EventHandler(this.radioButton_Mapping_CheckedChanged);
            this.radioButton_FullASCII.Location = new Point(222, 22);
            this.radioButton_FullASCII.Name = "radioButton_FullASCII";
            this.radioButton_FullASCII.Size = new Size(200, 21);
            this.radioButton_FullASCII.CheckedChanged += new EventHandler(this.radioButton_Mapping_CheckedChanged);
            this.radioButton_Custom.Location = new Point(432, 22);
            this.radioButton_Custom.Name = "radioButton_Custom";
            this.radioButton_Custom.Size = new Size(200, 21);
            this.radioButton_Custom.CheckedChanged += new EventHandler(this.radioButton_Mapping_CheckedChanged);
            this.label_Start.Location = new Point(6, 50);
            this.label_Start.Name = "label_Start";
            this.label_Start.Size = new Size(160, 21);
            this.label_Start.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Start.Hexadecimal = true;
            this.numericUpDown_Start.Location = new Point(172, 50);
            this.numericUpDown_Start.Maximum = 255;
            this.numericUpDown_Start.Name = "numericUpDown_Start";
            this.numericUpDown_Start.Size = new Size(60, 21);
            this.label_End.Location = new Point(300, 50);
            this.label_End.Name = "label_End";
            this.label_End.Size = new Size(160, 21);
            this.label_End.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_End.Hexadecimal = true;
            this.numericUpDown_End.Location = new Point(466, 50);
            this.numericUpDown_End.Maximum = 255;
            this.numericUpDown_End.Name = "numericUpDown_End";
            this.numericUpDown_End.Size = new Size(60, 21);
            // progress and buttons
            this.label_Making.Location = new Point(12, 362);
            this.label_Making.Name = "label_Making";
            this.label_Making.Size = new Size(100, 23);
            this.label_Making.TextAlign = ContentAlignment.MiddleLeft;
            this.label_Making.Visible = false;
            this.progressBar_Making.Location = new Point(118, 362);
            this.progressBar_Making.Name = "progressBar_Making";
            this.progressBar_Making.Size = new Size(230, 23);
            this.button_Save.Location = new Point(356, 362);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(104, 23);
            this.button_Save.Text = "Save Font";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.button_Download.Location = new Point(464, 362);
            this.button_Download.Name = "button_Download";
            this.button_Download.Size = new Size(104, 23);
            this.button_Download.Text = "Download Font";
            this.button_Download.UseVisualStyleBackColor = true;
            this.button_Download.Click += new EventHandler(this.button_Download_Click);
            this.button_Exit.Location = new Point(572, 362);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new Size(104, 23);
            this.button_Exit.Text = "Exit";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new EventHandler(this.button_Exit_Click);
            this.timer_Progress.Interval = 200;
            this.timer_Progress.Tick += new EventHandler(this.timer_Progress_Tick);
            this.bw_MakeFont.DoWork += new DoWorkEventHandler(this.bw_MakeFont_DoWork);
            this.bw_MakeFont.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_MakeFont_RunWorkerCompleted);
            // FontTool
            this.ClientSize = new Size(688, 397);
            this.Controls.Add(this.groupBox_FontSelect);
            this.Controls.Add(this.label_PrinterFont);
            this.Controls.Add(this.textBox_PrinterFont);
            this.Controls.Add(this.label_Width);
            this.Controls.Add(this.numericUpDown_Width);
            this.Controls.Add(this.label_Height);
            this.Controls.Add(this.numericUpDown_Height);
            this.Controls.Add(this.label_Italic);
            this.Controls.Add(this.numericUpDown_Italic);
            this.Controls.Add(this.label_CodePage);
            this.Controls.Add(this.comboBox_CodePage);
            this.Controls.Add(this.checkBox_AntiAlias);
            this.Controls.Add(this.groupBox_Mapping);
            this.Controls.Add(this.label_Making);
            this.Controls.Add(this.progressBar_Making);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Download);
            this.Controls.Add(this.button_Exit);
            this.Font = new Font("Arial", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontTool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Bitmap Font Tool";
            this.groupBox_FontSelect.ResumeLayout(false);
            this.groupBox_FontSelect.PerformLayout();
            this.groupBox_Preview.ResumeLayout(false);
            this.groupBox_Mapping.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

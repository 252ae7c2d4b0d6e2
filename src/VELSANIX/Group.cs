/*
 * A Windows Forms dialog for editing a list of groups, each made of a name, an interface, an
 * optional IP range, an optional model name and a hidden in-use value. The constructor copies
 * Global.Group_List into the grid. Add, Modify and Delete change only the grid. Every input change
 * calls check_button, which decides from the form and the grid which buttons are enabled. On
 * closing, the grid is written back to Global.Group_List and stored as one delimited string
 * through Global.registry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace VELSANIX
{
    /// <summary>
    /// The grid is the working copy while the dialog is open. Global.Group_List and the registry
    /// change only in Group_FormClosing, so every edit is kept when the window closes.
    /// </summary>
    public class Group : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox Text_Name;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_wave;
        private System.Windows.Forms.TextBox Text_IP2;
        private System.Windows.Forms.TextBox Text_IP1;
        private System.Windows.Forms.RadioButton radioButton_None;
        private System.Windows.Forms.GroupBox groupBox_Interface;
        private System.Windows.Forms.CheckBox checkBox_IPRange;
        private System.Windows.Forms.RadioButton radioButton_COM;
        private System.Windows.Forms.RadioButton radioButton_LPT;
        private System.Windows.Forms.RadioButton radioButton_USB;
        private System.Windows.Forms.RadioButton radioButton_NET;
        private System.Windows.Forms.Label label_Model;
        private System.Windows.Forms.Label label_Interface;
        private System.Windows.Forms.DataGridView dataGridView_Group;
        private System.Windows.Forms.Button Button_Del;
        private System.Windows.Forms.Button Button_Modify;
        private System.Windows.Forms.Button Button_Add;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_ModelName;
        private System.Windows.Forms.RadioButton radioButton_ModelName;
        private System.Windows.Forms.RadioButton radioButton_Model_None;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Interface;
        private DataGridViewTextBoxColumn Column_IP;
        private DataGridViewTextBoxColumn Column_Model;
        /// <summary>
        /// Hidden column. Rows added here get "0", and check_button enables Delete only when the
        /// selected row holds "0".
        /// </summary>
        private DataGridViewTextBoxColumn Column_InUse;
        private ToolTip toolTip_control = new ToolTip();

        public Group()
        {
            // Must run before the localisation below, because it creates the controls and the
            // named grid columns those lines look up.
            InitializeComponent();

            this.Text = Global.language_data["Group Manager"].ToString();
            label_Name.Text = Global.language_data["Group Name"].ToString() + ":";
            label_Interface.Text = Global.language_data["Interface"].ToString() + ":";
            radioButton_None.Text = Global.language_data["All"].ToString();
            checkBox_IPRange.Text = Global.language_data["IP Range"].ToString() + ":";
            radioButton_NET.Text = Global.language_data["Network"].ToString();
            label_Model.Text = Global.language_data["Model"].ToString() + ":";
            radioButton_Model_None.Text = Global.language_data["All"].ToString();
            radioButton_ModelName.Text = Global.language_data["Model Name"].ToString() + ":";
            Button_Add.Text = Global.language_data["Add"].ToString();
            Button_Modify.Text = Global.language_data["Modify"].ToString();
            Button_Del.Text = Global.language_data["Delete"].ToString();
            dataGridView_Group.Columns["Column_Name"].HeaderText = Global.language_data["Name"].ToString();
            dataGridView_Group.Columns["Column_Interface"].HeaderText = Global.language_data["Interface"].ToString();
            dataGridView_Group.Columns["Column_IP"].HeaderText = Global.language_data["IP Range"].ToString();
            dataGridView_Group.Columns["Column_Model"].HeaderText = Global.language_data["Model"].ToString();

            // Fills the grid in Group_List index order. Column_InUse is stored through ToString(),
            // so a zero count becomes the string "0" that check_button compares against.
            for (int i = 0; i < Global.Group_List.Count; i++)
            {
                int idx = dataGridView_Group.Rows.Add();
                dataGridView_Group.Rows[idx].Cells["Column_Name"].Value = ((Structure._GroupStruct)Global.Group_List.GetByIndex(i)).Column_Name.ToString();
                dataGridView_Group.Rows[idx].Cells["Column_Interface"].Value = ((Structure._GroupStruct)Global.Group_List.GetByIndex(i)).Column_Interface.ToString();
                dataGridView_Group.Rows[idx].Cells["Column_IP"].Value = ((Structure._GroupStruct)Global.Group_List.GetByIndex(i)).Column_IP.ToString();
                dataGridView_Group.Rows[idx].Cells["Column_Model"].Value = ((Structure._GroupStruct)Global.Group_List.GetByIndex(i)).Column_Model.ToString();
                dataGridView_Group.Rows[idx].Cells["Column_InUse"].Value = ((Structure._GroupStruct)Global.Group_List.GetByIndex(i)).Column_InUse.ToString();
            }
        }

        /// <summary>
        /// Shared by all five interface radio buttons. Only Network allows an IP range, and the IP
        /// boxes follow the checkbox state rather than being enabled outright.
        /// </summary>
        private void radioButton_Interface_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_NET.Checked)
            {
                checkBox_IPRange.Enabled = true;
                Text_IP1.Enabled = checkBox_IPRange.Checked;
                Text_IP2.Enabled = checkBox_IPRange.Checked;
                label_wave.Enabled = true;
            }
            else
            {
                checkBox_IPRange.Enabled = false;
                Text_IP1.Enabled = false;
                Text_IP2.Enabled = false;
                label_wave.Enabled = false;
            }

            check_button();
        }

        /// <summary>
        /// Shared by both model radio buttons, so the model text box is editable only while a
        /// specific model name is chosen.
        /// </summary>
        private void radioButton_Model_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ModelName.Checked)
            {
                textBox_ModelName.Enabled = true;
            }
            else
            {
                textBox_ModelName.Enabled = false;
            }

            check_button();
        }

        private void Button_Add_Click(object sender, EventArgs e)
        {
            string ip1; string ip2;

            if ((Text_IP2.Text.Length > 0) && (Text_IP1.Text.Length == 0))
            {
                ip1 = Text_IP2.Text;
                ip2 = Text_IP1.Text;
            }
            else
            {
                ip1 = Text_IP1.Text;
                ip2 = Text_IP2.Text;
            }

            int idx = dataGridView_Group.Rows.Add();
            dataGridView_Group.Rows[idx].Cells["Column_Name"].Value = Text_Name.Text;
            // The nested conditional maps the checked radio button to the stored token. "All"
            // (radioButton_None) gives an empty string, which RowEnter and check_button read back
            // as "no interface filter".
            dataGridView_Group.Rows[idx].Cells["Column_Interface"].Value = radioButton_NET.Checked == true ? "Network" : radioButton_USB.Checked == true ? "USB" : radioButton_COM.Checked == true ? "COM" : radioButton_LPT.Checked == true ? "LPT" : string.Empty;
            // The range is stored only for Network with the checkbox ticked. Otherwise it is
            // empty, and RowEnter reads empty as "no range".
            dataGridView_Group.Rows[idx].Cells["Column_IP"].Value = radioButton_NET.Checked == true && checkBox_IPRange.Checked == true ? ip1 + Global.ip_separ + ip2 : string.Empty;
            dataGridView_Group.Rows[idx].Cells["Column_Model"].Value = radioButton_ModelName.Checked == true ? textBox_ModelName.Text : string.Empty;
            dataGridView_Group.Rows[idx].Cells["Column_InUse"].Value = "0";
            // Selecting the new row lets check_button see it as the selected row, so Delete can be
            // enabled for it straight away.
            dataGridView_Group.Rows[idx].Selected = true;

            check_button();
        }

        private void Button_Modify_Click(object sender, EventArgs e)
        {
            if (dataGridView_Group.SelectedRows.Count == 0)
            {
                return;
            }

            // The selected row is only a fallback. The loop below replaces it whenever a row's
            // name equals the typed name.
            int index = dataGridView_Group.SelectedRows[0].Index;

            // Modify applies to the row whose name matches the typed text, the same row that
            // check_button compared with the form.
            for (int i = 0; i < dataGridView_Group.RowCount; i++)
            {
                if (dataGridView_Group.Rows[i].Cells["Column_Name"].Value != null && dataGridView_Group.Rows[i].Cells["Column_Name"].Value.ToString().Equals(Text_Name.Text))
                {
                    index = i;
                    break;
                }
            }

            string ip1; string ip2;

            if ((Text_IP2.Text.Length > 0) && (Text_IP1.Text.Length == 0))
            {
                ip1 = Text_IP2.Text;
                ip2 = Text_IP1.Text;
            }
            else
            {
                ip1 = Text_IP1.Text;
                ip2 = Text_IP2.Text;
            }

            // The name cell is never rewritten, so Modify cannot rename a group. Only the
            // interface, range and model cells follow the form.
            dataGridView_Group.Rows[index].Cells["Column_Interface"].Value = radioButton_NET.Checked == true ? "Network" : radioButton_USB.Checked == true ? "USB" : radioButton_COM.Checked == true ? "COM" : radioButton_LPT.Checked == true ? "LPT" : string.Empty;
            dataGridView_Group.Rows[index].Cells["Column_IP"].Value = radioButton_NET.Checked == true && checkBox_IPRange.Checked == true ? ip1 + Global.ip_separ + ip2 : string.Empty;
            dataGridView_Group.Rows[index].Cells["Column_Model"].Value = radioButton_ModelName.Checked == true ? textBox_ModelName.Text : string.Empty;

            check_button();
        }

        private void Button_Del_Click(object sender, EventArgs e)
        {
            // Reads the first selected row without checking the count. The button reaches this
            // only when check_button enabled it, which needs a selected row.
            int index = dataGridView_Group.SelectedRows[0].Index;

            dataGridView_Group.Rows.RemoveAt(index);

            check_button();
        }

        /// <summary>
        /// Recomputes the Enabled state of all three buttons from scratch after every relevant
        /// input change. Add needs a new, non-empty name that is not the localised "All" and valid
        /// IPs. Modify needs an existing name whose stored settings differ from the form. Delete
        /// needs the selected row to match the name and hold InUse "0".
        /// </summary>
        private void check_button()
        {
            bool ModifyEnable = false, DelEnable = false;

            bool AddEnable;

            // A blank name, or one equal to the localised word for "All", disables Add and Modify.
            // Delete is still judged separately at the end.
            if (Text_Name.Text.Length == 0 || Text_Name.Text.Equals(Global.language_data["All"].ToString()))
            {
                AddEnable = false;
                ModifyEnable = false;
            }
            else
            {
                IPAddress ip_tmp;
                bool ip_valid = true;

                if (Text_IP1.Text.Length > 0)
                {
                    // Requiring four dot-separated parts rejects short forms such as "10.1.2",
                    // which IPAddress.TryParse alone accepts as an IPv4 address. An empty box is
                    // allowed and skipped.
                    if (Text_IP1.Text.Split('.').Length != 4 || !IPAddress.TryParse(Text_IP1.Text, out ip_tmp))
                    {
                        ip_valid = false;
                    }
                }

                if (ip_valid && Text_IP2.Text.Length > 0)
                {
                    if (Text_IP2.Text.Split('.').Length != 4 || !IPAddress.TryParse(Text_IP2.Text, out ip_tmp))
                    {
                        ip_valid = false;
                    }
                }

                if (ip_valid == false)
                {
                    AddEnable = false;
                    ModifyEnable = false;
                }
                else
                {
                    bool found = false;
                    int row_index = -1;

                    // Looks for a row with exactly the typed name (case-sensitive). The first
                    // match is the row that Modify edits and that Add must not duplicate.
                    for (int i = 0; i < dataGridView_Group.RowCount; i++)
                    {
                        if (dataGridView_Group.Rows[i].Cells["Column_Name"].Value != null)
                        {
                            if (dataGridView_Group.Rows[i].Cells["Column_Name"].Value.ToString().Equals(Text_Name.Text))
                            {
                                found = true;

                                row_index = i;

                                break;
                            }
                        }
                    }

                    // Add is refused for an existing name, so names in the grid stay unique. This
                    // matters because Group_FormClosing uses the name as the Group_List key. With
                    // the range ticked, both ends must be non-empty.
                    AddEnable = found == false && (checkBox_IPRange.Checked == false || (Text_IP1.Text.Length != 0 && Text_IP2.Text.Length != 0));

                    // From here Modify is enabled only when some stored setting of the matched row
                    // differs from the form. Each branch compares one setting, starting from
                    // false.
                    if (found == true && row_index >= 0)
                    {
                        // A stored empty interface means "All". Picking any concrete interface
                        // counts as a change.
                        if (dataGridView_Group.Rows[row_index].Cells["Column_Interface"].Value.ToString().Equals(string.Empty) && radioButton_None.Checked == false)
                        {
                            ModifyEnable = true;
                        }
                        else if (dataGridView_Group.Rows[row_index].Cells["Column_Interface"].Value.ToString().Equals("NET") || dataGridView_Group.Rows[row_index].Cells["Column_Interface"].Value.ToString().Equals("Network"))
                        {
                            if (radioButton_NET.Checked == false)
                            {
                                ModifyEnable = true;
                            }
                            else
                            {
                                if (checkBox_IPRange.Checked == true)
                                {
                                    string ip_Range = dataGridView_Group.Rows[row_index].Cells["Column_IP"].Value.ToString();

                                    if (!(Text_IP1.Text + Global.ip_separ + Text_IP2.Text).Equals(ip_Range))
                                    {
                                        ModifyEnable = true;
                                    }

                                    // Even when the range differs, a half-empty range disables
                                    // Modify. This also overrides any earlier true.
                                    if (Text_IP1.Text.Length == 0 || Text_IP2.Text.Length == 0)
                                    {
                                        ModifyEnable = false;
                                    }
                                }
                                else if (dataGridView_Group.Rows[row_index].Cells["Column_IP"].Value.ToString().Equals(string.Empty) == false)
                                {
                                    ModifyEnable = true;
                                }
                            }
                        }
                        else if (dataGridView_Group.Rows[row_index].Cells["Column_Interface"].Value.ToString().Equals("USB") && radioButton_USB.Checked == false)
                        {
                            ModifyEnable = true;
                        }
                        else if (dataGridView_Group.Rows[row_index].Cells["Column_Interface"].Value.ToString().Equals("COM") && radioButton_COM.Checked == false)
                        {
                            ModifyEnable = true;
                        }
                        else if (dataGridView_Group.Rows[row_index].Cells["Column_Interface"].Value.ToString().Equals("LPT") && radioButton_LPT.Checked == false)
                        {
                            ModifyEnable = true;
                        }

                        // The model comparison runs after the interface checks and can only raise
                        // ModifyEnable. So a changed model alone enables Modify, unless the name
                        // was not found at all.
                        if (radioButton_ModelName.Checked == true)
                        {
                            if (dataGridView_Group.Rows[row_index].Cells["Column_Model"].Value.ToString().Equals(textBox_ModelName.Text) == false)
                            {
                                ModifyEnable = true;
                            }
                        }
                        else
                        {
                            if (dataGridView_Group.Rows[row_index].Cells["Column_Model"].Value.ToString().Equals(string.Empty) == false)
                            {
                                ModifyEnable = true;
                            }
                        }
                    }
                    else
                    {
                        ModifyEnable = false;
                    }
                }
            }

            // The cell value is compared to the name as an object, and InUse to the string "0".
            // Both work because the cells hold strings written by the constructor,
            // Button_Add_Click or the designer grid.
            if (dataGridView_Group.SelectedRows.Count > 0 && dataGridView_Group.SelectedRows[0].Cells["Column_Name"].Value != null && dataGridView_Group.SelectedRows[0].Cells["Column_Name"].Value.Equals(Text_Name.Text) && dataGridView_Group.SelectedRows[0].Cells["Column_InUse"].Value.Equals("0"))
            {
                DelEnable = true;
            }

            Button_Add.Enabled = AddEnable;
            Button_Modify.Enabled = ModifyEnable;
            Button_Del.Enabled = DelEnable;
        }

        private void Text_Name_TextChanged(object sender, EventArgs e)
        {
            check_button();
        }

        private void checkBox_IPRange_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_IPRange.Checked == true)
            {
                Text_IP1.Enabled = true;
                Text_IP2.Enabled = true;
            }
            else
            {
                Text_IP1.Enabled = false;
                Text_IP2.Enabled = false;
            }

            check_button();
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            check_button();
        }

        /// <summary>
        /// Runs on every close. It rebuilds Global.Group_List from the grid rows in display order,
        /// so rows deleted here disappear from the list as well as from storage.
        /// </summary>
        private void Group_FormClosing(object sender, FormClosingEventArgs e)
        {
            Global.Group_List.Clear();
            string group_reg = "";

            foreach (DataGridViewRow row in dataGridView_Group.Rows)
            {
                Structure._GroupStruct _group_list = new Structure._GroupStruct();
                _group_list.Column_Name = (string)row.Cells["Column_Name"].Value;
                _group_list.Column_Interface = (string)row.Cells["Column_Interface"].Value;
                _group_list.Column_IP = (string)row.Cells["Column_IP"].Value;
                _group_list.Column_Model = (string)row.Cells["Column_Model"].Value;
                // The in-use cell holds a string such as "0", which Convert.ToInt32 turns back
                // into the number the struct stores.
                _group_list.Column_InUse = Convert.ToInt32(row.Cells["Column_InUse"].Value);
                Global.Group_List.Add(_group_list.Column_Name, _group_list);

                // Serialises one row as its five fields, each followed by Global.data_separ, then
                // ends the row with Global.data_separ2. The whole list becomes one string.
                group_reg = group_reg + _group_list.Column_Name + Global.data_separ + _group_list.Column_Interface + Global.data_separ + _group_list.Column_IP + Global.data_separ + _group_list.Column_Model + Global.data_separ + _group_list.Column_InUse + Global.data_separ2;
            }

            // The registry write happens once, after all rows are collected, so the stored value
            // always reflects the full grid.
            Global.registry.set_registry(Registry._reg_group, group_reg);
        }

        /// <summary>
        /// Copies the entered row into the editor controls. Setting the radio buttons and the
        /// checkbox fires their CheckedChanged handlers, which re-enable the matching inputs before
        /// check_button runs again at the end.
        /// </summary>
        private void dataGridView_Group_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int idx = e.RowIndex;

            if (dataGridView_Group.Rows[idx].Cells["Column_Name"].Value != null)
            {
                Text_Name.Text = dataGridView_Group.Rows[idx].Cells["Column_Name"].Value.ToString();

                switch (dataGridView_Group.Rows[idx].Cells["Column_Interface"].Value as string)
                {
                    case "NET":
                    case "Network":
                        radioButton_NET.Checked = true;
                        break;
                    case "USB":
                        radioButton_USB.Checked = true;
                        break;
                    case "COM":
                        radioButton_COM.Checked = true;
                        break;
                    case "LPT":
                        radioButton_LPT.Checked = true;
                        break;
                    default:
                        radioButton_None.Checked = true;
                        break;
                }

                // A row without a range resets the IP boxes to the full-range defaults, so
                // check_button's IP validation still passes.
                if (dataGridView_Group.Rows[idx].Cells["Column_IP"].Value.ToString().Equals(""))
                {
                    checkBox_IPRange.Checked = false;

                    Text_IP1.Text = "0.0.0.0";
                    Text_IP2.Text = "255.255.255.255";
                }
                else
                {
                    checkBox_IPRange.Checked = true;

                    string[] ip_range = ((string)dataGridView_Group.Rows[idx].Cells["Column_IP"].Value).Split(new string[1] { Global.ip_separ }, StringSplitOptions.RemoveEmptyEntries);

                    if (ip_range.Length == 2)
                    {
                        Text_IP1.Text = ip_range[0];
                        Text_IP2.Text = ip_range[1];
                    }
                }

                if (dataGridView_Group.Rows[idx].Cells["Column_Model"].Value.ToString().Equals("") == false)
                {
                    radioButton_ModelName.Checked = true;
                    textBox_ModelName.Text = dataGridView_Group.Rows[idx].Cells["Column_Model"].Value.ToString();
                }
                else
                {
                    radioButton_Model_None.Checked = true;
                    textBox_ModelName.Text = "";
                }

                // Writes the model cell from the controls just set from it, so the cell ends up
                // holding the text box contents.
                dataGridView_Group.Rows[idx].Cells["Column_Model"].Value = radioButton_ModelName.Checked == true ? textBox_ModelName.Text : string.Empty;
                // Re-selecting the entered row keeps SelectedRows[0] on it, which Delete and
                // check_button depend on.
                dataGridView_Group.Rows[idx].Selected = true;

                check_button();
            }
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer component container before the base form releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, sets initial values and wires each input to a handler that ends in
        /// check_button. The grid is read-only, with no user-added or user-deleted rows and single
        /// full-row selection. That keeps SelectedRows at one row at most and leaves changes to the
        /// Add, Modify and Delete buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Text_Name = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_wave = new System.Windows.Forms.Label();
            this.Text_IP2 = new System.Windows.Forms.TextBox();
            this.Text_IP1 = new System.Windows.Forms.TextBox();
            this.radioButton_None = new System.Windows.Forms.RadioButton();
            this.groupBox_Interface = new System.Windows.Forms.GroupBox();
            this.checkBox_IPRange = new System.Windows.Forms.CheckBox();
            this.radioButton_COM = new System.Windows.Forms.RadioButton();
            this.radioButton_LPT = new System.Windows.Forms.RadioButton();
            this.radioButton_USB = new System.Windows.Forms.RadioButton();
            this.radioButton_NET = new System.Windows.Forms.RadioButton();
            this.label_Model = new System.Windows.Forms.Label();
            this.label_Interface = new System.Windows.Forms.Label();
            this.dataGridView_Group = new System.Windows.Forms.DataGridView();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Interface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_InUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Button_Del = new System.Windows.Forms.Button();
            this.Button_Modify = new System.Windows.Forms.Button();
            this.Button_Add = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_ModelName = new System.Windows.Forms.TextBox();
            this.radioButton_ModelName = new System.Windows.Forms.RadioButton();
            this.radioButton_Model_None = new System.Windows.Forms.RadioButton();
            this.groupBox_Interface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Group)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Text_Name
            // 
            this.Text_Name.Font = new System.Drawing.Font("Arial", 9F);
            this.Text_Name.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Text_Name.Location = new System.Drawing.Point(143, 21);
            this.Text_Name.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Text_Name.Name = "Text_Name";
            this.Text_Name.Size = new System.Drawing.Size(116, 21);
            this.Text_Name.TabIndex = 4;
            this.Text_Name.TextChanged += new System.EventHandler(this.Text_Name_TextChanged);
            // 
            // label_Name
            // 
            this.label_Name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name.Location = new System.Drawing.Point(12, 21);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(120, 20);
            this.label_Name.TabIndex = 3;
            this.label_Name.Text = "Group Name:";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Name.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // label_wave
            // 
            this.label_wave.AutoSize = true;
            this.label_wave.Enabled = false;
            this.label_wave.Font = new System.Drawing.Font("Arial", 9F);
            this.label_wave.Location = new System.Drawing.Point(261, 100);
            this.label_wave.Name = "label_wave";
            this.label_wave.Size = new System.Drawing.Size(14, 15);
            this.label_wave.TabIndex = 18;
            this.label_wave.Text = "~";
            // 
            // Text_IP2
            // 
            this.Text_IP2.Enabled = false;
            this.Text_IP2.Font = new System.Drawing.Font("Arial", 9F);
            this.Text_IP2.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Text_IP2.Location = new System.Drawing.Point(281, 99);
            this.Text_IP2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Text_IP2.Name = "Text_IP2";
            this.Text_IP2.Size = new System.Drawing.Size(110, 21);
            this.Text_IP2.TabIndex = 16;
            this.Text_IP2.Text = "255.255.255.255";
            this.Text_IP2.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // Text_IP1
            // 
            this.Text_IP1.Enabled = false;
            this.Text_IP1.Font = new System.Drawing.Font("Arial", 9F);
            this.Text_IP1.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Text_IP1.Location = new System.Drawing.Point(145, 98);
            this.Text_IP1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Text_IP1.Name = "Text_IP1";
            this.Text_IP1.Size = new System.Drawing.Size(110, 21);
            this.Text_IP1.TabIndex = 15;
            this.Text_IP1.Text = "0.0.0.0";
            this.Text_IP1.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // radioButton_None
            // 
            this.radioButton_None.AutoSize = true;
            this.radioButton_None.Checked = true;
            this.radioButton_None.Location = new System.Drawing.Point(16, 22);
            this.radioButton_None.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_None.Name = "radioButton_None";
            this.radioButton_None.Size = new System.Drawing.Size(38, 19);
            this.radioButton_None.TabIndex = 19;
            this.radioButton_None.TabStop = true;
            this.radioButton_None.Text = "All";
            this.radioButton_None.UseVisualStyleBackColor = true;
            this.radioButton_None.CheckedChanged += new System.EventHandler(this.radioButton_Interface_CheckedChanged);
            this.radioButton_None.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // groupBox_Interface
            // 
            this.groupBox_Interface.Controls.Add(this.checkBox_IPRange);
            this.groupBox_Interface.Controls.Add(this.Text_IP2);
            this.groupBox_Interface.Controls.Add(this.label_wave);
            this.groupBox_Interface.Controls.Add(this.radioButton_COM);
            this.groupBox_Interface.Controls.Add(this.radioButton_LPT);
            this.groupBox_Interface.Controls.Add(this.radioButton_USB);
            this.groupBox_Interface.Controls.Add(this.Text_IP1);
            this.groupBox_Interface.Controls.Add(this.radioButton_NET);
            this.groupBox_Interface.Controls.Add(this.radioButton_None);
            this.groupBox_Interface.Location = new System.Drawing.Point(143, 52);
            this.groupBox_Interface.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Interface.Name = "groupBox_Interface";
            this.groupBox_Interface.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Interface.Size = new System.Drawing.Size(448, 133);
            this.groupBox_Interface.TabIndex = 20;
            this.groupBox_Interface.TabStop = false;
            // 
            // checkBox_IPRange
            // 
            this.checkBox_IPRange.AutoSize = true;
            this.checkBox_IPRange.Enabled = false;
            this.checkBox_IPRange.Location = new System.Drawing.Point(145, 75);
            this.checkBox_IPRange.Name = "checkBox_IPRange";
            this.checkBox_IPRange.Size = new System.Drawing.Size(80, 19);
            this.checkBox_IPRange.TabIndex = 24;
            this.checkBox_IPRange.Text = "IP Range:";
            this.checkBox_IPRange.UseVisualStyleBackColor = true;
            this.checkBox_IPRange.CheckedChanged += new System.EventHandler(this.checkBox_IPRange_CheckedChanged);
            this.checkBox_IPRange.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // radioButton_COM
            // 
            this.radioButton_COM.AutoSize = true;
            this.radioButton_COM.Location = new System.Drawing.Point(16, 76);
            this.radioButton_COM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_COM.Name = "radioButton_COM";
            this.radioButton_COM.Size = new System.Drawing.Size(52, 19);
            this.radioButton_COM.TabIndex = 23;
            this.radioButton_COM.Text = "COM";
            this.radioButton_COM.UseVisualStyleBackColor = true;
            this.radioButton_COM.CheckedChanged += new System.EventHandler(this.radioButton_Interface_CheckedChanged);
            // 
            // radioButton_LPT
            // 
            this.radioButton_LPT.AutoSize = true;
            this.radioButton_LPT.Location = new System.Drawing.Point(16, 103);
            this.radioButton_LPT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_LPT.Name = "radioButton_LPT";
            this.radioButton_LPT.Size = new System.Drawing.Size(47, 19);
            this.radioButton_LPT.TabIndex = 22;
            this.radioButton_LPT.Text = "LPT";
            this.radioButton_LPT.UseVisualStyleBackColor = true;
            this.radioButton_LPT.CheckedChanged += new System.EventHandler(this.radioButton_Interface_CheckedChanged);
            // 
            // radioButton_USB
            // 
            this.radioButton_USB.AutoSize = true;
            this.radioButton_USB.Location = new System.Drawing.Point(16, 49);
            this.radioButton_USB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_USB.Name = "radioButton_USB";
            this.radioButton_USB.Size = new System.Drawing.Size(50, 19);
            this.radioButton_USB.TabIndex = 21;
            this.radioButton_USB.Text = "USB";
            this.radioButton_USB.UseVisualStyleBackColor = true;
            this.radioButton_USB.CheckedChanged += new System.EventHandler(this.radioButton_Interface_CheckedChanged);
            // 
            // radioButton_NET
            // 
            this.radioButton_NET.AutoSize = true;
            this.radioButton_NET.Location = new System.Drawing.Point(123, 49);
            this.radioButton_NET.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_NET.Name = "radioButton_NET";
            this.radioButton_NET.Size = new System.Drawing.Size(70, 19);
            this.radioButton_NET.TabIndex = 20;
            this.radioButton_NET.Text = "Network";
            this.radioButton_NET.UseVisualStyleBackColor = true;
            this.radioButton_NET.CheckedChanged += new System.EventHandler(this.radioButton_Interface_CheckedChanged);
            // 
            // label_Model
            // 
            this.label_Model.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Model.Location = new System.Drawing.Point(12, 193);
            this.label_Model.Name = "label_Model";
            this.label_Model.Size = new System.Drawing.Size(120, 20);
            this.label_Model.TabIndex = 22;
            this.label_Model.Text = "Model:";
            this.label_Model.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Model.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // label_Interface
            // 
            this.label_Interface.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Interface.Location = new System.Drawing.Point(12, 52);
            this.label_Interface.Name = "label_Interface";
            this.label_Interface.Size = new System.Drawing.Size(120, 20);
            this.label_Interface.TabIndex = 23;
            this.label_Interface.Text = "Interface:";
            this.label_Interface.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Interface.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // dataGridView_Group
            // 
            this.dataGridView_Group.AllowUserToAddRows = false;
            this.dataGridView_Group.AllowUserToDeleteRows = false;
            this.dataGridView_Group.AllowUserToResizeRows = false;
            this.dataGridView_Group.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Group.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name,
            this.Column_Interface,
            this.Column_IP,
            this.Column_Model,
            this.Column_InUse});
            this.dataGridView_Group.Location = new System.Drawing.Point(107, 251);
            this.dataGridView_Group.MultiSelect = false;
            this.dataGridView_Group.Name = "dataGridView_Group";
            this.dataGridView_Group.ReadOnly = true;
            this.dataGridView_Group.RowHeadersWidth = 30;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            this.dataGridView_Group.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Group.RowTemplate.Height = 24;
            this.dataGridView_Group.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Group.Size = new System.Drawing.Size(484, 170);
            this.dataGridView_Group.TabIndex = 24;
            this.dataGridView_Group.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Group_RowEnter);
            // 
            // Column_Name
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            this.Column_Name.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_Name.HeaderText = "Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Interface
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            this.Column_Interface.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_Interface.HeaderText = "Interface";
            this.Column_Interface.Name = "Column_Interface";
            this.Column_Interface.ReadOnly = true;
            this.Column_Interface.Width = 60;
            // 
            // Column_IP
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F);
            this.Column_IP.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_IP.HeaderText = "IP Range";
            this.Column_IP.Name = "Column_IP";
            this.Column_IP.ReadOnly = true;
            this.Column_IP.Width = 170;
            // 
            // Column_Model
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F);
            this.Column_Model.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_Model.HeaderText = "Model";
            this.Column_Model.Name = "Column_Model";
            this.Column_Model.ReadOnly = true;
            // 
            // Column_InUse
            // 
            this.Column_InUse.HeaderText = "Column_InUse";
            this.Column_InUse.Name = "Column_InUse";
            this.Column_InUse.ReadOnly = true;
            this.Column_InUse.Visible = false;
            // 
            // Button_Del
            // 
            this.Button_Del.Enabled = false;
            this.Button_Del.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Del.Location = new System.Drawing.Point(21, 381);
            this.Button_Del.Name = "Button_Del";
            this.Button_Del.Size = new System.Drawing.Size(75, 40);
            this.Button_Del.TabIndex = 27;
            this.Button_Del.Text = "Delete";
            this.Button_Del.UseVisualStyleBackColor = true;
            this.Button_Del.Click += new System.EventHandler(this.Button_Del_Click);
            this.Button_Del.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // Button_Modify
            // 
            this.Button_Modify.Enabled = false;
            this.Button_Modify.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Modify.Location = new System.Drawing.Point(21, 316);
            this.Button_Modify.Name = "Button_Modify";
            this.Button_Modify.Size = new System.Drawing.Size(75, 40);
            this.Button_Modify.TabIndex = 26;
            this.Button_Modify.Text = "Modify";
            this.Button_Modify.UseVisualStyleBackColor = true;
            this.Button_Modify.Click += new System.EventHandler(this.Button_Modify_Click);
            this.Button_Modify.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // Button_Add
            // 
            this.Button_Add.Enabled = false;
            this.Button_Add.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Add.Location = new System.Drawing.Point(21, 251);
            this.Button_Add.Name = "Button_Add";
            this.Button_Add.Size = new System.Drawing.Size(75, 40);
            this.Button_Add.TabIndex = 25;
            this.Button_Add.Text = "Add";
            this.Button_Add.UseVisualStyleBackColor = true;
            this.Button_Add.Click += new System.EventHandler(this.Button_Add_Click);
            this.Button_Add.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_ModelName);
            this.groupBox1.Controls.Add(this.radioButton_ModelName);
            this.groupBox1.Controls.Add(this.radioButton_Model_None);
            this.groupBox1.Location = new System.Drawing.Point(143, 193);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(448, 51);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // textBox_ModelName
            // 
            this.textBox_ModelName.Enabled = false;
            this.textBox_ModelName.Font = new System.Drawing.Font("Arial", 9F);
            this.textBox_ModelName.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_ModelName.Location = new System.Drawing.Point(245, 22);
            this.textBox_ModelName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ModelName.Name = "textBox_ModelName";
            this.textBox_ModelName.Size = new System.Drawing.Size(110, 21);
            this.textBox_ModelName.TabIndex = 15;
            this.textBox_ModelName.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // radioButton_ModelName
            // 
            this.radioButton_ModelName.Location = new System.Drawing.Point(119, 22);
            this.radioButton_ModelName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_ModelName.Name = "radioButton_ModelName";
            this.radioButton_ModelName.Size = new System.Drawing.Size(120, 20);
            this.radioButton_ModelName.TabIndex = 20;
            this.radioButton_ModelName.Text = "Model Name:";
            this.radioButton_ModelName.UseVisualStyleBackColor = true;
            this.radioButton_ModelName.CheckedChanged += new System.EventHandler(this.radioButton_Model_CheckedChanged);
            this.radioButton_ModelName.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // radioButton_Model_None
            // 
            this.radioButton_Model_None.AutoSize = true;
            this.radioButton_Model_None.Checked = true;
            this.radioButton_Model_None.Location = new System.Drawing.Point(16, 22);
            this.radioButton_Model_None.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_Model_None.Name = "radioButton_Model_None";
            this.radioButton_Model_None.Size = new System.Drawing.Size(38, 19);
            this.radioButton_Model_None.TabIndex = 19;
            this.radioButton_Model_None.TabStop = true;
            this.radioButton_Model_None.Text = "All";
            this.radioButton_Model_None.UseVisualStyleBackColor = true;
            this.radioButton_Model_None.CheckedChanged += new System.EventHandler(this.radioButton_Model_CheckedChanged);
            this.radioButton_Model_None.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // Group
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 442);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Button_Del);
            this.Controls.Add(this.Button_Modify);
            this.Controls.Add(this.Button_Add);
            this.Controls.Add(this.dataGridView_Group);
            this.Controls.Add(this.label_Interface);
            this.Controls.Add(this.label_Model);
            this.Controls.Add(this.groupBox_Interface);
            this.Controls.Add(this.Text_Name);
            this.Controls.Add(this.label_Name);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(630, 480);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(630, 480);
            this.Name = "Group";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Group Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Group_FormClosing);
            this.groupBox_Interface.ResumeLayout(false);
            this.groupBox_Interface.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Group)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

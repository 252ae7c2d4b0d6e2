/*
 * Edits the user accounts in a grid and saves them to the registry on OK. The constructor fills
 * the group list from Global.Group_List and adds one row per Global.User_List entry. Selecting a
 * row copies its user into the fields. Add, Modify and Delete build a user from the fields and
 * change the grid, keyed by the exact text in the User ID box. Each change is checked so that at
 * least one administrator remains, and Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// Users Manager. The grid is the working copy (each row's Tag is its Structure._UserStruct);
    /// OK writes it to the registry in the format Form1.load_registry reads, and the program
    /// restarts to load it.
    /// </summary>
    public class User : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_User;
        private Label label_UserID;
        private TextBox textBox_UserID;
        private Label label_Password;
        private TextBox textBox_Password;
        private GroupBox groupBox_AccountType;
        private RadioButton radioButton_Admin;
        private RadioButton radioButton_User;
        private GroupBox groupBox_Permission;
        private CheckBox checkBox_PermAdd;
        private CheckBox checkBox_PermSet;
        private Label label_Group;
        private CheckedListBox checkedListBox_Group;
        private Button button_Add;
        private Button button_Modify;
        private Button button_Delete;
        /// <summary>
        /// Read-only, single full-row selection with no user-added rows, so every row comes from
        /// add_row and carries its user in Tag.
        /// </summary>
        private DataGridView dataGridView_User;
        private DataGridViewTextBoxColumn Column_UserID;
        private DataGridViewTextBoxColumn Column_AccountType;
        private Button button_OK;
        private Button button_Cancel;

        public User()
        {
            InitializeComponent();

            this.Text = Global.language_data["Users Manager"].ToString();
            groupBox_User.Text = Global.language_data["User Information"].ToString();
            label_UserID.Text = Global.language_data["User ID"].ToString() + ":";
            label_Password.Text = Global.language_data["Password"].ToString() + ":";
            groupBox_AccountType.Text = Global.language_data["Account Type"].ToString();
            radioButton_Admin.Text = Global.language_data["Administrator"].ToString();
            radioButton_User.Text = Global.language_data["User"].ToString();
            groupBox_Permission.Text = Global.language_data["User Permission"].ToString();
            checkBox_PermAdd.Text = Global.language_data["Add / Remove Printer"].ToString();
            checkBox_PermSet.Text = Global.language_data["Modify Printer Settings"].ToString();
            label_Group.Text = Global.language_data["Available Group"].ToString() + ":";
            button_Add.Text = Global.language_data["Add"].ToString();
            button_Modify.Text = Global.language_data["Modify"].ToString();
            button_Delete.Text = Global.language_data["Delete"].ToString();
            dataGridView_User.Columns["Column_UserID"].HeaderText = Global.language_data["User ID"].ToString();
            dataGridView_User.Columns["Column_AccountType"].HeaderText = Global.language_data["Account Type"].ToString();
            button_OK.Text = Global.language_data["OK"].ToString();
            button_Cancel.Text = Global.language_data["Cancel"].ToString();

            foreach (string g in Global.Group_List.Keys)
            {
                checkedListBox_Group.Items.Add(g);
            }
            foreach (Structure._UserStruct u in Global.User_List.Values)
            {
                add_row(u);
            }
            // The designer checks radioButton_Admin before this handler is attached, so it is
            // called once here to disable the permission and group boxes for the starting
            // Administrator choice.
            account_type_CheckedChanged(null, null);
        }

        private void add_row(Structure._UserStruct u)
        {
            // The row holds its user before it is added: adding may select it at once.
            DataGridViewRow r = new DataGridViewRow { Tag = u };
            r.CreateCells(dataGridView_User);
            dataGridView_User.Rows.Add(r);
            set_row(r, u);
        }

        private void set_row(DataGridViewRow r, Structure._UserStruct u)
        {
            // Modify swaps in a new user object here rather than editing the old one.
            r.Tag = u;
            r.Cells["Column_UserID"].Value = u.UserID;
            r.Cells["Column_AccountType"].Value = Global.language_data[u.Admin ? "Administrator" : "User"].ToString();
        }

        /// <summary>The user the fields describe.</summary>
        private Structure._UserStruct user_from_fields()
        {
            Structure._UserStruct u = new Structure._UserStruct();
            u.UserID = textBox_UserID.Text;
            u.UserPasword = textBox_Password.Text;
            u.Admin = radioButton_Admin.Checked;
            // Permissions are copied as the boxes stand even for an administrator, whose boxes are
            // disabled but keep their last state.
            u.UserPermission_Add = checkBox_PermAdd.Checked;
            u.UserPermission_Set = checkBox_PermSet.Checked;
            foreach (object g in checkedListBox_Group.CheckedItems)
            {
                u.AvalibleGroup.Add(g);
            }
            return u;
        }

        private DataGridViewRow find_row(string id)
        {
            // Returns the first row whose user ID equals id exactly, or null; the cast holds
            // because add_row gives every row its Tag before adding it.
            foreach (DataGridViewRow r in dataGridView_User.Rows)
            {
                if (((Structure._UserStruct)r.Tag).UserID.Equals(id))
                    return r;
            }
            return null;
        }

        /// <summary>
        /// True when an administrator is left once row (null for none) is replaced by a user whose
        /// account type is admin; otherwise says so.
        /// </summary>
        private bool admin_remains(DataGridViewRow row, bool admin)
        {
            // Example: with one administrator row A, deleting A or turning it into a plain user
            // passes row A and false, no other row is admin, so the message shows and false is
            // returned; Add passes null, so every row counts.
            foreach (DataGridViewRow r in dataGridView_User.Rows)
            {
                if (r != row && ((Structure._UserStruct)r.Tag).Admin)
                    admin = true;
            }
            if (!admin)
                Global.messageBox(Global.language_data["Need at least one user as Administrator"].ToString()).Show(this);
            return admin;
        }

        /// <summary>Add needs a new user ID; Modify and Delete need one in the list.</summary>
        private void check_button()
        {
            // IDs compare case-sensitively, so an ID differing only in case counts as new and
            // enables Add.
            bool found = find_row(textBox_UserID.Text) != null;
            button_Add.Enabled = textBox_UserID.Text.Length > 0 && !found;
            button_Modify.Enabled = found;
            button_Delete.Enabled = found;
        }

        private void textBox_UserID_TextChanged(object sender, EventArgs e)
        {
            check_button();
        }

        private void account_type_CheckedChanged(object sender, EventArgs e)
        {
            // An administrator may do everything, so the permissions only apply to a user.
            groupBox_Permission.Enabled = radioButton_User.Checked;
            checkedListBox_Group.Enabled = radioButton_User.Checked;
        }

        private void dataGridView_User_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView_User.SelectedRows.Count == 0)
                return;

            Structure._UserStruct u = (Structure._UserStruct)dataGridView_User.SelectedRows[0].Tag;
            // Setting the ID text raises TextChanged, which runs check_button and enables Modify
            // and Delete for the selected user.
            textBox_UserID.Text = u.UserID;
            textBox_Password.Text = u.UserPasword;
            radioButton_Admin.Checked = u.Admin;
            radioButton_User.Checked = !u.Admin;
            checkBox_PermAdd.Checked = u.UserPermission_Add;
            checkBox_PermSet.Checked = u.UserPermission_Set;
            for (int i = 0; i < checkedListBox_Group.Items.Count; i++)
            {
                // Groups in the user's list but not among the shown items stay unchecked, and
                // since user_from_fields reads only CheckedItems, a Modify drops them.
                checkedListBox_Group.SetItemChecked(i, u.AvalibleGroup.Contains(checkedListBox_Group.Items[i]));
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (admin_remains(null, radioButton_Admin.Checked))
            {
                // Adding may select the new row and refill the fields; check_button then disables
                // Add because the ID now exists.
                add_row(user_from_fields());
            }
            check_button();
        }

        private void button_Modify_Click(object sender, EventArgs e)
        {
            // The row is found by the ID text, so Modify can change everything but the ID; a
            // different ID is a new user for Add.
            DataGridViewRow r = find_row(textBox_UserID.Text);
            if (r != null && admin_remains(r, radioButton_Admin.Checked))
            {
                set_row(r, user_from_fields());
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = find_row(textBox_UserID.Text);
            // Passing false asks whether a row other than r is an administrator, so the last
            // administrator cannot be removed.
            if (r != null && admin_remains(r, false))
            {
                dataGridView_User.Rows.Remove(r);
            }
            check_button();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Each user: id, password, Admin, PermAdd, PermSet separated by data_separ2, then the
            // groups each ended by data_separ, then data_separ3.
            string users_reg = "";
            foreach (DataGridViewRow r in dataGridView_User.Rows)
            {
                Structure._UserStruct u = (Structure._UserStruct)r.Tag;
                users_reg += u.UserID + Global.data_separ2 + u.UserPasword + Global.data_separ2 + u.Admin.ToString() + Global.data_separ2 + u.UserPermission_Add.ToString() + Global.data_separ2 + u.UserPermission_Set.ToString() + Global.data_separ2;
                foreach (object g in u.AvalibleGroup)
                {
                    users_reg += g.ToString() + Global.data_separ;
                }
                users_reg += Global.data_separ3;
            }
            // Rows are written in grid order; only the grid is saved, and Global.User_List is not
            // changed here.
            Global.registry.set_registry(Registry._reg_users_value, users_reg);

            Global.messageBox(Global.language_data["Users has been modified. The software will restart."].ToString()).Show(this);
            // Setting DialogResult closes the form when it is shown modally and reports OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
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
        /// Add, Modify and Delete start disabled until an ID is typed or a row is selected. The
        /// password box masks with '*'. Cancel is the CancelButton and returns DialogResult.Cancel,
        /// closing with no registry write.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_User = new GroupBox();
            this.label_UserID = new Label();
            this.textBox_UserID = new TextBox();
            this.label_Password = new Label();
            this.textBox_Password = new TextBox();
            this.groupBox_AccountType = new GroupBox();
            this.radioButton_Admin = new RadioButton();
            this.radioButton_User = new RadioButton();
            this.groupBox_Permission = new GroupBox();
            this.checkBox_PermAdd = new CheckBox();
            this.checkBox_PermSet = new CheckBox();
            this.label_Group = new Label();
            this.checkedListBox_Group = new CheckedListBox();
            this.button_Add = new Button();
            this.button_Modify = new Button();
            this.button_Delete = new Button();
            this.dataGridView_User = new DataGridView();
            this.Column_UserID = new DataGridViewTextBoxColumn();
            this.Column_AccountType = new DataGridViewTextBoxColumn();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.groupBox_User.SuspendLayout();
            this.groupBox_AccountType.SuspendLayout();
            this.groupBox_Permission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_User)).BeginInit();
            this.SuspendLayout();
            // groupBox_User
            this.groupBox_User.Controls.Add(this.label_UserID);
            this.groupBox_User.Controls.Add(this.textBox_UserID);
            this.groupBox_User.Controls.Add(this.label_Password);
            this.groupBox_User.Controls.Add(this.textBox_Password);
            this.groupBox_User.Controls.Add(this.groupBox_AccountType);
            this.groupBox_User.Controls.Add(this.groupBox_Permission);
            this.groupBox_User.Controls.Add(this.label_Group);
            this.groupBox_User.Controls.Add(this.checkedListBox_Group);
            this.groupBox_User.Location = new Point(12, 12);
            this.groupBox_User.Name = "groupBox_User";
            this.groupBox_User.Size = new Size(560, 200);
            this.groupBox_User.TabStop = false;
            this.groupBox_User.Text = "User Information";
            // label_UserID
            this.label_UserID.Location = new Point(6, 25);
            this.label_UserID.Name = "label_UserID";
            this.label_UserID.Size = new Size(90, 20);
            this.label_UserID.Text = "User ID:";
            this.label_UserID.TextAlign = ContentAlignment.MiddleRight;
            // textBox_UserID
            this.textBox_UserID.ImeMode = ImeMode.Alpha;
            this.textBox_UserID.Location = new Point(102, 25);
            this.textBox_UserID.Name = "textBox_UserID";
            this.textBox_UserID.Size = new Size(150, 21);
            this.textBox_UserID.TabIndex = 0;
            this.textBox_UserID.TextChanged += new EventHandler(this.textBox_UserID_TextChanged);
            // label_Password
            this.label_Password.Location = new Point(6, 55);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new Size(90, 20);
            this.label_Password.Text = "Password:";
            this.label_Password.TextAlign = ContentAlignment.MiddleRight;
            // textBox_Password
            this.textBox_Password.ImeMode = ImeMode.Disable;
            this.textBox_Password.Location = new Point(102, 55);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new Size(150, 21);
            this.textBox_Password.TabIndex = 1;
            // groupBox_AccountType
            this.groupBox_AccountType.Controls.Add(this.radioButton_Admin);
            this.groupBox_AccountType.Controls.Add(this.radioButton_User);
            this.groupBox_AccountType.Location = new Point(16, 85);
            this.groupBox_AccountType.Name = "groupBox_AccountType";
            this.groupBox_AccountType.Size = new Size(236, 50);
            this.groupBox_AccountType.TabStop = false;
            this.groupBox_AccountType.Text = "Account Type";
            // radioButton_Admin
            this.radioButton_Admin.Checked = true;
            this.radioButton_Admin.Location = new Point(10, 20);
            this.radioButton_Admin.Name = "radioButton_Admin";
            this.radioButton_Admin.Size = new Size(120, 20);
            this.radioButton_Admin.TabStop = true;
            this.radioButton_Admin.Text = "Administrator";
            this.radioButton_Admin.CheckedChanged += new EventHandler(this.account_type_CheckedChanged);
            // radioButton_User
            this.radioButton_User.Location = new Point(140, 20);
            this.radioButton_User.Name = "radioButton_User";
            this.radioButton_User.Size = new Size(80, 20);
            this.radioButton_User.Text = "User";
            this.radioButton_User.CheckedChanged += new EventHandler(this.account_type_CheckedChanged);
            // groupBox_Permission
            this.groupBox_Permission.Controls.Add(this.checkBox_PermAdd);
            this.groupBox_Permission.Controls.Add(this.checkBox_PermSet);
            this.groupBox_Permission.Location = new Point(16, 140);
            this.groupBox_Permission.Name = "groupBox_Permission";
            this.groupBox_Permission.Size = new Size(236, 52);
            this.groupBox_Permission.TabStop = false;
            this.groupBox_Permission.Text = "User Permission";
            // checkBox_PermAdd
            this.checkBox_PermAdd.Location = new Point(10, 14);
            this.checkBox_PermAdd.Name = "checkBox_PermAdd";
            this.checkBox_PermAdd.Size = new Size(220, 18);
            this.checkBox_PermAdd.Text = "Add / Remove Printer";
            // checkBox_PermSet
            this.checkBox_PermSet.Location = new Point(10, 32);
            this.checkBox_PermSet.Name = "checkBox_PermSet";
            this.checkBox_PermSet.Size = new Size(220, 18);
            this.checkBox_PermSet.Text = "Modify Printer Settings";
            // label_Group
            this.label_Group.Location = new Point(270, 25);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new Size(280, 20);
            this.label_Group.Text = "Available Group:";
            // checkedListBox_Group
            this.checkedListBox_Group.CheckOnClick = true;
            this.checkedListBox_Group.Location = new Point(270, 48);
            this.checkedListBox_Group.Name = "checkedListBox_Group";
            this.checkedListBox_Group.Size = new Size(280, 140);
            // button_Add
            this.button_Add.Enabled = false;
            this.button_Add.Location = new Point(12, 225);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new Size(75, 40);
            this.button_Add.Text = "Add";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new EventHandler(this.button_Add_Click);
            // button_Modify
            this.button_Modify.Enabled = false;
            this.button_Modify.Location = new Point(12, 275);
            this.button_Modify.Name = "button_Modify";
            this.button_Modify.Size = new Size(75, 40);
            this.button_Modify.Text = "Modify";
            this.button_Modify.UseVisualStyleBackColor = true;
            this.button_Modify.Click += new EventHandler(this.button_Modify_Click);
            // button_Delete
            this.button_Delete.Enabled = false;
            this.button_Delete.Location = new Point(12, 325);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(75, 40);
            this.button_Delete.Text = "Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            // dataGridView_User
            this.dataGridView_User.AllowUserToAddRows = false;
            this.dataGridView_User.AllowUserToDeleteRows = false;
            this.dataGridView_User.AllowUserToResizeRows = false;
            this.dataGridView_User.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_User.Columns.AddRange(new DataGridViewColumn[] { this.Column_UserID, this.Column_AccountType });
            this.dataGridView_User.Location = new Point(100, 225);
            this.dataGridView_User.MultiSelect = false;
            this.dataGridView_User.Name = "dataGridView_User";
            this.dataGridView_User.ReadOnly = true;
            this.dataGridView_User.RowHeadersWidth = 30;
            this.dataGridView_User.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_User.Size = new Size(472, 140);
            this.dataGridView_User.SelectionChanged += new EventHandler(this.dataGridView_User_SelectionChanged);
            // Column_UserID
            this.Column_UserID.HeaderText = "User ID";
            this.Column_UserID.Name = "Column_UserID";
            this.Column_UserID.Width = 200;
            // Column_AccountType
            this.Column_AccountType.HeaderText = "Account Type";
            this.Column_AccountType.Name = "Column_AccountType";
            this.Column_AccountType.Width = 200;
            // button_OK
            this.button_OK.Location = new Point(210, 380);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(300, 380);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // User
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(584, 415);
            this.Controls.Add(this.groupBox_User);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Modify);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.dataGridView_User);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "User";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Users Manager";
            this.groupBox_User.ResumeLayout(false);
            this.groupBox_User.PerformLayout();
            this.groupBox_AccountType.ResumeLayout(false);
            this.groupBox_Permission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_User)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

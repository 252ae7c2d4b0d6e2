/*
 * Builds the dialog in InitializeComponent, then replaces the design-time captions with
 * language_data entries; the Login button's handler checks the typed pair and sets DialogResult
 * only on success, which closes the modal form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// Sign-in shown at start when users exist. A user ID and password found in Global.User_List
    /// set Global.LoginUser and close with OK; Cancel closes with Cancel (the program then exits).
    /// </summary>
    public class Login : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label_UserID;
        private TextBox textBox_UserID;
        private Label label_Password;
        private TextBox textBox_Password;
        private Button button_Login;
        private Button button_Cancel;

        public Login()
        {
            InitializeComponent();

            this.Text = Global.language_data["Login"].ToString();
            label_UserID.Text = Global.language_data["User ID"].ToString() + ":";
            label_Password.Text = Global.language_data["Password"].ToString() + ":";
            button_Login.Text = Global.language_data["Login"].ToString();
            button_Cancel.Text = Global.language_data["Cancel"].ToString();
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
            // The entry is cast from Global.User_List by the typed ID; a null result is treated
            // like a wrong password in the next check.
            Structure._UserStruct user = (Structure._UserStruct)Global.User_List[textBox_UserID.Text];
            if (user == null || !user.UserPasword.Equals(textBox_Password.Text))
            {
                Global.messageBox(Global.language_data["Invalid User ID or Password"].ToString()).Show(this);
                // Only the password is cleared, so the ID stays for a retry; the dialog stays open
                // because DialogResult is not set.
                textBox_Password.Text = "";
                return;
            }

            Global.LoginUser = user.UserID;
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
        /// AcceptButton makes Enter run the Login handler, and CancelButton together with the
        /// button's DialogResult.Cancel lets Esc or Cancel close the form with no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_UserID = new Label();
            this.textBox_UserID = new TextBox();
            this.label_Password = new Label();
            this.textBox_Password = new TextBox();
            this.button_Login = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            // label_UserID
            this.label_UserID.Location = new Point(12, 15);
            this.label_UserID.Name = "label_UserID";
            this.label_UserID.Size = new Size(90, 20);
            this.label_UserID.Text = "User ID:";
            this.label_UserID.TextAlign = ContentAlignment.MiddleRight;
            // textBox_UserID
            this.textBox_UserID.ImeMode = ImeMode.Alpha;
            this.textBox_UserID.Location = new Point(108, 15);
            this.textBox_UserID.Name = "textBox_UserID";
            this.textBox_UserID.Size = new Size(160, 21);
            this.textBox_UserID.TabIndex = 0;
            // label_Password
            this.label_Password.Location = new Point(12, 45);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new Size(90, 20);
            this.label_Password.Text = "Password:";
            this.label_Password.TextAlign = ContentAlignment.MiddleRight;
            // textBox_Password
            this.textBox_Password.ImeMode = ImeMode.Disable;
            this.textBox_Password.Location = new Point(108, 45);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new Size(160, 21);
            this.textBox_Password.TabIndex = 1;
            // button_Login
            this.button_Login.Location = new Point(62, 82);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new Size(75, 23);
            this.button_Login.TabIndex = 2;
            this.button_Login.Text = "Login";
            this.button_Login.UseVisualStyleBackColor = true;
            this.button_Login.Click += new EventHandler(this.button_Login_Click);
            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(150, 82);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // Login
            this.AcceptButton = this.button_Login;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(288, 120);
            this.Controls.Add(this.label_UserID);
            this.Controls.Add(this.textBox_UserID);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.button_Login);
            this.Controls.Add(this.button_Cancel);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.ShowIcon = false;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

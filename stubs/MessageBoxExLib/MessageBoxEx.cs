// Stand-in for the Utils.MessageBoxExLib message box library, which no package serves: a small
// Windows Forms message box with the members the program calls. Show returns the value of the
// button pressed ("OK", "Yes", "No").
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Utils.MessageBoxExLib
{
    public enum MessageBoxExIcon { None, Question, Warning, Error, Information }

    public class MessageBoxEx
    {
        public string Text = "";
        public string Caption = "";
        public MessageBoxExIcon Icon = MessageBoxExIcon.None;
        public Icon FormIcon;
        private readonly List<KeyValuePair<string, string>> buttons = new List<KeyValuePair<string, string>>();

        /// <summary>Adds a button showing text; Show returns value when it is pressed.</summary>
        public void AddButton(string text, string value)
        {
            buttons.Add(new KeyValuePair<string, string>(text, value));
        }

        public string Show(IWin32Window owner)
        {
            string result = buttons.Count > 0 ? buttons[buttons.Count - 1].Value : "OK";
            using (Form form = new Form())
            {
                form.Text = Caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                if (FormIcon != null)
                    form.Icon = FormIcon;

                FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(12) };
                Label label = new Label { Text = Text, Margin = new Padding(3, 3, 3, 12) };
                if (Icon != MessageBoxExIcon.None)
                    label.Text = "[" + Icon + "] " + Text;
                // Sized to its wrapped text here: Mono's AutoSize label reports the height of one line.
                label.Size = TextRenderer.MeasureText(label.Text, label.Font, new Size(480, 0), TextFormatFlags.WordBreak);
                panel.Controls.Add(label);
                FlowLayoutPanel row = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, Anchor = AnchorStyles.Right };
                foreach (KeyValuePair<string, string> b in buttons)
                {
                    Button button = new Button { Text = b.Key, Tag = b.Value, AutoSize = true };
                    button.Click += (s, e) => { result = (string)((Button)s).Tag; form.Close(); };
                    row.Controls.Add(button);
                }
                panel.Controls.Add(row);
                form.Controls.Add(panel);
                if (row.Controls.Count > 0)
                    form.AcceptButton = (IButtonControl)row.Controls[0];
                form.ShowDialog(owner);
            }
            return result;
        }
    }
}

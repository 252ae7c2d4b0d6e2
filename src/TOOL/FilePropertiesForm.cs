/*
 * Shows one result-file entry read-only. The title joins the order serial, test name, test code
 * and step with the zero-based index plus one, and a docked, scrollable, multi-line text box shows
 * the entry's JSON indented.
 */
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TOOL
{
    /// <summary>One entry of a result file, shown whole.</summary>
    public class FilePropertiesForm : Form
    {
        public FilePropertiesForm(string orderSN, JObject item, string step, string testName, string testCode, int index)
        {
            Text = orderSN + " " + testName + " " + testCode + " - " + step + " (" + (index + 1) + ")";
            ClientSize = new Size(480, 360);
            Controls.Add(new TextBox
            {
                Name = "textBox_Entry",
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Text = item.ToString(Formatting.Indented)
            });
        }
    }
}

using System.Windows.Forms;

namespace App.Devices
{
    /// <summary>A drop-down that shows a panel below the control that opens it.</summary>
    public class ColumnPickerDropDown : ToolStripDropDown
    {
        private readonly ToolStripControlHost host;

        public ColumnPickerDropDown(Control panel)
        {
            host = new ToolStripControlHost(panel) { AutoSize = false, Size = panel.Size };
            Padding = Padding.Empty;
            Items.Add(host);
        }

        /// <summary>When false, the drop-down keeps the panel's size.</summary>
        public void SetResizable(bool resizable)
        {
            MinimumSize = MaximumSize = resizable ? System.Drawing.Size.Empty : Size;
        }

        public void Show(Control owner)
        {
            Show(owner, 0, owner.Height);
        }
    }
}

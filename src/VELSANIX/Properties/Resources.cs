using System.Drawing;

namespace VELSANIX.Properties
{
    /// <summary>The program's images. The originals are not in the repository: each is a blank placeholder of its size.</summary>
    internal static class Resources
    {
        internal static Bitmap button_load { get { return new Bitmap(16, 16); } }
        internal static Bitmap icon_info { get { return new Bitmap(16, 16); } }
    }
}

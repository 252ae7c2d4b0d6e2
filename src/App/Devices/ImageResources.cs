using System.Drawing;

namespace App.Devices
{
    /// <summary>The App screens' images. The originals are not in the repository: each is a blank placeholder.</summary>
    internal static class ImageResources
    {
        internal static Image Active() { return new Bitmap(16, 16); }
        internal static Image Inactive() { return new Bitmap(16, 16); }
        internal static Image X() { return new Bitmap(16, 16); }
        internal static Image t() { return new Bitmap(16, 16); }
    }
}

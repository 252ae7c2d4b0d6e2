/*
 * Hands out the main window's menu, toolbar and grid images through static methods, one per name.
 * Each call builds a new 16 by 16 Bitmap rather than returning a cached one, so no two callers
 * share an image object.
 */
using System.Drawing;
namespace Common
{
/// <summary>
/// The main window's menu, toolbar and grid images. The originals are not in the repository: each is
/// a blank 16 x 16 placeholder under its name.
/// </summary>
public static class Icons
{
    /// <summary>
    /// Every call allocates a new GDI+ bitmap, so the caller owns the image. Dispose it along with
    /// the control that shows it, and fetch it once per use rather than inside a paint or refresh
    /// handler, or bitmaps pile up.
    /// </summary>
    public static Image About() { return new Bitmap(16, 16); }
    public static Image AddPrinter() { return new Bitmap(16, 16); }
    public static Image AlertManager() { return new Bitmap(16, 16); }
    public static Image BitmapFont() { return new Bitmap(16, 16); }
    public static Image Calibrate() { return new Bitmap(16, 16); }
    /// <summary>
    /// Check and Uncheck return images of the same size, so swapping one for the other in a cell or
    /// menu item keeps the layout unchanged.
    /// </summary>
    public static Image Check() { return new Bitmap(16, 16); }
    public static Image CommandTool() { return new Bitmap(16, 16); }
    public static Image ConfigurationPage() { return new Bitmap(16, 16); }
    public static Image EnterLineMode() { return new Bitmap(16, 16); }
    public static Image ExitLineMode() { return new Bitmap(16, 16); }
    public static Image FactoryDefault() { return new Bitmap(16, 16); }
    public static Image FileManager() { return new Bitmap(16, 16); }
    public static Image GroupManager() { return new Bitmap(16, 16); }
    public static Image IgnoreAutoBas() { return new Bitmap(16, 16); }
    /// <summary>
    /// Each interface image is a separate call, so a grid that picks one per row gets a distinct
    /// Bitmap object for every row, and each must be disposed on its own.
    /// </summary>
    public static Image InterfaceCom() { return new Bitmap(16, 16); }
    public static Image InterfaceLpt() { return new Bitmap(16, 16); }
    public static Image InterfaceNetwork() { return new Bitmap(16, 16); }
    public static Image InterfaceUsb() { return new Bitmap(16, 16); }
    public static Image ManualName() { return new Bitmap(16, 16); }
    public static Image MqttSetup() { return new Bitmap(16, 16); }
    public static Image Preference() { return new Bitmap(16, 16); }
    public static Image Preview() { return new Bitmap(16, 16); }
    public static Image PrinterConfiguration() { return new Bitmap(16, 16); }
    public static Image Records() { return new Bitmap(16, 16); }
    public static Image Refresh() { return new Bitmap(16, 16); }
    public static Image RemovePrinter() { return new Bitmap(16, 16); }
    public static Image ResetPrinter() { return new Bitmap(16, 16); }
    public static Image RtcSetup() { return new Bitmap(16, 16); }
    /// <summary>
    /// Status images from two calls are never the same object, so comparing images by reference
    /// cannot tell a row's status; read the status from the row's data instead.
    /// </summary>
    public static Image StatusError() { return new Bitmap(16, 16); }
    public static Image StatusEzp() { return new Bitmap(16, 16); }
    public static Image StatusOffline() { return new Bitmap(16, 16); }
    public static Image StatusReady() { return new Bitmap(16, 16); }
    public static Image TestPage() { return new Bitmap(16, 16); }
    public static Image Uncheck() { return new Bitmap(16, 16); }
    public static Image UsersManager() { return new Bitmap(16, 16); }
    public static Image WifiDefault() { return new Bitmap(16, 16); }
}
}

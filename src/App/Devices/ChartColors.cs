using System.Collections;
using System.Drawing;

namespace App.Devices
{
    /// <summary>
    /// The colours given to chart series, kept per name so that one printer or part keeps its
    /// colour across charts.
    /// </summary>
    public static class ChartColors
    {
        public static Hashtable color_string_ht = new Hashtable();
        public static Hashtable tmp_tank_color_string_ht = new Hashtable();
        public static Hashtable tmp_waste_color_string_ht = new Hashtable();

        private static readonly Color[] palette = {
            Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple,
            Color.SaddleBrown, Color.HotPink, Color.Gray, Color.Olive, Color.DarkCyan };

        /// <summary>The first palette colour not yet in used; past the palette, a colour made from the count.</summary>
        public static Color newColorGen(Hashtable used)
        {
            foreach (Color c in palette)
                if (!used.ContainsValue(c))
                    return c;
            int n = used.Count;
            return Color.FromArgb((n * 67) % 256, (n * 151) % 256, (n * 211) % 256);
        }
    }
}

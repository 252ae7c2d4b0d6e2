/*
 * Lazily collects every descendant control whose Name contains the search text, searching the
 * whole tree below the given control.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App.Devices
{
    public static class ControlFinder
    {
        public static IEnumerable<Control> FindByName(this Control control, string searchText)
        {
            var children = control.Controls.Cast<Control>();

            // Matching direct children come before deeper matches; the case-sensitive substring
            // test means empty text matches every control.
            return children.Where(child => child.Name.Contains(searchText))
                  .Concat(children.SelectMany(child => FindByName(child, searchText)));
        }
    }
}

/*
 * Holds one public, writable colour field, Aqua by default.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ObveLia
{
    class FontColorHelper
    {
        public Color GalaxSingleFontColor = Color.Aqua;
    }
}

using System.Drawing;

namespace T28ConfigSoft.Properties
{
    /// <summary>
    /// Pictures embedded in the assembly. The two size and position drawings are blank
    /// placeholders.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap xyafmetingen
        {
            get
            {
                return new Bitmap(typeof(Resources), "xyafmetingen.png");
            }
        }

        internal static Bitmap hwafmetingen
        {
            get
            {
                return new Bitmap(typeof(Resources), "hwafmetingen.png");
            }
        }
    }
}

// Stand-in for DevExpress.Utils.AppearanceObject: the application's default font.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; }
    }
}

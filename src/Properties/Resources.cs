// The toolbar and button images the forms use. The original images are not part of the code, so
// each is a blank 16x16 placeholder made here; no .resx is needed for them.
using System.Drawing;

namespace SALEPURCHASEMINIAPPLICATION.Properties
{
    internal class Resources
    {
        internal static Bitmap close_icon => new Bitmap(16, 16);
        internal static Bitmap new_icon => new Bitmap(16, 16);
        internal static Bitmap alert => new Bitmap(16, 16);
        internal static Bitmap print => new Bitmap(16, 16);
        internal static Bitmap ok => new Bitmap(16, 16);
        internal static Bitmap refresh => new Bitmap(16, 16);
        internal static Bitmap delete => new Bitmap(16, 16);
        internal static Bitmap save => new Bitmap(16, 16);
        internal static Bitmap create_icon => new Bitmap(16, 16);
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    /// <summary>
    /// A note on a point of the image. x, y and delta (half the side of its square) are in
    /// full-image pixels; the attachment lists are keyed by the attachment's full path.
    /// </summary>
    public class ObjToPaint
    {
        public int x;
        public int y;
        public int delta;
        public Color color;
        public string desc = "";
        public ImageList smallAttach;
        public ImageList largeAttach;
        public ImageList newSmallAttach;
        public ImageList newLargeAttach;
    }
}

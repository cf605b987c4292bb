using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    /// <summary>
    /// Values and helpers shared by the program's windows.
    /// </summary>
    public static class General
    {
        public const string APP_TITLE = "Very Large Image Manager";
        public const string FILE_NOT_SELECTED = "No image selected";
        /// <summary>Side of a square tile, in pixels.</summary>
        public const int SECTION_DIM = 256;
        /// <summary>Side of the box a thumbnail is fitted into, in pixels.</summary>
        public const int PREVIEW_DIM = 200;
        /// <summary>Opacity of the minimap while it is not the active window.</summary>
        public const double OPACITY = 0.6;
        /// <summary>
        /// Closes a note block in a .note file. The bullets keep it apart from any line of an RTF
        /// description, which writes such characters as escapes.
        /// </summary>
        public const string END_NOTE = "••••EndNote••••";
        /// <summary>Default half side of a note square, in full-image pixels.</summary>
        public const int DELTAPOINT = 20;
        public static readonly Color HIGHLIGHTED_AREA_COLOR = Color.Red;
        public static string FacebookAppID = "";

        /// <summary>Width of the note pop-up txtToolTipRich in PosterImage.Designer.cs.</summary>
        private const int TOOLTIP_WIDTH = 300;

        /// <summary>The program's folder, ending in its separator.</summary>
        public static string getRootPath()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return root;
        }

        /// <summary>
        /// Pixel height of a note description, RTF or plain text, wrapped at the width of the
        /// note pop-up.
        /// </summary>
        public static int CalculateRichTextHeight(string desc)
        {
            string text = RTF2STR(desc);
            if (text.Length == 0)
                text = " ";
            return TextRenderer.MeasureText(text, Control.DefaultFont, new Size(TOOLTIP_WIDTH, int.MaxValue), TextFormatFlags.WordBreak).Height;
        }

        /// <summary>
        /// Plain text of a note description. RTF is recognised as the pop-up recognises it;
        /// plain text is returned as it is.
        /// </summary>
        public static string RTF2STR(string desc)
        {
            if (desc == null)
                return "";
            if (desc.IndexOf("\\rtf") <= 0)
                return desc;
            using (RichTextBox rtb = new RichTextBox())
            {
                rtb.Rtf = desc;
                return rtb.Text;
            }
        }

        /// <summary>
        /// Whole days since the program first ran from this folder. The first run writes its date
        /// to a file in the root path and counts 0.
        /// </summary>
        public static int getDays()
        {
            string file = getRootPath() + "firstrun.dat";
            if (!File.Exists(file))
                File.WriteAllText(file, DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
            DateTime first = DateTime.Parse(File.ReadAllText(file), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return (int)(DateTime.Now - first).TotalDays;
        }
    }
}

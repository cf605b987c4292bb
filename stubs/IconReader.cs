// Stands in for Etier.IconHelper's IconReader, which no package registry serves. The original
// asked shell32 for a file's icon; Mono has no shell32, so the icon comes from
// Icon.ExtractAssociatedIcon (which both .NET Framework and Mono provide) and is scaled to the
// size asked. Only GetFileIcon and IconSize, used by PosterImage.TilingAndLoading.cs (loadNote), are
// written.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace Etier.IconHelper
{
    public class IconReader
    {
        public enum IconSize
        {
            Large,
            Small
        }

        /// <summary>
        /// The icon associated with the file, 16x16 (Small) or 32x32 (Large). The name may be a
        /// Windows-style path: Path.GetFullPath maps it under Mono (MONO_IOMAP=all). A missing
        /// file gets the generic application icon. linkOverlay has no effect (no shell overlay).
        /// </summary>
        public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            int pixels = size == IconSize.Small ? 16 : 32;
            string path = Path.GetFullPath(name);
            Icon icon = File.Exists(path) ? Icon.ExtractAssociatedIcon(path) : null;
            if (icon == null)
            {
                icon = SystemIcons.Application;
            }
            if (icon.Width == pixels && icon.Height == pixels)
            {
                return icon;
            }

            using (Bitmap source = icon.ToBitmap())
            using (Bitmap scaled = new Bitmap(pixels, pixels, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(scaled))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(source, new Rectangle(0, 0, pixels, pixels));
                }
                return Icon.FromHandle(scaled.GetHicon());
            }
        }
    }
}

/*
 * Builds shrunken copies of a large image at zoom levels 2 to 5 and saves each level as square
 * bitmap tiles in the images folder under the root path. startZoomMaker stores the source size,
 * bit depth and PosterImage, then makeZoomLevels walks the levels upward and calls makeZoom for
 * each level whose first tile file is missing. makeZoom reads square regions through the poster's
 * getPosInTiff, shrinks each one with ResizeImage and saves it, reporting progress on the poster's
 * status label.
 */
using System.Linq;
using System.Drawing;

namespace VeryLargeImageManager
{
    public class MakeZoomLevel
    {
        string filename = "";
        int tiffWidth;
        int tiffHeight;
        System.Threading.Thread t;
        int bitXPixel;
        PosterImage poster;
        
        public MakeZoomLevel()
        {
           
        }

        /// <summary>
        /// Returns true only when the first tile, column 00000 and row 00000, exists for all four
        /// levels; the other tiles of a level are not checked.
        /// </summary>
        public bool zoomExists(string filename, int tiffWidth, int tiffHeight)
        {
            for (int z = 2; z <= 5; z++)
            {
                if (!System.IO.File.Exists(System.IO.Path.ChangeExtension(General.getRootPath() + "images\\" + System.IO.Path.GetFileName(filename),
                    string.Format(".{0}.00000.00000.bmp", z))))
                {
                    return false;
                }
            }
            return true;

        }
        /// <summary>
        /// Runs the whole generation on the calling thread; the fields must be set before
        /// makeZoomLevels reads them.
        /// </summary>
        public void startZoomMaker(string filename, int tiffWidth, int tiffHeight, int bitXPixel,PosterImage poster)
        {
            this.filename = filename;
            this.tiffWidth = tiffWidth;
            this.tiffHeight = tiffHeight;
            this.poster = poster;
            this.bitXPixel = bitXPixel;
            makeZoomLevels();
        }
        public void makeZoomLevels()
        {
            for (int z = 2; z <= 5; z++)
            {
                poster.toolStripStatus.Text = "Preparing zoom layers " + z + "/5 0%";
                // For a source named photo.tif at level 3 this gives
                // images\photo.3.00000.00000.bmp, the same name makeZoom gives its first tile.
                string str = System.IO.Path.ChangeExtension(General.getRootPath() + "images\\" + System.IO.Path.GetFileName(filename),
                    string.Format(".{0}.00000.00000.bmp", z));
                if (!System.IO.File.Exists(str))
                {
                    // Waits for a live update thread, running or blocked, before clearing dicBmp,
                    // so the cache is not emptied while that thread may still be using it.
                    if(poster.threadUpdate!=null)
                        if (poster.threadUpdate.IsAlive)
                        poster.threadUpdate.Join();
                    poster.clearDicBmp();
                    makeZoom(z);
                }


            }
            poster.toolStripStatus.Text = "Image ready to be viewed!";
        }

        private void makeZoom(int nextZ)
        {
            int ratio = (10 - (nextZ - 1)) * 10;
            int sratio = 0;
            switch (nextZ)
            {
            // These values replace the formula above for levels 2 to 5: ratio is the level's size
            // and sratio the size it reads from, both as a percent of full width, and each sratio
            // equals the previous level's ratio.
            case 2: ratio = 75; sratio = 100; break;
            case 3: ratio = 50; sratio = 75; break;
            case 4: ratio = 25; sratio = 50; break;
            case 5: ratio = 12; sratio = 25; break;
            }

            // For a 10000 by 8000 source at level 3, rHOrg is 7500 and rVOrg keeps the aspect at
            // 6000.
            int rHOrg = (int)(tiffWidth / 100d * sratio);
            int rVOrg = (int)(rHOrg / 100d * (100d / tiffWidth * tiffHeight));
            // The width cancels out, so sizeBmp is SECTION_DIM * 100 / ratio, then * sratio / 100,
            // truncated; with a SECTION_DIM of 256 at level 3 that gives 512, then 384, so each
            // 384-pixel region shrinks to 256.
            int sizeBmp = (int)((tiffWidth / 100d ) * (100d / ((tiffWidth / 100d) * ratio) * General.SECTION_DIM));
            sizeBmp = (int)((sizeBmp / 100d) * sratio);
               
            // One tile buffer is reused for every tile and disposed only after all of them are
            // saved.
            Bitmap btmp = null;
            if (bitXPixel == 48)
                btmp = new Bitmap(General.SECTION_DIM, General.SECTION_DIM, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            else if (bitXPixel >= 32)
                btmp = new Bitmap(General.SECTION_DIM, General.SECTION_DIM, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            else if (bitXPixel == 24)
                btmp = new Bitmap(General.SECTION_DIM, General.SECTION_DIM, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            else if (bitXPixel == 16)
                btmp = new Bitmap(General.SECTION_DIM, General.SECTION_DIM, System.Drawing.Imaging.PixelFormat.Format16bppRgb555);

            int tileX = 0;
            // x = 3840 of rHOrg 7500 reports 51%, updated once per column.
            double iter = 100d / rHOrg;
            for (int x = 0; x < rHOrg; x += sizeBmp)
            {
                int tileY = 0;
                for (int y = 0; y < rVOrg; y += sizeBmp)
                {
                    Graphics gx = System.Drawing.Graphics.FromImage(btmp);
                    gx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    gx.Clear(System.Drawing.Color.Black);
                    // For levels 3 to 5, nextZ - 1 is the level whose ratio equals this level's
                    // sratio.
                    Bitmap source = poster.getPosInTiff(x, y, sizeBmp, sizeBmp, nextZ - 1, true);
                    Bitmap resized = ResizeImage(source, General.SECTION_DIM, General.SECTION_DIM);
                    gx.DrawImage(resized, 0, 0);
                    resized.Dispose();
                    source.Dispose();
                    poster.clearDicBmp();
                    gx.Dispose();
                    // Files are named by level and by zero-padded column and row index, not by
                    // pixel offset.
                    btmp.Save(System.IO.Path.GetFullPath(System.IO.Path.ChangeExtension(General.getRootPath() + "images\\" +
                        System.IO.Path.GetFileNameWithoutExtension(filename), string.Format(".{0}.{1}.{2}.bmp", nextZ, tileX.ToString("00000"), tileY.ToString("00000")))));
                    // Lets pending window messages run between tiles, so the status label can
                    // repaint during the long loop.
                    tileY++; System.Windows.Forms.Application.DoEvents();
                }
                tileX++;
                poster.toolStripStatus.Text = "Preparing zoom layers " + nextZ + "/5 " + (int)(iter * x) + "%";


            }
            btmp.Dispose();

        }
        /// <summary>
        /// Returns a new bitmap in the default ARGB format that the caller owns and must dispose.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destImage = new Bitmap(width, height);

            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.DrawImage(image, 0, 0, destImage.Width, destImage.Height);
            }

            return destImage;
        }
     

    }
}

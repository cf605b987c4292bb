/*
 * Imports a very large TIFF by streaming its scanlines into fixed-size tiles, each saved as its
 * own image file, while building a downscaled thumbnail, and opens an already imported image for
 * viewing. The select, backup and restore handlers each dispose the five preview images, call
 * closeAll, put the chosen path in toolStripTiffName.Text and hand off to treatFile,
 * backupCatalogue or restoreCatalogue, showing any exception in a message box. loadFile reads the
 * image's .elab metadata and .note annotations from the images folder, builds zoom levels if they
 * are absent, and shows the top-left view with a minimap. The fields curX, curY, zoomLevel,
 * zoomPerc, widthTiff and heightTiff are shared by loading, moveTo and view rendering, so
 * loadFromElab must run before any of them is used. The mouse handlers begin and end a drag of the
 * view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;
using System.Threading;
using Facebook;

namespace VeryLargeImageManager
{
    public partial class PosterImage : Form
    {

        #region "cut and reduces tiff imgs to thumbs and zoom imgs"
        /// <summary>
        /// Only one source row is held in memory at a time. Each row is split into tile-width
        /// pieces, and each piece is appended to a temp file for its tile column. After every
        /// height rows those files become width×height images. Rows and columns are also sampled at
        /// a fixed step into a tx×ty thumbnail, which is returned unlocked for the caller to own.
        /// Returns null if a scanline cannot be read.
        /// </summary>
        private Bitmap cutTiffAndThumb(String tifFileName, int width, int height, int tx, int ty, int reduction)
        {
            Tiff tif = Tiff.Open(tifFileName, "r");

            FieldValue[] value = tif.GetField(TiffTag.IMAGEWIDTH);
            int imgWidthSource = value[0].ToInt();

            value = tif.GetField(TiffTag.IMAGELENGTH);
            int imgHeightSource = value[0].ToInt();

            value = tif.GetField(TiffTag.BITSPERSAMPLE);
            int bitXp = value[0].ToInt();

            value = tif.GetField(TiffTag.SAMPLESPERPIXEL);
            int samplesPerPx = value[0].ToInt();

            // scanline is samples per pixel times bits per sample, so it holds bits per pixel (3 ×
            // 8 = 24, 3 × 16 = 48), and every format branch below keys on it; bytesPerRow1 is
            // bytes per pixel, used to step through pixels in the thumbnail loop.
            int scanline = samplesPerPx * bitXp;
            int bytesPerRow1 = scanline / 8;

            value = tif.GetField(TiffTag.COMPRESSION);
            Compression compression = (Compression)value[0].ToInt();

            value = tif.GetField(TiffTag.PHOTOMETRIC);
            Photometric photo = (Photometric)value[0].ToInt();

            byte[] scaleBmpData = null;

            double z0 = 0;
            double z1 = 0;
            double z2 = 0;
            double z3 = 0;
            int tx2 = tx;
            int ty2 = ty;

            // Fits the thumbnail inside tx×ty while keeping the aspect ratio: z0 is height as a
            // percentage of width, z1 the reverse, z2 the height that width tx would need, z3 the
            // width that height ty would need.
            z0 = (100d / imgWidthSource) * imgHeightSource;
            z1 = (100d / imgHeightSource) * imgWidthSource;
            z2 = (tx / 100d) * z0;
            z3 = (ty / 100d) * z1;

            // Both tests use the unchanged tx and ty and cannot both be true, so at most one side
            // shrinks. Example: 4000×2000 into 200×200 gives z0 = 50, z1 = 200, z2 = 100 and z3 =
            // 400, so only the second test holds and the thumbnail becomes 200×100.
            if (z2 > ty)
            {
                tx2 = (int)((ty / 100d) * z1);
            }
            if (z3 > tx)
            {
                ty2 = (int)((tx / 100d) * z0);
            }

            tx = tx2;
            ty = ty2;

            Bitmap zoomBmp = null;
            Bitmap scaleBmp = null;
            this.toolStripStatus.Text = "Importing 0%";

            // importAs8Bit is form state reset on every import and set only when the user accepts
            // the 8-bit conversion.
            this.importAs8Bit = false;

            if (scanline == 48)
            {
                // Yes converts through to8Bit and re-reads the format tags from the new file,
                // while width and height stay those of the original; No keeps 16 bits per channel
                // in 48bpp bitmaps.
                if (MessageBox.Show("You are importing a 48bit image (TIFF-16bit), would you like to import it as a 8bit image (8bit per color channel) ?", General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tif.Close();
                    this.importAs8Bit = true;
                    String newFileName = to8Bit(tifFileName);
                    tif = Tiff.Open(newFileName, "r");
                    value = tif.GetField(TiffTag.BITSPERSAMPLE);
                    bitXp = value[0].ToInt();
                    value = tif.GetField(TiffTag.SAMPLESPERPIXEL);
                    samplesPerPx = value[0].ToInt();
                    scanline = samplesPerPx * bitXp;
                    bytesPerRow1 = scanline / 8;
                    value = tif.GetField(TiffTag.COMPRESSION);
                    compression = (Compression)value[0].ToInt();
                    value = tif.GetField(TiffTag.PHOTOMETRIC);
                    photo = (Photometric)value[0].ToInt();

                    // These bitmaps are 24bpp; the lock and copy steps below pick their format
                    // from scanline as re-read from the converted file.
                    zoomBmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                    scaleBmp = new Bitmap(tx, ty, PixelFormat.Format24bppRgb);
                }
                else
                {
                    zoomBmp = new Bitmap(width, height, PixelFormat.Format48bppRgb);
                    scaleBmp = new Bitmap(tx, ty, PixelFormat.Format48bppRgb);
                }
            }
            else if (scanline == 32)
            {
                // Bitmaps are made only for 16, 24, 32 and 48 bits per pixel; 16-bit data goes
                // into RGB555 bitmaps unchanged.
                zoomBmp = new Bitmap(width, height, PixelFormat.Format32bppRgb);
                scaleBmp = new Bitmap(tx, ty, PixelFormat.Format32bppRgb);
            }
            else if (scanline == 24)
            {
                zoomBmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                scaleBmp = new Bitmap(tx, ty, PixelFormat.Format24bppRgb);
            }
            else if (scanline == 16)
            {
                zoomBmp = new Bitmap(width, height, PixelFormat.Format16bppRgb555);
                scaleBmp = new Bitmap(tx, ty, PixelFormat.Format16bppRgb555);
            }

            /*locking bits bitmap*/
            Rectangle zoomRect = new Rectangle(0, 0, zoomBmp.Width, zoomBmp.Height);
            // zoomBmp is one width×height bitmap reused for every tile; scaleBmp is the tx×ty
            // thumbnail, in the same pixel format.
            Rectangle scaleRect = new Rectangle(0, 0, scaleBmp.Width, scaleBmp.Height);

            BitmapData zoomData = null;
            BitmapData scaleData = null;

            if (scanline == 48)
            {
                zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format48bppRgb);
                scaleData = scaleBmp.LockBits(scaleRect, ImageLockMode.ReadWrite, PixelFormat.Format48bppRgb);
            }
            else if (scanline == 32)
            {
                zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
                scaleData = scaleBmp.LockBits(scaleRect, ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            }
            else if (scanline == 24)
            {
                zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                scaleData = scaleBmp.LockBits(scaleRect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            }
            else if (scanline == 16)
            {
                zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format16bppRgb555);
                scaleData = scaleBmp.LockBits(scaleRect, ImageLockMode.ReadWrite, PixelFormat.Format16bppRgb555);
            }

            // The zoom bitmap's stride, the tile row bytes padded to a multiple of four, is the
            // byte length of one tile row in the temp files and the step between tile columns in
            // the source row. zoomBmp is unlocked at once and relocked for each tile, while
            // scaleData stays locked until the end.
            int scanlineSize = zoomData.Stride;
            zoomBmp.UnlockBits(zoomData);

            // The whole thumbnail is built in this managed buffer and copied to scaleData.Scan0 in
            // one step after all rows are read.
            scaleBmpData = new byte[ty * scaleData.Stride];

            int dataCount = 0;
            // jump is source rows per thumbnail row and jump2 source columns per thumbnail column;
            // 4000×2000 into 200×100 gives 20 for each.
            double jump = (double)imgHeightSource / ty;
            double jump2 = (double)imgWidthSource / tx;
            // Both offsets evaluate to zero, so the thumbnail starts at its top-left corner.
            int iniY = (ty - ty) / 2;
            int iniX = (tx - tx) / 2;

            byte[] b = new byte[scanlineSize];

            int nloops = 0;
            FileStream[] fStream;
            // The number of tile columns is the source width divided by the tile width, rounded
            // up: 2500 px in 1000 px tiles gives 3, the last one 500 px wide and padded with
            // zeros.
            if (imgWidthSource % width > 0)
            {
                nloops = (imgWidthSource / width) + 1;
            }
            else
            {
                nloops = (imgWidthSource / width);
            }
            fStream = new FileStream[nloops];
            for (int j = 0; j < fStream.Length; j++)
            {
                // One temp file per tile column, named from the TIFF file name with its extension
                // replaced by ".1.<column>.<tile row>.tmp", both numbers five digits: photo.tif
                // column 2 starts as photo.1.00002.00000.tmp in the images folder under the root
                // path.
                fStream[j] = new FileStream(Path.ChangeExtension(General.getRootPath() + "images\\" + Path.GetFileName(tifFileName), ".1." + j.ToString("00000") + ".00000.tmp"), FileMode.Create);
            }

            // Sized by LibTiff's own scanline size and reused for every row.
            byte[] scanLine = new byte[tif.ScanlineSize()];

            int j2 = -1;
            for (int i = 0; i < imgHeightSource; i++)
            {
                // On a read failure the streams are closed and both bitmaps disposed before
                // returning null, so the caller gets no thumbnail.
                if (!tif.ReadScanline(scanLine, i))
                {
                    MessageBox.Show("Could not read image");
                    for (int j = 0; j < fStream.Length; j++)
                    {
                        fStream[j].Close();
                    }
                    scaleBmp.UnlockBits(scaleData);
                    scaleBmp.Dispose();
                    zoomBmp.Dispose();
                    tif.Close();
                    return null;
                }

                for (int j = 0; j < fStream.Length; j++)
                {
                    // Tile column j begins j×stride bytes into the source row. The buffer is
                    // cleared first so the last, narrower column keeps zero (black) padding on its
                    // right; when the row ends inside a column, only the remaining bytes are
                    // copied.
                    int k = (j * zoomData.Stride);
                    Array.Clear(b, 0, b.Length);
                    if ((k + scanlineSize) < scanLine.Length)
                    {
                        Array.Copy(scanLine, k, b, 0, scanlineSize);
                    }
                    else
                    {
                        Array.Copy(scanLine, k, b, 0, (scanLine.Length) - k);
                    }
                    // LibTiff yields samples as R,G,B while GDI+ 24bpp and 32bpp bitmaps store
                    // B,G,R, so the first and third bytes of each pixel are swapped; the fourth
                    // byte of a 32-bit pixel stays.
                    if (scanline == 24)
                    {
                        for (int n = 0; n < b.Length; n += 3)
                        {
                            byte apTemp = b[n];
                            b[n] = b[n + 2];
                            b[n + 2] = apTemp;
                        }
                    }
                    if (scanline == 32)
                    {
                        for (int n = 0; n < b.Length; n += 4)
                        {
                            byte apTemp = b[n];
                            b[n] = b[n + 2];
                            b[n + 2] = apTemp;
                        }
                    }
                    // For 48-bit pixels the two-byte red and blue samples trade places, each
                    // keeping its own byte order.
                    if (scanline == 48)
                    {
                        for (int n = 0; n < b.Length; n += 6)
                        {
                            byte apTemp = b[n];
                            byte ap1Temp = b[n + 1];
                            b[n] = b[n + 4];
                            b[n + 1] = b[n + 5];
                            b[n + 4] = apTemp;
                            b[n + 5] = ap1Temp;
                        }
                    }
                    // Each write appends one full stride-length tile row, so the file ends up in
                    // the top-down layout LockBits exposes and can be copied straight into Scan0.
                    fStream[j].Write(b, 0, scanlineSize);
                }

                //bytes per row scaled attribuition
                if ((i % jump) < 1)
                {
                    // A row feeds the thumbnail when its index lies within one of a multiple of
                    // jump: jump 20 takes rows 0, 20, 40…, and jump 2.5 takes 0, 3, 5, 8, 10….
                    // dataCount counts taken rows, and the dataCount < ty test stops rounding from
                    // writing past the buffer's last row.
                    if (i < imgHeightSource && dataCount < ty)
                    {
                        int line = (dataCount + iniY) * scaleData.Stride;
                        int x = 0;
                        // Columns are sampled the same way, stepping a fractional source x by
                        // jump2 and truncating it; x stops at tx so no thumbnail row overflows.
                        for (double j = 0; j < imgWidthSource; j += jump2)
                        {
                            if (j < imgWidthSource)
                            {
                                if (x < tx)
                                {
                                    // pos is the byte offset in the stride-padded thumbnail
                                    // buffer; pos1 is the sampled pixel's offset in the raw TIFF
                                    // row, which the channel swap above did not touch because it
                                    // was applied only to b.
                                    int pos = line + ((x + iniX) * bytesPerRow1);
                                    int pos1 = (int)j * bytesPerRow1;
                                    if (scanline == 16)
                                    {
                                        scaleBmpData[pos + 0] = scanLine[pos1 + 0];
                                        scaleBmpData[pos + 1] = scanLine[pos1 + 1];
                                    }
                                    // scanLine is still in TIFF order, so channels are reordered
                                    // while copying: bytes reversed for 24 bits, first and third
                                    // swapped with the fourth kept for 32 bits, and the three
                                    // 16-bit samples reversed for 48 bits.
                                    if (scanline == 24)
                                    {
                                        scaleBmpData[pos + 0] = scanLine[pos1 + 2];
                                        scaleBmpData[pos + 1] = scanLine[pos1 + 1];
                                        scaleBmpData[pos + 2] = scanLine[pos1 + 0];
                                    }
                                    if (scanline == 32)
                                    {
                                        scaleBmpData[pos + 0] = scanLine[pos1 + 2];
                                        scaleBmpData[pos + 1] = scanLine[pos1 + 1];
                                        scaleBmpData[pos + 2] = scanLine[pos1 + 0];
                                        scaleBmpData[pos + 3] = scanLine[pos1 + 3];
                                    }
                                    if (scanline >= 48)
                                    {
                                        scaleBmpData[pos + 0] = scanLine[pos1 + 4];
                                        scaleBmpData[pos + 1] = scanLine[pos1 + 5];
                                        scaleBmpData[pos + 2] = scanLine[pos1 + 2];
                                        scaleBmpData[pos + 3] = scanLine[pos1 + 3];
                                        scaleBmpData[pos + 4] = scanLine[pos1 + 0];
                                        scaleBmpData[pos + 5] = scanLine[pos1 + 1];
                                    }
                                    x++;
                                }
                            }
                        }
                    }
                    dataCount++;
                }

                //saving image to disk in splited parts
                // After source row i the streams hold exactly the height rows that end at i. The
                // last tile row, full or partial, is left to the loop after the rows.
                if ((i + 1) % height == 0 && i + 1 < imgHeightSource)
                {
                    // For each column the stream is closed so its bytes can be read back whole,
                    // and the temp file is deleted. zoomBmp is then cleared, relocked, filled and
                    // saved, and a new stream for the next tile row takes the old one's place.
                    for (int j = 0; j < fStream.Length; j++)
                    {
                        string fName = fStream[j].Name;
                        fStream[j].Flush();
                        fStream[j].Close();

                        FileStream fStreamReaded = new FileStream(fName, FileMode.Open);
                        byte[] barrFile = new byte[fStreamReaded.Length];
                        // A finished tile row here holds exactly height × stride bytes, the size
                        // of the locked bitmap, so the copy below fills it completely.
                        fStreamReaded.Read(barrFile, 0, Convert.ToInt32(fStreamReaded.Length)); //Read the contents of the file into the array.
                        fStreamReaded.Close();
                        if (File.Exists(fName))
                        {
                            File.Delete(fName);
                        }
                        Graphics g = Graphics.FromImage(zoomBmp);
                        g.Clear(Color.Black);
                        g.Dispose();

                        if (scanline == 48)
                        {
                            zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format48bppRgb);
                        }
                        else if (scanline == 32)
                        {
                            zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
                        }
                        else if (scanline == 24)
                        {
                            zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                        }
                        else if (scanline == 16)
                        {
                            zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format16bppRgb555);
                        }
                        Marshal.Copy(barrFile, 0, zoomData.Scan0, barrFile.Length);
                        zoomBmp.UnlockBits(zoomData);
                        // reduction 0 saves zoomBmp with Bitmap.Save and no format argument; any
                        // other value goes to SaveJpeg. Either way the target is the temp file's
                        // name with ".bmp" in place of ".tmp".
                        if (reduction == 0)
                        {
                            zoomBmp.Save(Path.ChangeExtension(fName, ".bmp"));
                        }
                        else
                        {
                            SaveJpeg(Path.ChangeExtension(fName, ".bmp"), zoomBmp, reduction);
                        }
                        // Opens the stream for the next tile row: with height 1000, after i = 999
                        // the row index is (999 + 1) / 1000 = 1, so the files become ….00001.tmp.
                        fStream[j] = new FileStream(Path.ChangeExtension(General.getRootPath() + "images\\" + Path.GetFileName(tifFileName), ".1." + j.ToString("00000") + "." + ((i + 1) / height).ToString("00000") + ".tmp"), FileMode.Create);
                        // DoEvents lets the form repaint and take input during the long import; it
                        // runs after each tile and after every source row.
                        Application.DoEvents();
                    }
                }
                // The percentage truncates: with 2000 rows, i = 1000 gives 50. The label is
                // rewritten only when the integer changes and never shows 100 in this loop; "File
                // imported!" replaces it at the end.
                int perc = (int)((100d / imgHeightSource) * i);
                if (perc != j2)
                {
                    this.toolStripStatus.Text = "Importing " + perc + "%";
                    j2 = perc;
                }

                Application.DoEvents();
            }

            // The loop above never flushes the last tile row, full or partial, so every column's
            // remaining file is written out here.
            for (int j = 0; j < fStream.Length; j++)
            {
                string fName = fStream[j].Name;
                fStream[j].Flush();
                fStream[j].Close();

                FileStream fStreamReaded = new FileStream(fName, FileMode.Open);
                // A whole tile of bytes: the rows the last file lacks stay zero, so they are black
                // even where the Clear below does not reach the locked bits (Mono's libgdiplus).
                byte[] barrFile = new byte[scanlineSize * height];
                // Read fills only as many bytes as the file holds: 2500 rows in 1000-row tiles
                // leaves 500 rows in each last file and the other 500 rows of the buffer zero.
                fStreamReaded.Read(barrFile, 0, Convert.ToInt32(fStreamReaded.Length)); //Read the contents of the file into the array.
                fStreamReaded.Close();
                if (File.Exists(fName))
                {
                    File.Delete(fName);
                }
                Graphics g = Graphics.FromImage(zoomBmp);
                g.Clear(Color.Black);
                g.Dispose();

                if (scanline == 48)
                {
                    zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format48bppRgb);
                }
                else if (scanline == 32)
                {
                    zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
                }
                else if (scanline == 24)
                {
                    zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                }
                else if (scanline == 16)
                {
                    zoomData = zoomBmp.LockBits(zoomRect, ImageLockMode.ReadWrite, PixelFormat.Format16bppRgb555);
                }
                Marshal.Copy(barrFile, 0, zoomData.Scan0, barrFile.Length);
                zoomBmp.UnlockBits(zoomData);
                if (reduction == 0)
                {
                    zoomBmp.Save(Path.ChangeExtension(fName, ".bmp"));
                }
                else
                {
                    SaveJpeg(Path.ChangeExtension(fName, ".bmp"), zoomBmp, reduction);
                }
                Application.DoEvents();
            }
            // The thumbnail buffer is copied in once, then scaleBmp is unlocked and returned;
            // zoomBmp can be disposed because every tile has already been saved.
            Marshal.Copy(scaleBmpData, 0, scaleData.Scan0, scaleBmpData.Length);
            zoomBmp.Dispose();
            scaleBmp.UnlockBits(scaleData);
            tif.Close();
            this.toolStripStatus.Text = "File imported!";

            return scaleBmp;
        }
        #endregion

        #region "select_file"
        /// <summary>
        /// type only chooses the dialog filter, TIFF or any file. A given path skips the dialog,
        /// cancelling the dialog does nothing, and both routes end in importFileDaSelect.
        /// </summary>
        private void selectFile(int type, int reduction, string fileToImport)
        {
            if (fileToImport == null)
            {
                OpenFileDialog dlgOpen = new OpenFileDialog();
                dlgOpen.CheckFileExists = true;
                dlgOpen.CheckPathExists = true;
                dlgOpen.Multiselect = false;
                if (type == TIFF)
                {
                    dlgOpen.Filter = "(TIFF file)|*.tif;*.tiff";
                }
                else
                {
                    dlgOpen.Filter = "(RAW file)|*.*;*.*";
                }
                dlgOpen.SupportMultiDottedExtensions = true;

                if (dlgOpen.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    importFileDaSelect(type, reduction, dlgOpen.FileName);
                }
            }
            else
            {
                importFileDaSelect(type, reduction, fileToImport);
            }
        }
        private void importFileDaSelect(int type, int reduction, string fileToImport)
        {
            // The five preview pictures of fSelectFile have their images disposed and cleared
            // before the import; backupCat and importFile repeat the same block.
            if (fSelectFile.picFile0.Image != null)
            {
                fSelectFile.picFile0.Image.Dispose();
                fSelectFile.picFile0.Image = null;
            }
            if (fSelectFile.picFile1.Image != null)
            {
                fSelectFile.picFile1.Image.Dispose();
                fSelectFile.picFile1.Image = null;
            }
            if (fSelectFile.picFile2.Image != null)
            {
                fSelectFile.picFile2.Image.Dispose();
                fSelectFile.picFile2.Image = null;
            }
            if (fSelectFile.picFile3.Image != null)
            {
                fSelectFile.picFile3.Image.Dispose();
                fSelectFile.picFile3.Image = null;
            }
            if (fSelectFile.picFile4.Image != null)
            {
                fSelectFile.picFile4.Image.Dispose();
                fSelectFile.picFile4.Image = null;
            }

            this.closeAll();
            // treatFile receives no path; the only place this method stores it is
            // toolStripTiffName.Text, set just before the call.
            this.toolStripTiffName.Text = fileToImport;
            fSelectFile.Hide();
            try
            {
                this.treatFile(type, reduction);
            }
            catch (Exception ex)
            {
                this.toolStripStatus.Text = "";
                // An exception whose message is exactly "1" is reported as a user cancellation;
                // any other message is shown as is. makeMenu("") runs only on this failure path.
                if (ex.Message.Equals("1"))
                {
                    System.Windows.Forms.MessageBox.Show("Operation cancelled by user", General.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, General.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                this.makeMenu("");
            }
        }
        #endregion

        #region "select_file catalogue"
        private void backupCat(System.IO.FileInfo[] filesToBackup)
        {
            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.CheckPathExists = true;

            // A default save name is offered only when exactly one file has a .elab extension,
            // ignoring case: photo.elab suggests photo.vlimb, while zero or several such files
            // give no default.
            if (filesToBackup != null)
            {
                List<FileInfo> fls = new List<FileInfo>();
                foreach (FileInfo fl in filesToBackup)
                {
                    if (fl.Extension.Equals(".elab", StringComparison.InvariantCultureIgnoreCase))
                    {
                        fls.Add(fl);
                    }
                }
                if (fls.Count == 1)
                {
                    dlgSave.FileName = Path.GetFileNameWithoutExtension(fls[0].FullName) + ".vlimb";
                }
            }

            dlgSave.Filter = "(VLIM backup file)|*.vlimb";
            dlgSave.SupportMultiDottedExtensions = true;

            if (dlgSave.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                if (fSelectFile.picFile0.Image != null)
                {
                    fSelectFile.picFile0.Image.Dispose();
                    fSelectFile.picFile0.Image = null;
                }
                if (fSelectFile.picFile1.Image != null)
                {
                    fSelectFile.picFile1.Image.Dispose();
                    fSelectFile.picFile1.Image = null;
                }
                if (fSelectFile.picFile2.Image != null)
                {
                    fSelectFile.picFile2.Image.Dispose();
                    fSelectFile.picFile2.Image = null;
                }
                if (fSelectFile.picFile3.Image != null)
                {
                    fSelectFile.picFile3.Image.Dispose();
                    fSelectFile.picFile3.Image = null;
                }
                if (fSelectFile.picFile4.Image != null)
                {
                    fSelectFile.picFile4.Image.Dispose();
                    fSelectFile.picFile4.Image = null;
                }

                this.closeAll();
                this.toolStripTiffName.Text = dlgSave.FileName;
                fSelectFile.Hide();
                try
                {
                    // Errors are caught and reported, but the previews are already disposed and
                    // closeAll has already run whether the backup succeeds or not.
                    this.backupCatalogue(dlgSave.FileName, filesToBackup);
                }
                catch (Exception ex)
                {
                    this.toolStripStatus.Text = "";
                    System.Windows.Forms.MessageBox.Show("Catalogue Backup was not done due to the following error:" + ex.Message, General.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Same pattern as selectFile: a given path skips the dialog, and lstImages is passed on
        /// unchanged to restoreCatalogue through importFile.
        /// </summary>
        private void restoreCat(List<string> lstImages, string fileToImport = null)
        {
            if (fileToImport == null)
            {
                OpenFileDialog dlgOpen = new OpenFileDialog();
                dlgOpen.CheckFileExists = true;
                dlgOpen.CheckPathExists = true;
                dlgOpen.Multiselect = false;
                dlgOpen.Filter = "(VLIM backup file)|*.vlimb";
                dlgOpen.SupportMultiDottedExtensions = true;

                if (dlgOpen.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    importFile(dlgOpen.FileName, lstImages);
                }
            }
            else
            {
                importFile(fileToImport, lstImages);
            }
        }
        /// <summary>
        /// Clears the previews, closes the current image and records the backup path in
        /// toolStripTiffName.Text before restoreCatalogue runs; on an error the message is shown
        /// and the form stays cleared.
        /// </summary>
        private void importFile(string fileToImport, List<string> lstImages)
        {
            if (fSelectFile.picFile0.Image != null)
            {
                fSelectFile.picFile0.Image.Dispose();
                fSelectFile.picFile0.Image = null;
            }
            if (fSelectFile.picFile1.Image != null)
            {
                fSelectFile.picFile1.Image.Dispose();
                fSelectFile.picFile1.Image = null;
            }
            if (fSelectFile.picFile2.Image != null)
            {
                fSelectFile.picFile2.Image.Dispose();
                fSelectFile.picFile2.Image = null;
            }
            if (fSelectFile.picFile3.Image != null)
            {
                fSelectFile.picFile3.Image.Dispose();
                fSelectFile.picFile3.Image = null;
            }
            if (fSelectFile.picFile4.Image != null)
            {
                fSelectFile.picFile4.Image.Dispose();
                fSelectFile.picFile4.Image = null;
            }

            this.closeAll();
            this.toolStripTiffName.Text = fileToImport;
            fSelectFile.Hide();
            try
            {
                this.restoreCatalogue(fileToImport, lstImages);
            }
            catch (Exception ex)
            {
                this.toolStripStatus.Text = "";
                System.Windows.Forms.MessageBox.Show("VLIMB file was not imported due to the following error:" + ex.Message, General.APP_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region "load bmp from img dir"
        /// <summary>
        /// filename is the stored image name relative to the images folder. The label keeps that
        /// bare name, and zoomExists and startZoomMaker receive it from there, while the full path
        /// is used for the .elab, .note and .thumb.bmp files.
        /// </summary>
        public void loadFile(string filename)
        {
            this.curX = 0;
            this.curY = 0;
            this.toolStripTiffName.Text = filename;
            filename = General.getRootPath() + "images\\" + filename;
            // loadFromElab must run first: it sets widthTiff, heightTiff and bitXPixel and resets
            // the zoom to level 1 at 100%, all of which are used below.
            this.loadFromElab(filename);
            this.toolStripDim.Text = "w:" + widthTiff + "px h:" + heightTiff + "px bit:" + bitXPixel;
            // Missing zoom levels are generated now. Joining threadUpdate blocks until it
            // finishes, and dicBmp is emptied before and after so the view starts with no cached
            // bitmaps.
            if(!zoomManager.zoomExists(this.toolStripTiffName.Text, widthTiff, heightTiff)){
                dicBmp.Clear();
                //make zoom levels
                zoomManager.startZoomMaker(this.toolStripTiffName.Text, widthTiff, heightTiff, bitXPixel, this);
                if (threadUpdate != null && threadUpdate.IsAlive)
                {
                    threadUpdate.Join();
                }
                dicBmp.Clear();
            }

            this.toolStripStatus.Text = "";
            this.zoomToolStripDropDownButton.Enabled = true;
            this.zoom100ToolStripMenuItem.Checked = true;
            this.zoom75ToolStripMenuItem.Checked = false;
            this.zoom50ToolStripMenuItem.Checked = false;
            this.zoom25ToolStripMenuItem.Checked = false;
            this.zoom12ToolStripMenuItem.Checked = false;

            this.loadNote(filename);

            // The thumbnail name replaces the stored name's extension, so images\photo.tif loads
            // images\photo.thumb.bmp. The notes loaded into objsToPaint just above go to the
            // minimap with it.
            preview = new Preview((Bitmap)Bitmap.FromFile(Path.GetFullPath(Path.ChangeExtension(filename, ".thumb.bmp"))), widthTiff, heightTiff, this.objsToPaint);
            preview.Text = "Minimap - Zoom 100%";
            try
            {
                // The minimap and first view are shown only when the picture box has a non-zero
                // client area; otherwise preview is created but not shown.
                if (this.picImg.ClientSize.Width > 0 && this.picImg.ClientSize.Height > 0)
                {
                    preview.Show(this);
                    // The first view is the top-left of the image, at (0, 0), at the zoom level
                    // set by loadFromElab.
                    pic = getPosInTiff(0, 0, this.picImg.ClientSize.Width, this.picImg.ClientSize.Height, zoomLevel, false);
                    if (preview != null && !preview.IsDisposed)
                    {
                        preview.setPos(curX, curY, this.picImg.ClientSize.Width, this.picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);
                    }
                    this.picImg.Image = pic;
                    this.picImg.Refresh();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the method returns before the preview, note, info and send menu items
                // are enabled and before fSelectFile is hidden.
                return;
            }
            previewToolStripMenuItem1.Enabled = true;
            addNewNoteToolStripMenuItem.Enabled = true;
            tiffInfoToolStripMenuItem1.Enabled = true;
            sendToToolStripMenuItem.Enabled = true;

            fSelectFile.Hide();
        }

        /// <summary>
        /// A .elab file holds one value per line. Width, height, bits per pixel, bytes per pixel,
        /// TIFF name and length must parse in that order, and a non-numeric line throws from
        /// int.Parse.
        /// </summary>
        private void loadFromElab(String filename)
        {
            StreamReader sr = new StreamReader(filename + ".elab");
            widthTiff = int.Parse(sr.ReadLine());
            zoomImgWidth = widthTiff;
            heightTiff = int.Parse(sr.ReadLine());
            zoomImgHeight = heightTiff;
            zoomLevel = 1;
            zoomPerc = 100;
            bitXPixel = int.Parse(sr.ReadLine());
            byteXPixel = int.Parse(sr.ReadLine());
            tiffname = sr.ReadLine();
            tiffLength = int.Parse(sr.ReadLine());
            // ReadLine returns null at the end of the file instead of throwing, so a file with
            // fewer lines leaves the remaining metadata fields null.
            try
            {
                tiffDesc = sr.ReadLine();
                tiffArtist = sr.ReadLine();
                tiffCopyright = sr.ReadLine();
                tiffDatetime = sr.ReadLine();
                tiffDocumentname = sr.ReadLine();
                tiffHostcomputer = sr.ReadLine();
                tiffInknames = sr.ReadLine();
                tiffMake = sr.ReadLine();
                tiffModel = sr.ReadLine();
                tiffPagename = sr.ReadLine();
                tiffSoftware = sr.ReadLine();
                tiffReduction = sr.ReadLine();
            }
            catch (Exception ex)
            {
            }
            sr.Close();
        }

        /// <summary>
        /// Each note is x, y, four colour values and a delta line, then free-text lines up to a
        /// General.END_NOTE line. Notes are appended to objsToPaint without clearing it first, and
        /// a final note with no end marker is dropped.
        /// </summary>
        private void loadNote(String filename)
        {
            if (File.Exists(filename + ".note"))
            {
                StreamReader sr = new StreamReader(filename + ".note");
                String line = "";
                ObjToPaint obj = new ObjToPaint();
                // parts counts lines within the current note; -1 means before its first line, and
                // END_NOTE resets it so the next line is read as x again.
                Int32 parts = -1;
                int r = 0, g = 0, b = 0, a = 0;
                string desc = "";
                while ((line = sr.ReadLine()) != null)
                {
                    parts++;
                    switch (parts)
                    {
                        case 0:
                            obj.x = int.Parse(line);
                            break;
                        case 1:
                            obj.y = int.Parse(line);
                            break;
                        case 2:
                            r = int.Parse(line);
                            break;
                        case 3:
                            g = int.Parse(line);
                            break;
                        case 4:
                            b = int.Parse(line);
                            break;
                        case 5:
                            a = int.Parse(line);
                            // The colour is built once the fourth value is read, passing the four
                            // values to Color.FromArgb in file order.
                            obj.color = Color.FromArgb(r, g, b, a);
                            break;
                        case 6:
                            a = int.Parse(line);
                            // delta comes from the seventh line of every note, so the DELTAPOINT
                            // set on a new note is replaced as soon as that line is read.
                            obj.delta = int.Parse(line);
                            break;
                        default:
                            // From the eighth line on, each line is the end marker, an attachment
                            // list or description text.
                            if (line.Equals(General.END_NOTE))
                            {
                                obj.desc = desc;
                                objsToPaint.Add(obj);
                                obj = new ObjToPaint();
                                obj.delta = General.DELTAPOINT;
                                parts = -1;
                                desc = "";
                            }
                            else if (line.StartsWith("••••Attach••••"))
                            {
                                // The marker is 14 characters long. The rest is a '|'-separated
                                // list of file names in the images folder with empty entries
                                // skipped, so "a.pdf|b.doc" gives two attachments.
                                string[] attachs = line.Substring(14).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string att in attachs)
                                {
                                    // Both image lists are created on the first attachment, so a
                                    // note without attachments keeps them null; each icon is keyed
                                    // by the attachment's full path.
                                    if (obj.smallAttach == null)
                                    {
                                        obj.smallAttach = new ImageList();
                                        obj.largeAttach = new ImageList();
                                    }
                                    Icon small = Etier.IconHelper.IconReader.GetFileIcon(General.getRootPath() + "images\\" + att, Etier.IconHelper.IconReader.IconSize.Small, false);
                                    Icon large = Etier.IconHelper.IconReader.GetFileIcon(General.getRootPath() + "images\\" + att, Etier.IconHelper.IconReader.IconSize.Large, false);
                                    obj.smallAttach.Images.Add(Path.GetFullPath(General.getRootPath() + "images\\" + att), small);
                                    obj.largeAttach.Images.Add(Path.GetFullPath(General.getRootPath() + "images\\" + att), large);
                                }
                            }
                            else if (desc.Equals(""))
                            {
                                desc += line;
                            }
                            else
                            {
                                desc = desc + "\r\n" + line;
                            }
                            break;
                    }
                }
                sr.Close();
            }
        }
        #endregion

        #region "control events"
        /// <summary>
        /// x and y are full-resolution image coordinates, scaled to the current zoom, and the view
        /// is centred on them: with zoomPerc 25 and an 800 px wide box, x = 4000 becomes 1000 and
        /// curX 600. Nothing here clamps, so curX and curY can be negative near the edges.
        /// </summary>
        public void moveTo(int x, int y)
        {
            x = (int)((x / 100d) * zoomPerc);
            y = (int)((y / 100d) * zoomPerc);
            curX = x - this.picImg.ClientSize.Width / 2;
            curY = y - this.picImg.ClientSize.Height / 2;
            pic = getPosInTiff(curX, curY, this.picImg.ClientSize.Width, this.picImg.ClientSize.Height, zoomLevel, false);
            if (preview != null && !preview.IsDisposed)
            {
                preview.setPos(curX, curY, this.picImg.ClientSize.Width, this.picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);
            }
            this.picImg.Image = pic;
            this.picImg.Refresh();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
        private void btnResize_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// A drag starts only when none is in progress, no painting mode is active and an image is
        /// shown; both the xClick/yClick and xClickM/yClickM pairs start at the press point.
        /// </summary>
        private void picImg_MouseDown(object sender, MouseEventArgs e)
        {
            if (!clicked && !painting && pic != null)
            {
                this.picImg.Cursor = Cursors.NoMove2D;
                clicked = true;
                xClick = e.X;
                yClick = e.Y;
                xClickM = xClick;
                yClickM = yClick;
            }
        }
        private void picImg_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing ends the drag and restores the hand cursor; a release without a started
            // drag changes nothing.
            if (clicked == true)
            {
                clicked = false;
                this.picImg.Cursor = Cursors.Hand;
            }
        }
        #endregion
    }
}

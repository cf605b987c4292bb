/*
 * Implements part of the main viewer form: menu handlers that switch the zoom level, export or
 * share the visible region of the large image, and manage the window, help links, donation prompt
 * and banner. The zoom handlers rescale the shared scroll offset curX/curY, recompute the zoomed
 * image size, clamp the offset to it, then fetch the visible region through getPosInTiff and
 * mirror the position to the minimap. The export paths (file save, MAPI mail as PNG or JPEG,
 * Facebook post) each request a region from getPosInTiff, write it to disk and hand the file on.
 * Mail and post files are written to the application root as ImgXMail*, and earlier ones are
 * deleted first. The remaining helpers percent-encode and decode strings and upload to the Graph
 * API with a given access token.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using BitMiracle.LibTiff.Classic;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace VeryLargeImageManager
{
  public partial class PosterImage : Form
  {
    #region Zoom

    private void zoom50ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The previous percentage is captured before zoomPerc changes, because the scroll offset
      // must be rescaled from the old zoom to the new one.
      double oldPerc = zoomPerc;
      this.zoom100ToolStripMenuItem.Checked = false;
      this.zoom75ToolStripMenuItem.Checked = false;
      this.zoom50ToolStripMenuItem.Checked = true;
      this.zoom25ToolStripMenuItem.Checked = false;
      this.zoom12ToolStripMenuItem.Checked = false;
      // Waits for a running threadUpdate, here for at most three seconds, before the bitmap
      // dictionary is cleared and the zoom fields change.
      if (threadUpdate != null && threadUpdate.IsAlive)
      {
        threadUpdate.Join(new TimeSpan(0, 0, 3));
      }
      clearDicBmp();
      // zoomLevel is handed to getPosInTiff together with the region, while zoomPerc drives all
      // the coordinate arithmetic below.
      zoomLevel = 3;
      zoomPerc = 50;
      // Rescales the offset so the same image area stays at the top left, e.g. curX 1000 at 100%
      // gives 1000 / 100 * 100 / 100 * 50 = 500 at 50%.
      curX = (int)(curX / oldPerc * 100 / 100 * zoomPerc);
      curY = (int)(curY / oldPerc * 100 / 100 * zoomPerc);
      if (curX < 0)
      {
        curX = 0;
      }
      if (curY < 0)
      {
        curY = 0;
      }
      // Height follows from width and the original aspect ratio, e.g. widthTiff 20000 and
      // heightTiff 12000 give width 10000 and height 10000 / 100 * (100 / 20000 * 12000) = 6000.
      zoomImgWidth = (int)(widthTiff / 100.0 * zoomPerc);
      zoomImgHeight = (int)(zoomImgWidth / 100.0 * (100.0 / widthTiff * heightTiff));
      // Keeps the view inside the zoomed image, e.g. with a 10000 wide image and an 800 wide box,
      // curX 9500 is pulled back to 9200; an image narrower than the box gives 0.
      if (curX + picImg.ClientSize.Width > zoomImgWidth)
      {
        curX = zoomImgWidth - picImg.ClientSize.Width;
        if (curX < 0)
        {
          curX = 0;
        }
      }
      if (curY + picImg.ClientSize.Height > zoomImgHeight)
      {
        curY = zoomImgHeight - picImg.ClientSize.Height;
        if (curY < 0)
        {
          curY = 0;
        }
      }
      // If getPosInTiff throws, the picture box keeps its previous image while the zoom fields
      // already hold the new level.
      try
      {
        pic = getPosInTiff(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, zoomLevel, false);
        if (preview != null && !preview.IsDisposed)
        {
          // The minimap gets the clamped offset, view size, original size and percentage so it can
          // draw the visible rectangle.
          preview.setPos(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);

          preview.Text = "Minimap - Zoom 50%";
        }
        picImg.Image = pic;
        picImg.Refresh();
      }
      catch (Exception)
      {
      }
    }

    private void zoom25ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      double oldPerc = zoomPerc;
      this.zoom100ToolStripMenuItem.Checked = false;
      this.zoom75ToolStripMenuItem.Checked = false;
      this.zoom50ToolStripMenuItem.Checked = false;
      this.zoom25ToolStripMenuItem.Checked = true;
      this.zoom12ToolStripMenuItem.Checked = false;
      if (threadUpdate != null && threadUpdate.IsAlive)
      {
        // Unlike the 50% handler, this join has no timeout and blocks the UI thread until
        // threadUpdate ends.
        threadUpdate.Join();
      }
      clearDicBmp();
      zoomLevel = 4;
      zoomPerc = 25;
      // Same rescale as the other zoom handlers, e.g. curX 500 at 50% becomes 500 / 50 * 100 / 100
      // * 25 = 250.
      curX = (int)(curX / oldPerc * 100 / 100 * zoomPerc);
      curY = (int)(curY / oldPerc * 100 / 100 * zoomPerc);
      if (curX < 0)
      {
        curX = 0;
      }
      if (curY < 0)
      {
        curY = 0;
      }
      zoomImgWidth = (int)(widthTiff / 100.0 * zoomPerc);
      zoomImgHeight = (int)(zoomImgWidth / 100.0 * (100.0 / widthTiff * heightTiff));
      if (curX + picImg.ClientSize.Width > zoomImgWidth)
      {
        curX = zoomImgWidth - picImg.ClientSize.Width;
        if (curX < 0)
        {
          curX = 0;
        }
      }
      if (curY + picImg.ClientSize.Height > zoomImgHeight)
      {
        curY = zoomImgHeight - picImg.ClientSize.Height;
        if (curY < 0)
        {
          curY = 0;
        }
      }
      try
      {
        pic = getPosInTiff(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, zoomLevel, false);
        if (preview != null && !preview.IsDisposed)
        {
          preview.setPos(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);

          preview.Text = "Minimap - Zoom 25%";
        }
        picImg.Image = pic;
        picImg.Refresh();
      }
      catch (Exception)
      {
      }
    }

    private void zoom12ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      double oldPerc = zoomPerc;
      this.zoom100ToolStripMenuItem.Checked = false;
      this.zoom75ToolStripMenuItem.Checked = false;
      this.zoom50ToolStripMenuItem.Checked = false;
      this.zoom25ToolStripMenuItem.Checked = false;
      this.zoom12ToolStripMenuItem.Checked = true;
      if (threadUpdate != null && threadUpdate.IsAlive)
      {
        // Waits without a timeout for a running threadUpdate before the cache is cleared.
        threadUpdate.Join();
      }
      clearDicBmp();
      zoomLevel = 5;
      // The 12% level gives a zoomed width of 2400 for a 20000 pixel wide original, so most views
      // reach the clamping branches below.
      zoomPerc = 12;
      curX = (int)(curX / oldPerc * 100 / 100 * zoomPerc);
      curY = (int)(curY / oldPerc * 100 / 100 * zoomPerc);
      if (curX < 0)
      {
        curX = 0;
      }
      if (curY < 0)
      {
        curY = 0;
      }
      zoomImgWidth = (int)(widthTiff / 100.0 * zoomPerc);
      zoomImgHeight = (int)(zoomImgWidth / 100.0 * (100.0 / widthTiff * heightTiff));
      if (curX + picImg.ClientSize.Width > zoomImgWidth)
      {
        curX = zoomImgWidth - picImg.ClientSize.Width;
        if (curX < 0)
        {
          curX = 0;
        }
      }
      if (curY + picImg.ClientSize.Height > zoomImgHeight)
      {
        curY = zoomImgHeight - picImg.ClientSize.Height;
        if (curY < 0)
        {
          curY = 0;
        }
      }
      try
      {
        pic = getPosInTiff(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, zoomLevel, false);
        if (preview != null && !preview.IsDisposed)
        {
          preview.setPos(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);

          preview.Text = "Minimap - Zoom 12%";
        }
        picImg.Image = pic;
        picImg.Refresh();
      }
      catch (Exception)
      {
      }
    }

    #endregion

    #region Exit, maximize and minimze form

    private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      About abForm = new About();
      abForm.ShowDialog(this);
    }

    private void toolStripButton1_Click(object sender, EventArgs e)
    {
      // Environment.Exit ends the whole process with exit code 0, not just this form.
      this.Dispose();
      Environment.Exit(0);
    }

    private void toolStripButton3_Click(object sender, EventArgs e)
    {
      if (this.WindowState == FormWindowState.Maximized)
      {
        this.WindowState = FormWindowState.Normal;
      }
      else
      {
        this.WindowState = FormWindowState.Maximized;
      }
    }

    private void toolStripButton4_Click(object sender, EventArgs e)
    {
      this.WindowState = FormWindowState.Minimized;
    }

    private void toolStrip1_DoubleClick(object sender, EventArgs e)
    {
    }

    #endregion

    private void saveImagePortionToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The region requested is as large as the primary screen's working area, not the picture
      // box, so the saved file can show more than the window does.
      Bitmap bmp = getPosInTiff(curX, curY, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height, zoomLevel, false);
      SaveFileDialog sfd = new SaveFileDialog { Title = "Salve image to file", CheckPathExists = true, SupportMultiDottedExtensions = true, Filter = "{PNG,JPG,BMP,GIF,TIF}|*.png;*.jpg;*.bmp;*.gif;*.tif;*.tiff" };
      if (sfd.ShowDialog(this) == DialogResult.OK)
      {
        // The format is chosen from the extension, ignoring case; a name with no extension is
        // written as BMP.
        if (Path.GetExtension(sfd.FileName).Equals(".bmp", StringComparison.InvariantCultureIgnoreCase) ||
          Path.GetExtension(sfd.FileName).Equals("", StringComparison.InvariantCultureIgnoreCase))
        {
          bmp.Save(sfd.FileName, ImageFormat.Bmp);
        }
        else if (Path.GetExtension(sfd.FileName).Equals(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
          Path.GetExtension(sfd.FileName).Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase))
        {
          bmp.Save(sfd.FileName, ImageFormat.Jpeg);
        }
        else if (Path.GetExtension(sfd.FileName).Equals(".gif", StringComparison.InvariantCultureIgnoreCase))
        {
          bmp.Save(sfd.FileName, ImageFormat.Gif);
        }
        else if (Path.GetExtension(sfd.FileName).Equals(".tif", StringComparison.InvariantCultureIgnoreCase) ||
          Path.GetExtension(sfd.FileName).Equals(".tiff", StringComparison.InvariantCultureIgnoreCase))
        {
          bmp.Save(sfd.FileName, ImageFormat.Tiff);
        }
        else if (Path.GetExtension(sfd.FileName).Equals(".png", StringComparison.InvariantCultureIgnoreCase) ||
          Path.GetExtension(sfd.FileName).Equals(".tiff", StringComparison.InvariantCultureIgnoreCase))
        {
          bmp.Save(sfd.FileName, ImageFormat.Png);
        }
      }
      // The bitmap is disposed whether or not the user confirmed the dialog.
      bmp.Dispose();
    }

    private void toolStrip1_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        ReleaseCapture();
        // Releasing mouse capture and sending a non-client left-button-down on the caption lets
        // the user drag the window by its toolstrip, like a title bar.
        SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
      }
    }

    private void eSOPortalToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Opens the address with the system's default handler for web links.
      System.Diagnostics.Process.Start("http://www.eso.org/public/images/");
    }

    private void nSSDCPhotoGalleryToolStripMenuItem_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("http://nssdc.gsfc.nasa.gov/photo_gallery/photogallery-mars.html");
    }

    private void hubbleSourceToolStripMenuItem_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("http://hubblesource.stsci.edu/sources/illustrations/");
    }

    private void nASAPhotojournalToolStripMenuItem_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("http://photojournal.jpl.nasa.gov/");
    }

    private void copyNoteInClipboardToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Clipboard.SetText(txtToolTipRich.Text);
    }

    private void wwwobdavoeuToolStripMenuItem_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("http://www.vlim-home.example");
    }

    /// <summary>
    /// The form is created, shown modally and disposed at once, so the field is non-null only while
    /// that dialog is open.
    /// </summary>
    private void donateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (donate == null || donate.IsDisposed)
      {
        donate = new Donate(0);
        donate.ShowDialog(this);
        donate.Dispose();
        donate = null;
      }
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
      // Alternates the status label between red and black on each tick, making it blink.
      if (oldColor)
      {
        toolStripStatus.ForeColor = System.Drawing.Color.Red;
      }
      else
      {
        toolStripStatus.ForeColor = System.Drawing.Color.Black;
      }
      oldColor = !oldColor;
      // first is cleared before any dialog opens, because timer ticks keep arriving while a modal
      // dialog runs and would otherwise repeat the startup sequence.
      if (first)
      {
        first = false;
        // The first command-line argument, if any, is passed to the file selection dialog;
        // otherwise it opens with null.
        if (mainArgs.Length > 0)
        {
          fSelectFile.show(this, mainArgs[0]);
        }
        else
        {
          fSelectFile.show(this, null);
        }
        if (donate == null || donate.IsDisposed)
        {
          donate = new Donate(General.getDays());
          donate.ShowDialog(this);
          donate.Dispose();
          donate = null;
        }
      }
    }

    private void picImg_MouseHover(object sender, EventArgs e)
    {
      // Gives the form focus whenever the pointer rests on the control.
      this.Focus();
    }

    private void toolStrip1_MouseHover(object sender, EventArgs e)
    {
      this.Focus();
    }

    private void statusStrip1_MouseHover(object sender, EventArgs e)
    {
      this.Focus();
      activateBanner();
    }

    private void toolStripTiffName_MouseHover(object sender, EventArgs e)
    {
      this.Focus();
    }

    private void toolStripPos_MouseHover(object sender, EventArgs e)
    {
      this.Focus();
    }

    private void toolStripStatus_MouseHover(object sender, EventArgs e)
    {
      this.Focus();
    }

    private void toolStripMessage_MouseHover(object sender, EventArgs e)
    {
      activateBanner();
    }

    private void activateBanner()
    {
      // The flag blocks re-entry, since Application.DoEvents below can run further hover events
      // that call this method again.
      if (!bannerInExecution)
      {
        bannerInExecution = true;
        webBrowser1.Stop();
        checkNavigation = false;
        webBrowser1.Navigate(new Uri(@"http://www.vlim-home.example/vlim.htm", UriKind.Absolute));
        // Busy-waits by pumping messages until the page finishes loading. A page that has not
        // completed within 30 seconds, such as one offline, is given up and no banner is shown.
        DateTime giveUp = DateTime.Now.AddSeconds(30);
        // Pumps messages while waiting for the page; one deadline of 30 seconds covers both this
        // wait and the wait after Refresh.
        while (webBrowser1.ReadyState != WebBrowserReadyState.Complete && DateTime.Now < giveUp)
        {
          Application.DoEvents();
        }
        // A page that never completed leaves the banner hidden and releases the guard.
        if (webBrowser1.ReadyState != WebBrowserReadyState.Complete)
        {
          bannerInExecution = false;
          return;
        }
        checkNavigation = false;
        webBrowser1.Refresh();
        while (webBrowser1.ReadyState != WebBrowserReadyState.Complete && DateTime.Now < giveUp)
        {
          Application.DoEvents();
        }
        checkNavigation = false;
        try
        {
          panInfo.Visible = true;
          // Slides the panel up 4 pixels per step until it is fully inside the client area, e.g. a
          // 100 pixel panel starting at Top 600 in a 600 pixel tall client stops at 500 after 25
          // steps.
          while (panInfo.Top > ClientSize.Height - panInfo.Height)
          {
            panInfo.Top -= 4;
            Application.DoEvents();
          }
        }
        catch (Exception)
        {
        }
        bannerInExecution = false;
      }
    }

    private void toolStripLabel1_MouseHover(object sender, EventArgs e)
    {
      this.Focus();
      activateBanner();
    }

    private void sendImagePortionViaEmailToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DirectoryInfo di = new DirectoryInfo(General.getRootPath());
      // Earlier ImgXMail files are removed first; a file that cannot be deleted, for example one
      // still open, is skipped.
      FileInfo[] rgFiles = di.GetFiles("ImgXMail*.*");
      foreach (FileInfo fi in rgFiles)
      {
        try
        {
          fi.Delete();
        }
        catch (Exception)
        {
        }
      }
      Bitmap bmp = getPosInTiff(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, zoomLevel, false);
      // Ticks in the name make each export file name distinct from the previous ones.
      String nomeImg = General.getRootPath() + "ImgXMail" + DateTime.Now.Ticks + ".png";
      bmp.Save(nomeImg, ImageFormat.Png);
      string sposCurs = "";
      List<string> alImgs = new List<string> { };
      foreach (ObjToPaint objC in paintedObj)
      {
        // Note positions are stored in original pixels; scaling by zoomPerc and subtracting the
        // offset gives the position inside the sent image, e.g. x 4000 at 25% with curX 800 gives
        // 1000 - 800 = 200.
        int x = (int)(objC.x / 100.0 * zoomPerc);
        int y = (int)(objC.y / 100.0 * zoomPerc);
        string sImgs = "";
        if (objC.smallAttach != null && objC.smallAttach.Images.Count > 0)
        {
          int i = 1;
          foreach (string simg in objC.smallAttach.Images.Keys)
          {
            sImgs += "  Attachment " + i + ": " + Path.GetFileName(simg) + "\r\n";
            // Each attachment key is both listed in the note text and collected as a file path to
            // attach to the mail.
            alImgs.Add(simg);
            i++;
          }
        }
        sposCurs += "  Original X: " + objC.x + " pixel    Original Y: " + objC.y + " pixel\r\n  X in image: " +
          (x - curX) + " pixel    Y in image: " + (y - curY) + " pixel\r\n" + sImgs + "  Desc: \r\n" + "    " +
          General.RTF2STR(objC.desc).Replace("\r\n", "\r\n    ") + "\r\n  ------------------\r\n";
      }
      // The top left corner is converted back to original pixels, e.g. curX 500 at 50% gives 1000;
      // tiffReduction of null or empty reads as full quality and 100, 66, 33 map to named levels.
      string info = "\r\n\r\n\r\n------- Image info by Very Large Image Manager v." + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "--------\r\n\r\n" +
  "Actual width:\t\t\t" + bmp.Width + " pixel\r\n" +
  "Actual height:\t\t\t" + bmp.Height + " pixel\r\n" +
  "Left top corner X:\t\t" + (int)((curX / zoomPerc) * 100) + " pixel\r\n" +
  "Left top corner Y:\t\t" + (int)((curY / zoomPerc) * 100) + " pixel\r\n" +
  "Zoom:\t\t\t\t" + (int)zoomPerc + " %\r\n\r\n" +
  "Import quality:\t\t\t" + (tiffReduction == null || tiffReduction.Equals("")
  ? "Full quality" : tiffReduction.Equals("100") ? "Good quality" : tiffReduction.Equals("66") ? "Medium quality" : tiffReduction.Equals("33") ? "Low quality" : "") + "\r\n" +
  "Original width:\t\t\t" + widthTiff + " pixel\r\n" +
  "Original height:\t\t\t" + heightTiff + " pixel\r\n" +
  "Original bits per pixel:\t\t" + bitXPixel + "\r\n" +
  "Original image name:\t\t" + tiffname + "\r\n" +
  "Original image size:\t\t" + tiffLength + " byte\r\n" +
  "Original creation date:\t\t" + tiffDatetime + "\r\n" +
  "Original description:\t\t" + tiffDesc +
  "\r\n\r\n" +
  (drawingObj ? "Note:\r\n" + sposCurs : "") +
  "------- VLIM - http://www.vlim-home.example --------\r\n";
      // The bitmap is released before the mail dialog opens; the PNG file stays on disk for the
      // message to attach.
      bmp.Dispose();
      MapiMailMessage message = new MapiMailMessage("", info);
      message.Files.Add(nomeImg);
      if (alImgs.Count > 0)
      {
        message.Files.AddRange(alImgs);
      }
      message.ShowDialog();
    }

    public static void SaveJpeg(string path, Image img, int quality)
    {
      // JPEG quality travels as a single Encoder.Quality parameter holding a long.
      EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
      ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");
      EncoderParameters encoderParams = new EncoderParameters(1);
      encoderParams.Param[0] = qualityParam;
      img.Save(path, jpegCodec, encoderParams);
    }

    /// <summary>
    /// Linear scan of the installed encoders, returning the first whose MIME type matches exactly,
    /// or null when none does.
    /// </summary>
    private static ImageCodecInfo GetEncoderInfo(String mimeType)
    {
      int j;
      ImageCodecInfo[] encoders;
      encoders = ImageCodecInfo.GetImageEncoders();
      for (j = 0; j < encoders.Length; ++j)
      {
        if (encoders[j].MimeType == mimeType)
        {
          return encoders[j];
        }
      }
      return null;
    }

    /// <summary>
    /// Same flow as the PNG mail handler, except the view is saved as a JPEG at the given quality.
    /// </summary>
    private void emailjpeg(int quality)
    {
      DirectoryInfo di = new DirectoryInfo(General.getRootPath());
      FileInfo[] rgFiles = di.GetFiles("ImgXMail*.*");
      foreach (FileInfo fi in rgFiles)
      {
        try
        {
          fi.Delete();
        }
        catch (Exception)
        {
        }
      }
      Bitmap bmp = getPosInTiff(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, zoomLevel, false);
      String nomeImg = General.getRootPath() + "ImgXMail" + DateTime.Now.Ticks + ".jpg";
      SaveJpeg(nomeImg, bmp, quality);
      string sposCurs = "";
      List<string> alImgs = new List<string> { };
      foreach (ObjToPaint objC in paintedObj)
      {
        int x = (int)(objC.x / 100.0 * zoomPerc);
        int y = (int)(objC.y / 100.0 * zoomPerc);
        string sImgs = "";
        if (objC.smallAttach != null && objC.smallAttach.Images.Count > 0)
        {
          int i = 1;
          foreach (string simg in objC.smallAttach.Images.Keys)
          {
            sImgs += "  Attachment " + i + ": " + Path.GetFileName(simg) + "\r\n";
            alImgs.Add(simg);
            i++;
          }
        }
        sposCurs += "  Original X: " + objC.x + " pixel    Original Y: " + objC.y + " pixel\r\n  X in image: " +
                   (x - curX) + " pixel    Y in image: " + (y - curY) + " pixel\r\n" + sImgs + "  Desc: \r\n" + "    " +
                   General.RTF2STR(objC.desc).Replace("\r\n", "\r\n    ") + "\r\n  ------------------\r\n";
      }
      string sQuality = "";
      // 100, 66 and 33 get names; any other value is shown as its number, e.g. 80 becomes "80".
      if (quality == 100)
      {
        sQuality = "High quality";
      }
      else if (quality == 66)
      {
        sQuality = "Medium quality";
      }
      else if (quality == 33)
      {
        sQuality = "Low quality";
      }
      else
      {
        sQuality = "" + quality;
      }
      string info = "\r\n\r\n\r\n------- Image info by Very Large Image Manager v." +
        Assembly.GetExecutingAssembly().GetName().Version.ToString() + "--------\r\n\r\n" +
        "Actual width:\t\t\t" + bmp.Width + " pixel\r\n" +
        "Actual height:\t\t\t" + bmp.Height + " pixel\r\n" +
        "Left top corner X:\t\t" + (int)((curX / zoomPerc) * 100) + " pixel\r\n" +
        "Left top corner Y:\t\t" + (int)((curY / zoomPerc) * 100) + " pixel\r\n" +
        "Zoom:\t\t\t\t" + (int)zoomPerc + " %\r\n" +
        "Jpeg quality:\t\t\t" + sQuality + "\r\n\r\n" +
        "Import quality:\t\t\t" + (tiffReduction == null || tiffReduction.Equals("")
        ? "Full quality" : tiffReduction.Equals("100") ? "Good quality" : tiffReduction.Equals("66") ? "Medium quality" : tiffReduction.Equals("33") ? "Low quality" : "") + "\r\n" +
        "Original width:\t\t\t" + widthTiff + " pixel\r\n" +
        "Original height:\t\t\t" + heightTiff + " pixel\r\n" +
        "Original bits per pixel:\t\t" + bitXPixel + "\r\n" +
        "Original image name:\t\t" + tiffname + "\r\n" +
        "Original image size:\t\t" + tiffLength + " byte\r\n" +
        "Original creation date:\t\t" + tiffDatetime + "\r\n" +
        "Original description:\t\t" + tiffDesc +
        "\r\n\r\n" +
        (drawingObj ? "Note:\r\n" + sposCurs : "") +
        "------- VLIM - http://www.vlim-home.example --------\r\n";
      bmp.Dispose();
      MapiMailMessage message = new MapiMailMessage("", info);
      message.Files.Add(nomeImg);
      if (alImgs.Count > 0)
      {
        message.Files.AddRange(alImgs);
      }
      message.ShowDialog();
    }

    private void infoImageToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Only one info window is open at a time; a click while it is still open does nothing.
      if (tiffInfo == null || tiffInfo.IsDisposed)
      {
        tiffInfo = new TiffInfo(widthTiff, heightTiff, bitXPixel, byteXPixel, tiffname, tiffLength, tiffDesc, tiffDatetime, tiffReduction);
        tiffInfo.Show(this);
      }
    }

    private void postjpeg(int quality)
    {
      DirectoryInfo di = new DirectoryInfo(General.getRootPath());
      FileInfo[] rgFiles = di.GetFiles("ImgXMail*.*");
      foreach (FileInfo fi in rgFiles)
      {
        try
        {
          fi.Delete();
        }
        catch (Exception)
        {
        }
      }
      int w = picImg.ClientSize.Width;
      // The region is limited to the zoomed image size, e.g. a 600 pixel wide zoomed image in an
      // 800 pixel box yields a 600 pixel wide JPEG.
      if (zoomImgWidth < w)
      {
        w = zoomImgWidth;
      }
      int h = picImg.ClientSize.Height;
      if (zoomImgHeight < h)
      {
        h = zoomImgHeight;
      }
      Bitmap bmp = getPosInTiff(curX, curY, w, h, zoomLevel, false);
      String nomeImg = General.getRootPath() + "ImgXMail" + DateTime.Now.Ticks + ".jpg";
      SaveJpeg(nomeImg, bmp, quality);
      bmp.Dispose();
      // The posting dialog receives the image description as text, the JPEG path and an audience
      // value.
      SentOnFacebook sent = new SentOnFacebook(tiffDesc, nomeImg, "EVERYONE");
      sent.ShowDialog(this);
    }

    public void postImage(string message, string filename, ProgressBar progress)
    {
      FacebookWinForm.FacebookDialog fbDialog = null;
      Facebook.FacebookClient fb = null;
      m_sFaceBookApplicationID = General.FacebookAppID;
      fbDialog = new FacebookWinForm.FacebookDialog();
      fbDialog.NavigateToLogin(m_sFaceBookApplicationID);
      // The login dialog is modal; when it closes without an OAuth result, the method ends without
      // any message.
      fbDialog.ShowDialog(this);

      if (fbDialog.FacebookOAuthResult != null)
      {
        if (fbDialog.FacebookOAuthResult.IsSuccess)
        {
          fb = new Facebook.FacebookClient(fbDialog.FacebookOAuthResult.AccessToken);
          m_sAccessToken = fbDialog.FacebookOAuthResult.AccessToken;

          bool bSuccessPost = false;
          // The loop repeats only after a proxy-related error where the user agreed to configure
          // the proxy and did not cancel; every other outcome sets bSuccessPost and ends it.
          while (!bSuccessPost)
          {
            try
            {
              //Get access token validation
              var acessTokenStatus = (Facebook.JsonObject)fb.Get("/me");

              // The request to /me comes first, so a token or connection problem throws before the
              // upload starts; a response containing "id" in any case counts as posted.
              string s = UploadPhoto(null, message, filename, null, m_sAccessToken, "EVERYONE", progress);
              if (s.ToLower().Contains("id"))
              {
                MessageBox.Show("Image post on your Facebook wall!", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
              else
              {
                MessageBox.Show("Image not post on your Facebook wall!", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
              }
              bSuccessPost = true;
            }
            catch (Exception ex)
            {
              // Errors are told apart by whether their message mentions a proxy, ignoring case.
              if (ex.Message.ToLower().Contains("proxy"))
              {
                if (MessageBox.Show(ex.Message + "\nDo you want to configure Proxy Settings?",
                  General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                {
                  FrmProxy frmProxy = new FrmProxy();
                  DialogResult dr = frmProxy.ShowDialog(this.Parent);
                  if (dr == System.Windows.Forms.DialogResult.Cancel)
                  {
                    MessageBox.Show("Image not post on Facebook wall.", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bSuccessPost = true;
                  }
                }
                else
                {
                  bSuccessPost = true;
                  MessageBox.Show("Image not post on Facebook wall.", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
              }
              else
              {
                MessageBox.Show(ex.Message, General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                bSuccessPost = true;
              }
            }
          }
        }
        else
        {
          MessageBox.Show(fbDialog.FacebookOAuthResult.ErrorDescription, General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
      }
    }

    public string Encode(string str)
    {
      // Create a regex that matches any character not in the allowed character range.
      String allowedChars = String.Format("0-9a-zA-Z{0}",
                                      Regex.Escape("-_.!~*'()"));
      // Matches any single character outside letters, digits and -_.!~*'(), so each such character
      // is replaced on its own.
      Regex escapeRE = new Regex(String.Format("[^{0}]", allowedChars));

      // Create a MatchEvaluator delegate, which is a method that is called with a
      // Match instance as argument, and returns the encoded result.
      MatchEvaluator evaluator = new MatchEvaluator(EncodeEvaluator);

      // Call the regular expression with the evaluator to produce the escaped string.
      return escapeRE.Replace(str, evaluator);
    }

    // This method is called by the regular expression engine to translate a single match.
    public string EncodeEvaluator(Match match)
    {
      // Space becomes "+"; any other character becomes % plus its UTF-16 code in hex, e.g. "a b/c"
      // gives "a+b%2Fc" and 'é' gives %E9, not its UTF-8 bytes.
      if (match.Value == " ")
      {
        return "+";
      }
      return string.Format("%{0:X2}", Convert.ToInt32(match.Value[0]));
    }

    public string DecodeEvaluator(Match match)
    {
      // The two characters after % are read as a hex number and turned back into one character.
      return Convert.ToChar(int.Parse(match.Value.Substring(1), System.Globalization.NumberStyles.HexNumber)).ToString();
    }

    public string Decode(string str)
    {
      // "+" is turned into a space before %XX is decoded, so an encoded plus (%2B) becomes a
      // literal '+' and not a space; e.g. "a+b%2Fc" gives "a b/c".
      return Regex.Replace(str.Replace('+', ' '), "%[0-9a-zA-Z][0-9a-zA-Z]", new MatchEvaluator(DecodeEvaluator));
    }

    public Facebook.JsonObject CreateAlbum(string accessToken)
    {
      Facebook.FacebookClient fb = new Facebook.FacebookClient(accessToken);
      var param = new Dictionary<string, object>();
      param.Add("message", "Test VLIM");
      param.Add("name", "TEST VLIM");
      // Posts a fixed album name and message to /me/albums; the result is null when the response
      // is not a JsonObject.
      Facebook.JsonObject jobjects = fb.Post("/me/albums", param) as Facebook.JsonObject;
      return jobjects;
    }

    public Facebook.JsonObject UploadPhoto(string AlbumId, string accessToken, string FullImagePath)
    {
      Facebook.FacebookClient f = new Facebook.FacebookClient(accessToken);

      Facebook.FacebookMediaObject b = new Facebook.FacebookMediaObject
      {
        FileName = FullImagePath,
        ContentType = "image/jpeg"
      };

      // The whole file is read into memory and attached as a JPEG media object.
      var data = System.IO.File.ReadAllBytes(FullImagePath);
      b.SetValue(data);

      IDictionary<string, object> r = new Dictionary<string, object>();
      r.Add("name", "photo name");
      r.Add("message", "my message");
      r.Add("@file.jpg", b);
      // The photo is posted to the album's photos edge with a fixed name and message; a response
      // that is not a JsonObject comes back as null.
      return f.Post("/" + AlbumId + "/photos", r) as Facebook.JsonObject;
    }
  }
}

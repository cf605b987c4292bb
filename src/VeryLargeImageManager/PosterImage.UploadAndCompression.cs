/*
 * Part of the PosterImage form. It uploads a picture as a multipart POST to the Graph API photos
 * endpoint while driving a progress bar, and recompresses an image's BMP tiles to JPEG through a
 * temp folder, recording the reduction in the image's .elab file. It also handles the embedded web
 * page: a one-time version check and wrapping paragraph words in spans. Most menu handlers only
 * forward to shared actions such as emailjpeg, postjpeg, SetWallpaper or a donation prompt. The
 * form's fields donate, newversionAlertShown, checkNavigation and toolStripStatus are the state
 * these handlers share.
 */
namespace VeryLargeImageManager
{
    using BitMiracle.LibTiff.Classic;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Threading;

    public partial class PosterImage : Form
    {
        /// <summary>
        /// Builds the request body by hand, in this order: a text part for the encoded token, a
        /// text part for the message, the file part header, the raw file bytes, and then the
        /// closing boundary. The file bytes come from bytes, or from reading filename when bytes is
        /// null. filename is also sent as the part's filename attribute. The progress bar tracks
        /// the percentage of file bytes written, and the method returns the response body as
        /// unparsed text.
        /// </summary>
        public string UploadPhoto(string album_id, string message, string filename, byte[] bytes, string Token, string privacy, ProgressBar progress)
        {
            // The boundary is the current tick count in hex, so it changes on every call and is
            // unlikely to occur inside the file data.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");

            string apiUrl = "https://graph.facebook.com/";
            // With album_id "123" the photo goes to the 123/photos path under the base endpoint. A
            // null or empty album_id posts to the photos path directly.
            if (!String.IsNullOrEmpty(album_id))
            {
                apiUrl += album_id + "/";
            }
            apiUrl += "photos";

            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(apiUrl);
            // Sends the body at once instead of waiting for an interim 100 Continue reply.
            wr.ServicePoint.Expect100Continue = false;
            wr.Method = "POST";
            wr.UserAgent = "Mozilla/4.0 (compatible; Windows NT)";
            wr.ContentType = "multipart/form-data; boundary=" + boundary;
            // Each upload uses its own connection, which closes after the response.
            wr.KeepAlive = false;
            // Build up the post message 
            StringBuilder sb = new StringBuilder();
            // The placeholders are the boundary, the field name and the value. Each text part ends
            // with CRLF so the next boundary starts on its own line.
            string header = "--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n";

            // The token goes through Encode, while the message is inserted unchanged.
            sb.AppendFormat(header, boundary, "access_token", Encode(Token));

            sb.AppendFormat(header, boundary, "message", message);


            // The file part header ends with a blank line, so the raw bytes written next become
            // the part's content.
            header = "--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n";
            sb.AppendFormat(header, boundary, "source", filename, "application/octet-stream");

            // Build the trailing boundary string as a byte array
            // ensuring the boundary appears on a line by itself
            byte[] before = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
            // The leading CRLF ends the file data, and the trailing "--" marks the boundary as the
            // last one.
            byte[] after = System.Text.Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            // the file to send

            byte[] fileByte;
            if (bytes == null)
            {
                fileByte = File.ReadAllBytes(filename);
            }
            else
            {
                fileByte = bytes;
            }

            MemoryStream ms = new MemoryStream();
            ms.Write(fileByte, 0, fileByte.Length);
            long fileSize = ms.Length;
            // With buffering off, ContentLength must match the bytes written exactly. For example,
            // a 300-byte header, a 10,000-byte file and a 40-byte trailer give 10,340.
            long length = before.Length + fileSize + after.Length;
            wr.ContentLength = length;
            // Turn off buffering of the data sent to the remote server
            wr.AllowWriteStreamBuffering = false;
            // Opening the stream sends the headers, so ContentLength and AllowWriteStreamBuffering
            // must already be set.
            Stream requestStream = wr.GetRequestStream();

            // Write the data before the file
            requestStream.Write(before, 0, before.Length);

            // Write the file data
            byte[] buffer = new byte[Math.Min(BUFFER_SIZE, fileSize)];

            int b;
            int total = 0;

            // Seek to the start of the file to start reading from
            ms.Seek(0, SeekOrigin.Begin);
            // d is the percent that one byte represents. For a 200,000-byte file, d is 0.0005, so
            // after 50,000 bytes the bar shows 25, and it shows 100 once total equals fileSize.
            double d = 100d / fileSize;
            while ((b = ms.Read(buffer, 0, buffer.Length)) != 0)
            {

                requestStream.Write(buffer, 0, b);
                total += b;
                // The upload runs on the UI thread, and pumping messages here lets the progress
                // bar repaint between chunks.
                Application.DoEvents();
                int prog = (int)(d * total);
                progress.Value = prog;
                progress.Refresh();
            }

            // The trailer must follow the file bytes. Closing the stream completes the body before
            // the response is requested.
            requestStream.Write(after, 0, after.Length);
            requestStream.Close();
            // For HttpWebRequest, a non-success HTTP status surfaces as a WebException thrown from
            // GetResponse rather than as a returned response.
            HttpWebResponse resp = wr.GetResponse() as HttpWebResponse;

            StreamReader sr = new StreamReader(resp.GetResponseStream());
            string response = sr.ReadToEnd();
            sr.Close();
            resp.Close();
            return response;

        }

        //magnify and minify image
        private void picImg_MouseWheel(object sender, MouseEventArgs e)
        {
            // mouse wheel code
            if (e.Delta > 0)
            {
                // Wheel up finds the checked zoom item and clicks the one after it. If the checked
                // item is last, nothing happens. Every drop-down item is cast to
                // ToolStripMenuItem, so the list must hold only menu items.
                for (int i = 0; i < zoomToolStripDropDownButton.DropDownItems.Count; i++)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)zoomToolStripDropDownButton.DropDownItems[i];
                    if (item.Checked)
                    {
                        if (i + 1 < zoomToolStripDropDownButton.DropDownItems.Count)
                        {
                            zoomToolStripDropDownButton.DropDownItems[i + 1].PerformClick();
                        }
                        break;
                    }
                }
            }
            else
            {
                // Wheel down, or a Delta of zero, clicks the item before the checked one. For
                // example, checked index 2 clicks index 1, and index 0 stays as it is.
                for (int i = 0; i < zoomToolStripDropDownButton.DropDownItems.Count; i++)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)zoomToolStripDropDownButton.DropDownItems[i];
                    if (item.Checked)
                    {
                        if (i - 1 >= 0)
                        {
                            zoomToolStripDropDownButton.DropDownItems[i - 1].PerformClick();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Slides the info panel down 4 pixels per step, repainting in between, until its top is
        /// 100 pixels below the client area. For a client height of 500 and a top of 300, that
        /// takes 75 steps to reach 600.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            while (panInfo.Top < this.ClientSize.Height + 100)
            {
                panInfo.Top += 4;
                Application.DoEvents();
            }
        }

        private void toolStripStatusLabel1_MouseHover(object sender, EventArgs e)
        {
            activateBanner();
        }

        /// <summary>
        /// Every completed document gets the body hover handler attached. The version check only
        /// runs while no alert has yet been shown.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            checkNavigation = true;
            webBrowser1.Document.Body.MouseOver += new HtmlElementEventHandler(Body_MouseOver);
            // check if there is a new version

            if (!newversionAlertShown)
            {
                // A missing element, a non-numeric part or a newest version with more parts than
                // the current one throws, and the empty catch just skips the check.
                try
                {

                    // Runs only for the project's own page. The element's value is expected to be
                    // a prefix, a colon and then a dotted version, so "v:2.1.0" splits into 2, 1
                    // and 0.
                    if (e.Url.AbsoluteUri.Equals("http://www.vlim-author.example/vlim.htm"))
                    {
                        string versionnewest = webBrowser1.Document.GetElementById("vlimlatestversion").GetAttribute("value");
                        string[] versionnewestString = versionnewest.Substring(versionnewest.IndexOf(':') + 1).Split('.');
                        string versionCurrent = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                        string[] versionCurrentString = versionCurrent.Split('.');
                        bool shownewversion = false;
                        for (int i = 0; i < versionnewestString.Length; i++)
                        {
                            if (int.Parse(versionnewestString[i]) > int.Parse(versionCurrentString[i]))
                            {
                                shownewversion = true;
                                break;
                            }
                            // A lower part makes the published version older, whatever follows.
                            if (int.Parse(versionnewestString[i]) < int.Parse(versionCurrentString[i]))
                                break;
                        }
                        if (shownewversion)
                        {
                            // The flag is set before asking, so the prompt is not repeated on
                            // later page loads whatever the answer.
                            newversionAlertShown = true;

                            if (MessageBox.Show("A newest version of VLIM (version " + versionnewest.Substring(versionnewest.IndexOf(':') + 1) + ") is available, would you like to download it?", General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                MessageBox.Show("You need to uninstall the old version of VLIM from the Control Panel before installing the newest version! Don't forget to backup the catalogue, you can restore it later with the newest version of VLIM.", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Opens the download page in the default browser, passing the
                                // running assembly version as a query value.
                                System.Diagnostics.Process.Start("http://www.vlim-author.example?downloadVLIM=true&fromVLIM=" + versionCurrent);
                            }
                        }
                    }

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// On the first hover over a P element, it replaces the paragraph's HTML with one span per
        /// space-separated word. For example, "Zoom in here" becomes three spans. It hooks each
        /// span and then sets processed="true" so the paragraph is rewritten only once.
        /// </summary>
        private void Body_MouseOver(object sender, HtmlElementEventArgs e)
        {
            this.Focus();
            // here we suppose the tooltip is contained in <p> tags
            if (e.ToElement != null && e.ToElement.TagName == "P" && e.ToElement.GetAttribute("processed") != "true")
            {
                string[] words = e.ToElement.InnerHtml.Split(' ');
                e.ToElement.InnerHtml = "";
                for (int i = 0; i < words.Length; i++)
                {
                    e.ToElement.InnerHtml += "<span> " + words[i] + " </span>";
                }
                foreach (HtmlElement item in e.ToElement.GetElementsByTagName("span"))
                {
                    item.MouseOver += new HtmlElementEventHandler(span_MouseOver);
                }
                e.ToElement.SetAttribute("processed", "true");
            }
        }

        void span_MouseOver(object sender, HtmlElementEventArgs e)
        {
            // do nothing
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vlim-author.example/vlim.htm");
        }

        /// <summary>
        /// On Yes, shows the Donate dialog modally, then disposes it and clears the field. A new
        /// dialog is created only when no live one is held.
        /// </summary>
        private void copyImagePortionInClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You need to make a donation to activate this feature.\nWould you like to make a donation?", General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                if (donate == null || donate.IsDisposed)
                {
                    donate = new Donate(0);
                    donate.ShowDialog(this);
                    donate.Dispose();
                    donate = null;
                }
            }
        }

        /// <summary>
        /// Same donation prompt as the other copy-portion item.
        /// </summary>
        private void copyImagePortionInClipboardToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You need to make a donation to activate this feature.\nWould you like to make a donation?", General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                if (donate == null || donate.IsDisposed)
                {
                    donate = new Donate(0);
                    donate.ShowDialog(this);
                    donate.Dispose();
                    donate = null;
                }
            }
        }

        /// <summary>
        /// Empties the temp folder, creating it if needed, and reads the tiles to leave untouched
        /// from the image's .note file. Each remaining BMP tile is saved as JPEG into temp, the
        /// original is deleted, and the temp file is moved in under the original name. Finally the
        /// .elab file is rewritten with the reduction value.
        /// </summary>
        public void reduceImage(string imageName, int reduction)
        {
            // clean temp folder
            DirectoryInfo dt = new DirectoryInfo(General.getRootPath() + "temp\\");
            if (!dt.Exists)
                dt.Create();
            FileInfo[] ftemp = dt.GetFiles();
            foreach (FileInfo f in ftemp)
            {
                f.Delete();
                Application.DoEvents();
            }

            List<string> tilesnotresize = new List<string>();
            // The .note file sits in the images folder under the image's file name plus ".note".
            if (File.Exists(General.getRootPath() + "images\\" + Path.GetFileName(imageName) + ".note"))
            {
                // check for first tile removal                            
                StreamReader sr = new StreamReader(General.getRootPath() + "images\\" + Path.GetFileName(imageName) + ".note");

                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.StartsWith("••••Attach••••"))
                    {
                        // Substring(14) skips the marker, which is 14 characters long. The rest
                        // splits on '|' with empty entries dropped, so "a.1.bmp|a.2.bmp|" yields
                        // two tile names. Only the first marker line is used.
                        string[] tiledisabled = line.Substring(14).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string item in tiledisabled)
                        {
                            tilesnotresize.Add(item);
                        }
                        break;
                    }
                }
                sr.Close();
            }


            DirectoryInfo d = new DirectoryInfo(General.getRootPath() + "images\\");
            // For an image named "photo", the pattern is "photo.*bmp". The loop below then keeps
            // only names whose extension is exactly ".bmp" (a case-sensitive match) and drops
            // ".thumb." files.
            FileInfo[] f2 = d.GetFiles(Path.GetFileName(imageName + ".*" + "bmp"));

            // d1 is the percent per matched file. Because i is zero-based, four files show 0, 25,
            // 50 and 75, and the 100 is set after the loop.
            double d1 = 100d / f2.Length;
            //enumerate files               
            for (int i = 0; i < f2.Length; i++)
            {
                FileInfo fileInfo = f2[i];
                if (fileInfo.Extension.Equals(".bmp") && !fileInfo.FullName.Contains(".thumb.") && !tilesnotresize.Contains(Path.GetFileName(fileInfo.FullName)))
                {
                    // Image.FromFile keeps the file locked until the bitmap is disposed, so
                    // Dispose has to come before the tile is deleted.
                    Bitmap b = (Bitmap)Image.FromFile(fileInfo.FullName);
                    string savedName = General.getRootPath() + "temp\\" + Path.GetFileName(fileInfo.FullName);
                    // The temp copy keeps the tile's own name, so after the move the JPEG data
                    // sits under the original .bmp name.
                    SaveJpeg(Path.GetFullPath(savedName), b, reduction);
                    b.Dispose();

                    bool deleted = false;
                    int tries = 0;
                    // Retries the delete and the move. GC.Collect releases handles still held by
                    // unreferenced images. After 100 failed tries in all, a tile that another
                    // program keeps locked stays as it was.
                    while (deleted == false)
                    {
                        try
                        {
                            fileInfo.Delete();
                            deleted = true;
                        }
                        catch (Exception)
                        {
                            GC.Collect();
                            if (++tries >= 100) break;
                        }
                        Application.DoEvents();
                    }
                    FileInfo nf = new FileInfo(savedName);
                    bool moved = false;
                    while (moved == false)
                    {
                        try
                        {
                            // MoveTo fails when the destination exists, which is why the original
                            // tile is deleted first.
                            nf.MoveTo(fileInfo.FullName);
                            moved = true;
                        }
                        catch (Exception)
                        {
                            GC.Collect();
                            if (++tries >= 100) break;
                        }
                        Application.DoEvents();
                    }
                    toolStripStatus.Text = "Compressing image... " + (int)(i * d1) + "%";

                }
            }
            // set final percent at 100% by default
            toolStripStatus.Text = "Compressing image... " + 100 + "%";
            // adding end reduction percent value into elab file
            StreamReader sr3 = new StreamReader(General.getRootPath() + "images\\" + Path.GetFileName(imageName) + ".elab");
            StreamWriter sw = File.CreateText(General.getRootPath() + "images\\" + Path.GetFileName(imageName) + ".elab.new");
            for (int i = 0; i < 17; i++)
            {
                sw.WriteLine(sr3.ReadLine());
            }
            sw.WriteLine(reduction);
            sw.Flush();
            sw.Close();
            sr3.Close();

            // recopy file
            File.Delete(General.getRootPath() + "images\\" + Path.GetFileName(imageName) + ".elab");
            // File.Move also fails when the destination exists, so the old .elab is deleted first.
            File.Move(General.getRootPath() + "images\\" + Path.GetFileName(imageName) + ".elab.new",
          General.getRootPath() + "images\\" + Path.GetFileName(imageName) + ".elab");

            // Clears the status text once the .elab file is replaced.
            toolStripStatus.Text = "";
        }

        /// <summary>
        /// Same donation prompt as the copy-portion items.
        /// </summary>
        private void toolStripRSSFeeds_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You need to make a donation to activate this feature.\nWould you like to make a donation?", General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                if (donate == null || donate.IsDisposed)
                {
                    donate = new Donate(0);
                    donate.ShowDialog(this);
                    donate.Dispose();
                    donate = null;
                }
            }
        }

        /// <summary>
        /// Opens the proxy settings dialog modally over this form.
        /// </summary>
        private void proxySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmProxy fprox = new FrmProxy();
            fprox.ShowDialog(this);
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
        }

        /// <summary>
        /// Hovering this toolbar item gives the form focus, as do the hovers over the page body and
        /// the other toolbar items below.
        /// </summary>
        private void toolStrip2_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStripLabel2_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStripButton5_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStripLabel3_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void toolStripButton2_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Posts the image portion with 100 as postjpeg's argument.
        /// </summary>
        private void postImagePortionInYourFacebookWallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            postjpeg(100);
        }

        /// <summary>
        /// The menus below forward to the shared handlers, so each action has one implementation.
        /// </summary>
        private void postImagePortionInYourFacebookWallToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            postImagePortionInYourFacebookWallToolStripMenuItem_Click(sender, e);
        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveImagePortionToolStripMenuItem_Click(sender, e);
        }

        private void emailAsPNGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sendImagePortionViaEmailToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The low, medium and high quality items pass 33, 66 and 100 to emailjpeg.
        /// </summary>
        private void lowQualityToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            emailjpeg(33);
        }

        private void mediumQualityToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            emailjpeg(66);
        }

        private void highQualityToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            emailjpeg(100);
        }

        private void facebookWallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            postImagePortionInYourFacebookWallToolStripMenuItem_Click(sender, e);
        }

        private void wallpaperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetWallpaper();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            copyImagePortionInClipboardToolStripMenuItem_Click(sender, e);
        }

        private void clipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyImagePortionInClipboardToolStripMenuItem_Click(sender, e);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            saveImagePortionToolStripMenuItem_Click(sender, e);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            sendImagePortionViaEmailToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The context-menu email items pass the same 33, 66 and 100 as the main menu.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            emailjpeg(33);
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            emailjpeg(66);
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            emailjpeg(100);
        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            postImagePortionInYourFacebookWallToolStripMenuItem_Click(sender, e);
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            SetWallpaper();
        }

        private void makepuzzle()
        {

        }

        /// <summary>
        /// Same donation prompt as the copy-portion items.
        /// </summary>
        private void openWithToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You need to make a donation to activate this feature.\nWould you like to make a donation?", General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                if (donate == null || donate.IsDisposed)
                {
                    donate = new Donate(0);
                    donate.ShowDialog(this);
                    donate.Dispose();
                    donate = null;
                }
            }
        }

        /// <summary>
        /// Runs rundll32 on shell32.dll's OpenAs_RunDLL entry with the path appended, which shows
        /// the Windows "Open with" chooser. For example, the arguments become the System folder's
        /// shell32.dll, then ",OpenAs_RunDLL C:\x.jpg".
        /// </summary>
        public void ShowOpenWithDialog(string path)
        {
            string dialogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "shell32.dll");
            dialogPath = dialogPath + ",OpenAs_RunDLL " + path;
            Process.Start("rundll32.exe", dialogPath);
        }

        private void openWithToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openWithToolStripMenuItem_Click(sender, e);
        }

        private void picImg_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Disposes the components container only on explicit disposal, not from a finalizer,
        /// before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

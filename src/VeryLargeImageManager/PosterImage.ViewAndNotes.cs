/*
 * Pans and annotates a view onto a very large TIFF, and runs the form's menu commands. The view is
 * the bitmap pic, a window of the zoomed image whose top-left corner is curX, curY in zoomed
 * pixels. Dragging shifts pic in place and fetches only the newly exposed strips through
 * getPosInTiff. Notes in objsToPaint keep their position and size in original image pixels, and
 * every hit test and drawing step scales them by zoomPerc. Saving writes every note back to a
 * ".note" file next to the image. Every change of position or zoom is passed to the preview
 * minimap with setPos, so it stays in step with the main view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Diagnostics;

using System.Threading;

using BitMiracle.LibTiff.Classic;

using System.Drawing.Drawing2D;

namespace VeryLargeImageManager
{
    public partial class PosterImage : Form
    {
        /// <summary>
        /// Scrolls the view by the mouse delta: a positive difX means the pointer moved right, so
        /// the image content moves right and curX falls by difX. The existing pixels of pic are
        /// reused, and only the strips that come into view are read from the TIFF.
        /// </summary>
        private void picUpdate(int difX, int difY)
        {
            // While this flag is set, picImg_MouseMove does not start another pan.
            painting = true;

            // Near the left or top edge the shift is cut to the room that is left. For example,
            // with curX = 100 and difX = 150, difX becomes 100 and curX ends at 0.
            if (difX > 0)
                if (curX - difX < 0)
                    difX = curX;

            if (difY > 0)
                if (curY - difY < 0)
                    difY = curY;

            // Near the right or bottom edge the move on that axis is cancelled (set to 0) rather
            // than shortened. The test uses picImg.Width, not pic.Width.
            if (difX < 0)
                if (curX + picImg.Width - difX > zoomImgWidth)
                    difX = 0;

            if (difY < 0)
                if (curY + picImg.Height - difY > zoomImgHeight)
                    difY = 0;

            // The clone is the source for the shift. Drawing pic onto itself would read pixels
            // that the same draw is already overwriting.
            Bitmap newpic = (Bitmap)pic.Clone();

            Graphics g = Graphics.FromImage(pic);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            // Shifts the old content by the delta. The band this leaves uncovered is filled by the
            // strips below.
            g.DrawImage(newpic, difX, difY);
            newpic.Dispose();

            Bitmap curImage = null;
            // The four branches overlap where a delta is 0; the first one that matches runs. With
            // both deltas 0 nothing is fetched. Each branch fills a full-width horizontal strip
            // first, then a vertical strip that leaves out the corner the first strip already
            // covered.
            if (difX <= 0 && difY <= 0) // spostamento in alto a sinistra
            {
                if (-difY > 0)
                {
                    // The view moves down, so the new rows start at the old bottom edge, curY +
                    // pic.Height. For example, with a 800x600 pic and difY = -5, a 800x5 strip is
                    // drawn at y 595.
                    curImage = getPosInTiff(curX - difX, curY + pic.Height, pic.Width, -difY, zoomLevel, false);
                    g.DrawImage(curImage, 0, pic.Height + difY);
                    curImage.Dispose();
                }

                if (-difX > 0)
                {
                    // The right strip starts at the old right edge and sits below the y shift.
                    // With difX = -10 and difY = -5 on 800x600, it is 10x595 read at (curX + 800,
                    // curY + 5) and drawn at x 790.
                    curImage = getPosInTiff(curX + pic.Width, curY - difY, -difX, pic.Height + difY, zoomLevel, false);
                    g.DrawImage(curImage, pic.Width + difX, 0);
                    curImage.Dispose();
                }
            }
            else if (difX <= 0 && difY >= 0)  // spostamento in basso a sinistra
            {
                if (difY > 0)
                {
                    // The top strip comes from the new origin (curX - difX, curY - difY), whose
                    // top difY rows were not in the old view.
                    curImage = getPosInTiff(curX - difX, curY - difY, pic.Width, difY, zoomLevel, false);
                    g.DrawImage(curImage, 0, 0);
                    curImage.Dispose();
                }

                if (-difX > 0)
                {
                    // The right strip is drawn below the new top strip, so its height is
                    // pic.Height - difY.
                    curImage = getPosInTiff(curX + pic.Width, curY, -difX, pic.Height - difY, zoomLevel, false);
                    g.DrawImage(curImage, pic.Width + difX, difY);
                    curImage.Dispose();
                }
            }
            else if (difX >= 0 && difY <= 0)  // spostamento in alto a destra
            {
                if (-difY > 0)
                {
                    // Same bottom strip as the first branch. Its x is curX - difX, the new left
                    // edge after moving right.
                    curImage = getPosInTiff(curX - difX, curY + pic.Height, pic.Width, -difY, zoomLevel, false);
                    g.DrawImage(curImage, 0, pic.Height + difY);
                    curImage.Dispose();
                }

                if (difX > 0)
                {
                    // The left strip has difX columns and is read from the new origin. Its height
                    // leaves out the bottom strip already drawn.
                    curImage = getPosInTiff(curX - difX, curY - difY, difX, pic.Height + difY, zoomLevel, false);
                    g.DrawImage(curImage, 0, 0);
                    curImage.Dispose();
                }
            }
            else if (difX >= 0 && difY >= 0)  // spostamento in basso a destra
            {
                if (difY > 0)
                {
                    curImage = getPosInTiff(curX - difX, curY - difY, pic.Width, difY, zoomLevel, false);
                    g.DrawImage(curImage, 0, 0);
                    curImage.Dispose();
                }

                if (difX > 0)
                {
                    // The left strip starts at the old curY, because the top difY rows came with
                    // the top strip.
                    curImage = getPosInTiff(curX - difX, curY, difX, pic.Height - difY, zoomLevel, false);
                    g.DrawImage(curImage, 0, difY);
                    curImage.Dispose();
                }
            }

            // The origin is moved only after all strips are read, since every source rectangle
            // above is computed from the old curX and curY.
            curX -= difX;
            curY -= difY;

            g.Dispose();

            // Keeps the minimap rectangle on the new position.
            if (preview != null)
                if (!preview.IsDisposed)
                    preview.setPos(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);

            painting = false;
        }

        /// <summary>
        /// Pans while dragging, shows the pointer position in original image pixels, and, with
        /// notes on, shows the tooltip of the note under the pointer.
        /// </summary>
        private void picImg_MouseMove(object sender, MouseEventArgs e)
        {
            // Takes focus on every move, so the picture box gets keyboard input without a click.
            picImg.Focus();
            xClickM = e.X;
            yClickM = e.Y;

            // Dragging uses xClick and yClick as the anchor, and that anchor moves to the pointer
            // after each pan. Each call therefore pans only by the distance moved since the
            // previous event.
            if (clicked && !painting)
            {
                if (xClick != xClickM || yClick != yClickM)
                {
                    picUpdate(xClickM - xClick, yClickM - yClick);
                    xClick = xClickM;
                    yClick = yClickM;
                }
            }

            // x and y are pointer coordinates in the zoomed image, not in the control.
            int x = curX + xClickM;
            int y = curY + yClickM;

            // visualizzo le coordinate
            int x1 = (int)(x / zoomPerc * 100);
            // Converts to original pixels. For example, at zoom 50, a zoomed x of 300 is shown as
            // 600.
            int y1 = (int)(y / zoomPerc * 100);

            toolStripPos.Text = "x:" + x1.ToString("000000") + "px y:" + y1.ToString("000000") + "px ";

            // The position text is updated above, but the note overlay is skipped when the pointer
            // has not moved since the last event.
            if (xClickM == ooldx && yClickM == ooldy)
                return;

            ooldx = xClickM;
            ooldy = yClickM;

            // in overlay vedo se ci sono oggetti da vedere
            if (drawingObj)
            {
                bool hover = false;
                foreach (ObjToPaint o in objsToPaint)
                {
                    // The note's original coordinates are scaled to the zoomed image. With o.x =
                    // 1000, delta = 20 and zoom 50, objX = 500 and deltaObj = 10, so the hit box
                    // runs from x 490 to 510.
                    int objX = (int)((double)o.x / 100 * zoomPerc);
                    int objY = (int)((double)o.y / 100 * zoomPerc);
                    int deltaObj = (int)((double)o.delta / 100 * zoomPerc);

                    // The hit area is a square with half side deltaObj. The first note that
                    // matches wins, because of the break below.
                    if (x >= objX - deltaObj && x <= objX + deltaObj && y >= objY - deltaObj && y <= objY + deltaObj)
                    {
                        // The tooltip is rebuilt only when the hovered note changes. Staying on
                        // the same note just redraws the pointer triangles.
                        if (o != oldObjShown)
                        {
                            // The text is loaded as RTF when it holds the RTF marker past index 0,
                            // as in "{\rtf1...", where it sits at index 1.
                            if (o.desc.IndexOf("\\rtf") > 0)
                                txtToolTipRich.Rtf = o.desc;
                            else
                                txtToolTipRich.Text = o.desc;
                            panToolTip.Location = new Point(picImg.Left + 3, picImg.Top + 3);

                            const int MARGINTEXT = 3;
                            
                            // The gap between the control's outer and client height is added back,
                            // so the measured text fits inside the borders.
                            int MARGINFONT = txtToolTipRich.Height - txtToolTipRich.ClientSize.Height;
                            int fontHeight = General.CalculateRichTextHeight(o.desc);
                            int newheight = fontHeight + MARGINTEXT + MARGINFONT;
                            // The height is capped so the box ends 10 pixels above the form's
                            // client bottom.
                            if (!(txtToolTipRich.Top + newheight <= ClientSize.Height - 10))
                                newheight = ClientSize.Height - 10 - txtToolTipRich.Top;

                            txtToolTipRich.Height = newheight;

                            // With attachments, the panel grows by the attachment picture's
                            // height, and that picture sits just under the text.
                            if (o.smallAttach != null && o.smallAttach.Images.Count > 0)
                            {
                                panToolTip.Height = newheight + picAttach.Height;
                                picAttach.Top = txtToolTipRich.Height + 2;
                                picAttach.Visible = true;
                            }
                            else
                            {
                                panToolTip.Height = newheight;
                                picAttach.Visible = false;                                
                            }

                            panToolTip.Visible = true;
                            panToolTip.Refresh();

                            oldObjShown = o;
                        }

                        // The triangles are drawn on a copy, so pic itself stays free of overlay
                        // and can be shifted again by picUpdate.
                        Bitmap bufPic = (Bitmap)pic.Clone();

                        Graphics g = Graphics.FromImage(bufPic);
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;

                        // The lighter triangle links the panel's right edge to the note box's
                        // top-left corner. It is drawn only when the box lies to the right of the
                        // panel.
                        if (((objX - curX) -deltaObj> panToolTip.Width + 3))
                            g.FillPolygon(noteShadow, new Point[] { new Point(3 + panToolTip.Width, 3), new Point(objX -deltaObj- curX, objY -deltaObj- curY), new Point(3 + panToolTip.Width, 3 + panToolTip.Height) });

                        // The darker triangle links the panel's bottom edge to the same corner. It
                        // is drawn only when the box lies below the panel.
                        if ((objY - curY - deltaObj) > panToolTip.Height +3)   
                            g.FillPolygon(noteShadowDark, new Point[] { new Point(3, 3 + panToolTip.Height), new Point(objX - deltaObj - curX, objY - deltaObj - curY), new Point(3 + panToolTip.Width, 3 + panToolTip.Height) });
                       
                        g.Dispose();

                        // The copy shown for the previous move is released once replaced.
                        Image oldImage = picImg.Image;
                        picImg.Image = bufPic;
                        // The copy shown before is released, but pic itself is never released
                        // here, because it is the view's bitmap.
                        if (oldImage != null && oldImage != pic)
                            oldImage.Dispose();

                        hover = true;
                        break;
                    }
                }

                // With no note under the pointer, the plain pic is shown again and the overlay
                // copy is released. oldObjShown is reset, so hovering the same note again rebuilds
                // its tooltip.
                if (!hover)
                {
                    panToolTip.Visible = false;
                    if (picImg.Image != pic)
                    {
                        Image oldImage = picImg.Image;
                        picImg.Image = pic;
                        if (oldImage != null)
                            oldImage.Dispose();
                    }

                    oldObjShown = null;
                }
            }
            else
            {
                picImg.Image = pic;
                panToolTip.Visible = false;
            }

            picImg.Refresh();
        }

        /// <summary>
        /// Reads a new pic of the new client size at the current origin. Any exception is
        /// swallowed, and the picture box then keeps its previous image.
        /// </summary>
        private void PosterImage_Resize(object sender, EventArgs e)
        {
            try
            {
                pic = getPosInTiff(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, zoomLevel, false);

                picImg.Image = pic;
                picImg.Refresh();

                if (preview != null)
                    if (!preview.IsDisposed)
                    {
                        // A preview with no owner is shown as owned by this form before its
                        // position is set.
                        if (preview.Owner == null)
                            preview.Show(this);

                        preview.setPos(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);
                    }
                
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Disables the catalogue form, the toolbar and the picture during long operations. The
        /// import, backup, restore and reset commands below re-enable them with enableApp.
        /// </summary>
        public void disableApp()
        {
            fSelectFile.Enabled = false;
            toolStrip1.Enabled = false;
            picImg.Enabled = false;
        }
        public void enableApp()
        {
            fSelectFile.Enabled = true;
            toolStrip1.Enabled = true;
            picImg.Enabled = true;
        }

        /// <summary>
        /// Adds a note at noteX, noteY, the original-pixel point stored by the last right click.
        /// The point is tagged with the default size and highlight colour.
        /// </summary>
        private void addNewNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObjToPaint newObj = new ObjToPaint();
            newObj.x = noteX;
            newObj.y = noteY;
            newObj.delta = General.DELTAPOINT;
            newObj.color = General.HIGHLIGHTED_AREA_COLOR;

            // The note is added before the dialog opens, so its box is already drawn on the view
            // and the minimap while the user edits it.
            objsToPaint.Add(newObj);

            picImg.Invalidate();
            picImg.Update();

            if (preview != null)
                if (!preview.IsDisposed)
                {
                    preview.Invalidate();
                    preview.Update();
                }

            FrmNote frmNote = new FrmNote(noteX, noteY, toolStripTiffName.Text, newObj, false);
            // Cancel drops the provisional note. Otherwise the whole list is cleared and reloaded
            // from the image's note data through loadNote.
            if (frmNote.ShowDialog(this) == DialogResult.Cancel)
                objsToPaint.Remove(newObj);
            else
            {
                objsToPaint.Clear();
                loadNote(General.getRootPath() + "images\\" + toolStripTiffName.Text);                
            }

            picImg.Invalidate();
            picImg.Update();

            if (preview != null)
                if (!preview.IsDisposed)
                {
                    preview.Invalidate();
                    preview.Update();
                }
        }

        /// <summary>
        /// A right click opens the context menu. With notes shown, the menu items depend on whether
        /// the click lands on a note.
        /// </summary>
        private void picImg_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (pic != null)
                {
                    if (drawingObj)
                    {
                        // The click point is converted to original image pixels, the same unit as
                        // o.x, o.y and o.delta.
                        noteX = (int)((curX + e.X) / zoomPerc * 100);
                        noteY = (int)((curY + e.Y) / zoomPerc * 100);

                        // A click beyond the image's right or bottom edge opens no menu at all.
                        if (noteX > widthTiff) return;
                        if (noteY > heightTiff) return;

                        // By default only "add" is enabled. A hit below enables the edit items for
                        // that note.
                        attachmentsToolStripMenuItem.Enabled = false;
                        addNewNoteToolStripMenuItem.Enabled = true;
                        removeNoteToolStripMenuItem.Enabled = false;
                        modifyNoteToolStripMenuItem.Enabled = false;
                        copyNoteInClipboardToolStripMenuItem.Enabled = false;

                        foreach (ObjToPaint o in objsToPaint)
                        {                           
                            // The hit test is done in original pixels, so o.delta is used
                            // unscaled. selectedObj is left unchanged when no note is hit.
                            if (noteX >= o.x - o.delta &&
                                noteX <= o.x + o.delta &&
                                noteY >= o.y - o.delta &&
                                noteY <= o.y+ o.delta)
                            {
                                removeNoteToolStripMenuItem.Enabled = true;
                                modifyNoteToolStripMenuItem.Enabled = true;
                                copyNoteInClipboardToolStripMenuItem.Enabled = true;

                                selectedObj = o;

                                if (o.smallAttach != null)
                                    if (o.smallAttach.Images.Count > 0)
                                    {
                                        attachmentsToolStripMenuItem.Enabled = true;

                                        ToolStripMenuItem[] newMenuAttach = new ToolStripMenuItem[o.smallAttach.Images.Keys.Count];

                                        for (int i = 0; i < o.smallAttach.Images.Keys.Count; i++ )
                                        {
                                            newMenuAttach[i] = new ToolStripMenuItem();
                                            newMenuAttach[i].Enabled = true;
                                            // The menu item's name embeds the full attachment key
                                            // between "Open" and "ToolStripMenuItem".
                                            // attachment_Click gets the path back from that name.
                                            newMenuAttach[i].Name = "Open" + o.smallAttach.Images.Keys[i] + "ToolStripMenuItem";
                                            newMenuAttach[i].Image = o.smallAttach.Images[i];
                                            // The visible text shows only the file name. The image
                                            // at index i is taken to belong to key i.
                                            newMenuAttach[i].Text = "Open " + System.IO.Path.GetFileName(o.smallAttach.Images.Keys[i]);
                                            newMenuAttach[i].Click += new EventHandler(attachment_Click);
                                        }

                                        // The submenu is rebuilt from scratch on each click on a
                                        // note with attachments.
                                        attachmentsToolStripMenuItem.DropDownItems.Clear();
                                        attachmentsToolStripMenuItem.DropDownItems.AddRange(newMenuAttach);

                                        Array.Sort(newMenuAttach, delegate(ToolStripMenuItem a, ToolStripMenuItem b) { return a.Name.CompareTo(b.Name); });     
                                    }                               
                                break;
                            }
                        }
                    }
                    else
                    {
                        attachmentsToolStripMenuItem.Enabled = false;
                        addNewNoteToolStripMenuItem.Enabled = false;
                        removeNoteToolStripMenuItem.Enabled = false;
                        modifyNoteToolStripMenuItem.Enabled = false;
                        copyNoteInClipboardToolStripMenuItem.Enabled = false;
                    }

                    contextMenuPic.Show(picImg, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Opens an attachment by getting its path back from the menu item's name. It skips the 4
        /// characters of "Open" and takes Length - 21 characters, because 21 is 4 plus the 17 of
        /// "ToolStripMenuItem".
        /// </summary>
        void attachment_Click(object sender, EventArgs e)
        {
            string filename = ((ToolStripMenuItem)sender).Name.Substring(4, ((ToolStripMenuItem)sender).Name.Length - 21 );

            ProcessStartInfo Proc = new ProcessStartInfo();
            Proc.FileName = filename;
            Proc.WindowStyle = ProcessWindowStyle.Normal;
            
            System.Diagnostics.Process.Start(Proc); 
        }
        /// <summary>
        /// Draws an outline for each note that overlaps the view, in its own colour. It also
        /// rebuilds paintedObj with exactly the notes drawn.
        /// </summary>
        private void picImg_Paint(object sender, PaintEventArgs e)
        {
            if (drawingObj)
            {
                // The visible window is converted to original pixels, so it can be compared with
                // the note coordinates unscaled.
                int originalX = (int)(curX / zoomPerc * 100);
                int originalY = (int)(curY / zoomPerc * 100);
                int originalWidth = (int)(picImg.ClientSize.Width / zoomPerc * 100);
                int originalHeight = (int)(picImg.ClientSize.Height / zoomPerc * 100);

                paintedObj.Clear();

                // A note is drawn when at least one corner of its square lies inside the window. A
                // note whose corners all lie outside the view is skipped, even if it covers the
                // whole view.
                foreach (ObjToPaint o in objsToPaint)
                {
                    // Controllo se visibile
                    if (!((o.x - o.delta >= originalX && o.x - o.delta <= originalX + originalWidth && o.y - o.delta >= originalY && o.y - o.delta <= originalY + originalHeight) ||
                        (o.x + o.delta >= originalX && o.x + o.delta <= originalX + originalWidth && o.y - o.delta >= originalY && o.y - o.delta <= originalY + originalHeight) ||
                        (o.x + o.delta >= originalX && o.x + o.delta <= originalX + originalWidth && o.y + o.delta >= originalY && o.y + o.delta <= originalY + originalHeight) ||
                        (o.x - o.delta >= originalX && o.x - o.delta <= originalX + originalWidth && o.y + o.delta >= originalY && o.y + o.delta <= originalY + originalHeight)))
                        continue;
                    
                    int dlt = (int)((double)o.delta / 100 * zoomPerc);
                    int objX = (int)((double)o.x / 100 * zoomPerc);
                    int objY = (int)((double)o.y / 100 * zoomPerc);

                    // The square is scaled to the zoomed image and moved by the view origin. Its
                    // side is twice the scaled delta.
                    using (Pen pen = new Pen(o.color, 1))
                        e.Graphics.DrawRectangle(pen, new Rectangle(objX - curX - dlt, objY - curY - dlt, dlt * 2, dlt * 2));
                    paintedObj.Add(o);
                }
            }
        }

        /// <summary>
        /// Removes the selected note and deletes its attachment files that no remaining note lists
        /// before rewriting the notes file. Delete errors are ignored so one locked file does not
        /// stop the rest.
        /// </summary>
        private void removeNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want to delete this note?", General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The selected note is removed first, so the check below only counts the notes
                // that remain.
                objsToPaint.Remove(selectedObj);

                if (selectedObj.smallAttach != null)
                    if (selectedObj.smallAttach.Images.Count > 0)
                    {
                        // cancello gli attach
                        foreach (string f in selectedObj.smallAttach.Images.Keys)
                        {
                            // A file still listed by another note is kept.
                            if (objsToPaint.Exists(ot => ot.smallAttach != null && ot.smallAttach.Images.Keys.Contains(f)))
                                continue;
                            try
                            {
                                File.Delete(f);
                            }
                            catch (Exception)
                            { 
                            }
                        }
                    }

                // The notes file is rewritten from the remaining list.
                saveObjToPaint();

                picImg.Invalidate();
                picImg.Update();

                if (preview != null)
                    if (!preview.IsDisposed)
                    {
                        preview.Invalidate();
                        preview.Update();
                    }
            }
        }

        /// <summary>
        /// Edits the selected note in place. On OK it saves the list with that note as modObj, then
        /// reloads all notes from disk, replacing the objects in memory.
        /// </summary>
        private void modifyNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmNote frmNote = new FrmNote(noteX, noteY, toolStripTiffName.Text, selectedObj, true);
            if (frmNote.ShowDialog(this) == DialogResult.OK)
            {
                saveObjToPaint(selectedObj);

                picImg.Invalidate();
                picImg.Update();

                if (preview != null)
                    if (!preview.IsDisposed)
                    {
                        preview.Invalidate();
                        preview.Update();
                    }

                objsToPaint.Clear();
                loadNote(General.getRootPath() + "images\\" + toolStripTiffName.Text);
            }
        }

        /// <summary>
        /// Salva le note sul file
        /// </summary>
        /// <param name="modObj">oggetto modificato</param>
        public void saveObjToPaint(ObjToPaint modObj=null)
        {
            // The notes file is the image's path with its extension changed to ".note". It is
            // overwritten each time, not appended to.
            string pathObj = Path.ChangeExtension(General.getRootPath() + "images\\" + toolStripTiffName.Text, ".note");
            StreamWriter sw = new StreamWriter(pathObj, false);

            // The writer is closed even when copying an attachment fails, so the notes written
            // before it are kept and the file is released.
            try
            {
                // For each note, files that drop out of a new attachment set are deleted first.
                // Then the note's record is written.
                foreach (ObjToPaint o in objsToPaint)
                {
                    if (o.smallAttach != null)
                        if (o.smallAttach.Images.Count > 0)
                        {
                            // cancello gli attach
                            foreach (string f in o.smallAttach.Images.Keys)
                            {
                                // se c'e' ed in "o" non c'e' allora lo devo cancellare
                                bool existsInOthers = false;
                                // Deletion happens only when a new set exists and no longer
                                // contains the file. A file still listed by any other note's
                                // current set is kept.
                                if (o.newSmallAttach != null)
                                    if (!o.newSmallAttach.Images.ContainsKey(f))
                                    {
                                        foreach (ObjToPaint ot in objsToPaint)
                                            if (ot != o)
                                                if (ot.smallAttach != null)
                                                    if (ot.smallAttach.Images.Keys.Contains(f))
                                                        existsInOthers = true;
                                        if (!existsInOthers)
                                            try
                                            {
                                                File.Delete(f);
                                            }
                                            catch (Exception)
                                            { 
                                            }
                                    }
                            }
                        }

                    // The attachment line is the marker, then each file name followed by "|", then
                    // CRLF. A note with no attachments has no such line.
                    string attach = "";
                    if (o.newSmallAttach != null && o.newSmallAttach.Images.Count > 0)
                        {
                            attach += "••••Attach••••";
                            // aggiungo gli attach
                            foreach (string f in o.newSmallAttach.Images.Keys)
                            {
                                // copio solo se non c'e' ancora
                                if (!Path.GetDirectoryName(f).Equals(General.getRootPath() + "images",StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // An existing copy is deleted first. If that delete fails,
                                    // File.Copy with overwrite set still replaces it.
                                    if (File.Exists(General.getRootPath() + "images\\" + Path.GetFileNameWithoutExtension(toolStripTiffName.Text) + "." + Path.GetFileName(f)))
                                    {
                                        try
                                        {
                                            File.Delete(General.getRootPath() + "images\\" + Path.GetFileNameWithoutExtension(toolStripTiffName.Text) + "." + Path.GetFileName(f));
                                        }
                                        catch (Exception)
                                        { 
                                        }
                                    }

                                    File.Copy(f, General.getRootPath() + "images\\" + Path.GetFileNameWithoutExtension(toolStripTiffName.Text) + "." + Path.GetFileName(f), true);
                                    // Setting only the Archive attribute clears every other
                                    // attribute of the copy, read-only included.
                                    File.SetAttributes(General.getRootPath() + "images\\" + Path.GetFileNameWithoutExtension(toolStripTiffName.Text) + "." + Path.GetFileName(f), FileAttributes.Archive);

                                    attach += Path.GetFileNameWithoutExtension(toolStripTiffName.Text) + "." + Path.GetFileName(f) + "|";
                                }
                                else
                                    attach += Path.GetFileName(f) + "|";
                            }
                            attach += "\r\n";

                            // The new sets become the current ones and are then cleared. A later
                            // save therefore writes them through the branch below without copying
                            // them again.
                            o.smallAttach = o.newSmallAttach;
                            o.largeAttach = o.newLargeAttach;

                            o.newSmallAttach = null;
                            o.newLargeAttach = null;
                        }else if(modObj!=o)                        
                            if (o.smallAttach != null)
                                if (o.smallAttach.Images.Count > 0)                
                                {
                                    attach += "••••Attach••••";
                                    // aggiungo gli attach
                                    foreach (string f in o.smallAttach.Images.Keys)
                                        attach += Path.GetFileName(f) + "|";                        
                     
                                    attach += "\r\n";   
                                }                     
                
                    // Each record is x, y, alpha, red, green, blue and delta on their own lines,
                    // the optional attachment line, the description, and then General.END_NOTE,
                    // followed by WriteLine's line end.
                    sw.WriteLine(
                                 o.x + "\r\n" +
                                 o.y + "\r\n" +
                                 o.color.A + "\r\n" +  // Alpha
                                 o.color.R + "\r\n" +  // Red
                                 o.color.G + "\r\n" +  // Green
                                 o.color.B + "\r\n" +  // Blue
                                 o.delta + "\r\n" +
                                 attach +
                                 o.desc + "\r\n" +
                                 General.END_NOTE);
                }
            }
            finally
            {
                sw.Flush();
                sw.Close();
            }

            // se non ci sono piu' oggetti cancello il tasto
            if (new FileInfo(pathObj).Length == 0)
                for (int i = 0; i < fileImportedData.Length; i++)
                    if (fileImportedData[i].selected)
                    {
                        fileImportedData[i].hasNotes = false;
                        if (fSelectFile.pan0.BackColor == Color.White)
                            fSelectFile.lblNote0.Visible = false;
                        else if (fSelectFile.pan1.BackColor == Color.White)
                            fSelectFile.lblNote1.Visible = false;
                        else if (fSelectFile.pan2.BackColor == Color.White)
                            fSelectFile.lblNote2.Visible = false;
                        else if (fSelectFile.pan3.BackColor == Color.White)
                            fSelectFile.lblNote3.Visible = false;
                        else if (fSelectFile.pan4.BackColor == Color.White)
                            fSelectFile.lblNote4.Visible = false;
                        break;
                    }            
        }

        /// <summary>
        /// Annulla tutti processi in esecuzione
        /// </summary>      
        public void closeAll()
        {
            // Waits for the background thread to finish, so it does not touch cached tiles while
            // they are disposed.
            if (threadUpdate != null)
                if (threadUpdate.IsAlive)
                    threadUpdate.Join();

            // cancello le immagini dalla memoria
            clearDicBmp();
            // The cleared cache is replaced with a fresh dictionary.
            dicBmp = new Dictionary<Point, Bitmap>();
                       
            // cancello finestre di preview
            if (preview != null)
                if (!preview.IsDisposed)
                {
                    // The minimap's bitmaps are disposed before the window is closed. All three
                    // are assumed to be non-null here.
                    preview.background.Dispose();
                    preview.background = null;
                    preview.BackgroundImage.Dispose();
                    preview.BackgroundImage = null;
                    preview.tempb.Dispose();
                    preview.tempb = null;
                    preview.Close();
                    preview.Dispose();
                    preview = null;
                }

            if (tiffInfo != null)
                if (!tiffInfo.IsDisposed)
                {
                    tiffInfo.Close();
                    tiffInfo.Dispose();
                    tiffInfo = null;
                }

            // se c'e' una immagine uso la preview & co altrimenti no
            previewToolStripMenuItem1.Enabled = false;
            addNewNoteToolStripMenuItem.Enabled = false;
            tiffInfoToolStripMenuItem1.Enabled = false;
            tiffCatalogueToolStripMenuItem.Enabled = false;
            zoomToolStripDropDownButton.Enabled = false;
            sendToToolStripMenuItem.Enabled = false;
                    

            objsToPaint.Clear();
            // pic is set to null before the image is disposed, because the picture box usually
            // shows pic itself.
            pic = null;
            if (picImg.Image != null)
            {
                picImg.Image.Dispose();
                picImg.Image = null;
                picImg.Refresh();
            }

            // azzero le informazioni del tiff
            toolStripTiffName.Text = "";
            toolStripStatus.Text = "";
            toolStripDim.Text = "";
        }

        /// <summary>
        /// Disposes every cached tile, which releases its file, and empties the cache.
        /// </summary>
        public void clearDicBmp()
        {
            foreach (Point p in dicBmp.Keys)
                dicBmp[p].Dispose();
            dicBmp.Clear();
        }

        /// <summary>
        /// Disposes the form and ends the process with exit code 0, so anything else still running
        /// stops too.
        /// </summary>
        private void PosterImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose();
            Environment.Exit(0);            
        }
        /// <summary>
        /// Importa TIFF
        /// </summary>
        /// <param name="reduction">valore di riduzione del file risultante</param>
        public void importTiff(int reduction, string fileToImport = null)
        {
            // The UI is locked for the whole import. selectFile gets the TIFF format constant, and
            // the RAW import below gets RAW.
            disableApp();
            selectFile(TIFF, reduction, fileToImport);
            enableApp();
        }

        /// <summary>
        /// Importa RAW
        /// </summary>
        /// <param name="reduction">valore di riduzione del file risultante</param>
        public void importRaw(int reduction, string fileToImport = null)
        {
            disableApp();
            selectFile(RAW, reduction, fileToImport);
            enableApp();
        }
        /// <summary>
        /// After a backup or restore, the menu is rebuilt and the catalogue selection form is shown
        /// again.
        /// </summary>
        public void backupCatalogue(FileInfo[] filesToBackup)
        {
            disableApp();
            backupCat(filesToBackup);
            makeMenu("");
            enableApp();
            fSelectFile.show(this, null);            
        }
        public void restoreCatalogue(List<string> lstImages, string fileToImport = null)
        {
            disableApp();
            restoreCat(lstImages, fileToImport);
            makeMenu("");
            enableApp();
            fSelectFile.show(this, null); 
        }
        private void tiffCatalogueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSelectFile.show(this, null);
        }

        private void importTiffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importTiff(0);
        }

        private void tiffInfoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only one info window exists at a time. A new one is made only when none is open or
            // the last one was closed.
            if (tiffInfo == null || tiffInfo.IsDisposed)
            {
                tiffInfo = new TiffInfo(widthTiff, heightTiff, bitXPixel, byteXPixel, tiffname, tiffLength, tiffDesc, tiffDatetime, tiffReduction);
                tiffInfo.Show(this);
            }
        }

        private void previewToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (preview == null || preview.IsDisposed)
            {
                // The thumbnail is the image's file name in the images folder with ".thumb.bmp" in
                // place of its extension, so "x.tif" becomes "x.thumb.bmp". Bitmap.FromFile keeps
                // that file open while the bitmap lives, which is why closeAll disposes the
                // preview's bitmaps.
                preview = new Preview((Bitmap)Bitmap.FromFile(Path.GetFullPath(Path.ChangeExtension(General.getRootPath() + "images\\" + Path.GetFileName(toolStripTiffName.Text), ".thumb.bmp"))),
                                        widthTiff,
                                        heightTiff,
                                        objsToPaint);
                preview.Text = "Minimap - Zoom " + (int)zoomPerc + "%";
                preview.Show(this);
                preview.setPos(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);
            }
        }

        private void viewNotesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Toggles the overlay. The paint handlers of the view and the minimap read drawingObj.
            drawingObj = !drawingObj;
            viewNotesToolStripMenuItem1.Checked = drawingObj;

            picImg.Invalidate();
            picImg.Update();

            if (preview != null)
                if (!preview.IsDisposed)
                {
                    preview.Invalidate();
                    preview.Update();
                }
        }

        /// <summary>
        /// Closes the current image, releases the catalogue thumbnails so their files are free, and
        /// deletes every file in the images folder. It then starts a new, empty catalogue form.
        /// </summary>
        public void resetToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            disableApp();

            closeAll();

            toolStripStatus.Text = "Resetting catalogue... ";


            // provocato dal fatto che non avevo fatto il Dispose() di "fSelectFile" o "picFile#"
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
            fSelectFile.Dispose();

            DirectoryInfo di = new DirectoryInfo(General.getRootPath() + "images\\");

            FileInfo[] files = di.GetFiles();
            // Progress uses i, not i + 1. With 4 files, perc is 25, and deleting file index 2
            // shows 50 %. With no files the loop never runs, so the infinite perc is never used.
            double perc = 100d / files.Length;

            for (int i = 0; i < files.Length; i++)
            {
                FileInfo f = files[i];

                bool cancellato = false;
                int tries = 0;
                // A delete is retried: each failure forces a collection to release finalizable
                // handles, and DoEvents keeps the window responsive. A file still held after 100
                // tries, by another program, is left with its error shown.
                while (!cancellato)
                    try
                    {
                        f.Delete();
                        cancellato = true;
                        toolStripStatus.Text = "Resetting catalogue... " + (int)(perc * i) + " %";
                    }
                    catch (Exception ex)
                    {
                        GC.Collect();
                        // After the 100th failure the error is shown, and the loop moves on to the
                        // next file.
                        if (++tries == 100)
                        {
                            MessageBox.Show(ex.Message, General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                    finally
                    {
                        Application.DoEvents();
                    }
            }

            toolStripStatus.Text = "";
            // A new selection form replaces the disposed one. pointFileList is reset to the start
            // of the list.
            fSelectFile = new FrmSelectFile();
            pointFileList = 0;
            makeMenu("");

            MessageBox.Show("Catalogue resetted!", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            enableApp();

            fSelectFile.show(this, null);
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Dispose();
            Environment.Exit(0);
        }

        /// <summary>
        /// Switches to 100 % zoom. It waits for the background thread and drops the cached tiles,
        /// which belong to the old zoom.
        /// </summary>
        private void zoom100ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double oldZoomPerc = zoomPerc;

            zoom100ToolStripMenuItem.Checked = true;
            zoom75ToolStripMenuItem.Checked = false;
            zoom50ToolStripMenuItem.Checked = false;
            zoom25ToolStripMenuItem.Checked = false;
            zoom12ToolStripMenuItem.Checked = false;

            if (threadUpdate != null)
                if (threadUpdate.IsAlive)
                    threadUpdate.Join();

            // cancello dicBmp
            clearDicBmp();

            zoomLevel = 1;
            zoomPerc = 100;

            // The origin is rescaled by the ratio of the new to the old percentage. For example,
            // curX 600 at 50 % becomes 1200 at 100 %.
            curX = (int)(curX / oldZoomPerc * 100.0 / 100.0 * zoomPerc);
            curY = (int)(curY / oldZoomPerc * 100.0 / 100.0 * zoomPerc);

            if (curX < 0) curX = 0;
            if (curY < 0) curY = 0;

            // The zoomed size keeps the image's aspect ratio. With widthTiff 10000 and heightTiff
            // 5000 at 75 %, the width is 7500 and the height is 7500 / 100 * 50 = 3750.
            zoomImgWidth = (int)(widthTiff / 100.0 * zoomPerc);
            zoomImgHeight = (int)(zoomImgWidth / 100.0 * (100.0 / widthTiff * heightTiff));

            // The origin is pulled back so the view does not run past the zoomed image. If the
            // image is smaller than the view, the origin becomes 0.
            if (curX + picImg.ClientSize.Width > zoomImgWidth)
            {
                curX = zoomImgWidth - picImg.ClientSize.Width;
                if (curX < 0) curX = 0;
            }

            if (curY + picImg.ClientSize.Height > zoomImgHeight)
            {
                curY = zoomImgHeight - picImg.ClientSize.Height;
                if (curY < 0) curY = 0;
            }
      
            // Any failure while reading the new view is swallowed. The zoom fields and checked
            // items stay at the new values.
            try
            {
                pic = getPosInTiff(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, zoomLevel, false);

                // ridisegno l'immagine
                if (preview != null)
                    if (!preview.IsDisposed)
                    {
                        preview.setPos(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);
                        preview.Text = "Minimap - Zoom 100%";
                    }

                picImg.Image = pic;
                picImg.Refresh();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same steps as the 100 % handler, for 75 % with zoomLevel 2.
        /// </summary>
        private void zoom75ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double oldZoomPerc = zoomPerc;

            zoom100ToolStripMenuItem.Checked = false;
            zoom75ToolStripMenuItem.Checked = true;
            zoom50ToolStripMenuItem.Checked = false;
            zoom25ToolStripMenuItem.Checked = false;
            zoom12ToolStripMenuItem.Checked = false;
            
            if (threadUpdate != null)
                if (threadUpdate.IsAlive)
                    threadUpdate.Join();

            // cancello dicBmp
            clearDicBmp();

            zoomLevel = 2;
            zoomPerc = 75;

            // Rescaled as above. For example, curX 1000 at 100 % becomes 750 at 75 %.
            curX = (int)(curX / oldZoomPerc * 100.0 / 100.0 * zoomPerc);
            curY = (int)(curY / oldZoomPerc * 100.0 / 100.0 * zoomPerc);

            if (curX < 0) curX = 0;
            if (curY < 0) curY = 0;

            zoomImgWidth = (int)(widthTiff / 100.0 * zoomPerc);
            zoomImgHeight = (int)(zoomImgWidth / 100.0 * (100.0 / widthTiff * heightTiff));

            if (curX + picImg.ClientSize.Width > zoomImgWidth)
            {
                curX = zoomImgWidth - picImg.ClientSize.Width;
                if (curX < 0) curX = 0;
            }

            if (curY + picImg.ClientSize.Height > zoomImgHeight)
            {
                curY = zoomImgHeight - picImg.ClientSize.Height;
                if (curY < 0) curY = 0;
            }

            try
            {
                pic = getPosInTiff(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, zoomLevel, false);

                // ridisegno l'immagine
                if (preview != null)
                    if (!preview.IsDisposed)
                    {
                        preview.setPos(curX, curY, picImg.ClientSize.Width, picImg.ClientSize.Height, widthTiff, heightTiff, (int)zoomPerc);
                        preview.Text = "Minimap - Zoom 75%";
                    }

                picImg.Image = pic;
                picImg.Refresh();
            }
            catch (Exception)
            { }
        }
    }

}

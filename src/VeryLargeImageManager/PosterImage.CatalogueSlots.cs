/*
 * Fills one page of five thumbnail slots on the fSelectFile form from the imported-file list,
 * starting at the index it is given. makeListFile walks slots 0 to 4 with one counter that it
 * raises between blocks. For each slot it reads the file's path from fileImported and its metadata
 * from fileImportedData at the same index, so the two arrays must stay aligned. A slot that has a
 * file gets a scaled thumbnail loaded from a companion .thumb.bmp file, plus its name,
 * description, dimensions, byte size, notes mark, selection mark and quality label. It also gets a
 * rebuilt compress menu whose choices depend on the current reduction. A slot past the end of the
 * list has its controls hidden and its menu disabled.
 */
namespace VeryLargeImageManager
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Security.Cryptography;
    using System.Resources;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using BitMiracle.LibTiff.Classic;
    using System.Windows.Media;
    using System.Windows.Interop;
    using System.Windows;
    using System.Windows.Controls;

    using System.Windows.Forms;

    using Facebook;


    /// <summary>
    /// PosterImage class show the selezion file form
    /// </summary>
    public partial class PosterImage : Form
    {
        /// <summary>
        /// Make the image list.
        /// </summary>
        /// <param name="pos"></param>
        public void makeListFile(int pos)
        {
            // Clears every slot's selection mark before any slot is filled. The SelectPan calls
            // below only ever add marks, so calling this after them would wipe the marks just set.
            // Without it, a slot whose new file is not selected would keep the mark from the
            // previous call.
            fSelectFile.deselectAllPan();

            // pos is the index of the file for slot 0 and must not be negative. fileImportedData
            // is read with the same index, so it needs at least as many entries as fileImported.
            // Example with 7 files and pos 5: slots 0 and 1 show files 5 and 6, and slots 2 to 4
            // take the hide branch.
            if (pos < fileImported.Length)
            {
                // The thumbnail comes from a file beside the image, with the last extension
                // replaced by .thumb.bmp, so D:\maps\city.tif is shown from
                // D:\maps\city.thumb.bmp. If that file is missing, Image.FromFile throws and the
                // slots after this one are not updated. getProportionateBitmap fits the bitmap to
                // the picture box's client area.
                fSelectFile.picFile0.Image = getProportionateBitmap((Bitmap)System.Drawing.Image.FromFile(Path.ChangeExtension(fileImported[pos].FullName, ".thumb.bmp")), fSelectFile.picFile0.ClientSize.Width, fSelectFile.picFile0.ClientSize.Height);
                // Shows only the file name, without its folder and last extension, so
                // D:\maps\city.tif appears as city.
                fSelectFile.lblFile0.Text = Path.GetFileNameWithoutExtension(fileImported[pos].FullName);
                // A null description becomes an empty string, so the box always receives a value
                // and the caret line below can read its Length.
                fSelectFile.textFile0.Text = fileImportedData[pos].desc != null ? fileImportedData[pos].desc : "";
                // Puts the caret after the last character, so typing in the box adds to the end of
                // the description. It must follow the Text assignment, because it uses the new
                // text's length.
                fSelectFile.textFile0.SelectionStart = fSelectFile.textFile0.Text.Length;
                fSelectFile.textFile0.Visible = true;
                fSelectFile.picFile0.Visible = true;
                fSelectFile.lblFile0.Visible = true;
                fSelectFile.TAction0.Visible = true;
                fSelectFile.lblTX0.Visible = true;
                fSelectFile.lblX0.Visible = true;
                // A zero width gives a blank label rather than 0. Otherwise the "#,###" format
                // inserts the current culture's group separator, so 12500 becomes "12,500 pixel"
                // in an English culture.
                fSelectFile.lblX0.Text = fileImportedData[pos].width != 0 ? fileImportedData[pos].width.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTY0.Visible = true;
                fSelectFile.lblY0.Visible = true;
                fSelectFile.lblY0.Text = fileImportedData[pos].height != 0 ? fileImportedData[pos].height.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTSize0.Visible = true;
                fSelectFile.lblSize0.Visible = true;
                // Size follows the same rule as width and height: 0 shows nothing, and 3456789
                // shows "3,456,789 byte".
                fSelectFile.lblSize0.Text = fileImportedData[pos].size != 0 ? fileImportedData[pos].size.ToString("#,###") + " byte" : "";
                
                // The notes mark follows hasNotes both ways. A mark shown for an earlier file in
                // this slot is hidden again when the new file has no notes.
                fSelectFile.lblNote0.Visible = fileImportedData[pos].hasNotes;

                // Marks the slot only if the file was selected. Since deselectAllPan has already
                // cleared all marks, an unselected file needs no call here.
                if(fileImportedData[pos].selected)
                    fSelectFile.SelectPan(0);

                // Maps the reduction string to a quality name: null or empty gives Full, "100"
                // gives Good, "66" gives Medium, "33" gives Low, and any other value gives a blank
                // label. The null test comes first and || stops there, so Equals is never called
                // on a null reduction.
                fSelectFile.lblQuality0.Text = fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals("") ? "Full" : (fileImportedData[pos].reduction.Equals("100") ? "Good" : (fileImportedData[pos].reduction.Equals("66") ? "Medium" : (fileImportedData[pos].reduction.Equals("33") ? "Low" : "")));
                fSelectFile.lblQuality0.Visible = true;

                // Rebuilds the drop-down on every call. Without this Clear, calling the method
                // again for the same slot would keep adding items and Click handlers to the same
                // menu.
                fSelectFile.compressToToolStripMenuItem0.DropDownItems.Clear();
                // Only targets below the current quality are offered. A Full file gets Best,
                // Medium and Low, a "100" file gets Medium and Low, and a "66" file gets only Low.
                // Any other value, including "33", leaves the menu empty and disabled.
                if (fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals(""))
                {
                    fSelectFile.compressToToolStripMenuItem0.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "BestToolStripMenuItem";
                    tsmi.Text = "Best Quality with Jpeg compression";
                    // Every item in slot 0's menu is wired to tsmi0_Click. The item names and
                    // texts are the same in all five slots, so the handler is what tells the slots
                    // apart.
                    tsmi.Click += new System.EventHandler(this.tsmi0_Click);
                    fSelectFile.compressToToolStripMenuItem0.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi0_Click);
                    fSelectFile.compressToToolStripMenuItem0.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi0_Click);
                    fSelectFile.compressToToolStripMenuItem0.DropDownItems.Add(tsmi);
                }
                else if (fileImportedData[pos].reduction.Equals("100"))
                {

                    // A file already at "100" is not offered the Best entry, only the two lower
                    // targets.
                    fSelectFile.compressToToolStripMenuItem0.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi0_Click);
                    fSelectFile.compressToToolStripMenuItem0.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi0_Click);
                    fSelectFile.compressToToolStripMenuItem0.DropDownItems.Add(tsmi);

                }
                else if (fileImportedData[pos].reduction.Equals("66"))
                {
                    // At "66", Low is the only lower target left, so the menu holds a single item.
                    fSelectFile.compressToToolStripMenuItem0.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi0_Click);
                    fSelectFile.compressToToolStripMenuItem0.DropDownItems.Add(tsmi);

                }
                else
                {
                    // Reached for "33" and for any value not listed, such as "50". The menu was
                    // cleared above, so it ends up both empty and disabled.
                    fSelectFile.compressToToolStripMenuItem0.Enabled = false;

                }

            }
            else
            {
                // Past the end of the list, the slot's controls are hidden but not cleared. Their
                // old image and texts stay on the hidden controls until a later call fills the
                // slot again.
                fSelectFile.compressToToolStripMenuItem0.Enabled = false;
                fSelectFile.picFile0.Visible = false;
                fSelectFile.lblFile0.Visible = false;
                fSelectFile.TAction0.Visible = false;
                fSelectFile.textFile0.Visible = false;
                fSelectFile.lblTX0.Visible = false;
                fSelectFile.lblX0.Visible = false;
                fSelectFile.lblTY0.Visible = false;
                fSelectFile.lblY0.Visible = false;
                fSelectFile.lblTSize0.Visible = false;
                fSelectFile.lblSize0.Visible = false;
                // The notes mark is hidden here too, because the hasNotes line is skipped for empty slots.
                fSelectFile.lblNote0.Visible = false;
                fSelectFile.lblQuality0.Visible = false;
            } // end of if (pos < fileImported.Length)

            // Moves to the file for the next slot. Over the whole method, the five slots cover the
            // original pos through pos + 4.
            pos++;

            if (pos < fileImported.Length)
            {
                // Slot 1 repeats slot 0's steps, using the controls numbered 1 and the handler
                // tsmi1_Click.
                fSelectFile.picFile1.Image = getProportionateBitmap((Bitmap)System.Drawing.Image.FromFile(Path.ChangeExtension(fileImported[pos].FullName, ".thumb.bmp")), fSelectFile.picFile1.ClientSize.Width, fSelectFile.picFile1.ClientSize.Height);
                fSelectFile.lblFile1.Text = Path.GetFileNameWithoutExtension(fileImported[pos].FullName);
                fSelectFile.textFile1.Text = fileImportedData[pos].desc != null ? fileImportedData[pos].desc : "";
                fSelectFile.textFile1.SelectionStart = fSelectFile.textFile1.Text.Length;
                fSelectFile.picFile1.Visible = true;
                fSelectFile.lblFile1.Visible = true;
                fSelectFile.TAction1.Visible = true;
                fSelectFile.textFile1.Visible = true;
                fSelectFile.lblTX1.Visible = true;
                fSelectFile.lblX1.Visible = true;
                fSelectFile.lblX1.Text = fileImportedData[pos].width != 0 ? fileImportedData[pos].width.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTY1.Visible = true;
                fSelectFile.lblY1.Visible = true;
                fSelectFile.lblY1.Text = fileImportedData[pos].height != 0 ? fileImportedData[pos].height.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTSize1.Visible = true;
                fSelectFile.lblSize1.Visible = true;
                fSelectFile.lblSize1.Text = fileImportedData[pos].size != 0 ? fileImportedData[pos].size.ToString("#,###") + " byte" : "";
                // picBox0 belongs to slot 1, not slot 0. From slot 1 on, each slot N shows picBox
                // N-1 and hides it in its else branch, while slot 0 has no such box.
                fSelectFile.picBox0.Visible = true;
                fSelectFile.lblNote1.Visible = fileImportedData[pos].hasNotes;
                // SelectPan takes the slot number, not the file index. With pos 5, file 6 sits in
                // slot 1 and is marked with SelectPan(1).
                if(fileImportedData[pos].selected)
                    fSelectFile.SelectPan(1);

                // With reduction "66" this label shows Medium, and the menu below gets only the
                // Low entry.
                fSelectFile.lblQuality1.Text = fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals("") ? "Full" : (fileImportedData[pos].reduction.Equals("100") ? "Good" : (fileImportedData[pos].reduction.Equals("66") ? "Medium" : (fileImportedData[pos].reduction.Equals("33") ? "Low" : "")));
                fSelectFile.lblQuality1.Visible = true;

                // Cleared before the branch, so a slot that goes from a Full file to a "33" file
                // keeps none of the three earlier entries.
                fSelectFile.compressToToolStripMenuItem1.DropDownItems.Clear();
                if (fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals(""))
                {
                    fSelectFile.compressToToolStripMenuItem1.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "BestToolStripMenuItem";
                    tsmi.Text = "Best Quality with Jpeg compression";
                    // Slot 1's items go to tsmi1_Click, so a click there acts on the file shown in
                    // slot 1.
                    tsmi.Click += new System.EventHandler(this.tsmi1_Click);
                    fSelectFile.compressToToolStripMenuItem1.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi1_Click);
                    fSelectFile.compressToToolStripMenuItem1.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi1_Click);
                    fSelectFile.compressToToolStripMenuItem1.DropDownItems.Add(tsmi);
                }
                else if (fileImportedData[pos].reduction.Equals("100"))
                {

                    fSelectFile.compressToToolStripMenuItem1.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi1_Click);
                    fSelectFile.compressToToolStripMenuItem1.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi1_Click);
                    fSelectFile.compressToToolStripMenuItem1.DropDownItems.Add(tsmi);

                }
                else if (fileImportedData[pos].reduction.Equals("66"))
                {
                    fSelectFile.compressToToolStripMenuItem1.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi1_Click);
                    fSelectFile.compressToToolStripMenuItem1.DropDownItems.Add(tsmi);

                }
                else
                {
                    fSelectFile.compressToToolStripMenuItem1.Enabled = false;

                }
            }
            else
            {
                // Hide branch for slot 1. Once one slot is empty every later slot is empty too,
                // because pos only grows, so with a single file only slot 0 stays visible.
                fSelectFile.compressToToolStripMenuItem1.Enabled = false;
                fSelectFile.picFile1.Visible = false;
                fSelectFile.lblFile1.Visible = false;
                fSelectFile.TAction1.Visible = false;
                fSelectFile.textFile1.Visible = false;
                fSelectFile.lblTX1.Visible = false;
                fSelectFile.lblX1.Visible = false;
                fSelectFile.lblTY1.Visible = false;
                fSelectFile.lblY1.Visible = false;
                fSelectFile.lblTSize1.Visible = false;
                fSelectFile.lblSize1.Visible = false;
                // Hidden with slot 1, as it is shown with it.
                fSelectFile.picBox0.Visible = false;
                fSelectFile.lblNote1.Visible = false;
                fSelectFile.lblQuality1.Visible = false;
            } // end of if (pos < fileImported.Length)

            // pos now points at the file for slot 2, which is the original pos plus 2.
            pos++;

            if (pos < fileImported.Length)
            {
                // Slot 2 follows the same steps with the controls numbered 2 and tsmi2_Click. If
                // this thumbnail load throws, slots 0 and 1 are already filled, and slots 2 to 4
                // keep whatever they held before this call.
                fSelectFile.picFile2.Image = getProportionateBitmap((Bitmap)System.Drawing.Image.FromFile(Path.ChangeExtension(fileImported[pos].FullName, ".thumb.bmp")), fSelectFile.picFile2.ClientSize.Width, fSelectFile.picFile2.ClientSize.Height);
                fSelectFile.lblFile2.Text = Path.GetFileNameWithoutExtension(fileImported[pos].FullName);
                fSelectFile.textFile2.Text = fileImportedData[pos].desc != null ? fileImportedData[pos].desc : "";
                fSelectFile.textFile2.SelectionStart = fSelectFile.textFile2.Text.Length;
                fSelectFile.picFile2.Visible = true;
                fSelectFile.lblFile2.Visible = true;
                fSelectFile.TAction2.Visible = true;
                fSelectFile.textFile2.Visible = true;
                fSelectFile.lblTX2.Visible = true;
                fSelectFile.lblX2.Visible = true;
                fSelectFile.lblX2.Text = fileImportedData[pos].width != 0 ? fileImportedData[pos].width.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTY2.Visible = true;
                fSelectFile.lblY2.Visible = true;
                fSelectFile.lblY2.Text = fileImportedData[pos].height != 0 ? fileImportedData[pos].height.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTSize2.Visible = true;
                fSelectFile.lblSize2.Visible = true;
                fSelectFile.lblSize2.Text = fileImportedData[pos].size != 0 ? fileImportedData[pos].size.ToString("#,###") + " byte" : "";
                fSelectFile.picBox1.Visible = true;
                // As in the other slots, the notes mark is set on every fill, not only turned on.
                fSelectFile.lblNote2.Visible = fileImportedData[pos].hasNotes;

                // Marked through SelectPan(2) whatever the file's index in fileImported is.
                if(fileImportedData[pos].selected) 
                    fSelectFile.SelectPan(2);

                // With reduction "33" this label shows Low, and the branch below disables the
                // menu.
                fSelectFile.lblQuality2.Text = fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals("") ? "Full" : (fileImportedData[pos].reduction.Equals("100") ? "Good" : (fileImportedData[pos].reduction.Equals("66") ? "Medium" : (fileImportedData[pos].reduction.Equals("33") ? "Low" : "")));
                fSelectFile.lblQuality2.Visible = true;

                // Clears the old entries before rebuilding, as in the earlier slots.
                fSelectFile.compressToToolStripMenuItem2.DropDownItems.Clear();
                if (fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals(""))
                {
                    fSelectFile.compressToToolStripMenuItem2.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "BestToolStripMenuItem";
                    tsmi.Text = "Best Quality with Jpeg compression";
                    // Slot 2's items are wired to tsmi2_Click.
                    tsmi.Click += new System.EventHandler(this.tsmi2_Click);
                    fSelectFile.compressToToolStripMenuItem2.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi2_Click);
                    fSelectFile.compressToToolStripMenuItem2.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi2_Click);
                    fSelectFile.compressToToolStripMenuItem2.DropDownItems.Add(tsmi);
                }
                else if (fileImportedData[pos].reduction.Equals("100"))
                {

                    fSelectFile.compressToToolStripMenuItem2.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi2_Click);
                    fSelectFile.compressToToolStripMenuItem2.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi2_Click);
                    fSelectFile.compressToToolStripMenuItem2.DropDownItems.Add(tsmi);

                }
                else if (fileImportedData[pos].reduction.Equals("66"))
                {
                    fSelectFile.compressToToolStripMenuItem2.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi2_Click);
                    fSelectFile.compressToToolStripMenuItem2.DropDownItems.Add(tsmi);

                }
                else
                {
                    // Disabled for "33" or an unlisted value such as "50". For "50" the quality
                    // label above is also blank.
                    fSelectFile.compressToToolStripMenuItem2.Enabled = false;

                }
            }
            else
            {
                // Hide branch for slot 2, which also hides picBox1, since that box is shown only
                // together with slot 2.
                fSelectFile.compressToToolStripMenuItem2.Enabled = false;
                fSelectFile.picFile2.Visible = false;
                fSelectFile.lblFile2.Visible = false;
                fSelectFile.TAction2.Visible = false;
                fSelectFile.textFile2.Visible = false;
                fSelectFile.lblTX2.Visible = false;
                fSelectFile.lblX2.Visible = false;
                fSelectFile.lblTY2.Visible = false;
                fSelectFile.lblY2.Visible = false;
                fSelectFile.lblTSize2.Visible = false;
                fSelectFile.lblSize2.Visible = false;
                // Hidden with slot 2, as it is shown with it.
                fSelectFile.picBox1.Visible = false;
                fSelectFile.lblNote2.Visible = false;
                fSelectFile.lblQuality2.Visible = false;
            }

            // Moves to the file for slot 3, which is the original pos plus 3.
            pos++;
            if (pos < fileImported.Length)
            {
                // Slot 3 uses the controls numbered 3, the extra box picBox2, and the handler
                // tsmi3_Click.
                fSelectFile.picFile3.Image = getProportionateBitmap((Bitmap)System.Drawing.Image.FromFile(Path.ChangeExtension(fileImported[pos].FullName, ".thumb.bmp")), fSelectFile.picFile3.ClientSize.Width, fSelectFile.picFile3.ClientSize.Height);
                fSelectFile.lblFile3.Text = Path.GetFileNameWithoutExtension(fileImported[pos].FullName);
                fSelectFile.textFile3.Text = fileImportedData[pos].desc != null ? fileImportedData[pos].desc : "";
                fSelectFile.textFile3.SelectionStart = fSelectFile.textFile3.Text.Length;
                fSelectFile.picFile3.Visible = true;
                fSelectFile.lblFile3.Visible = true;
                fSelectFile.TAction3.Visible = true;
                fSelectFile.textFile3.Visible = true;
                fSelectFile.lblTX3.Visible = true;
                fSelectFile.lblX3.Visible = true;
                // Width, height and size use the same blank-when-zero rule as the other slots.
                fSelectFile.lblX3.Text = fileImportedData[pos].width != 0 ? fileImportedData[pos].width.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTY3.Visible = true;
                fSelectFile.lblY3.Visible = true;
                fSelectFile.lblY3.Text = fileImportedData[pos].height != 0 ? fileImportedData[pos].height.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTSize3.Visible = true;
                fSelectFile.lblSize3.Visible = true;
                fSelectFile.lblSize3.Text = fileImportedData[pos].size != 0 ? fileImportedData[pos].size.ToString("#,###") + " byte" : "";
                fSelectFile.picBox2.Visible = true;
                fSelectFile.lblNote3.Visible = fileImportedData[pos].hasNotes;
                
                // Adds slot 3's mark through SelectPan(3). An unselected file relies on the
                // deselectAllPan call at the top.
                if(fileImportedData[pos].selected) 
                    fSelectFile.SelectPan(3);
                    
                // A null or empty reduction reads as Full here, matching the three-entry menu
                // built below.
                fSelectFile.lblQuality3.Text = fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals("") ? "Full" : (fileImportedData[pos].reduction.Equals("100") ? "Good" : (fileImportedData[pos].reduction.Equals("66") ? "Medium" : (fileImportedData[pos].reduction.Equals("33") ? "Low" : "")));
                fSelectFile.lblQuality3.Visible = true;

                // The menu must be cleared before the branch, because the "33" and unknown cases
                // add nothing and rely on it being empty.
                fSelectFile.compressToToolStripMenuItem3.DropDownItems.Clear();
                if (fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals(""))
                {
                    fSelectFile.compressToToolStripMenuItem3.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "BestToolStripMenuItem";
                    tsmi.Text = "Best Quality with Jpeg compression";
                    // Slot 3's items are wired to tsmi3_Click.
                    tsmi.Click += new System.EventHandler(this.tsmi3_Click);
                    fSelectFile.compressToToolStripMenuItem3.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi3_Click);
                    fSelectFile.compressToToolStripMenuItem3.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi3_Click);
                    fSelectFile.compressToToolStripMenuItem3.DropDownItems.Add(tsmi);
                }
                else if (fileImportedData[pos].reduction.Equals("100"))
                {

                    fSelectFile.compressToToolStripMenuItem3.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi3_Click);
                    fSelectFile.compressToToolStripMenuItem3.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi3_Click);
                    fSelectFile.compressToToolStripMenuItem3.DropDownItems.Add(tsmi);

                }
                else if (fileImportedData[pos].reduction.Equals("66"))
                {
                    fSelectFile.compressToToolStripMenuItem3.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi3_Click);
                    fSelectFile.compressToToolStripMenuItem3.DropDownItems.Add(tsmi);

                }
                else
                {
                    // Disabled for "33" and unlisted values, leaving slot 3 with no compress
                    // choices.
                    fSelectFile.compressToToolStripMenuItem3.Enabled = false;

                }
            }
            else
            {
                // Hide branch for slot 3. It is reached whenever fewer than four files remain from
                // the original pos.
                fSelectFile.compressToToolStripMenuItem3.Enabled = false;
                fSelectFile.picFile3.Visible = false;
                fSelectFile.lblFile3.Visible = false;
                fSelectFile.TAction3.Visible = false;
                fSelectFile.textFile3.Visible = false;
                fSelectFile.lblTX3.Visible = false;
                fSelectFile.lblX3.Visible = false;
                fSelectFile.lblTY3.Visible = false;
                fSelectFile.lblY3.Visible = false;
                fSelectFile.lblTSize3.Visible = false;
                fSelectFile.lblSize3.Visible = false;
                // Hidden with slot 3, as it is shown with it.
                fSelectFile.picBox2.Visible = false;
                fSelectFile.lblNote3.Visible = false;
                fSelectFile.lblQuality3.Visible = false;

            }

            // Moves to the file for slot 4, the last slot, which is the original pos plus 4.
            pos++;
            if (pos < fileImported.Length)
            {
                // Slot 4 uses the controls numbered 4, the extra box picBox3, and the handler
                // tsmi4_Click.
                fSelectFile.picFile4.Image = getProportionateBitmap((Bitmap)System.Drawing.Image.FromFile(Path.ChangeExtension(fileImported[pos].FullName, ".thumb.bmp")), fSelectFile.picFile4.ClientSize.Width, fSelectFile.picFile4.ClientSize.Height);
                fSelectFile.lblFile4.Text = Path.GetFileNameWithoutExtension(fileImported[pos].FullName);
                fSelectFile.textFile4.Text = fileImportedData[pos].desc != null ? fileImportedData[pos].desc : "";
                fSelectFile.textFile4.SelectionStart = fSelectFile.textFile4.Text.Length;
                fSelectFile.picFile4.Visible = true;
                fSelectFile.lblFile4.Visible = true;
                fSelectFile.TAction4.Visible = true;
                fSelectFile.textFile4.Visible = true;
                fSelectFile.lblTX4.Visible = true;
                fSelectFile.lblX4.Visible = true;
                fSelectFile.lblX4.Text = fileImportedData[pos].width != 0 ? fileImportedData[pos].width.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTY4.Visible = true;
                fSelectFile.lblY4.Visible = true;
                fSelectFile.lblY4.Text = fileImportedData[pos].height != 0 ? fileImportedData[pos].height.ToString("#,###") + " pixel" : "";
                fSelectFile.lblTSize4.Visible = true;
                fSelectFile.lblSize4.Visible = true;
                fSelectFile.lblSize4.Text = fileImportedData[pos].size != 0 ? fileImportedData[pos].size.ToString("#,###") + " byte" : "";
                fSelectFile.picBox3.Visible = true;
                // Slot 4's notes mark follows its file's hasNotes flag, as in the other slots.
                fSelectFile.lblNote4.Visible = fileImportedData[pos].hasNotes;
                
                // Adds slot 4's mark through SelectPan(4).
                if(fileImportedData[pos].selected)
                    fSelectFile.SelectPan(4);
                    
                // Same quality mapping as the other slots: "" gives Full, "100" Good, "66" Medium,
                // "33" Low.
                fSelectFile.lblQuality4.Text = fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals("") ? "Full" : (fileImportedData[pos].reduction.Equals("100") ? "Good" : (fileImportedData[pos].reduction.Equals("66") ? "Medium" : (fileImportedData[pos].reduction.Equals("33") ? "Low" : "")));
                fSelectFile.lblQuality4.Visible = true;

                // Rebuilt from empty on every call, like the other four menus.
                fSelectFile.compressToToolStripMenuItem4.DropDownItems.Clear();
                if (fileImportedData[pos].reduction == null || fileImportedData[pos].reduction.Equals(""))
                {
                    fSelectFile.compressToToolStripMenuItem4.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "BestToolStripMenuItem";
                    tsmi.Text = "Best Quality with Jpeg compression";
                    // Slot 4's items are wired to tsmi4_Click.
                    tsmi.Click += new System.EventHandler(this.tsmi4_Click);
                    fSelectFile.compressToToolStripMenuItem4.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi4_Click);
                    fSelectFile.compressToToolStripMenuItem4.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi4_Click);
                    fSelectFile.compressToToolStripMenuItem4.DropDownItems.Add(tsmi);
                }
                else if (fileImportedData[pos].reduction.Equals("100"))
                {

                    fSelectFile.compressToToolStripMenuItem4.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "MediumToolStripMenuItem";
                    tsmi.Text = "Medium Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi4_Click);
                    fSelectFile.compressToToolStripMenuItem4.DropDownItems.Add(tsmi);
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi4_Click);
                    fSelectFile.compressToToolStripMenuItem4.DropDownItems.Add(tsmi);

                }
                else if (fileImportedData[pos].reduction.Equals("66"))
                {
                    fSelectFile.compressToToolStripMenuItem4.Enabled = true;

                    System.Windows.Forms.ToolStripMenuItem tsmi;
                    tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    tsmi.Enabled = true;
                    tsmi.Name = "LowToolStripMenuItem";
                    tsmi.Text = "Low Quality with Jpeg compression";
                    tsmi.Click += new System.EventHandler(this.tsmi4_Click);
                    fSelectFile.compressToToolStripMenuItem4.DropDownItems.Add(tsmi);
                }
                else
                {
                    // Disabled for "33" and unlisted values.
                    fSelectFile.compressToToolStripMenuItem4.Enabled = false;

                }
            }
            else
            {
                // Hide branch for slot 4. It runs whenever the original pos plus 4 is at or past
                // the end of fileImported.
                fSelectFile.compressToToolStripMenuItem4.Enabled = false;
                fSelectFile.picFile4.Visible = false;
                fSelectFile.lblFile4.Visible = false;
                fSelectFile.TAction4.Visible = false;
                fSelectFile.textFile4.Visible = false;
                fSelectFile.lblTX4.Visible = false;
                fSelectFile.lblX4.Visible = false;
                fSelectFile.lblTY4.Visible = false;
                fSelectFile.lblY4.Visible = false;
                fSelectFile.lblTSize4.Visible = false;
                fSelectFile.lblSize4.Visible = false;
                // Hidden with slot 4, as it is shown with it.
                fSelectFile.picBox3.Visible = false;
                fSelectFile.lblNote4.Visible = false;
                // This is the last step. pos is a value parameter, so the caller's index is left
                // unchanged by the increments above.
                fSelectFile.lblQuality4.Visible = false;
            }

        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    /// <summary>
    /// The catalogue: five slots of imported images, one page at a time. PosterImage keeps one
    /// instance and fills the slots (makeMenu, makeListFile); every command here goes back to it
    /// through its public members.
    /// </summary>
    public partial class FrmSelectFile : Form
    {
        /// <summary>The window given to show; every command acts on it.</summary>
        private PosterImage poster;
        private Panel[] pans;
        private Label[] lblFiles;
        private TextBox[] textFiles;

        public FrmSelectFile()
        {
            InitializeComponent();
            pans = new Panel[] { pan0, pan1, pan2, pan3, pan4 };
            lblFiles = new Label[] { lblFile0, lblFile1, lblFile2, lblFile3, lblFile4 };
            textFiles = new TextBox[] { textFile0, textFile1, textFile2, textFile3, textFile4 };
        }

        /// <summary>
        /// Shows the window owned by owner, or brings it to the front. fileToImport, when not
        /// null, is imported by its extension: .vlimb is a catalogue backup, .tif/.tiff a TIFF,
        /// anything else a RAW file.
        /// </summary>
        public void show(PosterImage owner, string fileToImport)
        {
            poster = owner;
            if (!this.Visible)
            {
                if (this.Owner != owner)
                    this.Owner = owner;
                this.Show();
            }
            else
            {
                this.Activate();
                this.BringToFront();
            }

            if (fileToImport != null)
            {
                string ext = Path.GetExtension(fileToImport).ToLowerInvariant();
                if (ext == ".vlimb")
                    poster.restoreCatalogue(new List<string>(), fileToImport);
                else if (ext == ".tif" || ext == ".tiff")
                    poster.importTiff(0, fileToImport);
                else
                    poster.importRaw(0, fileToImport);
            }
        }

        public void deselectAllPan()
        {
            foreach (Panel pan in pans)
                pan.BackColor = SystemColors.Control;
        }

        public void SelectPan(int i)
        {
            pans[i].BackColor = Color.White;
        }

        /// <summary>The slot index kept in the Tag of a slot's control or menu item.</summary>
        private static int slotOf(object sender)
        {
            object tag = sender is Control ? ((Control)sender).Tag : ((ToolStripItem)sender).Tag;
            return int.Parse((string)tag);
        }

        /// <summary>
        /// Writes a slot's description, if changed, as line 7 of the image's .elab file and into
        /// its catalogue entry. A description is one line there, so line breaks become spaces.
        /// </summary>
        private void saveDesc(int n)
        {
            FileData[] data = poster == null ? null : poster.fileImportedData;
            int pos = poster == null ? 0 : poster.pointFileList + n;
            if (data == null || pos >= poster.fileImported.Length)
                return;
            string text = textFiles[n].Text.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
            if (text == (data[pos].desc ?? ""))
                return;
            string file = General.getRootPath() + "images\\" + lblFiles[n].Text + ".elab";
            string[] lines = File.ReadAllLines(file);
            lines[6] = text;
            File.WriteAllLines(file, lines);
            data[pos].desc = text;
        }

        private void saveDescs()
        {
            for (int n = 0; n < textFiles.Length; n++)
                saveDesc(n);
        }

        private void textFile_Leave(object sender, EventArgs e)
        {
            saveDesc(slotOf(sender));
        }

        /// <summary>
        /// A description being typed is kept before a menu command refills the slots, and when
        /// the window loses activation (the main window's File > Exit ends the process at once).
        /// </summary>
        private void menu_MenuActivate(object sender, EventArgs e)
        {
            saveDescs();
        }

        /// <summary>The X only hides the window: PosterImage keeps and refills this instance.</summary>
        private void FrmSelectFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveDescs();
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void vScrollBListFile_ValueChanged(object sender, EventArgs e)
        {
            if (poster == null || poster.pointFileList == vScrollBListFile.Value)
                return;
            saveDescs();
            poster.pointFileList = vScrollBListFile.Value;
            poster.makeListFile(vScrollBListFile.Value);
        }

        /// <summary>Opens a slot's image, as the main menu's file items do, and marks it selected.</summary>
        private void open_Click(object sender, EventArgs e)
        {
            int n = slotOf(sender);
            saveDescs();
            string name = lblFiles[n].Text;
            poster.closeAll();
            poster.disableApp();
            poster.zoomLevel = 1;
            poster.zoomPerc = 100;
            poster.tiffCatalogueToolStripMenuItem.Enabled = true;
            poster.loadFile(name);
            poster.enableApp();
            foreach (FileData fd in poster.fileImportedData)
                fd.selected = false;
            poster.fileImportedData[poster.pointFileList + n].selected = true;
            deselectAllPan();
            SelectPan(n);
        }

        private void export_Click(object sender, EventArgs e)
        {
            string name = lblFiles[slotOf(sender)].Text;
            poster.backupCatalogue(new DirectoryInfo(General.getRootPath() + "images\\").GetFiles(name + ".*"));
        }

        /// <summary>The Import TIFF and Import RAW items; the Tag holds the JPEG quality, 0 for full.</summary>
        private void import_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            int reduction = int.Parse((string)item.Tag);
            if (item.OwnerItem == importRAWToolStripMenuItem)
                poster.importRaw(reduction);
            else
                poster.importTiff(reduction);
        }

        private void backupCatalogue_Click(object sender, EventArgs e)
        {
            poster.backupCatalogue(null);
        }

        private void importVLIMB_Click(object sender, EventArgs e)
        {
            poster.restoreCatalogue(new List<string>());
        }

        private void resetCatalogue_Click(object sender, EventArgs e)
        {
            poster.resetToolStripMenuItem1_Click(sender, e);
        }
    }
}

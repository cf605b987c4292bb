using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Etier.IconHelper;

namespace VeryLargeImageManager
{
    /// <summary>
    /// Writes a note's text and its attachments. A changed note is handed back through obj for
    /// the caller to save; a new one is saved here to the image's .note file, which the caller
    /// then reloads.
    /// </summary>
    public partial class FrmNote : Form
    {
        private string tiffName;
        private ObjToPaint obj;
        private bool modify;
        // Keyed by the attachment's full path. They are not the form's components, so they
        // outlive it in obj.
        private ImageList smallAttach = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        private ImageList largeAttach = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(32, 32) };

        public FrmNote(int x, int y, string tiffName, ObjToPaint obj, bool modify)
        {
            InitializeComponent();
            this.tiffName = tiffName;
            this.obj = obj;
            this.modify = modify;
            lvAttach.SmallImageList = smallAttach;
            lvAttach.LargeImageList = largeAttach;
            lblPosition.Text = "Note at x: " + obj.x + " px  y: " + obj.y + " px";
            if (modify)
            {
                // The same rule as the pop-up: RTF only when "\rtf" appears past the first
                // character.
                if (obj.desc.IndexOf("\\rtf") > 0)
                    rtbNote.Rtf = obj.desc;
                else
                    rtbNote.Text = obj.desc;
                if (obj.smallAttach != null)
                    foreach (string f in obj.smallAttach.Images.Keys)
                        addAttach(f);
            }
        }

        private void addAttach(string file)
        {
            if (smallAttach.Images.ContainsKey(file))
                return;
            smallAttach.Images.Add(file, IconReader.GetFileIcon(file, IconReader.IconSize.Small, false));
            largeAttach.Images.Add(file, IconReader.GetFileIcon(file, IconReader.IconSize.Large, false));
            lvAttach.Items.Add(file, Path.GetFileName(file), file);
        }

        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.CheckFileExists = true;
            dlgOpen.Multiselect = true;
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                foreach (string f in dlgOpen.FileNames)
                    addAttach(f);
        }

        private void btnRemoveAttach_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvAttach.SelectedItems)
            {
                smallAttach.Images.RemoveByKey(item.Name);
                largeAttach.Images.RemoveByKey(item.Name);
                lvAttach.Items.Remove(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            obj.desc = rtbNote.TextLength == 0 ? "" : rtbNote.Rtf;
            // The whole new set, even when empty: saveObjToPaint writes it in place of the old,
            // copying attachments from outside the images folder into it.
            obj.newSmallAttach = smallAttach;
            obj.newLargeAttach = largeAttach;
            if (!modify)
            {
                // A new note is already in the owner's list; the caller reloads it from the file,
                // and the catalogue reads its notes mark from the files again.
                ((PosterImage)Owner).saveObjToPaint();
                ((PosterImage)Owner).makeMenu(tiffName);
            }
            DialogResult = DialogResult.OK;
        }
    }
}

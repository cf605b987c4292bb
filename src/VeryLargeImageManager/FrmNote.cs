using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Etier.IconHelper;

namespace VeryLargeImageManager
{
    /// <summary>
    /// Writes a note's text and its attachments. A changed note is handed back through obj for
    /// the caller to save; a new one is appended here to the image's .note file, which the
    /// caller then reloads.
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
            if (modify)
            {
                // The whole new set, even when empty: saveObjToPaint writes it in place of the old.
                obj.newSmallAttach = smallAttach;
                obj.newLargeAttach = largeAttach;
            }
            else
                appendNote();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Appends the note to the .note file in the block that saveObjToPaint writes, copying
        /// attachments from outside the images folder into it under the image's name.
        /// </summary>
        private void appendNote()
        {
            string images = General.getRootPath() + "images\\";
            string attach = "";
            foreach (string f in smallAttach.Images.Keys)
            {
                string name = Path.GetFileName(f);
                if (!Path.GetDirectoryName(f).Equals(General.getRootPath() + "images", StringComparison.InvariantCultureIgnoreCase))
                {
                    name = Path.GetFileNameWithoutExtension(tiffName) + "." + name;
                    File.Copy(f, images + name, true);
                    File.SetAttributes(images + name, FileAttributes.Archive);
                }
                attach += name + "|";
            }
            if (!attach.Equals(""))
                attach = "••••Attach••••" + attach + "\r\n";

            using (StreamWriter sw = new StreamWriter(Path.ChangeExtension(images + tiffName, ".note"), true))
            {
                sw.WriteLine(obj.x + "\r\n" + obj.y + "\r\n" + obj.color.A + "\r\n" + obj.color.R + "\r\n" + obj.color.G + "\r\n" + obj.color.B + "\r\n" +
                             obj.delta + "\r\n" + attach + obj.desc + "\r\n" + General.END_NOTE);
            }
            // The catalogue reads its notes mark from the files again.
            ((PosterImage)Owner).makeMenu(tiffName);
        }
    }
}

/*
 * Drives the main window's notes end to end on the one UI thread of Ui.Run. Each test starts a
 * fresh window through Ui.Start with a Dialogs answerer and imports a generated TIFF. It then
 * adds, changes or removes notes by a right click on the view followed by a context menu item, and
 * WriteNote fills in the note dialog that this opens. Notes are read from the window's objsToPaint
 * list by reflection. Reopen closes and reloads the image so the later checks see what was written
 * out, not only what the window holds. The sending tests reuse TempFile, WriteNote and RightClick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VeryLargeImageManager.Tests
{
    /// <summary>
    /// Belongs to the "UI" collection with the other window tests, so xUnit runs them one after
    /// another; they share the catalogue folder that Ui.Start empties.
    /// </summary>
    [Collection("UI")]
    public class NotesTests
    {
        /// <summary>Answers the note editor: types the text, drops or adds attachments, OK.</summary>
        internal static bool WriteNote(Form f, string text, string attach, bool dropAttachments = false)
        {
            // Returning false for any other window leaves it to Dialogs, which answers a message
            // box with Yes and cancels anything else.
            if (!(f is FrmNote))
                return false;
            Ui.Get<RichTextBox>(f, "rtbNote").Text = text;
            // Every listed attachment is selected before the remove button is pressed; the modify
            // test relies on this to replace first.txt by third.txt.
            if (dropAttachments)
            {
                foreach (ListViewItem item in Ui.Get<ListView>(f, "lvAttach").Items)
                    item.Selected = true;
                Ui.Get<Button>(f, "btnRemoveAttach").PerformClick();
            }
            // addAttach is found by name through Ui.Call and gets the path as its only argument; a
            // null path adds nothing.
            if (attach != null)
                Ui.Call(f, "addAttach", attach);
            Ui.Get<Button>(f, "btnOK").PerformClick();
            return true;
        }

        /// <summary>
        /// The file's content is its own name, so a copy made elsewhere can be recognised by
        /// reading it back, as the first test does with memo.txt.
        /// </summary>
        internal static string TempFile(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, name);
            return path;
        }

        /// <summary>A right click at (x, y) of the view, then a click on the context menu's item.</summary>
        internal static void RightClick(PosterImage poster, int x, int y, string item)
        {
            // The click goes through Control.OnMouseClick by reflection, so the view's handlers
            // see a right click at (x, y) in its own client coordinates; the menu item is then
            // found by field name and clicked.
            Ui.Raise(poster.picImg, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
            Ui.Get<ToolStripMenuItem>(poster, item).PerformClick();
        }

        private static List<ObjToPaint> Notes(PosterImage poster)
        {
            // objsToPaint is read by reflection and holds the notes of the image that is open now.
            return Ui.Get<List<ObjToPaint>>(poster, "objsToPaint");
        }

        private static PosterImage Reopen(PosterImage poster, string name)
        {
            // Closing first and loading by the image's catalogue name makes the notes come back
            // from what was saved.
            poster.closeAll();
            poster.loadFile(name);
            return poster;
        }

        [Fact]
        public void AddedNoteIsShownOnHoverAndKeptWithItsAttachment()
        {
            Ui.Run(() =>
            {
                string memo = TempFile("memo.txt");
                using (Dialogs dialogs = new Dialogs(f => WriteNote(f, "first note", memo)))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("notes", 600, 400));
                    RightClick(poster, 100, 80, "addNewNoteToolStripMenuItem");

                    // The note keeps the point of the right click, (100, 80).
                    ObjToPaint note = Assert.Single(Notes(poster));
                    Assert.Equal(new[] { 100, 80 }, new[] { note.x, note.y });
                    Assert.Equal("first note", General.RTF2STR(note.desc).Trim());
                    Assert.Equal(Path.GetFullPath(Ui.Images + "notes.memo.txt"), note.smallAttach.Images.Keys[0]);
                    // The copy holds "memo.txt", the text TempFile wrote, so it is the temp file's
                    // content and not a new file.
                    Assert.Equal("memo.txt", File.ReadAllText(Ui.Images + "notes.memo.txt"));
                    poster.fSelectFile.show(poster, null);
                    // lblNote0 marks catalogue entry 0 as having notes once one is added.
                    Assert.True(poster.fSelectFile.lblNote0.Visible);
                    poster.fSelectFile.Hide();

                    // (102, 81) lies two pixels right of and one below the note's point and still
                    // counts as over it, so the tool tip panel shows the note text and the
                    // attachment picture.
                    Ui.Raise(poster.picImg, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 102, 81, 0));
                    Assert.True(poster.panToolTip.Visible);
                    Assert.Equal("first note", poster.txtToolTipRich.Text.Trim());
                    Assert.True(poster.picAttach.Visible);
                    // A further move over the note shows a new copy and releases the last one.
                    System.Drawing.Image shown = poster.picImg.Image;
                    Ui.Raise(poster.picImg, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 103, 82, 0));
                    Assert.NotSame(shown, poster.picImg.Image);
                    // GDI+ throws ArgumentException on reading the size of an image that has been
                    // disposed, so this shows the earlier copy was released.
                    Assert.Throws<ArgumentException>(() => shown.Width);

                    RightClick(poster, 100, 80, "copyNoteInClipboardToolStripMenuItem");
                    Assert.Equal("first note", Clipboard.GetText().Trim());

                    // After a reload there is still one note, with its text and its single
                    // attachment.
                    note = Assert.Single(Notes(Reopen(poster, "notes")));
                    Assert.Equal("first note", General.RTF2STR(note.desc).Trim());
                    Assert.Single(note.smallAttach.Images.Keys.Cast<string>());
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void ModifiedNoteChangesTextAndAttachmentsAndLeavesTheOthers()
        {
            Ui.Run(() =>
            {
                string first = TempFile("first.txt"), second = TempFile("second.txt"), third = TempFile("third.txt");
                // The three answers are taken in order: note A, note B, then the change to note A
                // that drops first.txt and adds third.txt.
                Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>(new Func<Form, bool>[] {
                    f => WriteNote(f, "note A", first),
                    f => WriteNote(f, "note B", second),
                    f => WriteNote(f, "note A changed", third, true) });
                // The type test comes first, so a window other than the note dialog takes no
                // answer from the queue and gets the default one.
                using (Dialogs dialogs = new Dialogs(f => f is FrmNote && answers.Dequeue()(f)))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("modify", 600, 400));
                    RightClick(poster, 100, 80, "addNewNoteToolStripMenuItem");
                    RightClick(poster, 300, 200, "addNewNoteToolStripMenuItem");
                    // The change is made at (100, 80), the point of note A, so it is the third
                    // answer that fills the dialog.
                    RightClick(poster, 100, 80, "modifyNoteToolStripMenuItem");

                    Reopen(poster, "modify");
                    ObjToPaint a = Notes(poster).Single(n => n.x == 100);
                    ObjToPaint b = Notes(poster).Single(n => n.x == 300);
                    Assert.Equal("note A changed", General.RTF2STR(a.desc).Trim());
                    Assert.Equal(new[] { Path.GetFullPath(Ui.Images + "modify.third.txt") }, a.smallAttach.Images.Keys.Cast<string>());
                    // Dropping the attachment also deletes its copy in the images folder.
                    Assert.False(File.Exists(Ui.Images + "modify.first.txt"));
                    Assert.Equal("note B", General.RTF2STR(b.desc).Trim());
                    Assert.Equal(new[] { Path.GetFullPath(Ui.Images + "modify.second.txt") }, b.smallAttach.Images.Keys.Cast<string>());

                    // An attachment whose file is gone fails the save; the notes written before it stay.
                    string gone = Path.Combine(Path.GetTempPath(), "gone.txt");
                    File.Delete(gone);
                    // The list is replaced by one entry keyed by a path that no longer exists,
                    // with a 16 by 16 bitmap as its picture.
                    b.newSmallAttach = new ImageList();
                    b.newSmallAttach.Images.Add(gone, new System.Drawing.Bitmap(16, 16));
                    Assert.ThrowsAny<IOException>(() => poster.saveObjToPaint());
                    // Only note A is found after the reload, so note B, whose save failed, was not
                    // written.
                    Assert.Equal("note A changed", General.RTF2STR(Assert.Single(Notes(Reopen(poster, "modify"))).desc).Trim());
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void RemovedNoteTakesItsAttachmentAndTheCatalogueMark()
        {
            Ui.Run(() =>
            {
                string memo = TempFile("memo.txt");
                // The same answer is given to both dialogs, so both notes have empty text and list
                // the same remove.memo.txt.
                using (Dialogs dialogs = new Dialogs(f => WriteNote(f, "", memo)))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("remove", 600, 400));
                    RightClick(poster, 100, 80, "addNewNoteToolStripMenuItem");
                    Assert.Equal("", Assert.Single(Notes(poster)).desc);
                    RightClick(poster, 300, 200, "addNewNoteToolStripMenuItem");
                    poster.fSelectFile.show(poster, null);
                    Assert.True(poster.fSelectFile.lblNote0.Visible);

                    // Both notes list the one copy of memo.txt: it stays while the other lists it.
                    RightClick(poster, 100, 80, "removeNoteToolStripMenuItem");
                    // The confirmation is a message box, which Dialogs answers with Yes, so the
                    // note is removed.
                    Assert.Contains("Do you really want to delete this note?", dialogs.Shown);
                    Assert.True(File.Exists(Ui.Images + "remove.memo.txt"));
                    ToolStripMenuItem attachments = Ui.Get<ToolStripMenuItem>(poster, "attachmentsToolStripMenuItem");
                    // A right click alone, with no menu item clicked, is enough to fill the
                    // attachments submenu for the note under it.
                    Ui.Raise(poster.picImg, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 300, 200, 0));
                    Assert.True(attachments.Enabled);
                    Assert.Equal("Open remove.memo.txt", attachments.DropDownItems[0].Text);
                    // A right click where no note is offers no attachments.
                    Ui.Raise(poster.picImg, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 500, 350, 0));
                    Assert.False(attachments.Enabled);

                    // Removing the last note takes the shared copy and clears both the catalogue
                    // flag and the label.
                    RightClick(poster, 300, 200, "removeNoteToolStripMenuItem");
                    Assert.Empty(Notes(Reopen(poster, "remove")));
                    Assert.False(File.Exists(Ui.Images + "remove.memo.txt"));
                    Assert.False(poster.fileImportedData[0].hasNotes);
                    Assert.False(poster.fSelectFile.lblNote0.Visible);
                    poster.Dispose();
                }
            });
        }
    }
}

/*
 * xUnit facts that drive the catalogue window of a started PosterImage, each inside Ui.Run. File
 * dialogs are answered through a Dialogs object, whose Shown list records the messages displayed,
 * and test images come from Ui.WriteTiff into Ui.Images. The facts check the labels of imported
 * images, paging with the scroll bar, saving descriptions, selecting and compressing a slot, and
 * export, backup, reset and restore of the whole catalogue.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VeryLargeImageManager.Tests
{
    /// <summary>
    /// xUnit runs the facts of one collection one after another, so these never run alongside other
    /// tests of the UI collection.
    /// </summary>
    [Collection("UI")]
    public class CatalogueTests
    {
        /// <summary>Answers each file dialog with the next of the paths.</summary>
        private static Func<Form, bool> FileNames(params string[] paths)
        {
            Queue<string> queue = new Queue<string>(paths);
            // The next path is typed only while paths remain. Peek comes before Dequeue, so when
            // TypeFileName returns false the path stays queued for the next form. The final
            // comparison with null is true for any real path and only serves to consume it.
            return f => queue.Count > 0 && Dialogs.TypeFileName(f, queue.Peek()) && queue.Dequeue() != null;
        }

        /// <summary>
        /// Finds a menu item of the catalogue by its control name and clicks it as a user would.
        /// </summary>
        private static void Click(FrmSelectFile catalogue, string item)
        {
            Ui.Get<ToolStripMenuItem>(catalogue, item).PerformClick();
        }

        [Fact]
        public void ImportedImagesShowWithThumbnailSizesAndQuality()
        {
            Ui.Run(() =>
            {
                // "b" is imported after "bee", whose name starts the same.
                using (Dialogs dialogs = new Dialogs(FileNames(Ui.WriteTiff("bee", 600, 400), Ui.WriteTiff("b", 300, 200))))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    FrmSelectFile catalogue = poster.fSelectFile;
                    // Each import item opens a file dialog, answered first with "bee" and then
                    // with "b". The assertions put "b" with Low quality in slot 0 and "bee" with
                    // Full in slot 1.
                    Click(catalogue, "fullTIFFToolStripMenuItem");
                    Click(catalogue, "lowTIFFToolStripMenuItem");
                    catalogue.show(poster, null);

                    Assert.Equal("Catalogue - 2 file/s imported", catalogue.Text);
                    Assert.False(catalogue.lblCatEmpty.Visible);
                    Assert.Equal(new[] { "b", "300 pixel", "200 pixel", "Low" }, new[] { catalogue.lblFile0.Text, catalogue.lblX0.Text, catalogue.lblY0.Text, catalogue.lblQuality0.Text });
                    Assert.Equal(new[] { "bee", "600 pixel", "400 pixel", "Full" }, new[] { catalogue.lblFile1.Text, catalogue.lblX1.Text, catalogue.lblY1.Text, catalogue.lblQuality1.Text });
                    Assert.NotNull(catalogue.picFile1.Image);
                    FileInfo[] files = new DirectoryInfo(Ui.Images).GetFiles();
                    // The expected size sums every file in Ui.Images whose name starts with "b.".
                    // The dot keeps "bee." files out of the total for "b". "#,###" formats 12345
                    // as "12,345".
                    Assert.Equal(files.Where(f => f.Name.StartsWith("b.")).Sum(f => f.Length).ToString("#,###") + " byte", catalogue.lblSize0.Text);
                    Assert.Equal(files.Where(f => f.Name.StartsWith("bee.")).Sum(f => f.Length).ToString("#,###") + " byte", catalogue.lblSize1.Text);
                    // Only two images are imported, so the third slot's label is hidden.
                    Assert.False(catalogue.lblFile2.Visible);
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void SixImagesPageWithTheScrollBar()
        {
            Ui.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    PosterImage poster = Ui.Start(dialogs);
                    for (int i = 0; i < 6; i++)
                        poster.importTiff(0, Ui.WriteTiff("page" + i, 40, 30));
                    FrmSelectFile catalogue = poster.fSelectFile;
                    catalogue.show(poster, null);
                    // With six images the scroll bar's Maximum is 1. At Value 1 the assertions put
                    // page1 in slot 0 and page5 in slot 4, so five slots show images from the
                    // scroll position onward. pointFileList follows the scroll value.
                    Assert.Equal(1, catalogue.vScrollBListFile.Maximum);

                    catalogue.vScrollBListFile.Value = 1;
                    Assert.Equal(new[] { "page1", "page5" }, new[] { catalogue.lblFile0.Text, catalogue.lblFile4.Text });
                    Assert.Equal(1, poster.pointFileList);
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void SlotsOpenKeepTheirDescriptionAndCompress()
        {
            Ui.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("one", 600, 400));
                    poster.importTiff(0, Ui.WriteTiff("two", 300, 200));
                    FrmSelectFile catalogue = poster.fSelectFile;
                    catalogue.show(poster, null);

                    catalogue.textFile1.Text = "the second";
                    // Leaving the description box saves the text in two places: at index 6 of the
                    // image's .elab lines and in the poster's fileImportedData entry.
                    Ui.Raise(catalogue.textFile1, "OnLeave", EventArgs.Empty);
                    Assert.Equal("the second", File.ReadAllLines(Ui.Images + "two.elab")[6]);
                    Assert.Equal("the second", poster.fileImportedData[1].desc);
                    catalogue.textFile0.Text = "the first";
                    // Deactivating the catalogue window also saves a description that no leave
                    // event has saved yet.
                    Ui.Call(catalogue, "OnDeactivate", EventArgs.Empty);
                    Assert.Equal("the first", File.ReadAllLines(Ui.Images + "one.elab")[6]);

                    // Clicking a thumbnail loads that image into the main window, marks its slot
                    // as selected with a white background and hides the catalogue.
                    Ui.Raise(catalogue.picFile1, "OnClick", EventArgs.Empty);
                    Assert.Equal("two", Ui.Get<ToolStripStatusLabel>(poster, "toolStripTiffName").Text);
                    Assert.Equal(300, poster.widthTiff);
                    Assert.True(poster.fileImportedData[1].selected);
                    Assert.Equal(System.Drawing.Color.White, catalogue.pan1.BackColor);
                    Assert.False(catalogue.Visible);

                    catalogue.show(poster, null);
                    // Compressing slot 0 to Low writes 33 at index 17 of the .elab and keeps the
                    // description. The tile then begins with FF D8, the JPEG start marker, even
                    // though its name ends in .bmp.
                    catalogue.compressToToolStripMenuItem0.DropDownItems["LowToolStripMenuItem"].PerformClick();
                    Assert.Equal("Low", catalogue.lblQuality0.Text);
                    string[] elab = File.ReadAllLines(Ui.Images + "one.elab");
                    Assert.Equal(new[] { "the first", "33" }, new[] { elab[6], elab[17] });
                    byte[] tile = File.ReadAllBytes(Ui.Images + "one.1.00000.00000.bmp");
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, tile.Take(2));
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void ExportBackupResetAndImportTheBackup()
        {
            // Starts from an empty temp folder that holds the export and backup files.
            string folder = Path.Combine(Path.GetTempPath(), "vlimb");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            Ui.Run(() =>
            {
                // Three file dialogs are answered in order: the export of one image, the catalogue
                // backup, then the import of that backup.
                using (Dialogs dialogs = new Dialogs(FileNames(Path.Combine(folder, "keep.vlimb"), Path.Combine(folder, "all.vlimb"), Path.Combine(folder, "all.vlimb"))))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("keep", 300, 200));
                    poster.importTiff(0, Ui.WriteTiff("other", 300, 200));
                    poster.fSelectFile.show(poster, null);

                    // The export holds only the image in slot 0, so every part name in the package
                    // starts with "/keep.".
                    Click(poster.fSelectFile, "exportToolStripMenuItem0");
                    Assert.Contains("Image exported!", dialogs.Shown);
                    using (Package zip = Package.Open(Path.Combine(folder, "keep.vlimb"), FileMode.Open))
                        Assert.All(zip.GetParts(), p => Assert.StartsWith("/keep.", p.Uri.ToString()));

                    // A file of the user's whose name starts as the backup's does is not a volume.
                    File.WriteAllText(Path.Combine(folder, "all.txt"), "mine");
                    Click(poster.fSelectFile, "backupCatalogueToolStripMenuItem");
                    Assert.Contains("Catalogue backup completed!", dialogs.Shown);

                    // The reset deletes every file in Ui.Images and shows the empty-catalogue
                    // label.
                    Click(poster.fSelectFile, "resetCatalogueToolStripMenuItem");
                    Assert.Contains("Catalogue resetted!", dialogs.Shown);
                    Assert.Empty(Directory.GetFiles(Ui.Images));
                    Assert.True(poster.fSelectFile.lblCatEmpty.Visible);

                    // The menu bar opens, as a click on it does, on the emptied catalogue.
                    Ui.Call(Ui.Get<MenuStrip>(poster.fSelectFile, "menuStrip1"), "OnMenuActivate", EventArgs.Empty);
                    // Importing the backup restores both images with the same number of files each
                    // and leaves the user's all.txt untouched.
                    Click(poster.fSelectFile, "importVLIMBToolStripMenuItem");
                    Assert.Contains("all.vlimb imported!", dialogs.Shown);
                    Assert.Equal(new[] { "keep", "other" }, new[] { poster.fSelectFile.lblFile0.Text, poster.fSelectFile.lblFile1.Text });
                    Assert.Equal(Directory.GetFiles(Ui.Images, "keep.*").Length, Directory.GetFiles(Ui.Images, "other.*").Length);
                    Assert.Equal("mine", File.ReadAllText(Path.Combine(folder, "all.txt")));

                    // A file that cannot be deleted, as one another program holds, is left with its
                    // error and the reset goes on.
                    string held = Directory.GetFiles(Ui.Images, "other.1.*")[0];
                    // chattr +i marks the file immutable on Linux, so the reset cannot delete it.
                    // The finally block clears the flag again.
                    Process.Start("chattr", "+i \"" + held + "\"").WaitForExit();
                    try
                    {
                        int shown = dialogs.Shown.Count;
                        Click(poster.fSelectFile, "resetCatalogueToolStripMenuItem");
                        Assert.Equal(new[] { held }, Directory.GetFiles(Ui.Images));
                        // Only the held file remains, and exactly two messages appear: one for the
                        // file that failed and then the completion message.
                        Assert.Equal(2, dialogs.Shown.Count - shown);
                        Assert.Equal("Catalogue resetted!", dialogs.Shown.Last());
                    }
                    finally
                    {
                        Process.Start("chattr", "-i \"" + held + "\"").WaitForExit();
                    }
                    poster.Dispose();
                }
            });
        }
    }
}

/*
 * Checks the import of camera RAW files, whose options dialog FrmRAWFlags is answered by the
 * Dialogs timer. The first test imports a small DNG written by Ui.WriteDng and expects the .elab,
 * thumbnail and first tile bitmaps in the images folder and an image in the view. The second gives
 * a text file a .nef name and checks the message for a cancelled options dialog, the message for
 * an unreadable file, and that no file of that name is left behind.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VeryLargeImageManager.Tests
{
    [Collection("UI")]
    public class RawTests
    {
        [Fact]
        public void RawImportConvertsCutsAndOpensTheImage()
        {
            Ui.Run(() =>
            {
                // Setting DialogResult to OK closes the options window, and the comparison is then
                // always true, so the handler claims that window; any other window gets the
                // default answer.
                using (Dialogs dialogs = new Dialogs(f => f is FrmRAWFlags && (f.DialogResult = System.Windows.Forms.DialogResult.OK) == System.Windows.Forms.DialogResult.OK))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importRaw(0, Ui.WriteDng("camera"));

                    Assert.Contains("FrmRAWFlags", dialogs.Shown);
                    Assert.True(File.Exists(Ui.Images + "camera.elab"));
                    Assert.True(File.Exists(Ui.Images + "camera.thumb.bmp"));
                    Assert.True(File.Exists(Ui.Images + "camera.1.00000.00000.bmp"));
                    // The test expects "64" as the first line of the .elab, the same number as the
                    // width WriteDng gives its image.
                    Assert.Equal("64", File.ReadAllLines(Ui.Images + "camera.elab")[0]);
                    Assert.NotNull(poster.picImg.Image);
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void RawImportCancelledOrUnreadableEndsInItsMessage()
        {
            Ui.Run(() =>
            {
                // The lambda reads answer when the dialog opens, so changing it later changes how
                // the next import is answered.
                DialogResult answer = DialogResult.Cancel;
                using (Dialogs dialogs = new Dialogs(f => Answer(f, answer)))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    string notRaw = Path.Combine(Path.GetTempPath(), "notraw.nef");
                    File.WriteAllText(notRaw, "not a camera file");
                    poster.importRaw(0, notRaw);
                    Assert.Contains("Operation cancelled by user", dialogs.Shown);

                    answer = DialogResult.OK;
                    poster.importRaw(0, notRaw);
                    Assert.Contains(dialogs.Shown, s => s.StartsWith("Importing cancelled due to the following error:"));
                    // The failed import leaves no file starting with "notraw" in the images
                    // folder.
                    Assert.Empty(Directory.GetFiles(Ui.Images, "notraw*"));
                    poster.Dispose();
                }
            });
        }

        /// <summary>Answers the RAW options dialog with OK or Cancel.</summary>
        private static bool Answer(Form f, DialogResult answer)
        {
            if (!(f is FrmRAWFlags))
                return false;
            f.DialogResult = answer;
            return true;
        }
    }
}

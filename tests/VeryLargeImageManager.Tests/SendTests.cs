/*
 * Checks the ways the view leaves the program: email, wallpaper and a Facebook post. Email is
 * checked through the .eml file that a send leaves in the temp folder: Send finds the one new
 * file, and TextPart decodes its base64 plain text part. The wallpaper test reads back the JPEG in
 * My Pictures and the desktop values in the current user's registry. The Facebook tests follow the
 * post window into the login dialog and parse login redirect addresses with the Facebook library's
 * OAuth result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Facebook;
using Microsoft.Win32;
using Xunit;

namespace VeryLargeImageManager.Tests
{
    [Collection("UI")]
    public class SendTests
    {
        /// <summary>The decoded text part of an .eml.</summary>
        private static string TextPart(string eml)
        {
            // The body starts after the first blank line that follows "text/plain", 4 characters
            // past the "\r\n\r\n", and ends at the next "\r\n--" boundary; its line breaks are
            // removed before the base64 is decoded as UTF-8. Without a "text/plain" header, the
            // search starts at -1 and IndexOf throws ArgumentOutOfRangeException.
            int body = eml.IndexOf("\r\n\r\n", eml.IndexOf("text/plain", StringComparison.OrdinalIgnoreCase)) + 4;
            int end = eml.IndexOf("\r\n--", body);
            return Encoding.UTF8.GetString(Convert.FromBase64String(eml.Substring(body, end - body).Replace("\r\n", "")));
        }

        private static string Send(PosterImage poster, string item)
        {
            // Listing the files before the click lets the new .eml be found as the difference;
            // Single fails if the click wrote none or more than one.
            string[] before = Directory.GetFiles(Path.GetTempPath(), "VLIM-*.eml");
            Ui.Get<ToolStripMenuItem>(poster, item).PerformClick();
            return File.ReadAllText(Directory.GetFiles(Path.GetTempPath(), "VLIM-*.eml").Except(before).Single());
        }

        [Fact]
        public void EmailCarriesTheViewItsInfoAndTheNotesAttachments()
        {
            string memo = NotesTests.TempFile("memo.txt");
            Ui.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs(f => NotesTests.WriteNote(f, "look here", memo)))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("mail", 600, 400));
                    NotesTests.RightClick(poster, 50, 40, "addNewNoteToolStripMenuItem");

                    // The view is sent as a high quality JPEG; the text part lists the quality,
                    // the image's width, the note's point (50, 40), its attachment and its text.
                    string eml = Send(poster, "highQualityToolStripMenuItem1");
                    string text = TextPart(eml);
                    Assert.Contains("Jpeg quality:\t\t\tHigh quality", text);
                    Assert.Contains("Original width:\t\t\t600 pixel", text);
                    Assert.Contains("Original X: 50 pixel    Original Y: 40 pixel", text);
                    Assert.Contains("Attachment 1: mail.memo.txt", text);
                    Assert.Contains("look here", text);
                    Assert.Contains("image/jpeg; name=ImgXMail", eml, StringComparison.OrdinalIgnoreCase);
                    // The note's attachment travels as a part of its own under its catalogue name.
                    Assert.Contains("filename=mail.memo.txt", eml);

                    eml = Send(poster, "emailAsPNGToolStripMenuItem");
                    Assert.Contains("image/png; name=ImgXMail", eml, StringComparison.OrdinalIgnoreCase);
                    // A PNG send has no JPEG quality line in its text.
                    Assert.DoesNotContain("Jpeg quality", TextPart(eml));
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void WallpaperSavesTheViewAndRecordsIt()
        {
            Ui.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("paper", 600, 400));
                    string pictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    // My Pictures may not exist on a fresh profile; the wallpaper is expected to
                    // be saved there.
                    Directory.CreateDirectory(pictures);

                    Ui.Get<ToolStripMenuItem>(poster, "wallpaperToolStripMenuItem").PerformClick();

                    string jpeg = Path.Combine(pictures, "paper.jpg");
                    using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
                        Assert.Equal(new object[] { jpeg, "0", "0" }, new[] { desktop.GetValue("Wallpaper"), desktop.GetValue("WallpaperStyle"), desktop.GetValue("TileWallpaper") });
                    using (Image image = Image.FromFile(jpeg))
                    {
                        Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                        // The JPEG has the size of the primary screen's working area, not the 600
                        // by 400 of the TIFF.
                        Assert.Equal(Screen.PrimaryScreen.WorkingArea.Size, image.Size);
                    }
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void FacebookShowsThePostWindowThenTheLoginDialog()
        {
            Ui.Run(() =>
            {
                string message = null;
                using (Dialogs dialogs = new Dialogs(f =>
                {
                    // This handler copies the prefilled message and presses Post; the window that
                    // follows is not handled, so Dialogs cancels it.
                    if (!(f is SentOnFacebook))
                        return false;
                    message = Ui.Get<TextBox>(f, "txtMessage").Text;
                    Ui.Get<Button>(f, "btnPost").PerformClick();
                    return true;
                }))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("face", 600, 400));
                    Ui.Get<ToolStripMenuItem>(poster, "facebookWallToolStripMenuItem").PerformClick();

                    // The message is prefilled from the TIFF's description, which WriteTiff sets
                    // to "test image " plus the name.
                    Assert.Equal("test image face", message);
                    // The last two windows shown are the post window and then the login dialog, in
                    // that order.
                    Assert.Equal(new[] { "SentOnFacebook", "FacebookDialog" }, dialogs.Shown.Skip(dialogs.Shown.Count - 2));
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void LoginRedirectGivesTheTokenOrTheError()
        {
            FacebookOAuthResult result;
            // A success redirect with access_token in the fragment parses as success and gives the
            // token.
            Assert.True(FacebookOAuthResult.TryParse(new Uri("https://www.facebook.com/connect/login_success.html#access_token=abc&expires_in=0"), out result));
            Assert.True(result.IsSuccess);
            Assert.Equal("abc", result.AccessToken);

            // An error redirect in the query parses as a failure, and "+" in the description is
            // decoded to a space.
            Assert.True(FacebookOAuthResult.TryParse(new Uri("https://www.facebook.com/connect/login_success.html?error=access_denied&error_description=The+user+denied"), out result));
            Assert.False(result.IsSuccess);
            Assert.Equal("The user denied", result.ErrorDescription);

            // An address that is not a login redirect does not parse at all.
            Assert.False(FacebookOAuthResult.TryParse(new Uri("https://www.facebook.com/dialog/oauth?client_id=1"), out result));
        }
    }
}

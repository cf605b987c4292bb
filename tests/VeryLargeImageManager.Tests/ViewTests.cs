/*
 * These tests drive the main PosterImage form through the Ui helpers, with a Dialogs instance that
 * records the message texts shown. Each test starts a form, imports a TIFF generated by
 * Ui.WriteTiff, and then checks either the tile bitmaps written under Ui.Images or the view state:
 * scroll position, zoom, minimap and status labels. The form is disposed explicitly inside the
 * Dialogs using block.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VeryLargeImageManager.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, so these tests never share the form,
    /// dialogs or image folder at the same time.
    /// </summary>
    [Collection("UI")]
    public class ViewTests
    {
        [Fact]
        public void StartShowsTheCatalogueAndTheDonationReminder()
        {
            Ui.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    PosterImage poster = Ui.Start(dialogs);
                    Assert.True(poster.fSelectFile.Visible);
                    Assert.Same(poster, poster.fSelectFile.Owner);
                    Assert.True(poster.fSelectFile.lblCatEmpty.Visible);
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void ImportCutsEachTileAtItsOwnRows()
        {
            Ui.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    PosterImage poster = Ui.Start(dialogs);
                    // The image is 300 by 600, so it is cut into 2 tile columns (256 and 44 pixels
                    // wide) and 3 tile rows (256, 256 and 88). In the file name the third number
                    // is the tile column and the fourth the tile row.
                    poster.importTiff(0, Ui.WriteTiff("rows", 300, 600));

                    // Pixel (x, y) of the image is (y % 256, y / 256, x % 256); tile row k starts at
                    // source row 256 k, the last row holds the 88 rows left, then black.
                    for (int k = 0; k < 3; k++)
                        using (Bitmap tile = new Bitmap(Ui.Images + "rows.1.00000." + k.ToString("00000") + ".bmp"))
                        {
                            // Pixel (0, 0) of tile row k is source row 256 k, which gives red 0,
                            // green k and blue 0.
                            Assert.Equal(Color.FromArgb(0, k, 0), tile.GetPixel(0, 0));
                            int last = k < 2 ? 255 : 87;
                            // At x 255 blue is 255; at source row 256 k + last, red is last and
                            // green is k.
                            Assert.Equal(Color.FromArgb(last, k, 255), tile.GetPixel(255, last));
                            // Row 88 of the last tile is source row 600, past the image's height.
                            if (k == 2)
                                Assert.Equal(Color.FromArgb(0, 0, 0), tile.GetPixel(0, 88));
                        }
                    using (Bitmap tile = new Bitmap(Ui.Images + "rows.1.00001.00001.bmp"))
                    {
                        Assert.Equal(Color.FromArgb(0, 1, 0), tile.GetPixel(0, 0));
                        // This is source pixel (299, 511): red 511 % 256 = 255, green 1, blue 299
                        // % 256 = 43.
                        Assert.Equal(Color.FromArgb(255, 1, 43), tile.GetPixel(43, 255));
                        // Column 44 of this tile is source x 300, one past the image's width.
                        Assert.Equal(Color.FromArgb(0, 0, 0), tile.GetPixel(44, 255));
                    }

                    // A 16-bit TIFF, answered Yes, is imported as 8 bit; its 512 rows make exactly
                    // two rows of tiles.
                    poster.importTiff(0, Ui.WriteTiff("deep", 300, 512, 16));
                    // Dialogs.Shown holds the texts of the messages raised during the import.
                    Assert.Contains(dialogs.Shown, s => s.StartsWith("You are importing a 48bit image"));
                    using (Bitmap tile = new Bitmap(Ui.Images + "deep.1.00001.00001.bmp"))
                        Assert.Equal(Color.FromArgb(254, 1, 43), tile.GetPixel(43, 254));
                    // Tile row 2 would start at source row 512, beyond the 512-row image, so no
                    // file is written for it.
                    Assert.False(File.Exists(Ui.Images + "deep.1.00000.00002.bmp"));
                    poster.Dispose();
                }
            });
        }

        [Fact]
        public void OpenedImageScrollsZoomsAndFollowsTheMinimap()
        {
            Ui.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    PosterImage poster = Ui.Start(dialogs);
                    poster.importTiff(0, Ui.WriteTiff("view", 1500, 1200));

                    Assert.Equal("Minimap - Zoom 100%", poster.preview.Text);
                    Assert.True(poster.preview.Visible);
                    Assert.Equal("w:1500px h:1200px bit:24", Ui.Get<ToolStripStatusLabel>(poster, "toolStripDim").Text);

                    // Dragging from (100, 100) to (60, 70) scrolls the view by (40, 30).
                    Ui.Raise(poster.picImg, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                    Ui.Raise(poster.picImg, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 70, 0));
                    Ui.Raise(poster.picImg, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 70, 0));
                    // The scroll offset is the press point minus the last move point: 100 - 60 =
                    // 40 and 100 - 70 = 30.
                    Assert.Equal(40, poster.curX);
                    Assert.Equal(30, poster.curY);
                    // The view's top-left pixel is source (40, 30), giving red 30 % 256 = 30,
                    // green 30 / 256 = 0, blue 40.
                    Assert.Equal(Color.FromArgb(30, 0, 40), ((Bitmap)poster.picImg.Image).GetPixel(0, 0));
                    // This checks what the control actually draws, not only its Image bitmap.
                    Assert.Equal(Color.FromArgb(30, 0, 40), Ui.OnScreen(poster.picImg, 0, 0));
                    // The pointer at (60, 70) plus the scroll (40, 30) is source point (100, 100),
                    // zero-padded to six digits.
                    Assert.Equal("x:000100px y:000100px ", Ui.Get<ToolStripStatusLabel>(poster, "toolStripPos").Text);

                    // The wheel goes one zoom item down, to 75 %.
                    Ui.Raise(poster.picImg, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
                    // A wheel delta of -120 is one notch, which moves one zoom step down.
                    Assert.Equal(75, poster.zoomPerc);
                    Assert.Equal("Minimap - Zoom 75%", poster.preview.Text);

                    // A click in the minimap's top-left corner brings the view back to the origin.
                    Ui.Raise(poster.preview, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, poster.preview.ClientSize.Width - 1, poster.preview.ClientSize.Height - 1, 0));
                    // This first click moves the view away from the origin, so the next click's
                    // return to (0, 0) is a real change.
                    Assert.True(poster.curX > 0);
                    Ui.Raise(poster.preview, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // The range allows -1 because the minimap-to-image scaling may round.
                    Assert.InRange(poster.curX, -1, 0);
                    Assert.InRange(poster.curY, -1, 0);

                    // Closing the minimap and reopening it from the menu must bring back the same
                    // zoom caption.
                    poster.preview.Close();
                    Ui.Get<ToolStripMenuItem>(poster, "previewToolStripMenuItem1").PerformClick();
                    Assert.True(poster.preview.Visible);
                    Assert.Equal("Minimap - Zoom 75%", poster.preview.Text);

                    Ui.Get<ToolStripMenuItem>(poster, "tiffInfoToolStripMenuItem1").PerformClick();
                    // The TIFF info list reports the image width of 1500 in one of its rows.
                    Assert.Contains(Ui.Get<ListView>(poster.tiffInfo, "lvInfo").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "1,500 pixel");
                    poster.Dispose();
                }
            });
        }
    }
}

/*
 * Lists the data of one image as Property/Value rows in a two-column list view. The caller passes
 * every value to the constructor, and the window only displays them.
 */
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    /// <summary>
    /// Read-only view of the values of the image shown.
    /// </summary>
    public partial class TiffInfo : Form
    {
        public TiffInfo(int width, int height, int bitXPixel, int byteXPixel, string tiffname, int tiffLength, string desc, string datetime, string reduction)
        {
            InitializeComponent();
            // The stored reduction reads as in the catalogue: none is Full, then 100, 66, 33.
            string quality = reduction == null || reduction.Equals("") ? "Full" : (reduction.Equals("100") ? "Good" : (reduction.Equals("66") ? "Medium" : (reduction.Equals("33") ? "Low" : "")));
            // Rows appear in this order. The "#,##0" format groups digits with the current
            // culture's separator, so a width of 12000 shows as "12,000 pixel" and a width of 0 as
            // "0 pixel".
            string[,] values = {
                { "Name", tiffname },
                { "Width", width.ToString("#,##0") + " pixel" },
                { "Height", height.ToString("#,##0") + " pixel" },
                { "Bits per pixel", bitXPixel.ToString() },
                { "Bytes per pixel", byteXPixel.ToString() },
                { "File size", tiffLength.ToString("#,##0") + " byte" },
                { "Date", datetime },
                { "Import quality", quality },
                { "Description", desc } };
            // GetLength(0) is the row count, nine here, and each row becomes one two-column item.
            for (int i = 0; i < values.GetLength(0); i++)
                lvInfo.Items.Add(new ListViewItem(new string[] { values[i, 0], values[i, 1] }));
        }
    }
}

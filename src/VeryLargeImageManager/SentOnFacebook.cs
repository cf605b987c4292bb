using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    /// <summary>
    /// Shows the picture about to be posted and its message; Post hands both to the owner's
    /// postImage, which logs in to Facebook and uploads the picture.
    /// </summary>
    public partial class SentOnFacebook : Form
    {
        private string filename;

        public SentOnFacebook(string message, string filename, string privacy)
        {
            InitializeComponent();
            this.filename = filename;
            txtMessage.Text = message;
            lblPrivacy.Text = "Visible to: " + privacy;
            // A copy is shown, so the JPEG is not held open while the window is.
            using (Image img = Image.FromFile(filename))
                picImage.Image = new Bitmap(img);
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            ((PosterImage)Owner).postImage(txtMessage.Text, filename, progressBar1);
            Close();
        }
    }
}

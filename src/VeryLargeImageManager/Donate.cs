using System;
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    /// <summary>
    /// The donation request. It takes no payment and records nothing: the features that ask for
    /// a donation stay locked.
    /// </summary>
    public partial class Donate : Form
    {
        /// <param name="days">Days the program has been in use here; 0 leaves them unsaid.</param>
        public Donate(int days)
        {
            InitializeComponent();
            string used = days > 0 ? "You have been using " + General.APP_TITLE + " for " + days + " day" + (days > 1 ? "s" : "") + ".\n\n" : "";
            lblMessage.Text = used + General.APP_TITLE + " is free. If you find it useful, please make a donation to support its development.";
        }

        private void btnDonate_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vlim-home.example");
        }
    }
}

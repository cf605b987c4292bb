/*
 * Fills the about dialog's two labels with the application title and the running assembly's
 * four-part version number.
 */
using System.Reflection;
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            lblName.Text = General.APP_TITLE;
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}

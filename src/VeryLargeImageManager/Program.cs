using System;
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    static class Program
    {
        /// <summary>
        /// Starts the main window. The first argument, if any, is the file that the catalogue
        /// imports at the first timer tick.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error in an event handler is shown and the program goes on, as .NET Framework
            // does by default; Mono would end the program instead.
            Application.ThreadException += delegate (object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                MessageBox.Show(e.Exception.Message, General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            Application.Run(new PosterImage(args));
        }
    }
}

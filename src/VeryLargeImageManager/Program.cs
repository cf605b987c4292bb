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
            Application.Run(new PosterImage(args));
        }
    }
}

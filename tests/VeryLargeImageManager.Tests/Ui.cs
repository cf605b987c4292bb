using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VeryLargeImageManager.Tests
{
    /// <summary>
    /// Answers the modal windows that open while a test drives the program, as a user would:
    /// a window the test's handler takes is left to it, a message box gets Yes (or OK), any
    /// other window is cancelled. Every window seen is listed in Shown.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Shown = new List<string>();
        private readonly Func<Form, bool> handle;
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs(Func<Form, bool> handle = null)
        {
            this.handle = handle;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                {
                    answered.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Shown.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                    if (handle == null || !handle(f))
                        f.DialogResult = text != null ? DialogResult.Yes : DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class Ui
    {
        public static string Images
        {
            get { return General.getRootPath() + "images" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Starts the main window as Program.Main does, on an empty catalogue, and waits for its
        /// first timer tick (the catalogue and the donation reminder).
        /// </summary>
        public static PosterImage Start(Dialogs dialogs)
        {
            if (Directory.Exists(Images))
                Directory.Delete(Images, true);
            PosterImage poster = new PosterImage(new string[0]);
            poster.Show();
            WaitFor(() => dialogs.Shown.Contains("Donate"));
            return poster;
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Raises a control's event as Windows Forms does, through its On... method.</summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Writes a 24-bit RGB TIFF whose pixel (x, y) is (y % 256, y / 256, x % 256), so every
        /// row and column can be told by its colour.
        /// </summary>
        public static string WriteTiff(string name, int width, int height)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".tif");
            using (Tiff tif = Tiff.Open(path, "w"))
            {
                tif.SetField(TiffTag.IMAGEWIDTH, width);
                tif.SetField(TiffTag.IMAGELENGTH, height);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tif.SetField(TiffTag.ROWSPERSTRIP, height);
                tif.SetField(TiffTag.IMAGEDESCRIPTION, "test image " + name);
                byte[] row = new byte[width * 3];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        row[x * 3] = (byte)(y % 256);
                        row[x * 3 + 1] = (byte)(y / 256);
                        row[x * 3 + 2] = (byte)(x % 256);
                    }
                    tif.WriteScanline(row, y);
                }
            }
            return path;
        }
    }
}

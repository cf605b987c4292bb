using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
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
                    // Answered from the window's own loop, not inside this tick: an answer may
                    // open another modal window, and Mono fires no tick while one runs.
                    f.BeginInvoke((Action)(() =>
                    {
                        if (handle == null || !handle(f))
                            f.DialogResult = text != null ? DialogResult.Yes : DialogResult.Cancel;
                    }));
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>Types a path into an open or save file dialog and presses its button.</summary>
        public static bool TypeFileName(Form f, string path)
        {
            FieldInfo owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
            if (owner == null || !(owner.GetValue(f) is FileDialog))
                return false;
            FileDialog dialog = (FileDialog)owner.GetValue(f);
            Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            return true;
        }
    }

    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>
        /// Runs every test on one STA thread, as the program runs on its one UI thread: Mono's
        /// Windows Forms answers the clipboard and other X11 requests on the first thread that
        /// used it.
        /// </summary>
        public static void Run(Action test)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static Ui()
        {
            // Mono's file dialogs fall back to the Desktop folder when the folder they remember is gone.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Thread thread = new Thread(() =>
            {
                foreach (Action test in work.GetConsumingEnumerable())
                    test();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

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
            int reminders = dialogs.Shown.Count(s => s == "Donate");
            PosterImage poster = new PosterImage(new string[0]);
            poster.Show();
            WaitFor(() => dialogs.Shown.Count(s => s == "Donate") > reminders);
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

        /// <summary>The colour the screen shows at (x, y) of a control, once it has painted.</summary>
        public static System.Drawing.Color OnScreen(Control control, int x, int y)
        {
            control.Refresh();
            using (System.Drawing.Bitmap pixel = new System.Drawing.Bitmap(1, 1))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(pixel))
                    g.CopyFromScreen(control.PointToScreen(new System.Drawing.Point(x, y)), System.Drawing.Point.Empty, new System.Drawing.Size(1, 1));
                return pixel.GetPixel(0, 0);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            Type type = owner.GetType();
            while (type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null)
                type = type.BaseType;
            return (T)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Writes a small camera RAW file: a DNG holding a 16-bit RGGB colour filter array.
        /// </summary>
        public static string WriteDng(string name)
        {
            Tiff.TiffExtendProc parent = null;
            // LibTiff.NET does not know the two CFA tags of TIFF/EP, which DNG uses.
            parent = Tiff.SetTagExtender(tif =>
            {
                tif.MergeFieldInfo(new TiffFieldInfo[] {
                    new TiffFieldInfo((TiffTag)33421, 2, 2, TiffType.SHORT, FieldBit.Custom, false, false, "CFARepeatPatternDim"),
                    new TiffFieldInfo((TiffTag)33422, 4, 4, TiffType.BYTE, FieldBit.Custom, false, false, "CFAPattern") }, 2);
                if (parent != null)
                    parent(tif);
            });
            string path = Path.Combine(Path.GetTempPath(), name + ".dng");
            using (Tiff tif = Tiff.Open(path, "w"))
            {
                tif.SetField(TiffTag.SUBFILETYPE, 0);
                tif.SetField(TiffTag.IMAGEWIDTH, 64);
                tif.SetField(TiffTag.IMAGELENGTH, 48);
                tif.SetField(TiffTag.BITSPERSAMPLE, 16);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tif.SetField(TiffTag.PHOTOMETRIC, 32803);
                tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tif.SetField(TiffTag.ROWSPERSTRIP, 48);
                tif.SetField(TiffTag.MAKE, "Test");
                tif.SetField(TiffTag.MODEL, "Camera");
                tif.SetField(TiffTag.UNIQUECAMERAMODEL, "Test Camera");
                tif.SetField(TiffTag.DNGVERSION, new byte[] { 1, 4, 0, 0 });
                tif.SetField((TiffTag)33421, new short[] { 2, 2 });
                tif.SetField((TiffTag)33422, new byte[] { 0, 1, 1, 2 });
                tif.SetField(TiffTag.COLORMATRIX1, 9, new float[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 });
                byte[] row = new byte[64 * 2];
                for (int y = 0; y < 48; y++)
                {
                    for (int x = 0; x < 64; x++)
                        row[x * 2 + 1] = (byte)(x * 4);
                    tif.WriteScanline(row, y);
                }
            }
            Tiff.SetTagExtender(parent);
            return path;
        }

        /// <summary>
        /// Writes an RGB TIFF whose pixel (x, y) is (y % 256, y / 256, x % 256), so every row and
        /// column can be told by its colour; with 16 bits a sample, each value v is v * 257 + 128 (at
        /// most 65535), which the import's 8-bit conversion turns back into v (255 into 254).
        /// </summary>
        public static string WriteTiff(string name, int width, int height, int bits = 8)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".tif");
            using (Tiff tif = Tiff.Open(path, "w"))
            {
                tif.SetField(TiffTag.IMAGEWIDTH, width);
                tif.SetField(TiffTag.IMAGELENGTH, height);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                tif.SetField(TiffTag.BITSPERSAMPLE, bits);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tif.SetField(TiffTag.ROWSPERSTRIP, height);
                tif.SetField(TiffTag.IMAGEDESCRIPTION, "test image " + name);
                int size = bits / 8;
                byte[] row = new byte[width * 3 * size];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int[] rgb = { y % 256, y / 256, x % 256 };
                        for (int c = 0; c < 3; c++)
                        {
                            int v = size == 1 ? rgb[c] : Math.Min(rgb[c] * 257 + 128, 65535);
                            for (int b = 0; b < size; b++)
                                row[(x * 3 + c) * size + b] = (byte)(v >> (8 * b));
                        }
                    }
                    tif.WriteScanline(row, y);
                }
            }
            return path;
        }
    }
}

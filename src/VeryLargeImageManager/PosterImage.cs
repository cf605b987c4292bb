/*
 * Part of the main window that shows and catalogues very large TIFF images. Its fields hold the
 * shared view state: the current position (curX, curY) and zoom inside the open TIFF, a bitmap
 * cache keyed by Point, the notes to draw and the TIFF's text tags. The constructor sets the
 * proxy, builds the controls, makes sure the images folder exists, and then calls makeMenu.
 * makeMenu reads every .elab file in that folder into FileData entries and refreshes the catalogue
 * window. SetWallpaper renders the current view at screen size and saves it as a JPEG desktop
 * wallpaper, and getProportionateBitmap fits a bitmap onto a black canvas without distorting it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BitMiracle.LibTiff.Classic;
using System.Runtime.InteropServices;
using System.IO;


//C Sharp prosedure to resize the Images
namespace VeryLargeImageManager{
    public partial class PosterImage : Form
    {
        #region State

        private const long BUFFER_SIZE = 4096L;
        public Donate donate;
        private int TIFF;
        /// <summary>
        /// Position in the open TIFF of the current view; SetWallpaper passes these to getPosInTiff
        /// as the place from which to render.
        /// </summary>
        public int curX;
        public int curY;
        /// <summary>
        /// Set once in the constructor from picImg's client size, after InitializeComponent has
        /// created the picture box.
        /// </summary>
        private int width;
        private int height;
        public int widthTiff;
        public int heightTiff;
        private int bitXPixel;
        private int byteXPixel;
        private int tiffLength;
        private Tiff tif;
        public Bitmap pic;
        public Preview preview;
        public TiffInfo tiffInfo;
        public int zoomImgWidth;
        public int zoomImgHeight;
        private string[] mainArgs;
        public FileInfo[] fileImported;
        public FileData[] fileImportedData;
        public int pointFileList;
        /// <summary>
        /// Neither this nor the other flags below is read or written in the code shown here.
        /// </summary>
        private bool importAs8Bit;
        private bool rawerror;
        private bool rawprocexited;
        public System.Threading.Thread threadUpdate;
        private int xClick;
        private int yClick;
        public int xClickM;
        public int yClickM;
        private bool clicked;
        private bool painting;
        private int ooldx;
        private int ooldy;
        private ObjToPaint oldObjShown;
        private int noteX;
        private int noteY;
        private ObjToPaint selectedObj;
        private bool oldColor;
        private bool bannerInExecution;
        private bool newversionAlertShown;
        private bool checkNavigation;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        public PictureBox picImg;
        private TextBox txtX;
        private TextBox txtY;
        private Button button1;
        private Label label1;
        private Label label2;
        private Button btnResize;
        public StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripTiffName;
        public ToolStripStatusLabel toolStripStatus;
        private ToolStripStatusLabel toolStripPos;
        private ContextMenuStrip contextMenuPic;
        private ToolStripMenuItem addNewNoteToolStripMenuItem;
        public Panel panToolTip;
        private ToolStripMenuItem removeNoteToolStripMenuItem;
        private ToolStripMenuItem modifyNoteToolStripMenuItem;
        private ToolStripStatusLabel toolStripDim;
        public ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem importTiffToolStripMenuItem;
        public ToolStripMenuItem tiffCatalogueToolStripMenuItem;
        private ToolStripMenuItem tiffInfoToolStripMenuItem1;
        private ToolStripMenuItem previewToolStripMenuItem1;
        private ToolStripMenuItem viewNotesToolStripMenuItem1;
        private ToolStripMenuItem resetToolStripMenuItem1;
        private ToolStripDropDownButton zoomToolStripDropDownButton;
        private ToolStripMenuItem zoom100ToolStripMenuItem;
        private ToolStripMenuItem zoom75ToolStripMenuItem;
        private ToolStripMenuItem zoom50ToolStripMenuItem;
        private ToolStripMenuItem zoom25ToolStripMenuItem;
        private ToolStripMenuItem zoom12ToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButton3;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripDropDownButton toolStripDropDownButton4;
        private ToolStripMenuItem eSOPortalToolStripMenuItem;
        private ToolStripMenuItem nSSDCPhotoGalleryToolStripMenuItem;
        private ToolStripMenuItem hubbleSourceToolStripMenuItem;
        private ToolStripMenuItem nASAPhotojournalToolStripMenuItem;
        private ToolStripMenuItem copyNoteInClipboardToolStripMenuItem;
        private ToolStripMenuItem wwwnortarenselrireneuToolStripMenuItem;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem donateToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        public ToolStripStatusLabel toolStripMessage;
        private Panel panInfo;
        private WebBrowser webBrowser1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem infoImageToolStripMenuItem;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripButton toolStripButton5;
        public PictureBox picAttach;
        public RichTextBox txtToolTipRich;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem attachmentsToolStripMenuItem;
        private ToolStripButton toolStripRSSFeeds;
        private ToolStripMenuItem proxySettingsToolStripMenuItem;
        private ToolStripMenuItem sendToToolStripMenuItem;
        private ToolStripMenuItem clipboardToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem emailAsPNGToolStripMenuItem;
        private ToolStripMenuItem emailAsJPEGToolStripMenuItem;
        private ToolStripMenuItem lowQualityToolStripMenuItem1;
        private ToolStripMenuItem mediumQualityToolStripMenuItem1;
        private ToolStripMenuItem highQualityToolStripMenuItem1;
        private ToolStripMenuItem facebookWallToolStripMenuItem;
        private ToolStripMenuItem wallpaperToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem openWithToolStripMenuItem;
        private ToolStripMenuItem openWithToolStripMenuItem1;

        #endregion

        #region Wallpaper

        /// <summary>
        /// The image is written to the user's Pictures folder as "&lt;shown TIFF name&gt;.jpg". A
        /// later call for the same TIFF overwrites the file, and only then is the desktop pointed
        /// at it.
        /// </summary>
        public void SetWallpaper()
        {
            string saveFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
            // GetFolderPath returns the folder without a trailing separator, so one is added
            // before the file name is appended.
            if (!saveFolder.EndsWith(@"\"))
                saveFolder += @"\";

            saveFolder = saveFolder + toolStripTiffName.Text + ".jpg";

            // The region is sized to the primary screen's working area, which is the screen minus
            // the taskbar, and taken at the current zoomLevel. On a 1920x1040 working area the
            // saved JPEG is 1920x1040, so Center style shows it without scaling.
            Bitmap bmp2 = getPosInTiff(curX, curY, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height, this.zoomLevel, false);
            // The bitmap has to be on disk before the wallpaper call, which takes a file path
            // rather than an image.
            bmp2.Save(Path.GetFullPath(saveFolder), System.Drawing.Imaging.ImageFormat.Jpeg);
            bmp2.Dispose();
            // Only the wallpaper change is guarded. Its failure is shown to the user in a message
            // box and not rethrown, while an exception from getPosInTiff or Save still leaves the
            // method.
            try
            {
                CSSetDesktopWallpaper.Wallpaper.SetDesktopWallpaper(saveFolder, CSSetDesktopWallpaper.WallpaperStyle.Center);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Can't change desktop wallpaper for the following reason:" + ex.Message, General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
        }

        #endregion

        #region FB
        /// <summary>
        /// These three start empty and are not assigned anywhere in the code shown.
        /// </summary>
        private string m_sFaceBookApplicationID = string.Empty;
        private string m_sAccessToken = string.Empty;
        private string m_sLastPostedID = string.Empty;
        #endregion


        #region Raw

        /// <summary>
        /// Starts at 1; nothing in the code shown reads it.
        /// </summary>
        private int RAW = 1;
        #endregion

        #region TiffInfo
        /// <summary>
        /// Values of tag
        /// </summary>
        #region reading All tag in the Tiff file
        string tiffname="";
        string tiffDesc="";
        string tiffArtist="";
        string tiffCopyright="";
        string tiffDatetime="";
        string tiffDocumentname="";
        string tiffHostcomputer="";
        string tiffInknames="";
        string tiffMake="";
        string tiffModel="";
        string tiffPagename="";
        string tiffSoftware="";
        string tiffReduction="";


        #endregion 

        #endregion


        #region Note
        List<ObjToPaint> objsToPaint = new List<ObjToPaint>(); //array, where the objects to paint are matrixed
        List<ObjToPaint> paintedObj = new List<ObjToPaint>(); //array, where the objects already painted are matrixed
        public bool drawingObj = true; //attribute that allows, if true the draw of notes
        #endregion


        #region Zoom
        public int zoomLevel = 1; //level of the zoom within the and dimension ratio of the generated image (1:1, 2:2 etc.)
        public double zoomPerc = 100;
        MakeZoomLevel zoomManager = new MakeZoomLevel();
        #endregion

        //Forms and components popup instances
        public FrmSelectFile fSelectFile = new FrmSelectFile();


        #region Variabili temporanee di passaggio statistico
        private string rawerrormessage = "";
        #endregion

        #region Image cache

        /// <summary>
        /// Keyed by Point, so there is at most one bitmap for each point. It is public, so other
        /// classes can read or fill it directly.
        /// </summary>
        public Dictionary<Point, Bitmap> dicBmp = new Dictionary<Point, Bitmap>();

        #endregion

        #region Note icon

        /// <summary>
        /// Alpha values of 100 and 80 out of 255 make both brushes translucent light yellow, the
        /// second slightly more transparent.
        /// </summary>
        public System.Drawing.SolidBrush noteShadow = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100, Color.LightYellow));
        public System.Drawing.SolidBrush noteShadowDark = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(80, Color.LightYellow));

        #endregion

        #region Native library function to move the form by clicking anywhere
        /// <summary>
        /// Calling ReleaseCapture and then sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows
        /// treat a mouse press on the client area as a press on the title bar, so the user can drag
        /// the window from anywhere.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        #endregion

        #region Transaction To get a new tiff
        bool first = true;
        #endregion


        #region Inizialization
        //Builder
        public PosterImage(string[] args)
        {
            mainArgs = args;
            // The proxy is set first, so the web browser and any other request made during
            // start-up goes through the configured proxy.
            System.Net.GlobalProxySelection.Select = Proxy.getProxy();
            InitializeComponent();

            toolStripTiffName.Text = General.FILE_NOT_SELECTED;

            //create images directory if it doesn't exist
            if (!Directory.Exists(General.getRootPath() + @"images\")) Directory.CreateDirectory(General.getRootPath() + @"images\");

            makeMenu();

            width = this.picImg.ClientSize.Width;
            height = this.picImg.ClientSize.Height;

            // Moving the panel far outside the client area hides it while leaving it visible.
            panToolTip.Location = new Point(-500, -500);
            toolStripLabel1.Text = "VLIM v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Anchors the info panel flush with the bottom edge of the client area.
            panInfo.Top = this.ClientSize.Height - panInfo.Height;
            checkNavigation = false;
            webBrowser1.Url = (new System.Uri("http://www.imageviewer.example/vlim.htm", System.UriKind.Absolute));


        }
        #endregion
        #region Catalogue Methods

        /// <summary>
        /// Metodo che popola il menu per Vlim
        /// </summary>
        public void makeMenu(string importedImage="")
        {
            DirectoryInfo dir = new DirectoryInfo(General.getRootPath() + @"images\");
            fileImported = dir.GetFiles("*.elab");

            // The array is sized to the file count before sorting. Sorting reorders fileImported
            // in place, so index i in the loop below refers to the same file in both arrays.
            if (fileImported.Length > 0)
                fileImportedData = new FileData[fileImported.Length];

            //Sorting the files name through the Array class between the elements in the Fileinfo array
            Array.Sort(fileImported, delegate(FileInfo a, FileInfo b)
            {
                return a.Name.CompareTo(b.Name);
            });
            #region Populating the menu
            for (int i = 0; i < fileImported.Length; i++)
            {
                FileInfo info = fileImported[i];
                fileImportedData[i] = new FileData();
                // An .elab file is read line by line: width, height, zoom level, a dimension
                // value, a toolbar string, a resize value, then up to twelve metadata lines. A
                // missing or non-numeric line among the first six makes int.Parse throw, and that
                // exception leaves makeMenu after the reader is closed.
                StreamReader sr = new StreamReader(info.FullName);
                // The reader is closed even when a line does not parse, so the file is released.
                try
                {
                    fileImportedData[i].width = int.Parse(sr.ReadLine());
                    fileImportedData[i].height = int.Parse(sr.ReadLine());
                    // This adds the sizes of every file of the image (its base name, a dot, then the
                    // rest), including the .elab itself. A .note file with content marks the entry as
                    // having notes.
                    FileInfo[] relativeFiles = dir.GetFiles(Path.GetFileNameWithoutExtension(info.Name) + ".*");
                    foreach (FileInfo fi in relativeFiles)
                    {
                        fileImportedData[i].size += fi.Length;
                        if (fi.Extension.Equals(".note") && fi.Length > 0)
                            fileImportedData[i].hasNotes = true;
                    }
                    // Exact, case-sensitive match between the requested name and this file's base
                    // name.
                    if (!importedImage.Equals("") && importedImage.Equals(Path.GetFileNameWithoutExtension(info.FullName)))
                        fileImportedData[i].selected = true;
                    // These four header values are parsed only to move the reader past them to the
                    // metadata. Their values are not kept, but a bad number still throws.
                    int zoomlevel = int.Parse(sr.ReadLine());
                    int dim = int.Parse(sr.ReadLine());
                    string toolBar = sr.ReadLine();
                    int rsz = int.Parse(sr.ReadLine());
                    // The metadata lines are optional. ReadLine returns null past the end of the
                    // file, so an older, shorter file gives null fields, and any read error leaves
                    // earlier fields set while the loop goes on.
                    try
                    {
                        fileImportedData[i].desc = sr.ReadLine();
                        fileImportedData[i].tiffArtist = sr.ReadLine();
                        fileImportedData[i].tiffCopyright = sr.ReadLine();
                        fileImportedData[i].tiffDatetime = sr.ReadLine();
                        fileImportedData[i].tiffDocumentname = sr.ReadLine();
                        fileImportedData[i].tiffHostcomputer = sr.ReadLine();
                        fileImportedData[i].tiffInknames = sr.ReadLine();
                        fileImportedData[i].tiffMake = sr.ReadLine();
                        fileImportedData[i].tiffModel = sr.ReadLine();
                        fileImportedData[i].tiffPagename = sr.ReadLine();
                        fileImportedData[i].tiffSoftware = sr.ReadLine();
                        fileImportedData[i].reduction = sr.ReadLine();
                    }
                    catch (Exception) { }
                }
                finally
                {
                    sr.Close();
                }
            }
            #endregion
            #region Dispose Catalogue

            // The "empty catalogue" label is shown only when no .elab file was found.
            if (fileImported.Length == 0)
                fSelectFile.lblCatEmpty.Visible = true;
            else
                fSelectFile.lblCatEmpty.Visible = false;

            this.tiffCatalogueToolStripMenuItem.Enabled = true;
            fSelectFile.Text = "Catalogue - " + fileImported.Length + " file/s imported";
            // The list is rebuilt from the data loaded above, starting at the current
            // pointFileList.
            makeListFile(pointFileList);

            //Configuring the vertical button
            fSelectFile.vScrollBListFile.Minimum = 0;
            // The maximum is the count minus five. With 12 files the bar runs from 0 to 7, and
            // with five or fewer it stays at 0.
            if (fileImported.Length - 5 > 0)
                fSelectFile.vScrollBListFile.Maximum = fileImported.Length - 5;
            else
                fSelectFile.vScrollBListFile.Maximum = 0;
            #endregion
        }
        #endregion



        /// <summary>
        /// Method to reproportionate an internal image to be put on a release image without stretchings
        /// </summary>
        /// <param name="bmp">Image to change</param>
        /// <param name="tx">Final canvas width</param>
        /// <param name="ty">Final canvas height</param>
        /// <returns></returns>
        public Bitmap getProportionateBitmap(Bitmap bmp, int tx, int ty)
        {
            double pw = 0;
            double ph = 0;
            double rw = 0;
            double rh = 0;

            int wNew = tx;
            int hNew = ty;

            //Reproportioning the dimensions of the images to be visible
            pw = ((100 * 1D) / bmp.Width) * (bmp.Height);
            ph = ((100 * 1D) / bmp.Height) * (bmp.Width);
            //Check which dimension is greater to proportionate the files
            rw = (tx / 100.00) * pw;
            rh = (ty / 100.00) * ph;

            // If full width would make it too tall, the width is cut to fit the height. In the
            // example rw = 150 is not above 300, so wNew stays 300.
            if (rw > ty)
            {
                wNew = (int)((ty / 100.00) * ph); //the Width
            }
            // If full height would make it too wide, the height is cut to fit the width. In the
            // example rh = 600 is above 300, so hNew = 300 / 100 * 50 = 150, giving a 300x150
            // image.
            if (rh > tx)
            {
                hNew = (int)((tx / 100.00) * pw); //the Height
            }
            Bitmap bmp2 = MakeZoomLevel.ResizeImage(bmp, wNew, hNew);
            // The canvas takes the resized image's pixel format, and the Clear call fills the bars
            // left around the image with black.
            Bitmap newBmp = new Bitmap(tx, ty, bmp2.PixelFormat);
            Graphics newGraph = Graphics.FromImage(newBmp);
            newGraph.Clear(Color.Black);
            //Resizes the image
            newGraph.DrawImage(bmp2, (tx - wNew) / 2, (ty - hNew) / 2); //Reproportioning to the center
            newGraph.Dispose();
            // Both the intermediate bitmap and the input are released. Only newBmp survives, and
            // the caller owns it.
            bmp2.Dispose();
            bmp.Dispose();
            return newBmp;
        }

    }
}

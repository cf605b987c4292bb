namespace VeryLargeImageManager
{
    partial class PosterImage
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picImg = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripTiffName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripPos = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDim = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuPic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNoteInClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attachmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.infoImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.openWithToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panToolTip = new System.Windows.Forms.Panel();
            this.picAttach = new System.Windows.Forms.PictureBox();
            this.txtToolTipRich = new System.Windows.Forms.RichTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.importTiffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiffCatalogueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiffInfoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewNotesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailAsPNGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailAsJPEGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowQualityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumQualityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.highQualityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.facebookWallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wallpaperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.resetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.proxySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.zoom12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom75ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wwwnortarenselrireneuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.eSOPortalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nSSDCPhotoGalleryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hubbleSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nASAPhotojournalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRSSFeeds = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panInfo = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.contextMenuPic.SuspendLayout();
            this.panToolTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttach)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panInfo.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // picImg
            // 
            this.picImg.BackColor = System.Drawing.Color.Black;
            this.picImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImg.Location = new System.Drawing.Point(0, 25);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(1024, 653);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.picImg.TabIndex = 0;
            this.picImg.Click += new System.EventHandler(this.picImg_Click);
            this.picImg.Paint += new System.Windows.Forms.PaintEventHandler(this.picImg_Paint);
            this.picImg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picImg_MouseClick);
            this.picImg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImg_MouseDown);
            this.picImg.MouseHover += new System.EventHandler(this.picImg_MouseHover);
            this.picImg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picImg_MouseMove);
            this.picImg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picImg_MouseUp);
            this.picImg.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.picImg_MouseWheel);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTiffName,
            this.toolStripStatus,
            this.toolStripPos,
            this.toolStripDim,
            this.toolStripMessage,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.MouseHover += new System.EventHandler(this.statusStrip1_MouseHover);
            // 
            // toolStripTiffName
            // 
            this.toolStripTiffName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripTiffName.Name = "toolStripTiffName";
            this.toolStripTiffName.Size = new System.Drawing.Size(105, 17);
            this.toolStripTiffName.Text = "No image selected";
            this.toolStripTiffName.MouseHover += new System.EventHandler(this.toolStripTiffName_MouseHover);
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatus.MouseHover += new System.EventHandler(this.toolStripStatus_MouseHover);
            // 
            // toolStripPos
            // 
            this.toolStripPos.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripPos.Name = "toolStripPos";
            this.toolStripPos.Size = new System.Drawing.Size(4, 17);
            this.toolStripPos.MouseHover += new System.EventHandler(this.toolStripPos_MouseHover);
            // 
            // toolStripDim
            // 
            this.toolStripDim.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripDim.Name = "toolStripDim";
            this.toolStripDim.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripMessage
            // 
            this.toolStripMessage.Name = "toolStripMessage";
            this.toolStripMessage.Size = new System.Drawing.Size(867, 17);
            this.toolStripMessage.Spring = true;
            this.toolStripMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripMessage.MouseHover += new System.EventHandler(this.toolStripMessage_MouseHover);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(34, 17);
            this.toolStripStatusLabel1.Text = "News";
            this.toolStripStatusLabel1.MouseHover += new System.EventHandler(this.toolStripStatusLabel1_MouseHover);
            // 
            // contextMenuPic
            // 
            this.contextMenuPic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewNoteToolStripMenuItem,
            this.modifyNoteToolStripMenuItem,
            this.removeNoteToolStripMenuItem,
            this.copyNoteInClipboardToolStripMenuItem,
            this.attachmentsToolStripMenuItem,
            this.toolStripSeparator2,
            this.infoImageToolStripMenuItem,
            this.toolStripMenuItem1});
            this.contextMenuPic.Name = "contextMenuPic";
            this.contextMenuPic.Size = new System.Drawing.Size(146, 164);
            // 
            // addNewNoteToolStripMenuItem
            // 
            this.addNewNoteToolStripMenuItem.Name = "addNewNoteToolStripMenuItem";
            this.addNewNoteToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.addNewNoteToolStripMenuItem.Text = "Add note";
            this.addNewNoteToolStripMenuItem.Click += new System.EventHandler(this.addNewNoteToolStripMenuItem_Click);
            // 
            // modifyNoteToolStripMenuItem
            // 
            this.modifyNoteToolStripMenuItem.Name = "modifyNoteToolStripMenuItem";
            this.modifyNoteToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.modifyNoteToolStripMenuItem.Text = "Modify note";
            this.modifyNoteToolStripMenuItem.Click += new System.EventHandler(this.modifyNoteToolStripMenuItem_Click);
            // 
            // removeNoteToolStripMenuItem
            // 
            this.removeNoteToolStripMenuItem.Name = "removeNoteToolStripMenuItem";
            this.removeNoteToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.removeNoteToolStripMenuItem.Text = "Remove note";
            this.removeNoteToolStripMenuItem.Click += new System.EventHandler(this.removeNoteToolStripMenuItem_Click);
            // 
            // copyNoteInClipboardToolStripMenuItem
            // 
            this.copyNoteInClipboardToolStripMenuItem.Name = "copyNoteInClipboardToolStripMenuItem";
            this.copyNoteInClipboardToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.copyNoteInClipboardToolStripMenuItem.Text = "Copy note";
            this.copyNoteInClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyNoteInClipboardToolStripMenuItem_Click);
            // 
            // attachmentsToolStripMenuItem
            // 
            this.attachmentsToolStripMenuItem.Enabled = false;
            this.attachmentsToolStripMenuItem.Name = "attachmentsToolStripMenuItem";
            this.attachmentsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.attachmentsToolStripMenuItem.Text = "Attachments";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(142, 6);
            // 
            // infoImageToolStripMenuItem
            // 
            this.infoImageToolStripMenuItem.Name = "infoImageToolStripMenuItem";
            this.infoImageToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.infoImageToolStripMenuItem.Text = "Image info";
            this.infoImageToolStripMenuItem.Click += new System.EventHandler(this.infoImageToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.openWithToolStripMenuItem1});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem1.Text = "Send to";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem2.Text = "Clipboard";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem5.Text = "File…";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem6.Text = "E-mail as PNG";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem13});
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem7.Text = "E-mail as JPEG";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem8.Text = "Low quality";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem9.Text = "Medium quality";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem13.Text = "High quality";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem14.Text = "Facebook wall";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem15.Text = "Desktop wallpaper";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // openWithToolStripMenuItem1
            // 
            this.openWithToolStripMenuItem1.Name = "openWithToolStripMenuItem1";
            this.openWithToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.openWithToolStripMenuItem1.Text = "Open with…";
            this.openWithToolStripMenuItem1.Click += new System.EventHandler(this.openWithToolStripMenuItem1_Click);
            // 
            // panToolTip
            // 
            this.panToolTip.BackColor = System.Drawing.Color.LightYellow;
            this.panToolTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panToolTip.Controls.Add(this.picAttach);
            this.panToolTip.Controls.Add(this.txtToolTipRich);
            this.panToolTip.Location = new System.Drawing.Point(3, 28);
            this.panToolTip.Name = "panToolTip";
            this.panToolTip.Size = new System.Drawing.Size(302, 100);
            this.panToolTip.TabIndex = 2;
            this.panToolTip.Visible = false;
            // 
            // picAttach
            // 
            this.picAttach.BackColor = System.Drawing.Color.LightYellow;
            this.picAttach.Location = new System.Drawing.Point(2, 80);
            this.picAttach.Name = "picAttach";
            this.picAttach.Size = new System.Drawing.Size(16, 16);
            this.picAttach.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picAttach.TabIndex = 1;
            this.picAttach.Visible = false;
            // 
            // txtToolTipRich
            // 
            this.txtToolTipRich.BackColor = System.Drawing.Color.LightYellow;
            this.txtToolTipRich.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtToolTipRich.Location = new System.Drawing.Point(0, 0);
            this.txtToolTipRich.Name = "txtToolTipRich";
            this.txtToolTipRich.ReadOnly = true;
            this.txtToolTipRich.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtToolTipRich.Size = new System.Drawing.Size(300, 78);
            this.txtToolTipRich.TabIndex = 0;
            this.txtToolTipRich.TabStop = false;
            this.txtToolTipRich.Text = "";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.zoomToolStripDropDownButton,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton4,
            this.toolStripRSSFeeds,
            this.toolStripLabel1,
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1024, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DoubleClick += new System.EventHandler(this.toolStrip1_DoubleClick);
            this.toolStrip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStrip1_MouseDown);
            this.toolStrip1.MouseHover += new System.EventHandler(this.toolStrip1_MouseHover);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importTiffToolStripMenuItem,
            this.tiffCatalogueToolStripMenuItem,
            this.tiffInfoToolStripMenuItem1,
            this.previewToolStripMenuItem1,
            this.viewNotesToolStripMenuItem1,
            this.sendToToolStripMenuItem,
            this.toolStripSeparator1,
            this.resetToolStripMenuItem1,
            this.proxySettingsToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem1});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(38, 22);
            this.toolStripDropDownButton1.Text = "File";
            // 
            // importTiffToolStripMenuItem
            // 
            this.importTiffToolStripMenuItem.Name = "importTiffToolStripMenuItem";
            this.importTiffToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.importTiffToolStripMenuItem.Text = "Import TIFF…";
            this.importTiffToolStripMenuItem.Click += new System.EventHandler(this.importTiffToolStripMenuItem_Click);
            // 
            // tiffCatalogueToolStripMenuItem
            // 
            this.tiffCatalogueToolStripMenuItem.Name = "tiffCatalogueToolStripMenuItem";
            this.tiffCatalogueToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.tiffCatalogueToolStripMenuItem.Text = "Catalogue";
            this.tiffCatalogueToolStripMenuItem.Click += new System.EventHandler(this.tiffCatalogueToolStripMenuItem_Click);
            // 
            // tiffInfoToolStripMenuItem1
            // 
            this.tiffInfoToolStripMenuItem1.Enabled = false;
            this.tiffInfoToolStripMenuItem1.Name = "tiffInfoToolStripMenuItem1";
            this.tiffInfoToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.tiffInfoToolStripMenuItem1.Text = "Image info";
            this.tiffInfoToolStripMenuItem1.Click += new System.EventHandler(this.tiffInfoToolStripMenuItem1_Click);
            // 
            // previewToolStripMenuItem1
            // 
            this.previewToolStripMenuItem1.Enabled = false;
            this.previewToolStripMenuItem1.Name = "previewToolStripMenuItem1";
            this.previewToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.previewToolStripMenuItem1.Text = "Minimap";
            this.previewToolStripMenuItem1.Click += new System.EventHandler(this.previewToolStripMenuItem1_Click);
            // 
            // viewNotesToolStripMenuItem1
            // 
            this.viewNotesToolStripMenuItem1.Checked = true;
            this.viewNotesToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewNotesToolStripMenuItem1.Name = "viewNotesToolStripMenuItem1";
            this.viewNotesToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.viewNotesToolStripMenuItem1.Text = "View notes";
            this.viewNotesToolStripMenuItem1.Click += new System.EventHandler(this.viewNotesToolStripMenuItem1_Click);
            // 
            // sendToToolStripMenuItem
            // 
            this.sendToToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clipboardToolStripMenuItem,
            this.fileToolStripMenuItem,
            this.emailAsPNGToolStripMenuItem,
            this.emailAsJPEGToolStripMenuItem,
            this.facebookWallToolStripMenuItem,
            this.wallpaperToolStripMenuItem,
            this.openWithToolStripMenuItem});
            this.sendToToolStripMenuItem.Enabled = false;
            this.sendToToolStripMenuItem.Name = "sendToToolStripMenuItem";
            this.sendToToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.sendToToolStripMenuItem.Text = "Send to";
            // 
            // clipboardToolStripMenuItem
            // 
            this.clipboardToolStripMenuItem.Name = "clipboardToolStripMenuItem";
            this.clipboardToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.clipboardToolStripMenuItem.Text = "Clipboard";
            this.clipboardToolStripMenuItem.Click += new System.EventHandler(this.clipboardToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.fileToolStripMenuItem.Text = "File…";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // emailAsPNGToolStripMenuItem
            // 
            this.emailAsPNGToolStripMenuItem.Name = "emailAsPNGToolStripMenuItem";
            this.emailAsPNGToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.emailAsPNGToolStripMenuItem.Text = "E-mail as PNG";
            this.emailAsPNGToolStripMenuItem.Click += new System.EventHandler(this.emailAsPNGToolStripMenuItem_Click);
            // 
            // emailAsJPEGToolStripMenuItem
            // 
            this.emailAsJPEGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowQualityToolStripMenuItem1,
            this.mediumQualityToolStripMenuItem1,
            this.highQualityToolStripMenuItem1});
            this.emailAsJPEGToolStripMenuItem.Name = "emailAsJPEGToolStripMenuItem";
            this.emailAsJPEGToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.emailAsJPEGToolStripMenuItem.Text = "E-mail as JPEG";
            // 
            // lowQualityToolStripMenuItem1
            // 
            this.lowQualityToolStripMenuItem1.Name = "lowQualityToolStripMenuItem1";
            this.lowQualityToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.lowQualityToolStripMenuItem1.Text = "Low quality";
            this.lowQualityToolStripMenuItem1.Click += new System.EventHandler(this.lowQualityToolStripMenuItem1_Click);
            // 
            // mediumQualityToolStripMenuItem1
            // 
            this.mediumQualityToolStripMenuItem1.Name = "mediumQualityToolStripMenuItem1";
            this.mediumQualityToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.mediumQualityToolStripMenuItem1.Text = "Medium quality";
            this.mediumQualityToolStripMenuItem1.Click += new System.EventHandler(this.mediumQualityToolStripMenuItem1_Click);
            // 
            // highQualityToolStripMenuItem1
            // 
            this.highQualityToolStripMenuItem1.Name = "highQualityToolStripMenuItem1";
            this.highQualityToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.highQualityToolStripMenuItem1.Text = "High quality";
            this.highQualityToolStripMenuItem1.Click += new System.EventHandler(this.highQualityToolStripMenuItem1_Click);
            // 
            // facebookWallToolStripMenuItem
            // 
            this.facebookWallToolStripMenuItem.Name = "facebookWallToolStripMenuItem";
            this.facebookWallToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.facebookWallToolStripMenuItem.Text = "Facebook wall";
            this.facebookWallToolStripMenuItem.Click += new System.EventHandler(this.facebookWallToolStripMenuItem_Click);
            // 
            // wallpaperToolStripMenuItem
            // 
            this.wallpaperToolStripMenuItem.Name = "wallpaperToolStripMenuItem";
            this.wallpaperToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.wallpaperToolStripMenuItem.Text = "Desktop wallpaper";
            this.wallpaperToolStripMenuItem.Click += new System.EventHandler(this.wallpaperToolStripMenuItem_Click);
            // 
            // openWithToolStripMenuItem
            // 
            this.openWithToolStripMenuItem.Name = "openWithToolStripMenuItem";
            this.openWithToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.openWithToolStripMenuItem.Text = "Open with…";
            this.openWithToolStripMenuItem.Click += new System.EventHandler(this.openWithToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // resetToolStripMenuItem1
            // 
            this.resetToolStripMenuItem1.Name = "resetToolStripMenuItem1";
            this.resetToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.resetToolStripMenuItem1.Text = "Reset catalogue";
            this.resetToolStripMenuItem1.Click += new System.EventHandler(this.resetToolStripMenuItem1_Click);
            // 
            // proxySettingsToolStripMenuItem
            // 
            this.proxySettingsToolStripMenuItem.Name = "proxySettingsToolStripMenuItem";
            this.proxySettingsToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.proxySettingsToolStripMenuItem.Text = "Proxy settings…";
            this.proxySettingsToolStripMenuItem.Click += new System.EventHandler(this.proxySettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // zoomToolStripDropDownButton
            // 
            this.zoomToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoom12ToolStripMenuItem,
            this.zoom25ToolStripMenuItem,
            this.zoom50ToolStripMenuItem,
            this.zoom75ToolStripMenuItem,
            this.zoom100ToolStripMenuItem});
            this.zoomToolStripDropDownButton.Enabled = false;
            this.zoomToolStripDropDownButton.Name = "zoomToolStripDropDownButton";
            this.zoomToolStripDropDownButton.Size = new System.Drawing.Size(47, 22);
            this.zoomToolStripDropDownButton.Text = "Zoom";
            // 
            // zoom12ToolStripMenuItem
            // 
            this.zoom12ToolStripMenuItem.Name = "zoom12ToolStripMenuItem";
            this.zoom12ToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.zoom12ToolStripMenuItem.Text = "12%";
            this.zoom12ToolStripMenuItem.Click += new System.EventHandler(this.zoom12ToolStripMenuItem_Click);
            // 
            // zoom25ToolStripMenuItem
            // 
            this.zoom25ToolStripMenuItem.Name = "zoom25ToolStripMenuItem";
            this.zoom25ToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.zoom25ToolStripMenuItem.Text = "25%";
            this.zoom25ToolStripMenuItem.Click += new System.EventHandler(this.zoom25ToolStripMenuItem_Click);
            // 
            // zoom50ToolStripMenuItem
            // 
            this.zoom50ToolStripMenuItem.Name = "zoom50ToolStripMenuItem";
            this.zoom50ToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.zoom50ToolStripMenuItem.Text = "50%";
            this.zoom50ToolStripMenuItem.Click += new System.EventHandler(this.zoom50ToolStripMenuItem_Click);
            // 
            // zoom75ToolStripMenuItem
            // 
            this.zoom75ToolStripMenuItem.Name = "zoom75ToolStripMenuItem";
            this.zoom75ToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.zoom75ToolStripMenuItem.Text = "75%";
            this.zoom75ToolStripMenuItem.Click += new System.EventHandler(this.zoom75ToolStripMenuItem_Click);
            // 
            // zoom100ToolStripMenuItem
            // 
            this.zoom100ToolStripMenuItem.Checked = true;
            this.zoom100ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.zoom100ToolStripMenuItem.Name = "zoom100ToolStripMenuItem";
            this.zoom100ToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.zoom100ToolStripMenuItem.Text = "100%";
            this.zoom100ToolStripMenuItem.Click += new System.EventHandler(this.zoom100ToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1,
            this.donateToolStripMenuItem,
            this.wwwnortarenselrireneuToolStripMenuItem});
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton3.Text = "?";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(132, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // donateToolStripMenuItem
            // 
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.donateToolStripMenuItem.Text = "Donate";
            this.donateToolStripMenuItem.Click += new System.EventHandler(this.donateToolStripMenuItem_Click);
            // 
            // wwwnortarenselrireneuToolStripMenuItem
            // 
            this.wwwnortarenselrireneuToolStripMenuItem.Name = "wwwnortarenselrireneuToolStripMenuItem";
            this.wwwnortarenselrireneuToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.wwwnortarenselrireneuToolStripMenuItem.Text = "Home page";
            this.wwwnortarenselrireneuToolStripMenuItem.Click += new System.EventHandler(this.wwwobdavoeuToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton4
            // 
            this.toolStripDropDownButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eSOPortalToolStripMenuItem,
            this.nSSDCPhotoGalleryToolStripMenuItem,
            this.hubbleSourceToolStripMenuItem,
            this.nASAPhotojournalToolStripMenuItem});
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.Size = new System.Drawing.Size(93, 22);
            this.toolStripDropDownButton4.Text = "Image sources";
            // 
            // eSOPortalToolStripMenuItem
            // 
            this.eSOPortalToolStripMenuItem.Name = "eSOPortalToolStripMenuItem";
            this.eSOPortalToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.eSOPortalToolStripMenuItem.Text = "ESO portal";
            this.eSOPortalToolStripMenuItem.Click += new System.EventHandler(this.eSOPortalToolStripMenuItem_Click);
            // 
            // nSSDCPhotoGalleryToolStripMenuItem
            // 
            this.nSSDCPhotoGalleryToolStripMenuItem.Name = "nSSDCPhotoGalleryToolStripMenuItem";
            this.nSSDCPhotoGalleryToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.nSSDCPhotoGalleryToolStripMenuItem.Text = "NSSDC photo gallery";
            this.nSSDCPhotoGalleryToolStripMenuItem.Click += new System.EventHandler(this.nSSDCPhotoGalleryToolStripMenuItem_Click);
            // 
            // hubbleSourceToolStripMenuItem
            // 
            this.hubbleSourceToolStripMenuItem.Name = "hubbleSourceToolStripMenuItem";
            this.hubbleSourceToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.hubbleSourceToolStripMenuItem.Text = "HubbleSource";
            this.hubbleSourceToolStripMenuItem.Click += new System.EventHandler(this.hubbleSourceToolStripMenuItem_Click);
            // 
            // nASAPhotojournalToolStripMenuItem
            // 
            this.nASAPhotojournalToolStripMenuItem.Name = "nASAPhotojournalToolStripMenuItem";
            this.nASAPhotojournalToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.nASAPhotojournalToolStripMenuItem.Text = "NASA Photojournal";
            this.nASAPhotojournalToolStripMenuItem.Click += new System.EventHandler(this.nASAPhotojournalToolStripMenuItem_Click);
            // 
            // toolStripRSSFeeds
            // 
            this.toolStripRSSFeeds.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRSSFeeds.Name = "toolStripRSSFeeds";
            this.toolStripRSSFeeds.Size = new System.Drawing.Size(59, 22);
            this.toolStripRSSFeeds.Text = "RSS feeds";
            this.toolStripRSSFeeds.Click += new System.EventHandler(this.toolStripRSSFeeds_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel1.Text = "VLIM";
            this.toolStripLabel1.MouseHover += new System.EventHandler(this.toolStripLabel1_MouseHover);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "X";
            this.toolStripButton1.ToolTipText = "Close";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "□";
            this.toolStripButton3.ToolTipText = "Maximize";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "–";
            this.toolStripButton4.ToolTipText = "Minimize";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panInfo
            // 
            this.panInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panInfo.BackColor = System.Drawing.SystemColors.Control;
            this.panInfo.Controls.Add(this.webBrowser1);
            this.panInfo.Controls.Add(this.toolStrip2);
            this.panInfo.Location = new System.Drawing.Point(0, 580);
            this.panInfo.Name = "panInfo";
            this.panInfo.Size = new System.Drawing.Size(1024, 120);
            this.panInfo.TabIndex = 4;
            this.panInfo.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 25);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(1024, 95);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripButton2,
            this.toolStripLabel3,
            this.toolStripButton5});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1024, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.MouseHover += new System.EventHandler(this.toolStrip2_MouseHover);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(37, 22);
            this.toolStripLabel2.Text = "News";
            this.toolStripLabel2.MouseHover += new System.EventHandler(this.toolStripLabel2_MouseHover);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(40, 22);
            this.toolStripButton2.Text = "Close";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.toolStripButton2.MouseHover += new System.EventHandler(this.toolStripButton2_MouseHover);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel3.Text = "|";
            this.toolStripLabel3.MouseHover += new System.EventHandler(this.toolStripLabel3_MouseHover);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(95, 22);
            this.toolStripButton5.Text = "Open in browser";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            this.toolStripButton5.MouseHover += new System.EventHandler(this.toolStripButton5_MouseHover);
            // 
            // PosterImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.panToolTip);
            this.Controls.Add(this.panInfo);
            this.Controls.Add(this.picImg);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PosterImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Very Large Image Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PosterImage_FormClosing);
            this.Load += new System.EventHandler(this.PosterImage_Load);
            this.Resize += new System.EventHandler(this.PosterImage_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuPic.ResumeLayout(false);
            this.panToolTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAttach)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panInfo.ResumeLayout(false);
            this.panInfo.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

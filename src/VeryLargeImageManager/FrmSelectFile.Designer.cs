namespace VeryLargeImageManager
{
    partial class FrmSelectFile
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.importTIFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullTIFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bestTIFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumTIFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowTIFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRAWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullRAWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bestRAWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumRAWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowRAWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupCatalogueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importVLIMBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCatalogueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pan0 = new System.Windows.Forms.Panel();
            this.TAction0 = new System.Windows.Forms.MenuStrip();
            this.actionsToolStripMenuItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.compressToToolStripMenuItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.picFile0 = new System.Windows.Forms.PictureBox();
            this.lblFile0 = new System.Windows.Forms.Label();
            this.textFile0 = new System.Windows.Forms.TextBox();
            this.lblTX0 = new System.Windows.Forms.Label();
            this.lblX0 = new System.Windows.Forms.Label();
            this.lblTY0 = new System.Windows.Forms.Label();
            this.lblY0 = new System.Windows.Forms.Label();
            this.lblTSize0 = new System.Windows.Forms.Label();
            this.lblSize0 = new System.Windows.Forms.Label();
            this.lblQuality0 = new System.Windows.Forms.Label();
            this.lblNote0 = new System.Windows.Forms.Label();
            this.pan1 = new System.Windows.Forms.Panel();
            this.TAction1 = new System.Windows.Forms.MenuStrip();
            this.actionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.compressToToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.picFile1 = new System.Windows.Forms.PictureBox();
            this.lblFile1 = new System.Windows.Forms.Label();
            this.textFile1 = new System.Windows.Forms.TextBox();
            this.lblTX1 = new System.Windows.Forms.Label();
            this.lblX1 = new System.Windows.Forms.Label();
            this.lblTY1 = new System.Windows.Forms.Label();
            this.lblY1 = new System.Windows.Forms.Label();
            this.lblTSize1 = new System.Windows.Forms.Label();
            this.lblSize1 = new System.Windows.Forms.Label();
            this.lblQuality1 = new System.Windows.Forms.Label();
            this.lblNote1 = new System.Windows.Forms.Label();
            this.pan2 = new System.Windows.Forms.Panel();
            this.TAction2 = new System.Windows.Forms.MenuStrip();
            this.actionsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.compressToToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.picFile2 = new System.Windows.Forms.PictureBox();
            this.lblFile2 = new System.Windows.Forms.Label();
            this.textFile2 = new System.Windows.Forms.TextBox();
            this.lblTX2 = new System.Windows.Forms.Label();
            this.lblX2 = new System.Windows.Forms.Label();
            this.lblTY2 = new System.Windows.Forms.Label();
            this.lblY2 = new System.Windows.Forms.Label();
            this.lblTSize2 = new System.Windows.Forms.Label();
            this.lblSize2 = new System.Windows.Forms.Label();
            this.lblQuality2 = new System.Windows.Forms.Label();
            this.lblNote2 = new System.Windows.Forms.Label();
            this.pan3 = new System.Windows.Forms.Panel();
            this.TAction3 = new System.Windows.Forms.MenuStrip();
            this.actionsToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.compressToToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.picFile3 = new System.Windows.Forms.PictureBox();
            this.lblFile3 = new System.Windows.Forms.Label();
            this.textFile3 = new System.Windows.Forms.TextBox();
            this.lblTX3 = new System.Windows.Forms.Label();
            this.lblX3 = new System.Windows.Forms.Label();
            this.lblTY3 = new System.Windows.Forms.Label();
            this.lblY3 = new System.Windows.Forms.Label();
            this.lblTSize3 = new System.Windows.Forms.Label();
            this.lblSize3 = new System.Windows.Forms.Label();
            this.lblQuality3 = new System.Windows.Forms.Label();
            this.lblNote3 = new System.Windows.Forms.Label();
            this.pan4 = new System.Windows.Forms.Panel();
            this.TAction4 = new System.Windows.Forms.MenuStrip();
            this.actionsToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.compressToToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.picFile4 = new System.Windows.Forms.PictureBox();
            this.lblFile4 = new System.Windows.Forms.Label();
            this.textFile4 = new System.Windows.Forms.TextBox();
            this.lblTX4 = new System.Windows.Forms.Label();
            this.lblX4 = new System.Windows.Forms.Label();
            this.lblTY4 = new System.Windows.Forms.Label();
            this.lblY4 = new System.Windows.Forms.Label();
            this.lblTSize4 = new System.Windows.Forms.Label();
            this.lblSize4 = new System.Windows.Forms.Label();
            this.lblQuality4 = new System.Windows.Forms.Label();
            this.lblNote4 = new System.Windows.Forms.Label();
            this.picBox0 = new System.Windows.Forms.PictureBox();
            this.picBox1 = new System.Windows.Forms.PictureBox();
            this.picBox2 = new System.Windows.Forms.PictureBox();
            this.picBox3 = new System.Windows.Forms.PictureBox();
            this.lblCatEmpty = new System.Windows.Forms.Label();
            this.vScrollBListFile = new System.Windows.Forms.VScrollBar();
            this.menuStrip1.SuspendLayout();
            this.pan0.SuspendLayout();
            this.TAction0.SuspendLayout();
            this.pan1.SuspendLayout();
            this.TAction1.SuspendLayout();
            this.pan2.SuspendLayout();
            this.TAction2.SuspendLayout();
            this.pan3.SuspendLayout();
            this.TAction3.SuspendLayout();
            this.pan4.SuspendLayout();
            this.TAction4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFile0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importTIFFToolStripMenuItem,
            this.importRAWToolStripMenuItem,
            this.backupCatalogueToolStripMenuItem,
            this.importVLIMBToolStripMenuItem,
            this.resetCatalogueToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(627, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.MenuActivate += new System.EventHandler(this.menu_MenuActivate);
            // 
            // importTIFFToolStripMenuItem
            // 
            this.importTIFFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullTIFFToolStripMenuItem,
            this.bestTIFFToolStripMenuItem,
            this.mediumTIFFToolStripMenuItem,
            this.lowTIFFToolStripMenuItem});
            this.importTIFFToolStripMenuItem.Name = "importTIFFToolStripMenuItem";
            this.importTIFFToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.importTIFFToolStripMenuItem.Text = "Import TIFF";
            // 
            // fullTIFFToolStripMenuItem
            // 
            this.fullTIFFToolStripMenuItem.Name = "fullTIFFToolStripMenuItem";
            this.fullTIFFToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.fullTIFFToolStripMenuItem.Tag = "0";
            this.fullTIFFToolStripMenuItem.Text = "Full quality";
            this.fullTIFFToolStripMenuItem.Click += new System.EventHandler(this.import_Click);
            // 
            // bestTIFFToolStripMenuItem
            // 
            this.bestTIFFToolStripMenuItem.Name = "bestTIFFToolStripMenuItem";
            this.bestTIFFToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.bestTIFFToolStripMenuItem.Tag = "100";
            this.bestTIFFToolStripMenuItem.Text = "Best quality (JPEG)";
            this.bestTIFFToolStripMenuItem.Click += new System.EventHandler(this.import_Click);
            // 
            // mediumTIFFToolStripMenuItem
            // 
            this.mediumTIFFToolStripMenuItem.Name = "mediumTIFFToolStripMenuItem";
            this.mediumTIFFToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.mediumTIFFToolStripMenuItem.Tag = "66";
            this.mediumTIFFToolStripMenuItem.Text = "Medium quality (JPEG)";
            this.mediumTIFFToolStripMenuItem.Click += new System.EventHandler(this.import_Click);
            // 
            // lowTIFFToolStripMenuItem
            // 
            this.lowTIFFToolStripMenuItem.Name = "lowTIFFToolStripMenuItem";
            this.lowTIFFToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.lowTIFFToolStripMenuItem.Tag = "33";
            this.lowTIFFToolStripMenuItem.Text = "Low quality (JPEG)";
            this.lowTIFFToolStripMenuItem.Click += new System.EventHandler(this.import_Click);
            // 
            // importRAWToolStripMenuItem
            // 
            this.importRAWToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullRAWToolStripMenuItem,
            this.bestRAWToolStripMenuItem,
            this.mediumRAWToolStripMenuItem,
            this.lowRAWToolStripMenuItem});
            this.importRAWToolStripMenuItem.Name = "importRAWToolStripMenuItem";
            this.importRAWToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.importRAWToolStripMenuItem.Text = "Import RAW";
            // 
            // fullRAWToolStripMenuItem
            // 
            this.fullRAWToolStripMenuItem.Name = "fullRAWToolStripMenuItem";
            this.fullRAWToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.fullRAWToolStripMenuItem.Tag = "0";
            this.fullRAWToolStripMenuItem.Text = "Full quality";
            this.fullRAWToolStripMenuItem.Click += new System.EventHandler(this.import_Click);
            // 
            // bestRAWToolStripMenuItem
            // 
            this.bestRAWToolStripMenuItem.Name = "bestRAWToolStripMenuItem";
            this.bestRAWToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.bestRAWToolStripMenuItem.Tag = "100";
            this.bestRAWToolStripMenuItem.Text = "Best quality (JPEG)";
            this.bestRAWToolStripMenuItem.Click += new System.EventHandler(this.import_Click);
            // 
            // mediumRAWToolStripMenuItem
            // 
            this.mediumRAWToolStripMenuItem.Name = "mediumRAWToolStripMenuItem";
            this.mediumRAWToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.mediumRAWToolStripMenuItem.Tag = "66";
            this.mediumRAWToolStripMenuItem.Text = "Medium quality (JPEG)";
            this.mediumRAWToolStripMenuItem.Click += new System.EventHandler(this.import_Click);
            // 
            // lowRAWToolStripMenuItem
            // 
            this.lowRAWToolStripMenuItem.Name = "lowRAWToolStripMenuItem";
            this.lowRAWToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.lowRAWToolStripMenuItem.Tag = "33";
            this.lowRAWToolStripMenuItem.Text = "Low quality (JPEG)";
            this.lowRAWToolStripMenuItem.Click += new System.EventHandler(this.import_Click);
            // 
            // backupCatalogueToolStripMenuItem
            // 
            this.backupCatalogueToolStripMenuItem.Name = "backupCatalogueToolStripMenuItem";
            this.backupCatalogueToolStripMenuItem.Size = new System.Drawing.Size(122, 20);
            this.backupCatalogueToolStripMenuItem.Text = "Backup catalogue...";
            this.backupCatalogueToolStripMenuItem.Click += new System.EventHandler(this.backupCatalogue_Click);
            // 
            // importVLIMBToolStripMenuItem
            // 
            this.importVLIMBToolStripMenuItem.Name = "importVLIMBToolStripMenuItem";
            this.importVLIMBToolStripMenuItem.Size = new System.Drawing.Size(102, 20);
            this.importVLIMBToolStripMenuItem.Text = "Import VLIMB...";
            this.importVLIMBToolStripMenuItem.Click += new System.EventHandler(this.importVLIMB_Click);
            // 
            // resetCatalogueToolStripMenuItem
            // 
            this.resetCatalogueToolStripMenuItem.Name = "resetCatalogueToolStripMenuItem";
            this.resetCatalogueToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.resetCatalogueToolStripMenuItem.Text = "Reset catalogue";
            this.resetCatalogueToolStripMenuItem.Click += new System.EventHandler(this.resetCatalogue_Click);
            // 
            // pan0
            // 
            this.pan0.Controls.Add(this.TAction0);
            this.pan0.Controls.Add(this.picFile0);
            this.pan0.Controls.Add(this.lblFile0);
            this.pan0.Controls.Add(this.textFile0);
            this.pan0.Controls.Add(this.lblTX0);
            this.pan0.Controls.Add(this.lblX0);
            this.pan0.Controls.Add(this.lblTY0);
            this.pan0.Controls.Add(this.lblY0);
            this.pan0.Controls.Add(this.lblTSize0);
            this.pan0.Controls.Add(this.lblSize0);
            this.pan0.Controls.Add(this.lblQuality0);
            this.pan0.Controls.Add(this.lblNote0);
            this.pan0.Location = new System.Drawing.Point(0, 26);
            this.pan0.Name = "pan0";
            this.pan0.Size = new System.Drawing.Size(610, 100);
            this.pan0.TabIndex = 1;
            // 
            // TAction0
            // 
            this.TAction0.BackColor = System.Drawing.Color.Transparent;
            this.TAction0.Dock = System.Windows.Forms.DockStyle.None;
            this.TAction0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionsToolStripMenuItem0});
            this.TAction0.Location = new System.Drawing.Point(538, 2);
            this.TAction0.Name = "TAction0";
            this.TAction0.Size = new System.Drawing.Size(67, 24);
            this.TAction0.TabIndex = 0;
            this.TAction0.MenuActivate += new System.EventHandler(this.menu_MenuActivate);
            // 
            // actionsToolStripMenuItem0
            // 
            this.actionsToolStripMenuItem0.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem0,
            this.compressToToolStripMenuItem0,
            this.exportToolStripMenuItem0});
            this.actionsToolStripMenuItem0.Name = "actionsToolStripMenuItem0";
            this.actionsToolStripMenuItem0.Size = new System.Drawing.Size(59, 20);
            this.actionsToolStripMenuItem0.Text = "Actions";
            // 
            // openToolStripMenuItem0
            // 
            this.openToolStripMenuItem0.Name = "openToolStripMenuItem0";
            this.openToolStripMenuItem0.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem0.Tag = "0";
            this.openToolStripMenuItem0.Text = "Open";
            this.openToolStripMenuItem0.Click += new System.EventHandler(this.open_Click);
            // 
            // compressToToolStripMenuItem0
            // 
            this.compressToToolStripMenuItem0.Enabled = false;
            this.compressToToolStripMenuItem0.Name = "compressToToolStripMenuItem0";
            this.compressToToolStripMenuItem0.Size = new System.Drawing.Size(152, 22);
            this.compressToToolStripMenuItem0.Text = "Compress to";
            // 
            // exportToolStripMenuItem0
            // 
            this.exportToolStripMenuItem0.Name = "exportToolStripMenuItem0";
            this.exportToolStripMenuItem0.Size = new System.Drawing.Size(152, 22);
            this.exportToolStripMenuItem0.Tag = "0";
            this.exportToolStripMenuItem0.Text = "Export...";
            this.exportToolStripMenuItem0.Click += new System.EventHandler(this.export_Click);
            // 
            // picFile0
            // 
            this.picFile0.BackColor = System.Drawing.Color.Black;
            this.picFile0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFile0.Location = new System.Drawing.Point(5, 5);
            this.picFile0.Name = "picFile0";
            this.picFile0.Size = new System.Drawing.Size(120, 90);
            this.picFile0.TabIndex = 1;
            this.picFile0.TabStop = false;
            this.picFile0.Tag = "0";
            this.picFile0.Click += new System.EventHandler(this.open_Click);
            // 
            // lblFile0
            // 
            this.lblFile0.AutoEllipsis = true;
            this.lblFile0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFile0.Location = new System.Drawing.Point(132, 6);
            this.lblFile0.Name = "lblFile0";
            this.lblFile0.Size = new System.Drawing.Size(400, 18);
            this.lblFile0.TabIndex = 2;
            this.lblFile0.Text = "lblFile0";
            // 
            // textFile0
            // 
            this.textFile0.Location = new System.Drawing.Point(135, 28);
            this.textFile0.MaxLength = 2000;
            this.textFile0.Multiline = true;
            this.textFile0.Name = "textFile0";
            this.textFile0.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textFile0.Size = new System.Drawing.Size(290, 64);
            this.textFile0.TabIndex = 3;
            this.textFile0.Tag = "0";
            this.textFile0.Leave += new System.EventHandler(this.textFile_Leave);
            // 
            // lblTX0
            // 
            this.lblTX0.Location = new System.Drawing.Point(435, 30);
            this.lblTX0.Name = "lblTX0";
            this.lblTX0.Size = new System.Drawing.Size(48, 13);
            this.lblTX0.TabIndex = 4;
            this.lblTX0.Text = "Width:";
            // 
            // lblX0
            // 
            this.lblX0.Location = new System.Drawing.Point(485, 30);
            this.lblX0.Name = "lblX0";
            this.lblX0.Size = new System.Drawing.Size(120, 13);
            this.lblX0.TabIndex = 5;
            this.lblX0.Text = "0 pixel";
            // 
            // lblTY0
            // 
            this.lblTY0.Location = new System.Drawing.Point(435, 47);
            this.lblTY0.Name = "lblTY0";
            this.lblTY0.Size = new System.Drawing.Size(48, 13);
            this.lblTY0.TabIndex = 6;
            this.lblTY0.Text = "Height:";
            // 
            // lblY0
            // 
            this.lblY0.Location = new System.Drawing.Point(485, 47);
            this.lblY0.Name = "lblY0";
            this.lblY0.Size = new System.Drawing.Size(120, 13);
            this.lblY0.TabIndex = 7;
            this.lblY0.Text = "0 pixel";
            // 
            // lblTSize0
            // 
            this.lblTSize0.Location = new System.Drawing.Point(435, 64);
            this.lblTSize0.Name = "lblTSize0";
            this.lblTSize0.Size = new System.Drawing.Size(48, 13);
            this.lblTSize0.TabIndex = 8;
            this.lblTSize0.Text = "Size:";
            // 
            // lblSize0
            // 
            this.lblSize0.Location = new System.Drawing.Point(485, 64);
            this.lblSize0.Name = "lblSize0";
            this.lblSize0.Size = new System.Drawing.Size(120, 13);
            this.lblSize0.TabIndex = 9;
            this.lblSize0.Text = "0 byte";
            // 
            // lblQuality0
            // 
            this.lblQuality0.BackColor = System.Drawing.Color.Gainsboro;
            this.lblQuality0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuality0.Location = new System.Drawing.Point(435, 80);
            this.lblQuality0.Name = "lblQuality0";
            this.lblQuality0.Size = new System.Drawing.Size(46, 15);
            this.lblQuality0.TabIndex = 10;
            this.lblQuality0.Text = "Full";
            this.lblQuality0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNote0
            // 
            this.lblNote0.BackColor = System.Drawing.Color.LightYellow;
            this.lblNote0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNote0.Location = new System.Drawing.Point(485, 80);
            this.lblNote0.Name = "lblNote0";
            this.lblNote0.Size = new System.Drawing.Size(46, 15);
            this.lblNote0.TabIndex = 11;
            this.lblNote0.Text = "Notes";
            this.lblNote0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNote0.Visible = false;
            // 
            // pan1
            // 
            this.pan1.Controls.Add(this.TAction1);
            this.pan1.Controls.Add(this.picFile1);
            this.pan1.Controls.Add(this.lblFile1);
            this.pan1.Controls.Add(this.textFile1);
            this.pan1.Controls.Add(this.lblTX1);
            this.pan1.Controls.Add(this.lblX1);
            this.pan1.Controls.Add(this.lblTY1);
            this.pan1.Controls.Add(this.lblY1);
            this.pan1.Controls.Add(this.lblTSize1);
            this.pan1.Controls.Add(this.lblSize1);
            this.pan1.Controls.Add(this.lblQuality1);
            this.pan1.Controls.Add(this.lblNote1);
            this.pan1.Location = new System.Drawing.Point(0, 130);
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(610, 100);
            this.pan1.TabIndex = 2;
            // 
            // TAction1
            // 
            this.TAction1.BackColor = System.Drawing.Color.Transparent;
            this.TAction1.Dock = System.Windows.Forms.DockStyle.None;
            this.TAction1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionsToolStripMenuItem1});
            this.TAction1.Location = new System.Drawing.Point(538, 2);
            this.TAction1.Name = "TAction1";
            this.TAction1.Size = new System.Drawing.Size(67, 24);
            this.TAction1.TabIndex = 0;
            this.TAction1.MenuActivate += new System.EventHandler(this.menu_MenuActivate);
            // 
            // actionsToolStripMenuItem1
            // 
            this.actionsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.compressToToolStripMenuItem1,
            this.exportToolStripMenuItem1});
            this.actionsToolStripMenuItem1.Name = "actionsToolStripMenuItem1";
            this.actionsToolStripMenuItem1.Size = new System.Drawing.Size(59, 20);
            this.actionsToolStripMenuItem1.Text = "Actions";
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem1.Tag = "1";
            this.openToolStripMenuItem1.Text = "Open";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.open_Click);
            // 
            // compressToToolStripMenuItem1
            // 
            this.compressToToolStripMenuItem1.Enabled = false;
            this.compressToToolStripMenuItem1.Name = "compressToToolStripMenuItem1";
            this.compressToToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.compressToToolStripMenuItem1.Text = "Compress to";
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.exportToolStripMenuItem1.Tag = "1";
            this.exportToolStripMenuItem1.Text = "Export...";
            this.exportToolStripMenuItem1.Click += new System.EventHandler(this.export_Click);
            // 
            // picFile1
            // 
            this.picFile1.BackColor = System.Drawing.Color.Black;
            this.picFile1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFile1.Location = new System.Drawing.Point(5, 5);
            this.picFile1.Name = "picFile1";
            this.picFile1.Size = new System.Drawing.Size(120, 90);
            this.picFile1.TabIndex = 1;
            this.picFile1.TabStop = false;
            this.picFile1.Tag = "1";
            this.picFile1.Click += new System.EventHandler(this.open_Click);
            // 
            // lblFile1
            // 
            this.lblFile1.AutoEllipsis = true;
            this.lblFile1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFile1.Location = new System.Drawing.Point(132, 6);
            this.lblFile1.Name = "lblFile1";
            this.lblFile1.Size = new System.Drawing.Size(400, 18);
            this.lblFile1.TabIndex = 2;
            this.lblFile1.Text = "lblFile1";
            // 
            // textFile1
            // 
            this.textFile1.Location = new System.Drawing.Point(135, 28);
            this.textFile1.MaxLength = 2000;
            this.textFile1.Multiline = true;
            this.textFile1.Name = "textFile1";
            this.textFile1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textFile1.Size = new System.Drawing.Size(290, 64);
            this.textFile1.TabIndex = 3;
            this.textFile1.Tag = "1";
            this.textFile1.Leave += new System.EventHandler(this.textFile_Leave);
            // 
            // lblTX1
            // 
            this.lblTX1.Location = new System.Drawing.Point(435, 30);
            this.lblTX1.Name = "lblTX1";
            this.lblTX1.Size = new System.Drawing.Size(48, 13);
            this.lblTX1.TabIndex = 4;
            this.lblTX1.Text = "Width:";
            // 
            // lblX1
            // 
            this.lblX1.Location = new System.Drawing.Point(485, 30);
            this.lblX1.Name = "lblX1";
            this.lblX1.Size = new System.Drawing.Size(120, 13);
            this.lblX1.TabIndex = 5;
            this.lblX1.Text = "0 pixel";
            // 
            // lblTY1
            // 
            this.lblTY1.Location = new System.Drawing.Point(435, 47);
            this.lblTY1.Name = "lblTY1";
            this.lblTY1.Size = new System.Drawing.Size(48, 13);
            this.lblTY1.TabIndex = 6;
            this.lblTY1.Text = "Height:";
            // 
            // lblY1
            // 
            this.lblY1.Location = new System.Drawing.Point(485, 47);
            this.lblY1.Name = "lblY1";
            this.lblY1.Size = new System.Drawing.Size(120, 13);
            this.lblY1.TabIndex = 7;
            this.lblY1.Text = "0 pixel";
            // 
            // lblTSize1
            // 
            this.lblTSize1.Location = new System.Drawing.Point(435, 64);
            this.lblTSize1.Name = "lblTSize1";
            this.lblTSize1.Size = new System.Drawing.Size(48, 13);
            this.lblTSize1.TabIndex = 8;
            this.lblTSize1.Text = "Size:";
            // 
            // lblSize1
            // 
            this.lblSize1.Location = new System.Drawing.Point(485, 64);
            this.lblSize1.Name = "lblSize1";
            this.lblSize1.Size = new System.Drawing.Size(120, 13);
            this.lblSize1.TabIndex = 9;
            this.lblSize1.Text = "0 byte";
            // 
            // lblQuality1
            // 
            this.lblQuality1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblQuality1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuality1.Location = new System.Drawing.Point(435, 80);
            this.lblQuality1.Name = "lblQuality1";
            this.lblQuality1.Size = new System.Drawing.Size(46, 15);
            this.lblQuality1.TabIndex = 10;
            this.lblQuality1.Text = "Full";
            this.lblQuality1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNote1
            // 
            this.lblNote1.BackColor = System.Drawing.Color.LightYellow;
            this.lblNote1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNote1.Location = new System.Drawing.Point(485, 80);
            this.lblNote1.Name = "lblNote1";
            this.lblNote1.Size = new System.Drawing.Size(46, 15);
            this.lblNote1.TabIndex = 11;
            this.lblNote1.Text = "Notes";
            this.lblNote1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNote1.Visible = false;
            // 
            // pan2
            // 
            this.pan2.Controls.Add(this.TAction2);
            this.pan2.Controls.Add(this.picFile2);
            this.pan2.Controls.Add(this.lblFile2);
            this.pan2.Controls.Add(this.textFile2);
            this.pan2.Controls.Add(this.lblTX2);
            this.pan2.Controls.Add(this.lblX2);
            this.pan2.Controls.Add(this.lblTY2);
            this.pan2.Controls.Add(this.lblY2);
            this.pan2.Controls.Add(this.lblTSize2);
            this.pan2.Controls.Add(this.lblSize2);
            this.pan2.Controls.Add(this.lblQuality2);
            this.pan2.Controls.Add(this.lblNote2);
            this.pan2.Location = new System.Drawing.Point(0, 234);
            this.pan2.Name = "pan2";
            this.pan2.Size = new System.Drawing.Size(610, 100);
            this.pan2.TabIndex = 3;
            // 
            // TAction2
            // 
            this.TAction2.BackColor = System.Drawing.Color.Transparent;
            this.TAction2.Dock = System.Windows.Forms.DockStyle.None;
            this.TAction2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionsToolStripMenuItem2});
            this.TAction2.Location = new System.Drawing.Point(538, 2);
            this.TAction2.Name = "TAction2";
            this.TAction2.Size = new System.Drawing.Size(67, 24);
            this.TAction2.TabIndex = 0;
            this.TAction2.MenuActivate += new System.EventHandler(this.menu_MenuActivate);
            // 
            // actionsToolStripMenuItem2
            // 
            this.actionsToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem2,
            this.compressToToolStripMenuItem2,
            this.exportToolStripMenuItem2});
            this.actionsToolStripMenuItem2.Name = "actionsToolStripMenuItem2";
            this.actionsToolStripMenuItem2.Size = new System.Drawing.Size(59, 20);
            this.actionsToolStripMenuItem2.Text = "Actions";
            // 
            // openToolStripMenuItem2
            // 
            this.openToolStripMenuItem2.Name = "openToolStripMenuItem2";
            this.openToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem2.Tag = "2";
            this.openToolStripMenuItem2.Text = "Open";
            this.openToolStripMenuItem2.Click += new System.EventHandler(this.open_Click);
            // 
            // compressToToolStripMenuItem2
            // 
            this.compressToToolStripMenuItem2.Enabled = false;
            this.compressToToolStripMenuItem2.Name = "compressToToolStripMenuItem2";
            this.compressToToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.compressToToolStripMenuItem2.Text = "Compress to";
            // 
            // exportToolStripMenuItem2
            // 
            this.exportToolStripMenuItem2.Name = "exportToolStripMenuItem2";
            this.exportToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.exportToolStripMenuItem2.Tag = "2";
            this.exportToolStripMenuItem2.Text = "Export...";
            this.exportToolStripMenuItem2.Click += new System.EventHandler(this.export_Click);
            // 
            // picFile2
            // 
            this.picFile2.BackColor = System.Drawing.Color.Black;
            this.picFile2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFile2.Location = new System.Drawing.Point(5, 5);
            this.picFile2.Name = "picFile2";
            this.picFile2.Size = new System.Drawing.Size(120, 90);
            this.picFile2.TabIndex = 1;
            this.picFile2.TabStop = false;
            this.picFile2.Tag = "2";
            this.picFile2.Click += new System.EventHandler(this.open_Click);
            // 
            // lblFile2
            // 
            this.lblFile2.AutoEllipsis = true;
            this.lblFile2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFile2.Location = new System.Drawing.Point(132, 6);
            this.lblFile2.Name = "lblFile2";
            this.lblFile2.Size = new System.Drawing.Size(400, 18);
            this.lblFile2.TabIndex = 2;
            this.lblFile2.Text = "lblFile2";
            // 
            // textFile2
            // 
            this.textFile2.Location = new System.Drawing.Point(135, 28);
            this.textFile2.MaxLength = 2000;
            this.textFile2.Multiline = true;
            this.textFile2.Name = "textFile2";
            this.textFile2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textFile2.Size = new System.Drawing.Size(290, 64);
            this.textFile2.TabIndex = 3;
            this.textFile2.Tag = "2";
            this.textFile2.Leave += new System.EventHandler(this.textFile_Leave);
            // 
            // lblTX2
            // 
            this.lblTX2.Location = new System.Drawing.Point(435, 30);
            this.lblTX2.Name = "lblTX2";
            this.lblTX2.Size = new System.Drawing.Size(48, 13);
            this.lblTX2.TabIndex = 4;
            this.lblTX2.Text = "Width:";
            // 
            // lblX2
            // 
            this.lblX2.Location = new System.Drawing.Point(485, 30);
            this.lblX2.Name = "lblX2";
            this.lblX2.Size = new System.Drawing.Size(120, 13);
            this.lblX2.TabIndex = 5;
            this.lblX2.Text = "0 pixel";
            // 
            // lblTY2
            // 
            this.lblTY2.Location = new System.Drawing.Point(435, 47);
            this.lblTY2.Name = "lblTY2";
            this.lblTY2.Size = new System.Drawing.Size(48, 13);
            this.lblTY2.TabIndex = 6;
            this.lblTY2.Text = "Height:";
            // 
            // lblY2
            // 
            this.lblY2.Location = new System.Drawing.Point(485, 47);
            this.lblY2.Name = "lblY2";
            this.lblY2.Size = new System.Drawing.Size(120, 13);
            this.lblY2.TabIndex = 7;
            this.lblY2.Text = "0 pixel";
            // 
            // lblTSize2
            // 
            this.lblTSize2.Location = new System.Drawing.Point(435, 64);
            this.lblTSize2.Name = "lblTSize2";
            this.lblTSize2.Size = new System.Drawing.Size(48, 13);
            this.lblTSize2.TabIndex = 8;
            this.lblTSize2.Text = "Size:";
            // 
            // lblSize2
            // 
            this.lblSize2.Location = new System.Drawing.Point(485, 64);
            this.lblSize2.Name = "lblSize2";
            this.lblSize2.Size = new System.Drawing.Size(120, 13);
            this.lblSize2.TabIndex = 9;
            this.lblSize2.Text = "0 byte";
            // 
            // lblQuality2
            // 
            this.lblQuality2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblQuality2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuality2.Location = new System.Drawing.Point(435, 80);
            this.lblQuality2.Name = "lblQuality2";
            this.lblQuality2.Size = new System.Drawing.Size(46, 15);
            this.lblQuality2.TabIndex = 10;
            this.lblQuality2.Text = "Full";
            this.lblQuality2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNote2
            // 
            this.lblNote2.BackColor = System.Drawing.Color.LightYellow;
            this.lblNote2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNote2.Location = new System.Drawing.Point(485, 80);
            this.lblNote2.Name = "lblNote2";
            this.lblNote2.Size = new System.Drawing.Size(46, 15);
            this.lblNote2.TabIndex = 11;
            this.lblNote2.Text = "Notes";
            this.lblNote2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNote2.Visible = false;
            // 
            // pan3
            // 
            this.pan3.Controls.Add(this.TAction3);
            this.pan3.Controls.Add(this.picFile3);
            this.pan3.Controls.Add(this.lblFile3);
            this.pan3.Controls.Add(this.textFile3);
            this.pan3.Controls.Add(this.lblTX3);
            this.pan3.Controls.Add(this.lblX3);
            this.pan3.Controls.Add(this.lblTY3);
            this.pan3.Controls.Add(this.lblY3);
            this.pan3.Controls.Add(this.lblTSize3);
            this.pan3.Controls.Add(this.lblSize3);
            this.pan3.Controls.Add(this.lblQuality3);
            this.pan3.Controls.Add(this.lblNote3);
            this.pan3.Location = new System.Drawing.Point(0, 338);
            this.pan3.Name = "pan3";
            this.pan3.Size = new System.Drawing.Size(610, 100);
            this.pan3.TabIndex = 4;
            // 
            // TAction3
            // 
            this.TAction3.BackColor = System.Drawing.Color.Transparent;
            this.TAction3.Dock = System.Windows.Forms.DockStyle.None;
            this.TAction3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionsToolStripMenuItem3});
            this.TAction3.Location = new System.Drawing.Point(538, 2);
            this.TAction3.Name = "TAction3";
            this.TAction3.Size = new System.Drawing.Size(67, 24);
            this.TAction3.TabIndex = 0;
            this.TAction3.MenuActivate += new System.EventHandler(this.menu_MenuActivate);
            // 
            // actionsToolStripMenuItem3
            // 
            this.actionsToolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem3,
            this.compressToToolStripMenuItem3,
            this.exportToolStripMenuItem3});
            this.actionsToolStripMenuItem3.Name = "actionsToolStripMenuItem3";
            this.actionsToolStripMenuItem3.Size = new System.Drawing.Size(59, 20);
            this.actionsToolStripMenuItem3.Text = "Actions";
            // 
            // openToolStripMenuItem3
            // 
            this.openToolStripMenuItem3.Name = "openToolStripMenuItem3";
            this.openToolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem3.Tag = "3";
            this.openToolStripMenuItem3.Text = "Open";
            this.openToolStripMenuItem3.Click += new System.EventHandler(this.open_Click);
            // 
            // compressToToolStripMenuItem3
            // 
            this.compressToToolStripMenuItem3.Enabled = false;
            this.compressToToolStripMenuItem3.Name = "compressToToolStripMenuItem3";
            this.compressToToolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.compressToToolStripMenuItem3.Text = "Compress to";
            // 
            // exportToolStripMenuItem3
            // 
            this.exportToolStripMenuItem3.Name = "exportToolStripMenuItem3";
            this.exportToolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.exportToolStripMenuItem3.Tag = "3";
            this.exportToolStripMenuItem3.Text = "Export...";
            this.exportToolStripMenuItem3.Click += new System.EventHandler(this.export_Click);
            // 
            // picFile3
            // 
            this.picFile3.BackColor = System.Drawing.Color.Black;
            this.picFile3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFile3.Location = new System.Drawing.Point(5, 5);
            this.picFile3.Name = "picFile3";
            this.picFile3.Size = new System.Drawing.Size(120, 90);
            this.picFile3.TabIndex = 1;
            this.picFile3.TabStop = false;
            this.picFile3.Tag = "3";
            this.picFile3.Click += new System.EventHandler(this.open_Click);
            // 
            // lblFile3
            // 
            this.lblFile3.AutoEllipsis = true;
            this.lblFile3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFile3.Location = new System.Drawing.Point(132, 6);
            this.lblFile3.Name = "lblFile3";
            this.lblFile3.Size = new System.Drawing.Size(400, 18);
            this.lblFile3.TabIndex = 2;
            this.lblFile3.Text = "lblFile3";
            // 
            // textFile3
            // 
            this.textFile3.Location = new System.Drawing.Point(135, 28);
            this.textFile3.MaxLength = 2000;
            this.textFile3.Multiline = true;
            this.textFile3.Name = "textFile3";
            this.textFile3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textFile3.Size = new System.Drawing.Size(290, 64);
            this.textFile3.TabIndex = 3;
            this.textFile3.Tag = "3";
            this.textFile3.Leave += new System.EventHandler(this.textFile_Leave);
            // 
            // lblTX3
            // 
            this.lblTX3.Location = new System.Drawing.Point(435, 30);
            this.lblTX3.Name = "lblTX3";
            this.lblTX3.Size = new System.Drawing.Size(48, 13);
            this.lblTX3.TabIndex = 4;
            this.lblTX3.Text = "Width:";
            // 
            // lblX3
            // 
            this.lblX3.Location = new System.Drawing.Point(485, 30);
            this.lblX3.Name = "lblX3";
            this.lblX3.Size = new System.Drawing.Size(120, 13);
            this.lblX3.TabIndex = 5;
            this.lblX3.Text = "0 pixel";
            // 
            // lblTY3
            // 
            this.lblTY3.Location = new System.Drawing.Point(435, 47);
            this.lblTY3.Name = "lblTY3";
            this.lblTY3.Size = new System.Drawing.Size(48, 13);
            this.lblTY3.TabIndex = 6;
            this.lblTY3.Text = "Height:";
            // 
            // lblY3
            // 
            this.lblY3.Location = new System.Drawing.Point(485, 47);
            this.lblY3.Name = "lblY3";
            this.lblY3.Size = new System.Drawing.Size(120, 13);
            this.lblY3.TabIndex = 7;
            this.lblY3.Text = "0 pixel";
            // 
            // lblTSize3
            // 
            this.lblTSize3.Location = new System.Drawing.Point(435, 64);
            this.lblTSize3.Name = "lblTSize3";
            this.lblTSize3.Size = new System.Drawing.Size(48, 13);
            this.lblTSize3.TabIndex = 8;
            this.lblTSize3.Text = "Size:";
            // 
            // lblSize3
            // 
            this.lblSize3.Location = new System.Drawing.Point(485, 64);
            this.lblSize3.Name = "lblSize3";
            this.lblSize3.Size = new System.Drawing.Size(120, 13);
            this.lblSize3.TabIndex = 9;
            this.lblSize3.Text = "0 byte";
            // 
            // lblQuality3
            // 
            this.lblQuality3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblQuality3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuality3.Location = new System.Drawing.Point(435, 80);
            this.lblQuality3.Name = "lblQuality3";
            this.lblQuality3.Size = new System.Drawing.Size(46, 15);
            this.lblQuality3.TabIndex = 10;
            this.lblQuality3.Text = "Full";
            this.lblQuality3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNote3
            // 
            this.lblNote3.BackColor = System.Drawing.Color.LightYellow;
            this.lblNote3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNote3.Location = new System.Drawing.Point(485, 80);
            this.lblNote3.Name = "lblNote3";
            this.lblNote3.Size = new System.Drawing.Size(46, 15);
            this.lblNote3.TabIndex = 11;
            this.lblNote3.Text = "Notes";
            this.lblNote3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNote3.Visible = false;
            // 
            // pan4
            // 
            this.pan4.Controls.Add(this.TAction4);
            this.pan4.Controls.Add(this.picFile4);
            this.pan4.Controls.Add(this.lblFile4);
            this.pan4.Controls.Add(this.textFile4);
            this.pan4.Controls.Add(this.lblTX4);
            this.pan4.Controls.Add(this.lblX4);
            this.pan4.Controls.Add(this.lblTY4);
            this.pan4.Controls.Add(this.lblY4);
            this.pan4.Controls.Add(this.lblTSize4);
            this.pan4.Controls.Add(this.lblSize4);
            this.pan4.Controls.Add(this.lblQuality4);
            this.pan4.Controls.Add(this.lblNote4);
            this.pan4.Location = new System.Drawing.Point(0, 442);
            this.pan4.Name = "pan4";
            this.pan4.Size = new System.Drawing.Size(610, 100);
            this.pan4.TabIndex = 5;
            // 
            // TAction4
            // 
            this.TAction4.BackColor = System.Drawing.Color.Transparent;
            this.TAction4.Dock = System.Windows.Forms.DockStyle.None;
            this.TAction4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionsToolStripMenuItem4});
            this.TAction4.Location = new System.Drawing.Point(538, 2);
            this.TAction4.Name = "TAction4";
            this.TAction4.Size = new System.Drawing.Size(67, 24);
            this.TAction4.TabIndex = 0;
            this.TAction4.MenuActivate += new System.EventHandler(this.menu_MenuActivate);
            // 
            // actionsToolStripMenuItem4
            // 
            this.actionsToolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem4,
            this.compressToToolStripMenuItem4,
            this.exportToolStripMenuItem4});
            this.actionsToolStripMenuItem4.Name = "actionsToolStripMenuItem4";
            this.actionsToolStripMenuItem4.Size = new System.Drawing.Size(59, 20);
            this.actionsToolStripMenuItem4.Text = "Actions";
            // 
            // openToolStripMenuItem4
            // 
            this.openToolStripMenuItem4.Name = "openToolStripMenuItem4";
            this.openToolStripMenuItem4.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem4.Tag = "4";
            this.openToolStripMenuItem4.Text = "Open";
            this.openToolStripMenuItem4.Click += new System.EventHandler(this.open_Click);
            // 
            // compressToToolStripMenuItem4
            // 
            this.compressToToolStripMenuItem4.Enabled = false;
            this.compressToToolStripMenuItem4.Name = "compressToToolStripMenuItem4";
            this.compressToToolStripMenuItem4.Size = new System.Drawing.Size(152, 22);
            this.compressToToolStripMenuItem4.Text = "Compress to";
            // 
            // exportToolStripMenuItem4
            // 
            this.exportToolStripMenuItem4.Name = "exportToolStripMenuItem4";
            this.exportToolStripMenuItem4.Size = new System.Drawing.Size(152, 22);
            this.exportToolStripMenuItem4.Tag = "4";
            this.exportToolStripMenuItem4.Text = "Export...";
            this.exportToolStripMenuItem4.Click += new System.EventHandler(this.export_Click);
            // 
            // picFile4
            // 
            this.picFile4.BackColor = System.Drawing.Color.Black;
            this.picFile4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFile4.Location = new System.Drawing.Point(5, 5);
            this.picFile4.Name = "picFile4";
            this.picFile4.Size = new System.Drawing.Size(120, 90);
            this.picFile4.TabIndex = 1;
            this.picFile4.TabStop = false;
            this.picFile4.Tag = "4";
            this.picFile4.Click += new System.EventHandler(this.open_Click);
            // 
            // lblFile4
            // 
            this.lblFile4.AutoEllipsis = true;
            this.lblFile4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFile4.Location = new System.Drawing.Point(132, 6);
            this.lblFile4.Name = "lblFile4";
            this.lblFile4.Size = new System.Drawing.Size(400, 18);
            this.lblFile4.TabIndex = 2;
            this.lblFile4.Text = "lblFile4";
            // 
            // textFile4
            // 
            this.textFile4.Location = new System.Drawing.Point(135, 28);
            this.textFile4.MaxLength = 2000;
            this.textFile4.Multiline = true;
            this.textFile4.Name = "textFile4";
            this.textFile4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textFile4.Size = new System.Drawing.Size(290, 64);
            this.textFile4.TabIndex = 3;
            this.textFile4.Tag = "4";
            this.textFile4.Leave += new System.EventHandler(this.textFile_Leave);
            // 
            // lblTX4
            // 
            this.lblTX4.Location = new System.Drawing.Point(435, 30);
            this.lblTX4.Name = "lblTX4";
            this.lblTX4.Size = new System.Drawing.Size(48, 13);
            this.lblTX4.TabIndex = 4;
            this.lblTX4.Text = "Width:";
            // 
            // lblX4
            // 
            this.lblX4.Location = new System.Drawing.Point(485, 30);
            this.lblX4.Name = "lblX4";
            this.lblX4.Size = new System.Drawing.Size(120, 13);
            this.lblX4.TabIndex = 5;
            this.lblX4.Text = "0 pixel";
            // 
            // lblTY4
            // 
            this.lblTY4.Location = new System.Drawing.Point(435, 47);
            this.lblTY4.Name = "lblTY4";
            this.lblTY4.Size = new System.Drawing.Size(48, 13);
            this.lblTY4.TabIndex = 6;
            this.lblTY4.Text = "Height:";
            // 
            // lblY4
            // 
            this.lblY4.Location = new System.Drawing.Point(485, 47);
            this.lblY4.Name = "lblY4";
            this.lblY4.Size = new System.Drawing.Size(120, 13);
            this.lblY4.TabIndex = 7;
            this.lblY4.Text = "0 pixel";
            // 
            // lblTSize4
            // 
            this.lblTSize4.Location = new System.Drawing.Point(435, 64);
            this.lblTSize4.Name = "lblTSize4";
            this.lblTSize4.Size = new System.Drawing.Size(48, 13);
            this.lblTSize4.TabIndex = 8;
            this.lblTSize4.Text = "Size:";
            // 
            // lblSize4
            // 
            this.lblSize4.Location = new System.Drawing.Point(485, 64);
            this.lblSize4.Name = "lblSize4";
            this.lblSize4.Size = new System.Drawing.Size(120, 13);
            this.lblSize4.TabIndex = 9;
            this.lblSize4.Text = "0 byte";
            // 
            // lblQuality4
            // 
            this.lblQuality4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblQuality4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuality4.Location = new System.Drawing.Point(435, 80);
            this.lblQuality4.Name = "lblQuality4";
            this.lblQuality4.Size = new System.Drawing.Size(46, 15);
            this.lblQuality4.TabIndex = 10;
            this.lblQuality4.Text = "Full";
            this.lblQuality4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNote4
            // 
            this.lblNote4.BackColor = System.Drawing.Color.LightYellow;
            this.lblNote4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNote4.Location = new System.Drawing.Point(485, 80);
            this.lblNote4.Name = "lblNote4";
            this.lblNote4.Size = new System.Drawing.Size(46, 15);
            this.lblNote4.TabIndex = 11;
            this.lblNote4.Text = "Notes";
            this.lblNote4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNote4.Visible = false;
            // 
            // picBox0
            // 
            this.picBox0.BackColor = System.Drawing.Color.Gray;
            this.picBox0.Location = new System.Drawing.Point(0, 127);
            this.picBox0.Name = "picBox0";
            this.picBox0.Size = new System.Drawing.Size(610, 2);
            this.picBox0.TabIndex = 6;
            this.picBox0.TabStop = false;
            // 
            // picBox1
            // 
            this.picBox1.BackColor = System.Drawing.Color.Gray;
            this.picBox1.Location = new System.Drawing.Point(0, 231);
            this.picBox1.Name = "picBox1";
            this.picBox1.Size = new System.Drawing.Size(610, 2);
            this.picBox1.TabIndex = 7;
            this.picBox1.TabStop = false;
            // 
            // picBox2
            // 
            this.picBox2.BackColor = System.Drawing.Color.Gray;
            this.picBox2.Location = new System.Drawing.Point(0, 335);
            this.picBox2.Name = "picBox2";
            this.picBox2.Size = new System.Drawing.Size(610, 2);
            this.picBox2.TabIndex = 8;
            this.picBox2.TabStop = false;
            // 
            // picBox3
            // 
            this.picBox3.BackColor = System.Drawing.Color.Gray;
            this.picBox3.Location = new System.Drawing.Point(0, 439);
            this.picBox3.Name = "picBox3";
            this.picBox3.Size = new System.Drawing.Size(610, 2);
            this.picBox3.TabIndex = 9;
            this.picBox3.TabStop = false;
            // 
            // lblCatEmpty
            // 
            this.lblCatEmpty.AutoSize = true;
            this.lblCatEmpty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCatEmpty.Location = new System.Drawing.Point(20, 60);
            this.lblCatEmpty.Name = "lblCatEmpty";
            this.lblCatEmpty.Size = new System.Drawing.Size(339, 16);
            this.lblCatEmpty.TabIndex = 10;
            this.lblCatEmpty.Text = "The catalogue is empty: import an image from the menu.";
            this.lblCatEmpty.Visible = false;
            // 
            // vScrollBListFile
            // 
            this.vScrollBListFile.LargeChange = 1;
            this.vScrollBListFile.Location = new System.Drawing.Point(610, 24);
            this.vScrollBListFile.Maximum = 0;
            this.vScrollBListFile.Name = "vScrollBListFile";
            this.vScrollBListFile.Size = new System.Drawing.Size(17, 520);
            this.vScrollBListFile.SmallChange = 1;
            this.vScrollBListFile.TabIndex = 11;
            this.vScrollBListFile.ValueChanged += new System.EventHandler(this.vScrollBListFile_ValueChanged);
            // 
            // FrmSelectFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 544);
            this.Controls.Add(this.lblCatEmpty);
            this.Controls.Add(this.pan0);
            this.Controls.Add(this.pan1);
            this.Controls.Add(this.pan2);
            this.Controls.Add(this.pan3);
            this.Controls.Add(this.pan4);
            this.Controls.Add(this.picBox0);
            this.Controls.Add(this.picBox1);
            this.Controls.Add(this.picBox2);
            this.Controls.Add(this.picBox3);
            this.Controls.Add(this.vScrollBListFile);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catalogue";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectFile_FormClosing);
            this.Deactivate += new System.EventHandler(this.menu_MenuActivate);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pan0.ResumeLayout(false);
            this.pan0.PerformLayout();
            this.TAction0.ResumeLayout(false);
            this.TAction0.PerformLayout();
            this.pan1.ResumeLayout(false);
            this.pan1.PerformLayout();
            this.TAction1.ResumeLayout(false);
            this.TAction1.PerformLayout();
            this.pan2.ResumeLayout(false);
            this.pan2.PerformLayout();
            this.TAction2.ResumeLayout(false);
            this.TAction2.PerformLayout();
            this.pan3.ResumeLayout(false);
            this.pan3.PerformLayout();
            this.TAction3.ResumeLayout(false);
            this.TAction3.PerformLayout();
            this.pan4.ResumeLayout(false);
            this.pan4.PerformLayout();
            this.TAction4.ResumeLayout(false);
            this.TAction4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFile0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFile4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem importTIFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullTIFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bestTIFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumTIFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowTIFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importRAWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullRAWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bestRAWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumRAWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowRAWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupCatalogueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importVLIMBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetCatalogueToolStripMenuItem;
        public System.Windows.Forms.Panel pan0;
        public System.Windows.Forms.MenuStrip TAction0;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem0;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem0;
        public System.Windows.Forms.ToolStripMenuItem compressToToolStripMenuItem0;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem0;
        public System.Windows.Forms.PictureBox picFile0;
        public System.Windows.Forms.Label lblFile0;
        public System.Windows.Forms.TextBox textFile0;
        public System.Windows.Forms.Label lblTX0;
        public System.Windows.Forms.Label lblX0;
        public System.Windows.Forms.Label lblTY0;
        public System.Windows.Forms.Label lblY0;
        public System.Windows.Forms.Label lblTSize0;
        public System.Windows.Forms.Label lblSize0;
        public System.Windows.Forms.Label lblQuality0;
        public System.Windows.Forms.Label lblNote0;
        public System.Windows.Forms.Panel pan1;
        public System.Windows.Forms.MenuStrip TAction1;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem compressToToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem1;
        public System.Windows.Forms.PictureBox picFile1;
        public System.Windows.Forms.Label lblFile1;
        public System.Windows.Forms.TextBox textFile1;
        public System.Windows.Forms.Label lblTX1;
        public System.Windows.Forms.Label lblX1;
        public System.Windows.Forms.Label lblTY1;
        public System.Windows.Forms.Label lblY1;
        public System.Windows.Forms.Label lblTSize1;
        public System.Windows.Forms.Label lblSize1;
        public System.Windows.Forms.Label lblQuality1;
        public System.Windows.Forms.Label lblNote1;
        public System.Windows.Forms.Panel pan2;
        public System.Windows.Forms.MenuStrip TAction2;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem compressToToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem2;
        public System.Windows.Forms.PictureBox picFile2;
        public System.Windows.Forms.Label lblFile2;
        public System.Windows.Forms.TextBox textFile2;
        public System.Windows.Forms.Label lblTX2;
        public System.Windows.Forms.Label lblX2;
        public System.Windows.Forms.Label lblTY2;
        public System.Windows.Forms.Label lblY2;
        public System.Windows.Forms.Label lblTSize2;
        public System.Windows.Forms.Label lblSize2;
        public System.Windows.Forms.Label lblQuality2;
        public System.Windows.Forms.Label lblNote2;
        public System.Windows.Forms.Panel pan3;
        public System.Windows.Forms.MenuStrip TAction3;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem compressToToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem3;
        public System.Windows.Forms.PictureBox picFile3;
        public System.Windows.Forms.Label lblFile3;
        public System.Windows.Forms.TextBox textFile3;
        public System.Windows.Forms.Label lblTX3;
        public System.Windows.Forms.Label lblX3;
        public System.Windows.Forms.Label lblTY3;
        public System.Windows.Forms.Label lblY3;
        public System.Windows.Forms.Label lblTSize3;
        public System.Windows.Forms.Label lblSize3;
        public System.Windows.Forms.Label lblQuality3;
        public System.Windows.Forms.Label lblNote3;
        public System.Windows.Forms.Panel pan4;
        public System.Windows.Forms.MenuStrip TAction4;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem4;
        public System.Windows.Forms.ToolStripMenuItem compressToToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem4;
        public System.Windows.Forms.PictureBox picFile4;
        public System.Windows.Forms.Label lblFile4;
        public System.Windows.Forms.TextBox textFile4;
        public System.Windows.Forms.Label lblTX4;
        public System.Windows.Forms.Label lblX4;
        public System.Windows.Forms.Label lblTY4;
        public System.Windows.Forms.Label lblY4;
        public System.Windows.Forms.Label lblTSize4;
        public System.Windows.Forms.Label lblSize4;
        public System.Windows.Forms.Label lblQuality4;
        public System.Windows.Forms.Label lblNote4;
        public System.Windows.Forms.PictureBox picBox0;
        public System.Windows.Forms.PictureBox picBox1;
        public System.Windows.Forms.PictureBox picBox2;
        public System.Windows.Forms.PictureBox picBox3;
        public System.Windows.Forms.Label lblCatEmpty;
        public System.Windows.Forms.VScrollBar vScrollBListFile;
    }
}

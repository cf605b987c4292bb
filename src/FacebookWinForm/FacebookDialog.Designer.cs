namespace FacebookWinForm
{
    partial class FacebookDialog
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
            this.wbFaceBook = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbFaceBook
            // 
            this.wbFaceBook.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wbFaceBook.Location = new System.Drawing.Point(0, 0);
            this.wbFaceBook.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbFaceBook.Name = "wbFaceBook";
            this.wbFaceBook.ScriptErrorsSuppressed = true;
            this.wbFaceBook.ScrollBarsEnabled = false;
            this.wbFaceBook.Size = new System.Drawing.Size(884, 566);
            this.wbFaceBook.TabIndex = 0;
            this.wbFaceBook.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbFaceBook_DocumentCompleted);
            this.wbFaceBook.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.wbFaceBook_Navigated);
            this.wbFaceBook.ClientSizeChanged += new System.EventHandler(this.wbFaceBook_ClientSizeChanged);
            // 
            // FacebookDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 566);
            this.Controls.Add(this.wbFaceBook);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FacebookDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facebook";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.WebBrowser wbFaceBook;
    }
}

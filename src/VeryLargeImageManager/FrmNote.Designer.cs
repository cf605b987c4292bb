namespace VeryLargeImageManager
{
    partial class FrmNote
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
            this.lblPosition = new System.Windows.Forms.Label();
            this.rtbNote = new System.Windows.Forms.RichTextBox();
            this.lblAttach = new System.Windows.Forms.Label();
            this.lvAttach = new System.Windows.Forms.ListView();
            this.btnAddAttach = new System.Windows.Forms.Button();
            this.btnRemoveAttach = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(12, 9);
            this.lblPosition.Name = "lblPosition";
            // 
            // rtbNote
            // 
            this.rtbNote.Location = new System.Drawing.Point(12, 28);
            this.rtbNote.Name = "rtbNote";
            this.rtbNote.Size = new System.Drawing.Size(360, 150);
            this.rtbNote.TabIndex = 0;
            this.rtbNote.Text = "";
            // 
            // lblAttach
            // 
            this.lblAttach.AutoSize = true;
            this.lblAttach.Location = new System.Drawing.Point(12, 186);
            this.lblAttach.Name = "lblAttach";
            this.lblAttach.Text = "Attachments:";
            // 
            // lvAttach
            // 
            this.lvAttach.Location = new System.Drawing.Point(12, 204);
            this.lvAttach.Name = "lvAttach";
            this.lvAttach.Size = new System.Drawing.Size(279, 80);
            this.lvAttach.TabIndex = 1;
            this.lvAttach.View = System.Windows.Forms.View.SmallIcon;
            // 
            // btnAddAttach
            // 
            this.btnAddAttach.Location = new System.Drawing.Point(297, 204);
            this.btnAddAttach.Name = "btnAddAttach";
            this.btnAddAttach.Size = new System.Drawing.Size(75, 23);
            this.btnAddAttach.TabIndex = 2;
            this.btnAddAttach.Text = "Add...";
            this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
            // 
            // btnRemoveAttach
            // 
            this.btnRemoveAttach.Location = new System.Drawing.Point(297, 233);
            this.btnRemoveAttach.Name = "btnRemoveAttach";
            this.btnRemoveAttach.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveAttach.TabIndex = 3;
            this.btnRemoveAttach.Text = "Remove";
            this.btnRemoveAttach.Click += new System.EventHandler(this.btnRemoveAttach_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 296);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 331);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.rtbNote);
            this.Controls.Add(this.lblAttach);
            this.Controls.Add(this.lvAttach);
            this.Controls.Add(this.btnAddAttach);
            this.Controls.Add(this.btnRemoveAttach);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNote";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Note";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.RichTextBox rtbNote;
        private System.Windows.Forms.Label lblAttach;
        private System.Windows.Forms.ListView lvAttach;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button btnRemoveAttach;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

namespace VeryLargeImageManager
{
    partial class FrmRAWFlags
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
            this.grpWhiteBalance = new System.Windows.Forms.GroupBox();
            this.rdbCameraWB = new System.Windows.Forms.RadioButton();
            this.rdbAutoWB = new System.Windows.Forms.RadioButton();
            this.grpBits = new System.Windows.Forms.GroupBox();
            this.rdb8Bit = new System.Windows.Forms.RadioButton();
            this.rdb16Bit = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpWhiteBalance.SuspendLayout();
            this.grpBits.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpWhiteBalance
            // 
            this.grpWhiteBalance.Controls.Add(this.rdbCameraWB);
            this.grpWhiteBalance.Controls.Add(this.rdbAutoWB);
            this.grpWhiteBalance.Location = new System.Drawing.Point(12, 12);
            this.grpWhiteBalance.Name = "grpWhiteBalance";
            this.grpWhiteBalance.Size = new System.Drawing.Size(260, 70);
            this.grpWhiteBalance.TabIndex = 0;
            this.grpWhiteBalance.TabStop = false;
            this.grpWhiteBalance.Text = "White balance";
            // 
            // rdbCameraWB
            // 
            this.rdbCameraWB.AutoSize = true;
            this.rdbCameraWB.Checked = true;
            this.rdbCameraWB.Location = new System.Drawing.Point(10, 20);
            this.rdbCameraWB.Name = "rdbCameraWB";
            this.rdbCameraWB.TabIndex = 0;
            this.rdbCameraWB.TabStop = true;
            this.rdbCameraWB.Text = "Camera";
            // 
            // rdbAutoWB
            // 
            this.rdbAutoWB.AutoSize = true;
            this.rdbAutoWB.Location = new System.Drawing.Point(10, 43);
            this.rdbAutoWB.Name = "rdbAutoWB";
            this.rdbAutoWB.TabIndex = 1;
            this.rdbAutoWB.Text = "Automatic";
            // 
            // grpBits
            // 
            this.grpBits.Controls.Add(this.rdb8Bit);
            this.grpBits.Controls.Add(this.rdb16Bit);
            this.grpBits.Location = new System.Drawing.Point(12, 90);
            this.grpBits.Name = "grpBits";
            this.grpBits.Size = new System.Drawing.Size(260, 70);
            this.grpBits.TabIndex = 1;
            this.grpBits.TabStop = false;
            this.grpBits.Text = "Output";
            // 
            // rdb8Bit
            // 
            this.rdb8Bit.AutoSize = true;
            this.rdb8Bit.Checked = true;
            this.rdb8Bit.Location = new System.Drawing.Point(10, 20);
            this.rdb8Bit.Name = "rdb8Bit";
            this.rdb8Bit.TabIndex = 0;
            this.rdb8Bit.TabStop = true;
            this.rdb8Bit.Text = "8 bits per channel";
            // 
            // rdb16Bit
            // 
            this.rdb16Bit.AutoSize = true;
            this.rdb16Bit.Location = new System.Drawing.Point(10, 43);
            this.rdb16Bit.Name = "rdb16Bit";
            this.rdb16Bit.TabIndex = 1;
            this.rdb16Bit.Text = "16 bits per channel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmRAWFlags
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 205);
            this.Controls.Add(this.grpWhiteBalance);
            this.Controls.Add(this.grpBits);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRAWFlags";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RAW conversion";
            this.grpWhiteBalance.ResumeLayout(false);
            this.grpWhiteBalance.PerformLayout();
            this.grpBits.ResumeLayout(false);
            this.grpBits.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpWhiteBalance;
        private System.Windows.Forms.RadioButton rdbCameraWB;
        private System.Windows.Forms.RadioButton rdbAutoWB;
        private System.Windows.Forms.GroupBox grpBits;
        private System.Windows.Forms.RadioButton rdb8Bit;
        private System.Windows.Forms.RadioButton rdb16Bit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

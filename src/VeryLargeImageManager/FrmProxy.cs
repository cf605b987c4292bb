/*
 * Edits proxy settings: the constructor fills the controls from the five strings Proxy.load
 * returns, and OK saves them with Proxy.save, then makes Proxy.getProxy's result the global proxy.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace VeryLargeImageManager
{
    public partial class FrmProxy : Form
    {
        public FrmProxy()
        {
            InitializeComponent();
            string[] settings = Proxy.load();
            chkUseProxy.Checked = bool.Parse(settings[0]);
            txtAddress.Text = settings[1];
            // Throws unless the stored port parses as an integer and lies within 1 to 65535.
            numPort.Value = int.Parse(settings[2]);
            txtUser.Text = settings[3];
            txtPassword.Text = settings[4];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Proxy.save(chkUseProxy.Checked, txtAddress.Text, (int)numPort.Value, txtUser.Text, txtPassword.Text);
            GlobalProxySelection.Select = Proxy.getProxy();
            DialogResult = DialogResult.OK;
        }
    }
}

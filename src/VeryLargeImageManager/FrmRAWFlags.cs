using System.Windows.Forms;

namespace VeryLargeImageManager
{
    /// <summary>
    /// Options for the RAW converter (dcraw_emu).
    /// </summary>
    public partial class FrmRAWFlags : Form
    {
        public FrmRAWFlags()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The converter's arguments before the quoted file name: always TIFF output (-T), then
        /// the white balance (-w camera, -a automatic) and -6 for 16 bits per channel, each
        /// followed by a space.
        /// </summary>
        public string Params
        {
            get { return "-T " + (rdbCameraWB.Checked ? "-w " : "-a ") + (rdb16Bit.Checked ? "-6 " : ""); }
        }
    }
}

// TEMPORARY compile skeleton, replaced before commit
using System; using System.Collections.Generic; using System.Drawing; using System.Windows.Forms; using System.Net;
namespace VeryLargeImageManager {
  public class TiffInfo : Form { public TiffInfo(int width, int height, int bitXPixel, int byteXPixel, string tiffname, int tiffLenght, string desc, string datetime, string reduction) {} }
  public class Donate : Form { public Donate(int days) {} }
  public class About : Form { }
  public class FrmProxy : Form { }
  public static class Proxy { public static IWebProxy getProxy() { return GlobalProxySelection.GetEmptyWebProxy(); } }
  public class FrmRAWFlags : Form { public string Params = "-T "; }
  public class FrmNote : Form { public FrmNote(int x, int y, string tiffName, ObjToPaint obj, bool modify) {} }
  public class SentOnFacebook : Form { public SentOnFacebook(string message, string filename, string privacy) {} }
}

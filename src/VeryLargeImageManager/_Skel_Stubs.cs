// TEMPORARY compile skeleton: stubs/*.cs replace it
using System; using System.Collections.Generic; using System.Drawing;
namespace VeryLargeImageManager {
  public class MapiMailMessage { public MapiMailMessage(string s, string b) {} public List<string> Files = new List<string>(); public void ShowDialog() {} }
}
namespace Facebook {
  public class FacebookOAuthClient { public string AppId; public Uri GetLoginUrl(IDictionary<string, object> p) { return null; } }
  public class FacebookOAuthResult { public static bool TryParse(Uri u, out FacebookOAuthResult r) { r = null; return false; } public bool IsSuccess; public string AccessToken; public string ErrorDescription; }
  public class FacebookClient { public FacebookClient(string t) {} public object Get(string p) { return null; } public object Post(string p, IDictionary<string, object> d) { return null; } }
  public class JsonObject : Dictionary<string, object> {}
  public class FacebookMediaObject { public string FileName; public string ContentType; public void SetValue(byte[] b) {} }
}
namespace Etier.IconHelper { public class IconReader { public enum IconSize { Large, Small } public static Icon GetFileIcon(string p, IconSize s, bool l) { return null; } } }
namespace CSSetDesktopWallpaper { public enum WallpaperStyle { Center } public static class Wallpaper { public static void SetDesktopWallpaper(string p, WallpaperStyle s) {} } }

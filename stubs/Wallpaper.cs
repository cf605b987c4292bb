// Stands in for CSSetDesktopWallpaper, which no package registry serves. There is no Windows
// desktop to change here, so the wallpaper is recorded where Windows keeps it,
// HKEY_CURRENT_USER\Control Panel\Desktop, through Microsoft.Win32.Registry (Mono keeps that
// registry in a file under ~/.mono/registry). Only what PosterImage.cs (SetWallpaper) uses is written.
using System.IO;
using Microsoft.Win32;

namespace CSSetDesktopWallpaper
{
    public enum WallpaperStyle
    {
        Center
    }

    public static class Wallpaper
    {
        /// <summary>
        /// Records the image as the desktop wallpaper: Wallpaper = the full path,
        /// WallpaperStyle = "0" and TileWallpaper = "0" for Center. Throws
        /// FileNotFoundException when the image is not there, as the real call fails then.
        /// </summary>
        public static void SetDesktopWallpaper(string path, WallpaperStyle style)
        {
            string fullPath = Path.GetFullPath(path);
            if (!File.Exists(fullPath))
            {
                throw new FileNotFoundException("The wallpaper image does not exist.", fullPath);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
            {
                key.SetValue("Wallpaper", fullPath);
                key.SetValue("WallpaperStyle", "0");
                key.SetValue("TileWallpaper", "0");
            }
        }
    }
}

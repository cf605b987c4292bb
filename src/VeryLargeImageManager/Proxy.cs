using System.IO;
using System.Net;

namespace VeryLargeImageManager
{
    /// <summary>
    /// Proxy settings, kept line by line in proxy.cfg in the root path: use a proxy (True or
    /// False), address, port, user, password.
    /// </summary>
    public static class Proxy
    {
        public static string SettingsFile
        {
            get { return General.getRootPath() + "proxy.cfg"; }
        }

        /// <summary>
        /// The saved settings; with no settings file, no proxy on port 8080.
        /// </summary>
        public static string[] load()
        {
            if (!File.Exists(SettingsFile))
                return new string[] { "False", "", "8080", "", "" };
            return File.ReadAllLines(SettingsFile);
        }

        public static void save(bool useProxy, string address, int port, string user, string password)
        {
            File.WriteAllLines(SettingsFile, new string[] { useProxy.ToString(), address, port.ToString(), user, password });
        }

        /// <summary>
        /// The proxy the settings ask for, or the empty proxy (a direct connection) when none is
        /// set. Never null, because GlobalProxySelection.Select refuses null.
        /// </summary>
        public static IWebProxy getProxy()
        {
            string[] settings = load();
            if (!bool.Parse(settings[0]) || settings[1].Trim().Equals(""))
                return GlobalProxySelection.GetEmptyWebProxy();

            WebProxy proxy = new WebProxy(settings[1].Trim(), int.Parse(settings[2]));
            if (!settings[3].Equals(""))
                proxy.Credentials = new NetworkCredential(settings[3], settings[4]);
            return proxy;
        }
    }
}

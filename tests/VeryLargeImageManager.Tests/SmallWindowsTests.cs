/*
 * Checks the small windows around the main one and the values they show. getDays counts whole days
 * since the first run, from a file in the root path that it creates when missing. The proxy
 * dialog's settings are saved to a file, applied to GlobalProxySelection, and applied again when a
 * new window starts. About shows the assembly version, and Donate shows the day count only in the
 * reminder given when a window starts.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace VeryLargeImageManager.Tests
{
    [Collection("UI")]
    public class SmallWindowsTests
    {
        [Fact]
        public void GetDaysCountsFromTheFirstRun()
        {
            string file = General.getRootPath() + "firstrun.dat";
            // With no first run file, getDays gives 0 and writes the file.
            File.Delete(file);
            Assert.Equal(0, General.getDays());
            Assert.True(File.Exists(file));

            // A start 3 days and 1 hour ago, in round trip format, gives 3: the extra hour is not
            // counted as a day.
            File.WriteAllText(file, DateTime.Now.AddDays(-3).AddHours(-1).ToString("o"));
            Assert.Equal(3, General.getDays());
        }

        [Fact]
        public void ProxySettingsAreSavedAppliedAndComeBackAfterARestart()
        {
            // With no saved settings, the first dialog shows an empty address.
            File.Delete(Proxy.SettingsFile);
            Ui.Run(() =>
            {
                // The handler reads useProxy when the dialog opens; setting it to false later
                // turns the proxy off in the second dialog.
                bool useProxy = true;
                string shownAddress = null;
                using (Dialogs dialogs = new Dialogs(f =>
                {
                    if (!(f is FrmProxy))
                        return false;
                    shownAddress = Ui.Get<TextBox>(f, "txtAddress").Text;
                    Ui.Get<CheckBox>(f, "chkUseProxy").Checked = useProxy;
                    Ui.Get<TextBox>(f, "txtAddress").Text = "localhost";
                    Ui.Get<NumericUpDown>(f, "numPort").Value = 3128;
                    Ui.Get<Button>(f, "btnOK").PerformClick();
                    return true;
                }))
                {
                    PosterImage poster = Ui.Start(dialogs);
                    Assert.IsNotType<WebProxy>(GlobalProxySelection.Select);
                    Ui.Get<ToolStripMenuItem>(poster, "proxySettingsToolStripMenuItem").PerformClick();
                    Assert.Equal("", shownAddress);
                    Assert.Equal(new Uri("http://localhost:3128/"), Assert.IsType<WebProxy>(GlobalProxySelection.Select).Address);
                    poster.Dispose();

                    // The global proxy is cleared before the restart, so a WebProxy afterwards can
                    // only come from the saved settings.
                    GlobalProxySelection.Select = GlobalProxySelection.GetEmptyWebProxy();
                    poster = Ui.Start(dialogs);
                    Assert.Equal(new Uri("http://localhost:3128/"), Assert.IsType<WebProxy>(GlobalProxySelection.Select).Address);

                    useProxy = false;
                    Ui.Get<ToolStripMenuItem>(poster, "proxySettingsToolStripMenuItem").PerformClick();
                    // The second dialog shows the address saved by the first.
                    Assert.Equal("localhost", shownAddress);
                    Assert.IsNotType<WebProxy>(GlobalProxySelection.Select);
                    poster.Dispose();
                }
            });
            // The settings are deleted again so other tests start without a proxy.
            File.Delete(Proxy.SettingsFile);
        }

        [Fact]
        public void AboutAndDonateShowTheirValues()
        {
            Ui.Run(() =>
            {
                string version = null, donation = null;
                using (Dialogs dialogs = new Dialogs(f =>
                {
                    if (f is About)
                        version = Ui.Get<Label>(f, "lblVersion").Text;
                    else if (f is Donate)
                        donation = Ui.Get<Label>(f, "lblMessage").Text;
                    // The handler only reads the labels and returns false, so Dialogs cancels both
                    // windows.
                    return false;
                }))
                {
                    // The first run is put 5 days back before the window starts, so the reminder
                    // shown at start reads "5 days".
                    File.WriteAllText(General.getRootPath() + "firstrun.dat", DateTime.Now.AddDays(-5).ToString("o"));
                    PosterImage poster = Ui.Start(dialogs);
                    Assert.StartsWith("You have been using " + General.APP_TITLE + " for 5 days.", donation);

                    Ui.Get<ToolStripMenuItem>(poster, "donateToolStripMenuItem").PerformClick();
                    // Donate opened from the menu shows a message without the usage sentence.
                    Assert.DoesNotContain("You have been using", donation);
                    Ui.Get<ToolStripMenuItem>(poster, "aboutToolStripMenuItem1").PerformClick();
                    Assert.Equal("Version " + typeof(PosterImage).Assembly.GetName().Version, version);
                    poster.Dispose();
                }
            });
        }
    }
}

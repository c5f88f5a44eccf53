/*
 * Runs the update check against a local Python server that serves a latest.json and an installer
 * from a temporary folder. xUnit builds a new instance for each test, so each test gets a fresh
 * user and folder from the constructor, and Dispose kills the server and deletes the folder. A
 * test writes the offer with Offer and starts the server with StartServer, which stores the
 * address the server prints as the update_server registry value. Only then does it start the
 * window, so the first check uses that server. WaitFor pumps messages until the check's result
 * shows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using keys2xinput_gui;
using Xunit;

namespace keys2xinput.Tests
{
    /// <summary>
    /// Update checks of a new user against the update server stand-in (stubs/update-server),
    /// started on a free port of 127.0.0.1 and named by the update_server setting.
    /// </summary>
    [Collection("GUI")]
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// The folder has a random name under the temp path, is created in the constructor and is
        /// deleted with its contents in Dispose.
        /// </summary>
        readonly string site = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Process server;

        public UpdateTests()
        {
            Harness.NewUser();
            Directory.CreateDirectory(site);
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited)
                server.Kill();
            Directory.Delete(site, true);
        }

        /// <summary>
        /// Offers version with an unsigned installer (the program's own executable).
        /// </summary>
        void Offer(string version)
        {
            File.WriteAllText(Path.Combine(site, "latest.json"),
                "{\"version\": \"" + version + "\", \"url\": \"setup.exe\", \"log\": \"- One\\n- Two\"}");
            // Overwriting is allowed, so Offer can be called again after the installer was
            // deleted.
            File.Copy(typeof(MainForm).Assembly.Location, Path.Combine(site, "setup.exe"), true);
        }

        void StartServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test's base directory toward the root until
            // stubs/update-server/serve.py is found.
            while (!File.Exists(Path.Combine(dir, "stubs/update-server/serve.py")))
                dir = Path.GetDirectoryName(dir);
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/update-server/serve.py") + "\" \"" + site + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine waits for the server's first line of output, its address, so the registry
            // value is set before any window starts.
            Registry.SetValue(@"HKEY_CURRENT_USER\" + K2XRegistry.KEY_PATH, "update_server", server.StandardOutput.ReadLine());
        }

        static bool WaitFor(Func<bool> done)
        {
            // Pumps at most 100 times, and the final call reports whether done became true in
            // time.
            for (int i = 0; i < 100 && !done(); i++)
                Harness.Pump();
            return done();
        }

        [Fact]
        public void NewerVersionSlidesInThePanelWithItsLog()
        {
            Offer("9.0.0");
            StartServer();
            MainForm mf = Harness.Start();
            try
            {
                Panel pn = Harness.Get<Panel>(mf, "pn_update");
                // 9.0.0 counts as newer, so the panel must become visible and enabled and end at
                // Top 0, with the install button hidden.
                Assert.True(WaitFor(() => pn.Visible && pn.Enabled));
                Assert.Equal(0, pn.Top);
                Assert.Equal(mf.K2XLang.updateText.lb_visit + ": v9.0.0", Harness.Get<Label>(mf, "lb_update_info").Text);
                Assert.False(Harness.Get<Button>(mf, "bt_install").Visible);
                // The log's \n lines reach the text box as \r\n, and the time of the check is
                // recorded.
                Assert.Equal("- One\r\n- Two", mf.tb_update_log.Text);
                Assert.NotEqual(0, mf.update.registry_lastUpdateCheck);

                // Opening the log makes the panel reach below the log box's bottom, and ignoring
                // the update hides the panel.
                Harness.Click(Harness.Get<Button>(mf, "bt_log_update"));
                Assert.True(pn.Height > mf.tb_update_log.Bottom);
                Harness.Click(Harness.Get<Button>(mf, "bt_ignore_update"));
                Assert.False(pn.Visible);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void SameVersionShowsNothingAndCheckNowChecksAtOnce()
        {
            Offer("2.2.0");
            StartServer();
            MainForm mf = Harness.Start();
            try
            {
                Panel pn = Harness.Get<Panel>(mf, "pn_update");
                // Waiting for the recorded check time marks the first check as done before 2.2.1
                // is offered.
                Assert.True(WaitFor(() => mf.update.registry_lastUpdateCheck != 0));
                Offer("2.2.1");
                // Within the interval the automatic check leaves the server alone.
                mf.update.StartUpdateCheck();
                // A second of pumping leaves time for a check that must not happen.
                Harness.Pump(1000);
                Assert.False(pn.Visible);

                // The settings dialog's check button runs a check at once despite the interval, so
                // 2.2.1 is found and shown.
                using (DialogAppliSettings settings = new DialogAppliSettings { MForm = mf })
                {
                    settings.Show();
                    Harness.Click(Harness.Get<Button>(settings, "bt_check"));
                }
                Assert.True(WaitFor(() => pn.Visible));
                Assert.Equal("2.2.1", mf.update.updateResponseData.version);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void StoppedServerLeavesTheStartQuiet()
        {
            StartServer();
            // The server is stopped once its address is stored, so the check finds no server.
            // After two seconds there must be no panel, no other form such as an error box, and no
            // recorded check time.
            server.Kill();
            server.WaitForExit();
            MainForm mf = Harness.Start();
            try
            {
                Harness.Pump(2000);
                Assert.False(Harness.Get<Panel>(mf, "pn_update").Visible);
                Assert.Single(Application.OpenForms);
                Assert.Equal(0, mf.update.registry_lastUpdateCheck);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void UnsignedDownloadFailsTheSignatureCheck()
        {
            Offer("9.0.0");
            // With setup.exe removed, the first download fails. Offer then puts the file back, and
            // the second download completes, as the full progress bar shows, but the program's own
            // executable fails the signature check.
            File.Delete(Path.Combine(site, "setup.exe"));
            StartServer();
            MainForm mf = Harness.Start();
            try
            {
                Label progress = Harness.Get<Label>(mf, "lb_progressbar");
                Assert.True(WaitFor(() => Harness.Get<Panel>(mf, "pn_update").Visible));
                // bt_update_Click is called directly with a null sender, in place of a click.
                mf.bt_update_Click(null, EventArgs.Empty);
                Assert.True(WaitFor(() => progress.Text == mf.K2XLang.updateText.lb_dl_error));

                Offer("9.0.0");
                mf.bt_update_Click(null, EventArgs.Empty);
                Assert.True(WaitFor(() => progress.Text == mf.K2XLang.updateText.lb_err_signature));
                Assert.Equal(100, mf.pb_download.Value);
                Assert.True(Harness.Get<Button>(mf, "bt_ignore_update").Visible);
            }
            finally
            {
                mf.Dispose();
            }
        }
    }
}

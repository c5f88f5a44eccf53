using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using keys2xinput_gui;
using Xunit;

namespace keys2xinput.Tests
{
    /// <summary>
    /// The program drives the core stand-in (stubs/core), a process of its own, through its window.
    /// </summary>
    [Collection("GUI")]
    public class CoreTests : IDisposable
    {
        public CoreTests()
        {
            Harness.NewUser();
        }

        public void Dispose()
        {
            Harness.EndCores();
        }

        private static int CorePid(IntPtr hWnd)
        {
            Harness.GetWindowThreadProcessId(hWnd, out int pid);
            return pid;
        }

        private static string StatusText(MainForm mf)
        {
            return Harness.Get<Label>(mf, "lb_status").Text;
        }

        /// <summary>
        /// Closes every message box as it opens and keeps its text.
        /// </summary>
        private static System.Windows.Forms.Timer CloseMessageBoxes(List<string> shown)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                shown.Add(Harness.Get<string>(box, "msgbox_text"));
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return timer;
        }

        private class RestartTab : UCBase
        {
            public override bool NeedRestart()
            {
                return true;
            }
        }

        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int close(int fd);

        [Fact]
        public void StartStartsTheCoreAndShowsItsStatus()
        {
            MainForm mf = Harness.Start();
            try
            {
                Assert.NotEqual(IntPtr.Zero, mf.core_hWnd);
                Assert.Contains(K2XCoreClient.CORE_EXE, File.ReadAllText("/proc/" + CorePid(mf.core_hWnd) + "/cmdline"));
                K2XLanguage lang = mf.K2XLang;
                Assert.Equal(lang.mainformText.lb_core_disabled + " " + lang.mainformText.lb_status + ": " + lang.genericText.Ok + ".", StatusText(mf));
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void MinimizeLeavesTheCoreAndTheNextStartFindsIt()
        {
            MainForm first = Harness.Start();
            IntPtr core = first.core_hWnd;
            Harness.Click(Harness.Get<Button>(first, "bt_minimize"));
            Assert.True(first.IsDisposed);
            Assert.True(WinAPI.IsWindow(core));

            MainForm mf = Harness.Start();
            try
            {
                Assert.Equal(core, mf.core_hWnd);
                Assert.Equal(0, mf.core_status);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void ApplyMakesTheCoreReadTheProfileAgain()
        {
            // The core prints to the standard output it inherits: here, a file.
            string output = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "core-output.txt");
            MainForm mf;
            using (FileStream file = new FileStream(output, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                int stdout = dup(1);
                dup2(file.SafeFileHandle.DangerousGetHandle().ToInt32(), 1);
                mf = Harness.Start();
                dup2(stdout, 1);
                close(stdout);
            }
            try
            {
                UCBase tab = Harness.Tab(mf);
                Harness.Get<ColorSlider.ColorSlider>(tab, "sl_diag_up").Value = 7000;
                Harness.Click(Harness.Get<Button>(tab, "bt_apply"));
                string printed = "";
                for (int i = 0; i < 100 && !printed.Contains("left_thumb_stick.right_up=70.00"); i++)
                {
                    Thread.Sleep(50);
                    using (StreamReader reader = new StreamReader(new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        printed = reader.ReadToEnd();
                }
                Assert.Contains("left_thumb_stick.right_up=63.00", printed);
                Assert.Contains("left_thumb_stick.right_up=70.00", printed);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void AChangeThatNeedsARestartStartsANewCore()
        {
            MainForm mf = Harness.Start();
            try
            {
                IntPtr old = mf.core_hWnd;
                int oldPid = CorePid(old);
                Button bt = Harness.Get<Button>(mf, "bt_options");
                Harness.Call(mf, "SetUCSettingsTab", new RestartTab(), bt, true);
                mf.SettingsApplyChange();
                Assert.False(WinAPI.IsWindow(old));
                Assert.NotEqual(IntPtr.Zero, mf.core_hWnd);
                Assert.NotEqual(oldPid, CorePid(mf.core_hWnd));
                Assert.Equal(0, K2XCoreClient.GetCoreStatus(mf.core_hWnd));
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void CloseButtonEndsTheCoreAndTheProgram()
        {
            MainForm mf = Harness.Start();
            IntPtr core = mf.core_hWnd;
            using (Process process = Process.GetProcessById(CorePid(core)))
            {
                Harness.Click(Harness.Get<Button>(mf, "bt_close"));
                Assert.True(mf.IsDisposed);
                Assert.False(WinAPI.IsWindow(core));
                Assert.True(process.WaitForExit(5000));
            }
        }

        [Fact]
        public void WithoutTheCoreTheStartSaysSo()
        {
            string core = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), K2XCoreClient.CORE_EXE);
            File.Move(core, core + ".away");
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer timer = CloseMessageBoxes(shown);
            MainForm mf = null;
            try
            {
                mf = Harness.Start();
                K2XLanguage lang = mf.K2XLang;
                Assert.Equal(new[] { lang.mainformText.lb_err_core }, shown);
                Assert.Equal(IntPtr.Zero, mf.core_hWnd);
                Assert.Equal(lang.mainformText.lb_core_disabled + " " + lang.mainformText.lb_status + " " + lang.statusesText.status_FFFF, StatusText(mf));
            }
            finally
            {
                timer.Dispose();
                mf?.Dispose();
                File.Move(core + ".away", core);
            }
        }

        [Fact]
        public void StartAsAdminSwitchWhenElevated()
        {
            // The tests run as root, which counts as elevated.
            Assert.True(K2XCommon.IsElevated());
            MainForm mf = Harness.Start();
            IntPtr old = mf.core_hWnd;
            using (DialogAppliSettings dialog = new DialogAppliSettings { MForm = mf })
            {
                dialog.Show();
                Harness.Pump();
                ToggleSwitch ts = Harness.Get<ToggleSwitch>(dialog, "ts_start_admin");

                // On: nothing to elevate, so the core starts again and the switch stays on.
                ts.Checked = true;
                Assert.True(ts.Checked);
                Assert.True(K2XRegistry.GetRunAsAdminValue());
                Assert.False(mf.IsDisposed);
                Assert.False(WinAPI.IsWindow(old));
                Assert.True(WinAPI.IsWindow(mf.core_hWnd));

                // Off: the program says it closes, and closes with its core.
                List<string> shown = new List<string>();
                using (CloseMessageBoxes(shown))
                    ts.Checked = false;
                Assert.Equal(new[] { mf.K2XLang.DialogSettingsText.msg_admin_drop }, shown);
                Assert.False(K2XRegistry.GetRunAsAdminValue());
                Assert.True(mf.IsDisposed);
                Assert.False(WinAPI.IsWindow(mf.core_hWnd));
            }
        }

        /// <summary>
        /// Root counts as elevated, so the program runs here as the user nobody, with a HOME of its
        /// own holding this registry. Mono ignores the runas verb, so the program it starts is not
        /// elevated either: that one runs as it is. The test ends them by their process group.
        /// </summary>
        [Fact]
        public void StartAsAdminWhenNotElevatedStartsTheProgramAgainOnceAndCloses()
        {
            K2XRegistry.SetRunAsAdminValue(true);
            string home = Environment.GetEnvironmentVariable("HOME");
            string user = Path.Combine(home, "nobody");
            string script = "rm -rf " + user + " && mkdir " + user + " && cp -r " + home + "/.mono $XAUTHORITY " + user + " && chown -R nobody " + user +
                " && XAUTHORITY=" + user + "/$(basename $XAUTHORITY) HOME=" + user +
                " exec setsid setpriv --reuid=nobody --regid=nogroup --clear-groups mono " + typeof(MainForm).Assembly.Location;
            using (Process first = Process.Start(new ProcessStartInfo("bash", "-c '" + script + "'") { UseShellExecute = false }))
            {
                Func<int[]> group = () => Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(p => p.All(char.IsDigit))
                    .Where(p => { try { return File.ReadAllText("/proc/" + p + "/stat").Split(')').Last().Split(' ')[3] == first.Id.ToString(); } catch (Exception) { return false; } })
                    .Select(int.Parse).ToArray();
                try
                {
                    Assert.True(first.WaitForExit(30000));
                    Assert.Equal(0, first.ExitCode);
                    Thread.Sleep(5000);
                    Assert.Single(group(), pid => File.ReadAllText("/proc/" + pid + "/cmdline").Contains("keys2xinput.exe"));
                }
                finally
                {
                    for (int i = 0; i < 10 && group().Length > 0; i++)
                    {
                        Process.Start("kill", "-KILL -- -" + first.Id).WaitForExit();
                        Thread.Sleep(100);
                    }
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Configurator;
using Xunit;

namespace Configurator.Tests
{
    /// <summary>
    /// The program as it starts: the form downloads from Slingshot, finds the hub at the data's
    /// sockets, logs in and shows the diagnostics.
    /// </summary>
    public class ConfiguratorFormTests
    {
        /// <summary>
        /// Reads the form on its own thread until the condition holds or the time is up.
        /// </summary>
        private static bool WaitFor(Form form, Func<bool> condition, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!(bool) form.Invoke(condition) && watch.ElapsedMilliseconds < milliseconds)
            {
                System.Threading.Thread.Sleep(100);
            }
            return (bool) form.Invoke(condition);
        }

        [Fact]
        public void StartsDownloadsFindsTheHubAndShowsIt()
        {
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            var slingshot = StandIns.StartPython("-m http.server 8000 --bind 127.0.0.1 --directory " + Path.Combine(StandIns.Top, "stubs", "slingshot"), 8000);
            var hub = StandIns.StartHub("bt-cdma");
            global::Configurator.Configurator.SleepRebootTime = 0;
            global::Configurator.Configurator form = null;
            // The form runs on a thread and message loop of its own, as in the program; its
            // workers end with that loop.
            var ui = new System.Threading.Thread(() =>
            {
                form = new global::Configurator.Configurator();
                Application.Run(form);
            });
            ui.SetApartmentState(System.Threading.ApartmentState.STA);
            ui.Start();
            try
            {
                while (form == null || !form.IsHandleCreated) System.Threading.Thread.Sleep(50);
                Assert.True(WaitFor(form, () => form.Controls["lblModel"].Text == "BT-5600", 20000));
                Assert.True((bool) form.Invoke((Func<bool>) (() => form.Text.Contains("(v ") && form.ShowIcon)));
                var sockets = (List<SocketInfo>) typeof(global::Configurator.Configurator)
                    .GetField("_socketList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(4, sockets.Count);
                Assert.True(WaitFor(form, () => form.Controls["lblProblematicRf"].Visible, 1000));
                // The un-scripted hub takes the data's script once, reboots and is logged in to with
                // the script's password; a later pass finds the script up to date.
                var log = (ListBox) form.Controls.Find("lstLog", true)[0];
                Func<string, int> count = text => log.Items.Cast<object>().Count(i => i.ToString().Contains(text));
                Assert.True(WaitFor(form, () => form.Controls["lblScript"].Text == "BT-5600_CDMA_v2", 20000));
                Assert.True(WaitFor(form, () => global::Configurator.Configurator.ModemRequiresPassword, 20000));
                var rests = (int) form.Invoke((Func<int>) (() => count("No flags set")));
                Assert.True(WaitFor(form, () => count("No flags set") > rests, 20000));
                Assert.Equal(1, (int) form.Invoke((Func<int>) (() => count("Script update complete"))));
                // Ctrl+F9 copies the log panel, and passes over it once it has been cleared.
                var press = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal("Refreshed", (string) form.Invoke((Func<string>) (() =>
                {
                    log.Items.Clear();
                    press.Invoke(form, new object[] { new Message(), Keys.Control | Keys.F9 });
                    log.Items.Add("Refreshed");
                    press.Invoke(form, new object[] { new Message(), Keys.Control | Keys.F9 });
                    return Clipboard.GetText();
                })));
                // OTASP asked for (as the Activation box's Yes does) and refused by the hub is sent
                // once; the pass after it rests again.
                hub.State.Remove("OTASPPHONE");
                typeof(global::Configurator.Configurator).GetField("_forceOtasp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                Assert.True(WaitFor(form, () => count("Sending AT+BOTASP") == 1, 20000));
                rests = (int) form.Invoke((Func<int>) (() => count("No flags set")));
                Assert.True(WaitFor(form, () => count("No flags set") > rests, 20000));
                Assert.Equal(1, (int) form.Invoke((Func<int>) (() => count("Sending AT+BOTASP"))));
            }
            finally
            {
                form.Invoke((Action) form.Close);
                ui.Join();
                hub.Stop();
                slingshot.Stop();
                // The worker's last pass ends here, before another test's hub comes up.
                System.Threading.Thread.Sleep(5000);
            }
        }
    }
}

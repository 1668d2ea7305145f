/*
 * Runs DownloadFile against a local Python http.server that serves the stubs/slingshot folder on
 * port 8000. It checks three things: the hub and base lists left in FieldHubs, the files fetched
 * under the current directory, and the log lines raised. A second case runs the download with
 * nothing listening.
 */
using System.Collections.Generic;
using System.IO;
using Configurator;
using Xunit;

namespace Configurator.Tests
{
    public class DownloadFileTests
    {
        /// <summary>
        /// Uses the program's own folder constants and collects the text of each SignalUiLog event.
        /// The asserts look for the files relative to the current directory.
        /// </summary>
        private static bool Download(FieldHubs fieldHubs, List<string> signals)
        {
            var download = new DownloadFile(fieldHubs);
            download.SignalUiLog += (s, e) => signals.Add(((LogEventArgs) e).Data);
            return download.InitiateDownload(global::Configurator.Configurator.FirmwareDirectory, global::Configurator.Configurator.ScriptsDirectory,
                global::Configurator.Configurator.FieldHubSubdir, global::Configurator.Configurator.BaseSubdir);
        }

        [Fact]
        public void ReadsTheHubListAndFetchesTheFilesItNames()
        {
            // A fresh temporary folder as the current directory keeps files from an earlier run
            // from counting as already fetched.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Directory.SetCurrentDirectory(folder);
            Directory.CreateDirectory("Scripts/field_hub");
            // Marker content read back after the download shows that this file was not
            // overwritten.
            File.WriteAllText("Scripts/field_hub/BT-5800_GSM_v3.upd", "kept");
            var fieldHubs = new FieldHubs();
            // The model list asserted below has no "old", so the download replaces the list
            // instead of adding to it.
            fieldHubs.FHs.Add(new FieldHubInfo { Model = "old" });
            var signals = new List<string>();
            var slingshot = StandIns.StartPython("-m http.server 8000 --bind 127.0.0.1 --directory " + Path.Combine(StandIns.Top, "stubs", "slingshot"), 8000);
            try
            {
                Assert.True(Download(fieldHubs, signals));
                Assert.True(DownloadFile.CheckForInternetConnection("http://127.0.0.1:8000/hubs.json"));
            }
            finally
            {
                // Stopped in finally so port 8000 is freed even when the download throws.
                slingshot.Stop();
            }

            Assert.Equal(new[] { "BT-5800", "BT-5600", "GX450" }, fieldHubs.FHs.ConvertAll(h => h.Model));
            // The third entry has its Ethernet socket at the MSCI port 8088 and an empty USB
            // socket.
            Assert.Equal("127.0.0.1:8088", fieldHubs.FHs[2].EthernetSocket);
            Assert.Equal("", fieldHubs.FHs[2].UsbSocket);
            Assert.Equal("BT-6800", Assert.Single(fieldHubs.Bases).Model);
            Assert.True(File.Exists("Firmware/field_hub/BT-5800_4.2.1"));
            Assert.True(File.Exists("Firmware/base/BT-6800_5.0.1"));
            Assert.True(File.Exists("Scripts/base/BT-6800_base_v1.upd"));
            // A Sierra entry names a version, not a file; a file already there is not fetched again.
            Assert.False(File.Exists("Firmware/field_hub/4.4.7"));
            Assert.Equal("kept", File.ReadAllText("Scripts/field_hub/BT-5800_GSM_v3.upd"));
            Assert.Contains("Downloading BT-5800_4.2.1", signals);
            Assert.DoesNotContain("Downloading BT-5800_GSM_v3.upd", signals);
        }

        [Fact]
        public void SlingshotUnreachableGivesFalse()
        {
            var fieldHubs = new FieldHubs();
            fieldHubs.FHs.Add(new FieldHubInfo { Model = "BT-5800" });
            // With nothing on port 8000 the download gives false and leaves the one existing entry
            // untouched.
            Assert.False(Download(fieldHubs, new List<string>()));
            Assert.Single(fieldHubs.FHs);
            Assert.False(DownloadFile.CheckForInternetConnection("http://127.0.0.1:8000/hubs.json"));
        }
    }
}

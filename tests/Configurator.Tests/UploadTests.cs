/*
 * Runs end-to-end upload checks against a hub from StandIns. Each test copies the stubs/slingshot
 * tree into a fresh temporary current directory, starts a hub and connects with StandIns.Data. It
 * then uploads firmware or a script, waits for the hub to reboot and checks what the hub reports.
 * ModemInfo.FirmwareFile or ScriptFile is set statically before the matching upload call, because
 * Upload receives only the modem. The hub, and the FTP process where used, are stopped in finally.
 */
using System.IO;
using Configurator;
using Xunit;

namespace Configurator.Tests
{
    public class UploadTests
    {
        /// <summary>
        /// A new current folder holding the Slingshot files, as DownloadFile leaves them.
        /// </summary>
        private static void UseDownloadedFiles()
        {
            // A fresh random folder per test keeps files copied by earlier tests from making a
            // missing file look present.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Directory.SetCurrentDirectory(folder);
            foreach (var file in Directory.GetFiles(Path.Combine(StandIns.Top, "stubs", "slingshot"), "*", SearchOption.AllDirectories))
            {
                // This strips the source root and its separator, e.g. stubs/slingshot/Firmware/x
                // becomes Firmware/x, so the tree is rebuilt under the new folder.
                var local = file.Substring(Path.Combine(StandIns.Top, "stubs", "slingshot").Length + 1);
                // File.Copy does not create directories, so each subfolder is made first.
                Directory.CreateDirectory(Path.Combine(folder, Path.GetDirectoryName(local)));
                File.Copy(file, Path.Combine(folder, local));
            }
        }

        [Fact]
        public void FirmwareGoesByFtpAndTheHubComesBackOnIt()
        {
            UseDownloadedFiles();
            var ftpFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // The FTP server serves ftpFolder with write access on port 21, and the hub is given
            // the same folder.
            var ftp = StandIns.StartPython("-m pyftpdlib -i 127.0.0.1 -p 21 -w -d " + ftpFolder, 21);
            var hub = StandIns.StartHub("bt-gsm", ftpFolder);
            try
            {
                var modem = StandIns.Connect(hub, StandIns.Data());
                ModemInfo.FirmwareFile = modem.GetAppFirmwareVersion();
                Assert.True(modem.NeedsFirmwareUpdate());
                Assert.True(new Upload(modem).UploadFirmware());
                // The file must land in the FTP root under its firmware name from Data.
                Assert.True(File.Exists(Path.Combine(ftpFolder, "BT-5800_4.2.1")));
                // The version is part of the condition, so the wait goes on until the hub reports
                // 4.2.1 and not merely until it answers.
                StandIns.WaitForReboot(() => modem.ConnectModem() && modem.GatherDiagnostics() && ModemInfo.Firmware == "4.2.1");
                Assert.Equal("4.2.1", ModemInfo.Firmware);
                Assert.False(modem.NeedsFirmwareUpdate());

                // A file that did not arrive is not installed.
                ModemInfo.FirmwareFile = "Firmware\\field_hub\\BT-5800_9.9";
                Assert.False(new Upload(modem).UploadFirmware());
            }
            finally
            {
                hub.Stop();
                ftp.Stop();
            }
        }

        [Fact]
        public void ScriptMakesAnUnscriptedHubAskForThePassword()
        {
            UseDownloadedFiles();
            var hub = StandIns.StartHub("bt-cdma");
            try
            {
                var modem = StandIns.Connect(hub, StandIns.Data());
                // Before the script, the hub does not ask for a password.
                Assert.False(global::Configurator.Configurator.ModemRequiresPassword);
                ModemInfo.ScriptFile = modem.GetAppScriptVersion();
                Assert.True(new Upload(modem).UploadScript());
                // The hub reboots once it has taken the script.
                StandIns.WaitForReboot(() => modem.ConnectModem() && modem.GatherDiagnostics());
                Assert.True(global::Configurator.Configurator.ModemRequiresPassword);
                // After the reboot, the script the hub reports must equal GetCleanAppScript's
                // value.
                Assert.Equal(ModemInfo.GetCleanAppScript(), ModemInfo.Script);
                Assert.Equal("1", ModemInfo.Roam);
                Assert.False(modem.NeedsScriptUpdate());

                // This path is not in the copied tree, so UploadScript must return false.
                ModemInfo.ScriptFile = "Scripts\\field_hub\\missing.upd";
                Assert.False(new Upload(modem).UploadScript());
            }
            finally
            {
                hub.Stop();
            }
        }

        [Fact]
        public void SierraBootstrapWritesTheScriptOverMsci()
        {
            UseDownloadedFiles();
            var hub = StandIns.StartHub("sierra");
            try
            {
                var modem = StandIns.Connect(hub, StandIns.Data());
                Assert.True(modem.NeedsScriptUpdate());
                // This hub takes its script through BootstrapDeviceMsci and not through Upload.
                Assert.True(modem.BootstrapDeviceMsci());
                // Only GatherDiagnostics is retried here, with no ConnectModem call.
                StandIns.WaitForReboot(modem.GatherDiagnostics);
                Assert.Equal("GX450_v1", ModemInfo.Script);
                // After the reboot, ApnInConfig must read broadband.
                Assert.Equal("broadband", ModemInfo.ApnInConfig);
                Assert.False(modem.NeedsScriptUpdate());
            }
            finally
            {
                hub.Stop();
            }
        }
    }
}

/*
 * Updates a hub through the given Modem: firmware is sent by FTP to its socket address and then
 * installed, and a script is applied; each step reports progress through SignalUiLog.
 */
using System;
using System.Linq;

namespace Configurator
{
    /// <summary>
    /// Firmware (by FTP, then installed) and script updates of a BlueTree hub.
    /// </summary>
    class Upload
    {
        private readonly Modem _modem;

        public event EventHandler SignalUiLog;

        public Upload(Modem modem)
        {
            _modem = modem;
        }

        public bool UploadFirmware()
        {
            // Keeps the text after the last backslash, so "C:\fw\hub.bin" gives "hub.bin", used as
            // both upload and install name.
            var name = ModemInfo.FirmwareFile.Split('\\').Last();
            Signal("Sending firmware " + name);
            // An upload reply starting with ERROR stops before the install step.
            if (FtpFirmware.Upload(_modem.SocketIp, ModemInfo.FirmwareFile, name).StartsWith("ERROR")) return false;
            Signal("Installing firmware " + name);
            return _modem.Set("FWUPDATE", name);
        }

        public bool UploadScript()
        {
            Signal("Sending script " + ModemInfo.GetCleanAppScript());
            return _modem.ApplyScript(ModemInfo.ScriptFile);
        }

        private void Signal(string text)
        {
            SignalUiLog?.Invoke(this, new LogEventArgs { Data = text });
        }
    }
}

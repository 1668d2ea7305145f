using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Configurator
{
    /// <summary>
    /// The one TCP connection to a BlueTree hub. Replies are read as text; a reply ends with a
    /// line "OK" or "ERROR".
    /// </summary>
    public static class SocketManager
    {
        private static TcpClient _client;
        private static readonly object Lock = new object();

        public static bool Connect(string ip, int port)
        {
            lock (Lock)
            {
                Close();
                try
                {
                    _client = new TcpClient();
                    _client.Connect(ip, port);
                    return true;
                }
                catch (SocketException ex)
                {
                    Configurator.LogResponse("[SocketManager]: Connect to " + ip + ":" + port + " failed: " + ex.Message, true);
                    Close();
                    return false;
                }
            }
        }

        public static void Close()
        {
            lock (Lock)
            {
                _client?.Close();
                _client = null;
            }
        }

        public static bool IsSocketConnected()
        {
            lock (Lock)
            {
                try
                {
                    // A socket that reads as ready with nothing to read has been closed by the hub.
                    return _client != null && _client.Connected &&
                           !(_client.Client.Poll(0, SelectMode.SelectRead) && _client.Client.Available == 0);
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static bool Send(string text)
        {
            lock (Lock)
            {
                try
                {
                    var bytes = Encoding.ASCII.GetBytes(text + "\r");
                    _client.GetStream().Write(bytes, 0, bytes.Length);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns what the hub sent within waitCycles rounds of Configurator.SleepTime. With
        /// untilFinal it waits for the final "OK" or "ERROR" line, else it returns with the first
        /// text that came. Returns early when the hub has closed the connection.
        /// </summary>
        public static string GetMessage(int waitCycles, bool untilFinal)
        {
            var text = new StringBuilder();
            for (var cycle = 0; cycle < waitCycles; cycle++)
            {
                lock (Lock)
                {
                    if (!IsSocketConnected()) break;
                    var available = _client.Client.Available;
                    if (available > 0)
                    {
                        var buffer = new byte[available];
                        var read = _client.GetStream().Read(buffer, 0, available);
                        text.Append(Encoding.ASCII.GetString(buffer, 0, read));
                    }
                }
                if (text.Length > 0 && (!untilFinal || HasFinalLine(text.ToString()))) break;
                Thread.Sleep(Configurator.SleepTime);
            }
            return text.ToString();
        }

        /// <summary>
        /// True when a line of the text is the final "OK" or "ERROR".
        /// </summary>
        internal static bool HasFinalLine(string text)
        {
            foreach (var line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Trim() == "OK" || line.Trim() == "ERROR") return true;
            }
            return false;
        }
    }
}

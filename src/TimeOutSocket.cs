using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Configurator
{
    class TimeOutSocket
    {
        private static readonly ManualResetEvent TimeoutObject = new ManualResetEvent(false);
        public static bool Connect(IPEndPoint remoteEndPoint, int timeoutMSec)
        {
            TimeoutObject.Reset();
            string serverIp = Convert.ToString(remoteEndPoint.Address);
            int serverPort = remoteEndPoint.Port;
            var tcpclient = new TcpClient();

            tcpclient.BeginConnect(serverIp, serverPort, CallBackMethod, tcpclient);

            // Returns false when the wait expires; the callback result is then ignored. The same
            // false comes back when the connect failed, so callers cannot tell a refusal from a
            // timeout.
            if (TimeoutObject.WaitOne(timeoutMSec, false))
            {
                if (_isConnectionSuccessful)
                {
                    tcpclient.Close();
                    return true;
                }

                tcpclient.Close();
                return false;
            }

            tcpclient.Close();
            return false;
        }

        private static bool _isConnectionSuccessful = false;

        private static void CallBackMethod(IAsyncResult asyncresult)
        {
            try
            {
                // Cleared first so a result left over from an earlier call never reads as success.
                _isConnectionSuccessful = false;
                var tcpclient = asyncresult.AsyncState as TcpClient;

                if (tcpclient != null && tcpclient.Client != null)
                {
                    // EndConnect throws when the connect failed, which leaves the flag false.
                    tcpclient.EndConnect(asyncresult);
                    _isConnectionSuccessful = true;
                }
            }
            catch (Exception)
            {
                _isConnectionSuccessful = false;
            }
            finally
            {
                // Signals in every case, success or failure, so Connect stops waiting before the
                // timeout.
                TimeoutObject.Set();
            }

        }
    }
}

/*
 * Checks whether a TCP endpoint accepts a connection within a time limit. Connect starts an
 * asynchronous connect and blocks on the attempt's event, which CallBackMethod sets after
 * recording whether EndConnect succeeded. The client is closed on every path, so the result only
 * reports reachability.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Configurator
{
    class TimeOutSocket
    {
        // One connect attempt with its own signal and result, so a late callback from an attempt
        // that timed out cannot answer for a later one.
        private class ConnectAttempt
        {
            public TcpClient Client;
            public readonly ManualResetEvent TimeoutObject = new ManualResetEvent(false);
            public bool IsConnectionSuccessful;
        }

        /// <summary>
        /// Returns true only when the callback signals before timeoutMSec elapses and EndConnect
        /// did not throw; a timeout and a failed connect both give false.
        /// </summary>
        public static bool Connect(IPEndPoint remoteEndPoint, int timeoutMSec)
        {
            var tcpclient = new TcpClient();
            var attempt = new ConnectAttempt { Client = tcpclient };

            tcpclient.BeginConnect(remoteEndPoint.Address.ToString(), remoteEndPoint.Port, CallBackMethod, attempt);

            if (attempt.TimeoutObject.WaitOne(timeoutMSec, false))
            {
                if (attempt.IsConnectionSuccessful)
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

        private static void CallBackMethod(IAsyncResult asyncresult)
        {
            var attempt = (ConnectAttempt) asyncresult.AsyncState;
            try
            {
                var tcpclient = attempt.Client;

                // EndConnect runs only while the client still holds its socket; otherwise the flag
                // stays false.
                if (tcpclient != null && tcpclient.Client != null)
                {
                    tcpclient.EndConnect(asyncresult);
                    attempt.IsConnectionSuccessful = true;
                }
            }
            catch (Exception)
            {
                attempt.IsConnectionSuccessful = false;
            }
            finally
            {
                // Signalling in finally wakes Connect whether EndConnect succeeded or threw.
                attempt.TimeoutObject.Set();
            }

        }
    }
}

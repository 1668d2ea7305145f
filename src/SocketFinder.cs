/*
 * Tries each listed hub address in order and returns the first that accepts a connection within
 * ConnectTimeout, or null when none does.
 */
using System.Collections.Generic;
using System.Net;

namespace Configurator
{
    /// <summary>
    /// Probes the known hub addresses in list order.
    /// </summary>
    class SocketFinder
    {
        private const int ConnectTimeout = 500;

        public SocketInfo FindFirstConnectedSocket(List<SocketInfo> sockets)
        {
            foreach (var socket in sockets)
            {
                IPAddress ip;
                int port;
                // Entries whose Ip or Port text does not parse are skipped.
                if (!IPAddress.TryParse(socket.Ip, out ip) || !int.TryParse(socket.Port, out port)) continue;
                if (TimeOutSocket.Connect(new IPEndPoint(ip, port), ConnectTimeout)) return socket;
            }
            return null;
        }
    }
}

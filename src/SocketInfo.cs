/*
 * Pairs an identifier with an IP address and a port kept as text.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Configurator
{
    class SocketInfo
    {
        public int Id { get; set; }
        public string Ip { get; set; }
        public string Port { get; set; }
    };

}

using System.Collections.Generic;

namespace Configurator
{
    /// <summary>
    /// The hub list from the update data: field hub models and base models.
    /// </summary>
    public class FieldHubs
    {
        public List<FieldHubInfo> FHs { get; set; } = new List<FieldHubInfo>();
        public List<FieldHubInfo> Bases { get; set; } = new List<FieldHubInfo>();
    }

    /// <summary>
    /// What the update data says of one hub model. Firmware is a file name for BlueTree and a
    /// version text for Sierra; the sockets are comma-separated ip:port lists.
    /// </summary>
    public class FieldHubInfo
    {
        public string Model { get; set; } = "";
        public string Firmware { get; set; } = "";
        public string Script { get; set; } = "";
        public string UsbSocket { get; set; } = "";
        public string EthernetSocket { get; set; } = "";
    }
}

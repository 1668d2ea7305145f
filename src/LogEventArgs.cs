using System;

namespace Configurator
{
    /// <summary>
    /// One line for the form's log or sub-status, raised through the workers' SignalUiLog events.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        public string Data { get; set; }
    }
}

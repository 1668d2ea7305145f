using System;
using System.Windows.Forms;

namespace Configurator
{
    static class Program
    {
        /// <summary>
        /// The start: log4net takes its setup from the config file, then the form runs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.Run(new Configurator());
        }
    }
}

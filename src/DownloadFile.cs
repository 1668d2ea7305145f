using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using Newtonsoft.Json;

namespace Configurator
{
    /// <summary>
    /// Reads the hub list from Slingshot and fetches the firmware and script files it names.
    /// </summary>
    public class DownloadFile
    {
        private const string HubListName = "hubs.json";
        private const int RequestTimeout = 5000;
        private readonly FieldHubs _fieldHubs;

        public event EventHandler SignalUiLog;

        public DownloadFile(FieldHubs fieldHubs)
        {
            _fieldHubs = fieldHubs;
        }

        /// <summary>
        /// Fills the FieldHubs from the hub list and downloads the files that are not there yet.
        /// False when the list could not be read.
        /// </summary>
        public bool InitiateDownload(string firmwareDirectory, string scriptsDirectory, string fieldHubSubdir, string baseSubdir)
        {
            var method = "[" + MethodBase.GetCurrentMethod().Name + "]: ";
            var url = ConfigurationManager.AppSettings["SlingshotUrl"];
            FieldHubs hubList;
            try
            {
                hubList = JsonConvert.DeserializeObject<FieldHubs>(Get(url + HubListName),
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (Exception ex)
            {
                Configurator.LogResponse(method + "Hub list not read from " + url + ": " + ex.Message, true);
                return false;
            }
            if (hubList == null) return false;

            _fieldHubs.FHs.Clear();
            _fieldHubs.FHs.AddRange(hubList.FHs);
            _fieldHubs.Bases.Clear();
            _fieldHubs.Bases.AddRange(hubList.Bases);

            Fetch(url, firmwareDirectory + fieldHubSubdir, scriptsDirectory + fieldHubSubdir, _fieldHubs.FHs);
            Fetch(url, firmwareDirectory + baseSubdir, scriptsDirectory + baseSubdir, _fieldHubs.Bases);
            return true;
        }

        private void Fetch(string url, string firmwareFolder, string scriptFolder, IEnumerable<FieldHubInfo> hubs)
        {
            Directory.CreateDirectory(LocalPath(firmwareFolder));
            Directory.CreateDirectory(LocalPath(scriptFolder));
            foreach (var hub in hubs)
            {
                // Sierra entries carry a firmware version, not a file.
                if (!ModemInfo.IsSierraModel(hub.Model)) FetchFile(url, firmwareFolder, hub.Firmware);
                FetchFile(url, scriptFolder, hub.Script);
            }
        }

        private void FetchFile(string url, string folder, string name)
        {
            var path = folder + name;
            if (string.IsNullOrEmpty(name) || File.Exists(LocalPath(path))) return;
            SignalUiLog?.Invoke(this, new LogEventArgs { Data = "Downloading " + name });
            using (var client = new WebClient())
            {
                client.DownloadFile(url + path.Replace('\\', '/'), LocalPath(path));
            }
            Configurator.LogResponse("[" + nameof(FetchFile) + "]: Downloaded " + path);
        }

        /// <summary>
        /// The form's paths use backslashes; this is the same path for the file system it runs on.
        /// </summary>
        internal static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static string Get(string url)
        {
            var request = WebRequest.Create(url);
            request.Timeout = RequestTimeout;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// True when an HTTP GET of the url is answered with success.
        /// </summary>
        public static bool CheckForInternetConnection(string url)
        {
            try
            {
                Get(url);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

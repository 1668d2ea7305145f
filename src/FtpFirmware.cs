/*
 * Uploads a local file to a device over FTP and reports the outcome as a string instead of
 * throwing. Upload builds a passive, binary FTP request to the given address and remote name,
 * sends the whole file in one write, then reads the server's reply to get the status text. Any
 * failure along the way is logged and returned as text starting with "ERROR: ".
 */
using System;
using System.Net;
using System.IO;
using System.Reflection;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace Configurator
{
    class FtpFirmware
    {
        public static string Upload(string ip, string file, string destinationFilename)
        {
            string funcName = "[FTP " + MethodBase.GetCurrentMethod().Name + "]: ";
            Configurator.LogResponse(funcName + "Starting", false);

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + ip + "/" + destinationFilename);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential("anonymous", "devteam@company.example");
                request.UseBinary = true;
                request.UsePassive = true;
                request.Proxy = null;
                Configurator.LogResponse(funcName + "Passive, binary upload ready to go", false);

                // The whole file is loaded into memory so that ContentLength can be set to its
                // exact byte count before the request stream opens.
                byte[] fileContents = File.ReadAllBytes(file);
                request.ContentLength = fileContents.Length;
                using (Stream filestream = request.GetRequestStream())
                {
                    filestream.Write(fileContents, 0, fileContents.Length);
                }

                Configurator.LogResponse(funcName + "Stream of bytes sent to modem", false);

                // The server's status is only read once the request stream above has been closed.
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    response.Close();
                    Configurator.LogResponse(funcName + "Response received", false);

                    Configurator.LogResponse(funcName + "Complete", false);
                    Configurator.LogResponse(funcName + response.StatusDescription.Trim(), false);
                    return "Upload File Complete, status " + response.StatusDescription.Trim();
                }
            }
            catch (Exception exc)
            {
                Configurator.LogResponse(funcName + "ERROR - " + exc.Message, true);
                return "ERROR: " + exc.Message;
            }
        }
    }
}

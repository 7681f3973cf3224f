using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Management;
using System.ServiceModel.Description;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos.ServerInfo;
using BRARENEX.Common.Provisioning.Dtos;
using System.Runtime.CompilerServices;
using BRARENEX.Provisioning.Endpoints.Windows;


namespace BRARENEX.Provisioning.Endpoints.Linux
{
    /// <summary>
    /// Shared base for the Linux endpoints: builds the XML packet of a command from its
    /// PacketParam list, posts it to the Linux agent and reads the agent's answer.
    /// </summary>
    public class LinuxBase
    {
        #region Class Variables

        /// <summary>
        /// Seconds a command may take before the request to the agent times out.
        /// </summary>
        private const int DefaultActionTimeOut = 120;

        /// <summary>
        /// Name of the answer node that carries the agent's error code.
        /// </summary>
        private const string LinuxErrorNodeName = "errcode";

        private int actionTimeOut;

        /// <summary>
        /// The error code of the last answer read by GetResult.
        /// </summary>
        protected string linuxExceptionErrorCode;

        #endregion

        #region Helpers

        /// <summary>
        /// Gets the time-out of a command in milliseconds.
        /// </summary>
        private int GetTimeOut()
        {
            if (actionTimeOut <= 0)
                actionTimeOut = DefaultActionTimeOut;
            return actionTimeOut * 1000;
        }

        public string GetLinuxErrorNodeName() { return LinuxErrorNodeName; }

        /// <summary>
        /// Sends the packet of moduleName/action with the given parameters to the Linux agent at
        /// ipAddress (host, host:port or a full http address) and returns the agent's answer.
        /// </summary>
        public string ExecuteLinuxCommand(
          string moduleName,
          string action,
          List<PacketParam> collection,
          string ipAddress)
        {
            string url = ipAddress.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? ipAddress : "http://" + ipAddress + "/";
            byte[] packet = Encoding.UTF8.GetBytes(BuildPacket(moduleName, action, collection));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Timeout = GetTimeOut();
            request.ReadWriteTimeout = GetTimeOut();
            request.ContentLength = packet.Length;
            using (Stream body = request.GetRequestStream())
            {
                body.Write(packet, 0, packet.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Sends the command as the overload above does and returns the inner XML of the answer's
        /// node at returnXPath, or null when the answer has no such node.
        /// </summary>
        public string ExecuteLinuxCommand(
          string moduleName,
          string action,
          List<PacketParam> collection,
          string ipAddress,
          string returnXPath)
        {
            XmlDocument answer = new XmlDocument();
            answer.LoadXml(ExecuteLinuxCommand(moduleName, action, collection, ipAddress));
            XmlNode node = answer.SelectSingleNode(returnXPath);
            return node == null ? null : node.InnerXml;
        }

        /// <summary>
        /// Builds the packet: &lt;packet&gt;&lt;module name&gt;&lt;action name&gt; holding one
        /// &lt;param name casesensitive&gt;value&lt;/param&gt; per PacketParam.
        /// </summary>
        private static string BuildPacket(string moduleName, string action, List<PacketParam> collection)
        {
            XElement actionNode = new XElement("action", new XAttribute("name", action));
            if (collection != null)
            {
                foreach (PacketParam param in collection)
                {
                    actionNode.Add(new XElement("param",
                        new XAttribute("name", param.Name),
                        new XAttribute("casesensitive", param.CaseSensitive ? "true" : "false"),
                        param.Value ?? string.Empty));
                }
            }
            return new XElement("packet", new XAttribute("version", "1.0"),
                new XElement("module", new XAttribute("name", moduleName), actionNode)).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Removes character from the end of value when value ends with it.
        /// </summary>
        public string TrimLastCharacter(string value, string character)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(character) || !value.EndsWith(character))
                return value;
            return value.Substring(0, value.Length - character.Length);
        }

        /// <summary>
        /// Reads an agent's answer: a valid, non-zero error code makes a failed status with the
        /// answer's errtext as message; otherwise the status succeeds and carries the data node.
        /// </summary>
        public StatusPDto GetResult(string xmlPacket)
        {
            StatusPDto status = new StatusPDto();
            XmlDocument answer = new XmlDocument();
            try
            {
                answer.LoadXml(xmlPacket);
            }
            catch (XmlException exception)
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = "Invalid answer from the Linux agent: " + exception.Message;
                return status;
            }

            XmlNode errorNode = answer.SelectSingleNode("//" + GetLinuxErrorNodeName());
            XmlNode textNode = answer.SelectSingleNode("//errtext");
            XmlNode dataNode = answer.SelectSingleNode("//data");
            linuxExceptionErrorCode = errorNode == null ? null : errorNode.InnerText.Trim();

            status.StatusMessage = textNode == null ? string.Empty : textNode.InnerText;
            status.StatusResult = dataNode == null ? string.Empty : dataNode.InnerXml;
            if (IsValidErrorCode(linuxExceptionErrorCode) && linuxExceptionErrorCode != "0")
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
            }
            else
            {
                status.IsSucceed = true;
                status.StatusCode = ResponseStatus.Success;
            }
            return status;
        }

        /// <summary>
        /// An error code is valid when it is a whole number; null, empty or other text is not.
        /// </summary>
        public bool IsValidErrorCode(string errorCode)
        {
            int code;
            return !string.IsNullOrEmpty(errorCode) && int.TryParse(errorCode, out code);
        }

        public string EncryptPassword(string password) { return null; }

        /// <summary>
        /// Turns a Windows-style path into a Linux one (back slashes become forward slashes).
        /// </summary>
        public string ConvertPathToLinuxFormat(string szString)
        {
            return szString == null ? null : szString.Replace('\\', '/');
        }

        #endregion
    }
}

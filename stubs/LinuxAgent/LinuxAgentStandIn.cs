// Stand-in for the agent on a Linux server that the back end posts packets to (LinuxBase.ExecuteLinuxCommand: a
// <packet><module name><action name><param name>value</param>… posted to the server's address), for its "shell"
// module's "run" action (EndpointsTransaction.RunHcShellCommand, e.g. the log rotation's find/bzip2 commands and the
// commands of the Exchange triggers, posted to a Windows server's agent address). It
// runs nothing: it keeps each command it is given, with its folder, in memory and answers as a shell whose folders
// hold no files (no output, no error). Any other module or action is answered 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace BRARENEX.Stubs.LinuxAgent
{
    public class LinuxAgentStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _commands = new List<string>();

        #endregion

        #region Constructor

        /// <summary>
        /// A Linux agent answering at the prefix (for example http://127.0.0.1:8104/).
        /// </summary>
        public LinuxAgentStandIn(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The shell commands run, oldest first, as "folder: command".
        /// </summary>
        public IList<string> Commands
        {
            get
            {
                lock (_commands)
                {
                    return _commands.ToArray();
                }
            }
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        #endregion

        #region Private Methods

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement packet;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                packet = XElement.Parse(reader.ReadToEnd());
            }
            var module = packet.Element("module");
            var action = module?.Element("action");
            if ((string)module?.Attribute("name") != "shell" || (string)action?.Attribute("name") != "run")
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }

            var parameters = action.Elements("param").ToList();
            var folder = parameters.Where(p => (string)p.Attribute("name") == "path").Select(p => p.Value).FirstOrDefault() ?? string.Empty;
            lock (_commands)
            {
                _commands.AddRange(parameters.Where(p => (string)p.Attribute("name") == "command").Select(p => folder + ": " + p.Value));
            }

            byte[] bytes = Encoding.UTF8.GetBytes(new XElement("response", new XElement("output"), new XElement("error")).ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        #endregion
    }
}

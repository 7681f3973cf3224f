// Stand-in for the outgoing mail (SMTP) server the program's mail settings name. It accepts every message
// on 127.0.0.1 (no TLS, no authentication) and writes each one, with its envelope, to a file of its own
// in the mail folder (AgentHost: .run/mail/); nothing is delivered anywhere.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BRARENEX.Stubs.Smtp
{
    public class SmtpStandIn
    {
        #region Class Variables

        private readonly TcpListener _listener;
        private readonly string _mailFolder;
        private int _count;

        #endregion

        #region Constructor

        public SmtpStandIn(IPAddress address, int port, string mailFolder)
        {
            _listener = new TcpListener(address, port);
            _mailFolder = mailFolder;
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            Directory.CreateDirectory(_mailFolder);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        #endregion

        #region Private Methods

        private void Accept()
        {
            while (true)
            {
                TcpClient client = _listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("220 127.0.0.1 SMTP stand-in ready");
                var envelope = new StringBuilder();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (command)
                    {
                        case "HELO":
                        case "EHLO":
                            writer.WriteLine("250 127.0.0.1");
                            break;
                        case "MAIL":
                            envelope.Clear().AppendLine("X-Envelope-From: " + Address(line));
                            writer.WriteLine("250 OK");
                            break;
                        case "RCPT":
                            envelope.AppendLine("X-Envelope-To: " + Address(line));
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            string file = Save(envelope.ToString(), ReadData(reader));
                            envelope.Clear();
                            writer.WriteLine("250 OK queued as " + Path.GetFileName(file));
                            break;
                        case "RSET":
                            envelope.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        private static string ReadData(StreamReader reader)
        {
            var data = new StringBuilder();
            string line;
            while ((line = reader.ReadLine()) != null && line != ".")
                data.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
            return data.ToString();
        }

        private string Save(string envelope, string data)
        {
            string file = Path.Combine(_mailFolder, DateTime.UtcNow.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref _count) + ".eml");
            File.WriteAllText(file, envelope + data);
            return file;
        }

        private static string Address(string line)
        {
            int colon = line.IndexOf(':');
            return colon < 0 ? string.Empty : line.Substring(colon + 1).Trim();
        }

        #endregion
    }
}

/*
 * Answers a single SMTP session on loopback and returns a log of what it was sent. The constructor
 * binds to a system-chosen port, publishes it, and starts Serve on a thread-pool task whose result
 * is the log. Serve accepts exactly one client and replies to each command by its first four
 * characters until QUIT or end of stream. AUTH credentials, RCPT lines and the DATA body are
 * logged; every other command is acknowledged and not logged.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ValroDor.Tests
{
    /// <summary>
    /// A one-message SMTP listener on 127.0.0.1 for tests: it answers the dialog (offering AUTH LOGIN)
    /// and keeps the decoded user and password, the envelope recipients and the DATA text.
    /// </summary>
    public sealed class SmtpSink : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose the port; it can only be read after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public int Port { get; }
        /// <summary>
        /// Completes with the log once the session ends, and faults if Serve throws.
        /// </summary>
        public Task<string> Received { get; }

        public SmtpSink()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Serve starts waiting for the client at once, so a sender may connect as soon as the
            // constructor returns.
            Received = Task.Run(() => Serve());
        }

        private string Serve()
        {
            // Only one connection is ever accepted; a second client would never be answered.
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                var log = new StringBuilder();
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Commands are matched on their first four characters, upper-cased. A line
                    // shorter than four characters is compared whole, matches nothing, and gets
                    // "250 ok".
                    var verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
                    if (verb == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        // The body ends at a line holding only "."; lines before it are logged
                        // exactly as sent, with no dot-unstuffing.
                        while ((line = reader.ReadLine()) != null && line != ".")
                            log.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else if (verb == "EHLO")
                    {
                        // "250-" continues a multi-line reply and "250 " ends it. Offering AUTH
                        // LOGIN here is what makes the client authenticate.
                        writer.WriteLine("250-localhost");
                        writer.WriteLine("250 AUTH LOGIN");
                    }
                    else if (verb == "AUTH")
                    {
                        // The next two client lines are read as base64 and decoded as UTF-8. A
                        // line that is not valid base64 throws FormatException, which faults
                        // Received.
                        writer.WriteLine("334 VXNlcm5hbWU6");
                        log.AppendLine("user:" + Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine())));
                        writer.WriteLine("334 UGFzc3dvcmQ6");
                        log.AppendLine("pass:" + Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine())));
                        writer.WriteLine("235 ok");
                    }
                    else
                    {
                        // Recipients are logged so tests can check the envelope; MAIL FROM, HELO
                        // and the rest only get "250 ok".
                        if (verb == "RCPT") log.AppendLine(line);
                        writer.WriteLine("250 ok");
                    }
                }
                // Reached on QUIT or when the client closes without QUIT.
                return log.ToString();
            }
        }

        public void Dispose()
        {
            // Stopping the listener releases the port, whether or not a client ever connected.
            listener.Stop();
        }
    }
}

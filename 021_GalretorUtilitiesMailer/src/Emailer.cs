/*
 * Builds and sends email over SMTP with System.Net.Mail. It has five public Send overloads. They
 * differ in whether recipients come as one string or a list, and in whether the server comes from
 * the application's mail configuration or is given as host, port, timeout and credentials. Each of
 * the four detailed overloads fills a MailMessage, opens each attachment path as a FileStream, and
 * sends synchronously. Afterwards it passes the opened streams to ClearFileStream, which closes
 * them. The "TimeoutSmtpClient" app setting supplies the client timeout only when SSL is requested
 * in the configured overloads, or when timeout is zero in the explicit ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.IO;
using System.Text;
using System.Configuration;

namespace Galretor.Utilities.Mailer
{
    /// <summary>
    /// Holds no state, so each call builds its own message and client and nothing is shared between
    /// sends.
    /// </summary>
    public static class Emailer
    {
        /// <summary>
        /// Uses a parameterless SmtpClient, so host, port and credentials come entirely from the
        /// application's mail settings configuration. The to string may hold several
        /// comma-separated addresses.
        /// </summary>
        public static void Send (string from, string to, string subject, string body)
        {
            MailMessage msg = new MailMessage(from, to, subject, body);
            SmtpClient client = new SmtpClient();
            client.Send(msg);
        }

        public static void Send(
                            string displayName,
                            string from,
                            List<string> to,
                            string subject,
                            bool isBodyHtml,
                            string body,
                            List<string> attachments,
                            bool useSsl)
        {
            // Collects every opened attachment stream so they can all be closed after Send; the
            // attachments read from these streams during sending, so they must stay open until
            // then.
            List<FileStream> fileStreams = new List<FileStream>();
            MailMessage msg = new MailMessage();

            // Adds each list entry separately; an empty list leaves the message with no To
            // recipient.
            foreach (string email in to)
            {
                msg.To.Add(email);
            }

            msg.Subject = subject;

            // When from is null or empty, From is left unset on the message, so the sender must
            // come from elsewhere, such as the mail configuration.
            if (!string.IsNullOrEmpty(from))
            {
                if (string.IsNullOrEmpty(displayName))
                {
                    msg.From = new MailAddress(from);
                }
                else
                {
                    // Passing UTF-8 lets a display name with non-ASCII characters be encoded in
                    // the From header.
                    msg.From = new MailAddress(from, displayName, Encoding.UTF8);
                }
            }

            msg.IsBodyHtml = isBodyHtml;
            msg.Body = body;

            FileStream fStream;

            if (attachments != null)
            {
                foreach (string path in attachments)
                {
                    // FileMode.Open requires the file to exist. The attachment is named from the
                    // last path segment, so C:\out\report.pdf is attached as report.pdf.
                    fStream = new FileStream(path, FileMode.Open);
                    msg.Attachments.Add(new Attachment(fStream, Path.GetFileName(path)));
                    fileStreams.Add(fStream);
                }
            }

            SmtpClient client = new SmtpClient();

            // Here the configured timeout is applied only together with SSL. A setting of "30000"
            // gives a 30000 ms timeout; a missing or non-numeric value makes TryParse fail, and
            // the client keeps its default timeout. Without SSL the setting is never read.
            if (useSsl)
            {
                client.EnableSsl = true;

                int timeoutSmtpClient;

                if (int.TryParse(ConfigurationManager.AppSettings["TimeoutSmtpClient"], out timeoutSmtpClient))
                {
                    client.Timeout = timeoutSmtpClient;
                }
            }

            // Sends synchronously and blocks until the server accepts or rejects the message.
            client.Send(msg);

            // Closes the attachment streams only after Send has returned, since closing earlier
            // would leave the attachments unreadable.
            if (fileStreams.Count > 0)
            {
                ClearFileStream(fileStreams);
            }
        }

        /// <summary>
        /// Same steps as the list overload, but takes a single recipient string.
        /// </summary>
        public static void Send(
                            string displayName,
                            string from,
                            string to,
                            string subject,
                            bool isBodyHtml,
                            string body,
                            List<string> attachments,
                            bool useSsl)
        {
            List<FileStream> fileStreams = new List<FileStream>();
            MailMessage msg = new MailMessage();
            // To.Add accepts one address or a comma-separated list in one string.
            msg.To.Add(to);

            msg.Subject = subject;

            if (!string.IsNullOrEmpty(from))
            {
                if (string.IsNullOrEmpty(displayName))
                {
                    msg.From = new MailAddress(from);
                }
                else
                {
                    msg.From = new MailAddress(from, displayName, Encoding.UTF8);
                }
            }

            msg.IsBodyHtml = isBodyHtml;
            msg.Body = body;

            if (attachments != null)
            {
                FileStream fStream;

                foreach (string path in attachments)
                {
                    fStream = new FileStream(path, FileMode.Open);
                    msg.Attachments.Add(new Attachment(fStream, Path.GetFileName(path)));
                    fileStreams.Add(fStream);
                }
            }

            SmtpClient client = new SmtpClient();

            if (useSsl)
            {
                client.EnableSsl = true;

                int timeoutSmtpClient;

                if (int.TryParse(ConfigurationManager.AppSettings["TimeoutSmtpClient"], out timeoutSmtpClient))
                {
                    client.Timeout = timeoutSmtpClient;
                }
            }

            client.Send(msg);

            if (fileStreams.Count > 0)
            {
                ClearFileStream(fileStreams);
            }
        }

        /// <summary>
        /// Ignores the configured server. It uses the given host, port, timeout and credentials,
        /// with zero meaning "use a default" for port and timeout.
        /// </summary>
        public static void Send(
                            string displayName,
                            string from,
                            List<string> to,
                            string subject,
                            bool isBodyHtml,
                            string body,
                            List<string> attachments,
                            string hostname,
                            int port,
                            int timeout,
                            bool useSsl,
                            string username,
                            string password)
        {
            List<FileStream> fileStreams = new List<FileStream>();
            MailMessage msg = new MailMessage();

            foreach (string email in to)
            {
                msg.To.Add(email);
            }

            msg.Subject = subject;

            if (!string.IsNullOrEmpty(from))
            {
                if (string.IsNullOrEmpty(displayName))
                {
                    msg.From = new MailAddress(from);
                }
                else
                {
                    msg.From = new MailAddress(from, displayName, Encoding.UTF8);
                }
            }

            msg.IsBodyHtml = isBodyHtml;
            msg.Body = body;

            FileStream fStream;

            if (attachments != null)
            {
                foreach (string path in attachments)
                {
                    fStream = new FileStream(path, FileMode.Open);
                    msg.Attachments.Add(new Attachment(fStream, Path.GetFileName(path)));
                    fileStreams.Add(fStream);
                }
            }

            SmtpClient client = new SmtpClient();

            client.Host = hostname;

            // A port of 0 falls back to 25; any other value, e.g. 587, is used as given.
            if (port == 0)
            {
                client.Port = 25;
            }
            else
            {
                client.Port = port;
            }

            // A timeout of 0 falls back to the "TimeoutSmtpClient" setting, and then to the client
            // default if that setting does not parse. Unlike the configured overloads, this
            // fallback does not depend on useSsl.
            if (timeout == 0)
            {
                int timeoutSmtpClient;

                if (int.TryParse(ConfigurationManager.AppSettings["TimeoutSmtpClient"], out timeoutSmtpClient))
                {
                    client.Timeout = timeoutSmtpClient;
                }
            }
            else
            {
                client.Timeout = timeout;
            }

            // Forces delivery over the network, overriding any delivery method set in
            // configuration.
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            // Credentials are set from the given pair on every call, replacing any configured
            // credentials.
            client.Credentials = new NetworkCredential(username, password);

            if (useSsl)
            {
                client.EnableSsl = true;
            }

            client.Send(msg);

            if (fileStreams.Count > 0)
            {
                ClearFileStream(fileStreams);
            }
        }

        /// <summary>
        /// Single-recipient-string counterpart of the explicit-server overload, with the same port,
        /// timeout and credential rules.
        /// </summary>
        public static void Send(
                            string displayName,
                            string from,
                            string to,
                            string subject,
                            bool isBodyHtml,
                            string body,
                            List<string> attachments,
                            string hostname,
                            int port,
                            int timeout,
                            bool useSsl,
                            string username,
                            string password)
        {
            List<FileStream> fileStreams = new List<FileStream>();
            MailMessage msg = new MailMessage();
            // Passes the string straight to To.Add, so comma-separated addresses are split there.
            msg.To.Add(to);

            msg.Subject = subject;

            if (!string.IsNullOrEmpty(from))
            {
                if (string.IsNullOrEmpty(displayName))
                {
                    msg.From = new MailAddress(from);
                }
                else
                {
                    msg.From = new MailAddress(from, displayName, Encoding.UTF8);
                }
            }

            msg.IsBodyHtml = isBodyHtml;
            msg.Body = body;

            if (attachments != null)
            {
                FileStream fStream;

                foreach (string path in attachments)
                {
                    fStream = new FileStream(path, FileMode.Open);
                    msg.Attachments.Add(new Attachment(fStream, Path.GetFileName(path)));
                    fileStreams.Add(fStream);
                }
            }

            // Builds a fresh client whose host, port and timeout are overwritten below, so
            // configured values for those fields do not apply.
            SmtpClient client = new SmtpClient();

            client.Host = hostname;

            if (port == 0)
            {
                client.Port = 25;
            }
            else
            {
                client.Port = port;
            }

            if (timeout == 0)
            {
                int timeoutSmtpClient;

                if (int.TryParse(ConfigurationManager.AppSettings["TimeoutSmtpClient"], out timeoutSmtpClient))
                {
                    client.Timeout = timeoutSmtpClient;
                }
            }
            else
            {
                client.Timeout = timeout;
            }

            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            client.Credentials = new NetworkCredential(username, password);

            if (useSsl)
            {
                client.EnableSsl = true;
            }

            client.Send(msg);

            if (fileStreams.Count > 0)
            {
                ClearFileStream(fileStreams);
            }
        }

        /// <summary>
        /// Closes each stream in the list in order, releasing the attachment file handles once the
        /// send has finished.
        /// </summary>
        private static void ClearFileStream(List<FileStream> fileStreamList)
        {
            foreach (FileStream fStream in fileStreamList)
            {
                fStream.Close();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Galretor.Utilities;
using ValroDor.Reporting.Publish.Domain;
using ValroDor.Security.Domain;
using Xunit;

namespace ValroDor.Tests.ReportingPublish
{
    public class PublishTests
    {
        /// <summary>Takes one SMTP session on 127.0.0.1 (AUTH LOGIN) and returns its transcript, the password decoded.</summary>
        private static Task<string> SmtpSink(TcpListener listener)
        {
            return Task.Run(() =>
            {
                var log = new StringBuilder();
                using (TcpClient client = listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("220 sink");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        log.AppendLine(line);
                        string cmd = line.ToUpperInvariant();
                        if (cmd.StartsWith("EHLO")) { writer.WriteLine("250-sink"); writer.WriteLine("250 AUTH LOGIN"); }
                        else if (cmd.StartsWith("AUTH LOGIN"))
                        {
                            writer.WriteLine("334 VXNlcm5hbWU6");
                            log.AppendLine("user:" + Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine())));
                            writer.WriteLine("334 UGFzc3dvcmQ6");
                            log.AppendLine("pass:" + Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine())));
                            writer.WriteLine("235 ok");
                        }
                        else if (cmd == "DATA")
                        {
                            writer.WriteLine("354 go");
                            while ((line = reader.ReadLine()) != ".") log.AppendLine(line);
                            writer.WriteLine("250 ok");
                        }
                        else if (cmd == "QUIT") { writer.WriteLine("221 bye"); break; }
                        else writer.WriteLine("250 ok");
                    }
                }
                return log.ToString();
            });
        }

        [Fact]
        public void EMailPublisher_Publish_SendsToDistributionWithDecryptedPassword()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task<string> session = SmtpSink(listener);
            var publisher = new EMailPublisher
            {
                Hostname = "127.0.0.1",
                Port = ((IPEndPoint)listener.LocalEndpoint).Port,
                Username = "reports",
                Password = Encryption.Encrypt("s3cret", ConfigurationManager.AppSettings["Key"]),
            };
            var list = new Distributions { DistributionEmails = new List<string> { "ops@water.example" } };
            list.DistributionUsers = new List<Users> { new Users { UserName = "ana", Email = "ana@water.example" }, new Users { UserName = "rui" } };

            publisher.Publish("Daily report", "All fine", null, new List<Distributions> { list });
            string log = session.Result;
            listener.Stop();

            Assert.Contains("user:reports", log);
            Assert.Contains("pass:s3cret", log);
            Assert.Contains("RCPT TO:<ana@water.example>", log);
            Assert.Contains("RCPT TO:<ops@water.example>", log);
            Assert.Contains("Daily report", log);
            Assert.Contains("rui", publisher.ErrorLog);
        }

        [Fact]
        public void LocalDirPublisher_Publish_CopiesAndDeletesWhenTold()
        {
            string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string target = Directory.CreateDirectory(source + "-out").FullName;
            Directory.CreateDirectory(source);
            string file = Path.Combine(source, "report.txt");
            File.WriteAllText(file, "r1");
            var publisher = new LocalDirPublisher { PathRemoteDir = target };

            publisher.Publish("s", "t", new List<string> { file });
            Assert.True(File.Exists(file));
            publisher.RemovePublishedFiles = true;
            publisher.Publish("s", "t", new List<string> { file });

            Assert.False(File.Exists(file));
            Assert.Equal("r1", File.ReadAllText(Path.Combine(target, "report.txt")));
            Directory.Delete(source, true);
            Directory.Delete(target, true);
        }
    }
}

/*
 * Checks two report publishers. EMailPublisher talks to an SmtpSink on a local port whose log
 * shows login, recipients and subject; the stored password is encrypted with the AppSettings key
 * and must reach the server decrypted. LocalDirPublisher copies files into a folder and removes
 * the sources only when RemovePublishedFiles is set.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Galretor.Utilities;
using ValroDor.Reporting.Publish.Domain;
using ValroDor.Security.Domain;
using Xunit;

namespace ValroDor.Tests.ReportingPublish
{
    public class PublishTests
    {
        [Fact]
        public void EMailPublisher_Publish_SendsToDistributionWithDecryptedPassword()
        {
            var sink = new SmtpSink();
            var publisher = new EMailPublisher
            {
                Hostname = "127.0.0.1",
                Port = sink.Port,
                Username = "reports",
                Password = Encryption.Encrypt("s3cret", ConfigurationManager.AppSettings["Key"]),
            };
            var list = new Distributions { DistributionEmails = new List<string> { "ops@water.example" } };
            // rui has no e-mail address; the send still goes ahead and the user is named in
            // ErrorLog.
            list.DistributionUsers = new List<Users> { new Users { UserName = "ana", Email = "ana@water.example" }, new Users { UserName = "rui" } };

            // Attachments are null here; recipients come from both the address list and the users
            // that have an e-mail.
            publisher.Publish("Daily report", "All fine", null, new List<Distributions> { list });
            // Result blocks until the sink has the whole conversation, so the log is complete
            // before the sink is disposed.
            string log = sink.Received.Result;
            sink.Dispose();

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
            // A new Guid keeps the source and target folders apart from other runs.
            string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string target = Directory.CreateDirectory(source + "-out").FullName;
            Directory.CreateDirectory(source);
            string file = Path.Combine(source, "report.txt");
            File.WriteAllText(file, "r1");
            var publisher = new LocalDirPublisher { PathRemoteDir = target };

            publisher.Publish("s", "t", new List<string> { file });
            Assert.True(File.Exists(file));
            publisher.RemovePublishedFiles = true;
            // The second publish runs with the copy already in the target and, with the flag set,
            // deletes the source.
            publisher.Publish("s", "t", new List<string> { file });

            Assert.False(File.Exists(file));
            Assert.Equal("r1", File.ReadAllText(Path.Combine(target, "report.txt")));
            Directory.Delete(source, true);
            Directory.Delete(target, true);
        }
    }
}

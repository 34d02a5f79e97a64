using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using Galretor.Utilities.Mailer;
using Xunit;

namespace ValroDor.Tests.Mailer
{
    public class EmailerTests
    {
        [Fact]
        public void SendDeliversRecipientsSubjectBodyAndAttachment()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-report.txt");
            File.WriteAllText(file, "results");
            try
            {
                using (var sink = new SmtpSink())
                {
                    Emailer.Send("Reports", "from@valrodor.test", "to@valrodor.test", "Daily report", false, "Report attached",
                        new List<string> { file }, "127.0.0.1", sink.Port, 10000, false, "user", "pw");
                    Assert.True(sink.Received.Wait(10000));
                    var mail = sink.Received.Result;
                    Assert.Contains("<to@valrodor.test>", mail);
                    Assert.Contains("Subject: Daily report", mail);
                    Assert.Contains("Report attached", mail);
                    Assert.Contains(Path.GetFileName(file), mail);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ZeroTimeoutReadsTheTimeoutFromAppSettings()
        {
            // App.config sets TimeoutSmtpClient to 1000 ms; a server that never answers must not
            // hold the call for SmtpClient's default 100 s.
            using (var sink = new SmtpSink(silent: true))
            {
                var watch = Stopwatch.StartNew();
                Assert.ThrowsAny<Exception>(() => Emailer.Send(null, "from@valrodor.test", "to@valrodor.test", "s", false, "b",
                    null, "127.0.0.1", sink.Port, 0, false, "user", "pw"));
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), watch.Elapsed.ToString());
            }
        }
    }
}

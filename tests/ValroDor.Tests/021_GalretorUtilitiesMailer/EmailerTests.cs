/*
 * Checks Emailer.Send in two ways. One test delivers a message with an attachment to an SmtpSink
 * on loopback and inspects the text the sink received. The other checks that a port of 0 is not
 * handed straight to SmtpClient.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galretor.Utilities.Mailer;
using Xunit;

namespace ValroDor.Tests.Mailer
{
    public class EmailerTests
    {
        [Fact]
        public void SendDeliversRecipientsSubjectBodyAndAttachment()
        {
            // A GUID name keeps parallel runs apart; the "-report.txt" suffix makes the
            // attachment's name easy to find in the mail.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-report.txt");
            File.WriteAllText(file, "results");
            try
            {
                using (var sink = new SmtpSink())
                {
                    // The sink's port is passed so the message goes to it, with a 10000 ms timeout
                    // and a user and password for the AUTH LOGIN exchange the sink offers.
                    Emailer.Send("Reports", "from@valrodor.test", "to@valrodor.test", "Daily report", false, "Report attached",
                        new List<string> { file }, "127.0.0.1", sink.Port, 10000, false, "user", "pw");
                    // Received completes only when the client sends QUIT or closes the connection.
                    // The wait is bounded so that a stalled dialog fails the test instead of
                    // hanging it.
                    Assert.True(sink.Received.Wait(10000));
                    var mail = sink.Received.Result;
                    Assert.Contains("<to@valrodor.test>", mail);
                    Assert.Contains("Subject: Daily report", mail);
                    Assert.Contains("Report attached", mail);
                    // The attachment shows up in the DATA text through its file name in the MIME
                    // part headers.
                    Assert.Contains(Path.GetFileName(file), mail);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PortZeroFallsBackToTheSmtpPort()
        {
            // SmtpClient refuses port 0 outright; the fallback to 25 turns it into a connection
            // attempt (refused where no server listens there).
            var error = Record.Exception(() => Emailer.Send(null, "from@valrodor.test", "to@valrodor.test", "s", false, "b",
                null, "127.0.0.1", 0, 2000, false, "user", "pw"));
            // Any other outcome passes, a refused connection or no exception at all. Only
            // ArgumentOutOfRangeException would show that port 0 reached SmtpClient unchanged.
            Assert.IsNotType<ArgumentOutOfRangeException>(error);
        }
    }
}

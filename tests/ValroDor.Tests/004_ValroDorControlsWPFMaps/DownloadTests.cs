using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Galretor.Controls.Utilities;
using Quartz;
using Quartz.Impl;
using ValroDor.Client.WPF.CommonDialogs;
using ValroDor.Controls.WPF.Maps.LayerManagement;
using ValroDor.DataServices;
using ValroDor.TimeSeries.Domain;
using Xunit;

namespace ValroDor.Tests.Maps
{
    /// <summary>
    /// Grid downloads through the proxy's default constructor, so they run in an application domain whose
    /// configuration points the client at the DataServices stand-in on a free 127.0.0.1 port.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "maps004-" + Guid.NewGuid().ToString("N"));
        private readonly DataServicesHost host;
        private readonly AppDomain domain;
        private readonly Runner runner;

        public DownloadTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "work"));
            File.WriteAllText(Path.Combine(folder, "catalogue.xml"),
                "<catalogue><parameter id='3' name='Wind speed' unit='m/s'/><grid domain='9' file='grid.hdf5' parameters='3'/></catalogue>");
            File.WriteAllBytes(Path.Combine(folder, "grid.hdf5"), Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray());
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            host = new DataServicesHost(folder, port);
            string config = Path.Combine(folder, "client.config");
            File.WriteAllLines(config, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "client.config")).Where(l => !l.Contains("4DDataService")).Select(l => l.Replace("8733", port.ToString())));
            domain = AppDomain.CreateDomain("maps004", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            // Mono's WCF looks the configured contract name up through the loaded assemblies in load order and
            // stops at one whose types need WPF: the proxies go in first.
            domain.Load(typeof(ValroDor.Client.Proxy.DataServiceProxy.DataServiceClient).Assembly.GetName());
            runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
            runner.Start(Path.Combine(folder, "work"));
        }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            host.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DueSource_IsDownloadedIntoTheWorkingDirectoryWithItsRecord()
        {
            string[] result = runner.DownloadDueSource();
            Assert.Equal(Path.Combine(folder, "work", "9", "grid.hdf5"), result[0]);
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "grid.hdf5")), File.ReadAllBytes(result[0]));
            Assert.False(File.Exists(result[0] + "dwld"));
            Assert.Equal("True", result[1]);
            Assert.Equal(new[] { "9_3", "3" }, result.Skip(2).Take(2));
            // the stand-in's file expires at the end date asked for: a day after now
            Assert.InRange(DateTime.Parse(result[4]).ToUniversalTime(), DateTime.UtcNow.AddHours(23), DateTime.UtcNow.AddHours(25));
            // the record, loaded as the manager loads it after a restart, has the file downloaded
            Assert.Equal("True", result[5]);
        }

        [Fact]
        public void LaterSource_GetsOneCronJobAtItsExpiration()
        {
            DateTime expiration = DateTime.UtcNow.AddHours(2);
            expiration = expiration.AddTicks(-(expiration.Ticks % TimeSpan.TicksPerSecond));
            // the cron string has whole seconds, and the two clock readings behind it may cost one
            Assert.InRange(runner.ScheduleLaterSource(expiration).Value, new DateTimeOffset(expiration).AddSeconds(-1), new DateTimeOffset(expiration));
        }
    }

    /// <summary>Runs the manager and its sources in the test's application domain.</summary>
    public class Runner : MarshalByRefObject
    {
        public void Start(string workingDirectory)
        {
            Dialogs.Current.WorkingDirectory = workingDirectory;
        }

        /// <summary>A source for domain 9 that the manager holds, due at once: waits for its download.</summary>
        public string[] DownloadDueSource()
        {
            var ended = new ManualResetEventSlim();
            var source = new LocalFileDataSource(9, Dialogs.Current.WorkingDirectory, new[] { new ParameterUnits { Parameter = new Parameter { Id = 3 } } }.ToList());
            source.DownloadEnded += ended.Set;
            FileDownloadManager.Current.DataSources.Add(source);
            if (FileDownloadManager.Current.GetLocalSource(9, new ParameterUnits { Parameter = new Parameter { Id = 3 } }) != source || !ended.Wait(20000))
                return null;
            var record = Serializable<LocalFileDataSource>.Load(Path.Combine(Dialogs.Current.WorkingDirectory, "9", "grid.hdf5.lds"));
            return new[] { source.FilePath, source.SucessfullDownload.ToString(), record.JobID, string.Join(",", record.ParameterIdsInFile), record.ExpirationDate.ToString("o"), record.SucessfullDownload.ToString() };
        }

        /// <summary>Schedules a source that expires later and reads its trigger back from the scheduler.</summary>
        public DateTimeOffset? ScheduleLaterSource(DateTime expiration)
        {
            var source = new LocalFileDataSource(8, Dialogs.Current.WorkingDirectory, new[] { new ParameterUnits { Parameter = new Parameter { Id = 4 } } }.ToList()) { ExpirationDate = expiration };
            FileDownloadManager.Current.ScheduleJob(source);
            IScheduler scheduler = new StdSchedulerFactory().GetScheduler().Result;
            var triggers = scheduler.GetTriggersOfJob(new JobKey("8_4", "Download")).Result;
            FileDownloadManager.Current.Close();
            return source.Downloading ? null : triggers.Single().GetNextFireTimeUtc();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Garsaza.Client.WPF.Aplication;
using Quartz;
using Quartz.Impl;
using ValroDor.Client.Proxy.LuceneDataServiceProxy;
using ValroDor.Controls.WPF.EmissionSimulation;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using ValroDor.DataServices;
using Valrodor.Server.EmissionSimulationUpdateService;
using Xunit;

namespace ValroDor.Tests.EmissionSimulationUpdateService
{
    /// <summary>The update service's schedule, and its job against the DataServices stand-in on a free 127.0.0.1 port.</summary>
    public class UpdateServiceTests
    {
        [Fact]
        public void OnStartSchedulesTheNightlyJobAndAfterTwoTheOneShot()
        {
            var service = new UpdateService();
            typeof(UpdateService).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { new string[0] });
            IScheduler scheduler = new StdSchedulerFactory().GetScheduler().Result;
            try
            {
                ITrigger cron = scheduler.GetTrigger(new TriggerKey("ArcTriggerupdateJob", "ArcTriggerupdateJob")).Result;
                Assert.Equal(new JobKey("arcUpdateJob", "arcUpdateJob"), cron.JobKey);
                Assert.Equal(DateTime.Today.AddDays(DateTime.Now.Hour < 2 ? 0 : 1).AddHours(2), cron.GetNextFireTimeUtc().Value.LocalDateTime);
                Assert.True(scheduler.GetJobDetail(cron.JobKey).Result.ConcurrentExecutionDisallowed);
                ITrigger once = scheduler.GetTrigger(new TriggerKey("myTrigger")).Result;
                if (DateTime.Now.Hour < 2)
                    Assert.Null(once);
                else
                {
                    Assert.Equal(new JobKey("arcUpdateJob0", "arcUpdateJob0"), once.JobKey);
                    Assert.InRange(once.GetNextFireTimeUtc().Value - DateTimeOffset.UtcNow, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(10));
                    Assert.Null(once.GetFireTimeAfter(once.GetNextFireTimeUtc()));
                }
            }
            finally
            {
                typeof(UpdateService).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
            }
            // Stopped, the service leaves no scheduler running its jobs.
            Assert.True(scheduler.IsShutdown);
        }

        [Fact]
        public void ExecuteDownloadsFreshLayersIntoTheirFoldersAndClearsTheRest()
        {
            string folder = Path.Combine(Path.GetTempPath(), "updatejob-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "wind"));
            Directory.CreateDirectory(Path.Combine(folder, "currents"));
            Directory.CreateDirectory(Path.Combine(folder, "bathy"));
            string fresh = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"), today = DateTime.Today.ToString("yyyy-MM-dd");
            File.WriteAllText(Path.Combine(folder, "catalogue.xml"), "<catalogue>" +
                "<dataSet provider='IST' model='M' solution='S' start='2026-01-01' end='" + fresh + "' folder='wind'/>" +
                "<dataSet provider='NOAA' model='M' solution='S' start='2026-01-01' end='" + today + "' folder='wind'/>" +
                "<dataSet provider='IST' model='M' solution='S' start='2026-01-01' end='" + fresh + "' folder='currents'/>" +
                "<dataSet provider='IST' model='B' solution='S' start='2026-01-01' end='" + fresh + "' folder='bathy'/>" +
                "</catalogue>");
            File.WriteAllBytes(Path.Combine(folder, "currents", "u.hdf5"), new byte[] { 1 });
            File.WriteAllBytes(Path.Combine(folder, "currents", "v.hdf5"), new byte[] { 2 });
            File.WriteAllBytes(Path.Combine(folder, "bathy", "bathymetry.hdf5"), new byte[] { 5 });
            File.WriteAllBytes(Path.Combine(folder, "bathy", "u.hdf5"), new byte[] { 6 });
            File.WriteAllBytes(Path.Combine(folder, "wind", "x_wind.nc"), new byte[] { 3 });
            File.WriteAllBytes(Path.Combine(folder, "wind", "y_wind.nc"), new byte[] { 4 });
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The service's App.config, its client pointed at the test's port and DataManager's projects at the test's folder.
            string config = Path.Combine(folder, "service.config");
            File.WriteAllText(config, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Valrodor.Server.EmissionSimulationUpdateService.exe.config"))
                .Replace("127.0.0.1:8733", "127.0.0.1:" + port).Replace("<configuration>", "<configuration><appSettings><add key='ProjectsFolder' value='" + folder + "'/></appSettings>"));
            // As under mono-service: the domain's base folder is not the service's, whose assemblies are loaded from their own folder.
            AppDomain service = AppDomain.CreateDomain("service", null, new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = config });
            try
            {
                DownloadSet saved;
                string wind, currents;
                using (new DataServicesHost(folder, port))
                    saved = ((JobRun)service.CreateInstanceFromAndUnwrap(new Uri(typeof(JobRun).Assembly.CodeBase).LocalPath, typeof(JobRun).FullName)).Run(out wind, out currents);

                // The wizard's list of the service's data sets, recorded with the area and window; the job marks those it downloaded.
                Assert.Equal(new[] { -10.0, 38, -9, 39, 1, 2 }, new[] { saved.LowerLeftX, saved.LowerLeftY, saved.UpperRightX, saved.UpperRightY, saved.Hindcast, saved.Forecast });
                Assert.Equal(new[] { "Bathymetry IST B S True", "Currents IST M S True", "Wind IST M S True", "Wind NOAA M S False" }, saved.Downloads[0].Files.Select(f => f.Category + " " + f.Provider + " " + f.Model + " " + f.Solution + " " + f.IsAvailable));
                // The IST wind data set holds NetCDF files only, so its old HDF5 download is removed and not replaced.
                Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(Path.Combine(currents, "CurrentISTMS.hdf5")));
                Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(Path.Combine(wind, "WindISTMS.nc")));
                Assert.False(File.Exists(Path.Combine(wind, "WindISTMS.hdf5")));
                Assert.False(File.Exists(Path.Combine(wind, "WindNOAAMS.nc")));
            }
            finally
            {
                AppDomain.Unload(service);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// In the service's domain: the desktop program's download set of the layers its wizard lists from the service
        /// (an IST bathymetry, an IST currents, an IST wind and a NOAA wind layer, the last marked available), and an old IST wind
        /// download; then the job.
        /// </summary>
        public class JobRun : MarshalByRefObject
        {
            public JobRun()
            {
                // Loaded from its own folder, the test finds the desktop program (an .exe, which that folder's probing passes over) there.
                Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(JobRun).Assembly.Location), "Garsaza.Client.WPF.Aplication.exe"));
                // Mono's WCF finds a configured contract through the types of the loaded assemblies in load order, and
                // fails at the first whose types can't load (the WPF parts this test assembly brings in; in the service,
                // 001 comes first), skipping that assembly on the next try.
                for (int i = 0; i < 50; i++)
                    try { new I4DDataServiceClient().Abort(); break; } catch (ReflectionTypeLoadException) { }
            }

            public DownloadSet Run(out string wind, out string currents)
            {
                DataManager.Current.ConfigureProjectData("Garsaza Oil Client");
                List<FilesToDownload> listed = FilesToDownload.List();
                listed[3].IsAvailable = true;
                // As the wizard's Finish (IViewModel downloadFiles) records the layers checked.
                var set = new DownloadSet { Hindcast = 1, Forecast = 2, LowerLeftX = -10, LowerLeftY = 38, UpperRightX = -9, UpperRightY = 39, Downloads = new List<DownloadedJob> { new DownloadedJob { Files = listed.Select(f => f.ToDownloadFile()).ToList() } } };
                DataManager.Current.Data.DownloadJobs.Add(new DownloadSetJob { DownloadSets = new List<DownloadSet> { set } });
                DataManager.Current.SaveDataSources();
                wind = DataManager.Current.WindFolder;
                currents = DataManager.Current.CurrentsFolder;
                File.WriteAllBytes(Path.Combine(wind, "WindISTMS.hdf5"), new byte[] { 9 });
                new UpdateLayersJob().Execute(null).Wait();
                // What the desktop program loads: the project data the job saved.
                DownloadData saved = DownloadData.Load(Path.Combine(DataManager.Current.ProjectFolder, "DownloadData.xml"));
                return saved.DownloadJobs.Last().DownloadSets.Last();
            }
        }
    }
}

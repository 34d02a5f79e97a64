/*
 * Keeps one shared download manager that loads the saved local file data sources and runs a Quartz
 * scheduler which starts each source's download at its expiration time. The first use of Current
 * or Create builds the instance, reading every source file under the working directory and
 * starting the scheduler synchronously. GetLocalSource finds or creates a source and passes it to
 * ScheduleJob, which either starts the download at once or registers a one-shot cron job. When the
 * job fires, DownLoadTrigger reads the source back from the job's data map and starts its
 * download. StopDataSource shuts the scheduler down once no download jobs remain, and ScheduleJob
 * builds a new scheduler when it finds the old one shut down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using System.Threading.Tasks;
using Galretor.Controls.Utilities;
using System.IO;
using ValroDor.Client.WPF.CommonDialogs;

namespace ValroDor.Controls.WPF.Maps.LayerManagement
{
    public class FileDownloadManager
    {
        private static FileDownloadManager current;
        /// <summary>
        /// Lazily builds the instance on first read, so reading Current also loads data sources and
        /// starts the scheduler.
        /// </summary>
        public static FileDownloadManager Current
        {
            get
            {
                if (current == null)
                    current = new FileDownloadManager();
                return current;
            }
            private set
            {
                current = value;
            }
        }

        /// <summary>
        /// Reports only whether an instance exists, not whether its scheduler is still running.
        /// </summary>
        public static bool IsStarted
        {
            get
            {
                return current != null;
            }
        }

        private IScheduler downloadScheduler;
        public List<LocalFileDataSource> DataSources { get; private set; }

        /// <summary>
        /// Throws if an instance already exists, including one built earlier by reading Current.
        /// </summary>
        public static FileDownloadManager Create()
        {
            if (current != null)
                throw new ApplicationException("Only one download manager at a time please");

            Current = new FileDownloadManager();
            return Current;
        }
        private FileDownloadManager()
        {
            DataSources = new List<LocalFileDataSource>();
            // Searches subfolders too, and each file found is added without checking for
            // duplicates.
            string[] dataSourceFiles = Directory.GetFiles(ValroDor.Client.WPF.CommonDialogs.Dialogs.Current.WorkingDirectory, "*.lds", SearchOption.AllDirectories);

            foreach (string file in dataSourceFiles)
                DataSources.Add(Serializable<LocalFileDataSource>.Load(file));

            ISchedulerFactory schedFact = new StdSchedulerFactory();

            downloadScheduler = schedFact.GetScheduler().Result;
            downloadScheduler.Start().Wait();
        }
        public void ScheduleJob(LocalFileDataSource newDataSource)
        {
            lock(this)
            if (downloadScheduler.IsShutdown)
            {
                ISchedulerFactory schedFact = new StdSchedulerFactory();

                downloadScheduler = schedFact.GetScheduler().Result;
                downloadScheduler.Start().Wait();
            }
            // A job already registered under this source's JobID in the Download group is left as
            // it is, so repeated calls do not reschedule it.
            if (downloadScheduler.GetJobDetail(new JobKey(newDataSource.JobID, "Download")).Result == null)
            {
                IJobDetail job1 = JobBuilder.Create<DownLoadTrigger>().WithIdentity(newDataSource.JobID, "Download").Build();

                job1.JobDataMap["DataSource"] = newDataSource;
                DateTime newUpdate = newDataSource.ExpirationDate;
                // A source that has expired or expires within five seconds downloads at once and
                // is not added to the scheduler.
                if (newUpdate <= Galretor.TimeManager.TimeManager.Current.GetUTCNow() + TimeSpan.FromSeconds(5))
                    newDataSource.StartDownload();
                else
                {
                    DateTime stopDate = DateTime.Now;
                    stopDate = stopDate.ToUniversalTime();
                    // The delay is measured against the time manager's clock but added to the
                    // machine clock, so a source expiring 90 seconds after the time manager's now
                    // fires 90 seconds after the local now.
                    stopDate = stopDate + (newUpdate - Galretor.TimeManager.TimeManager.Current.GetUTCNow());
                    stopDate = stopDate.ToLocalTime();
                    // Builds a cron expression for one instant: seconds, minutes, hours, day and
                    // month, "?" for the day of the week, and the year.
                    string localCronExpression = stopDate.ToString("ss mm HH dd MM") + " ? " + stopDate.Year.ToString();
                    ITrigger trigger7 = TriggerBuilder.Create().WithIdentity(newDataSource.JobID).WithCronSchedule(localCronExpression).Build();
                    downloadScheduler.ScheduleJob(job1, trigger7).Wait();
                }
            }
        }

        public void RecheduleDownload(LocalFileDataSource newDataSource)
        {
            // Deleting the job first makes the existence check in ScheduleJob find nothing, so a
            // new job and trigger are built from the source's current expiration.
            downloadScheduler.DeleteJob(new JobKey(newDataSource.JobID, "Download")).Wait();
            ScheduleJob(newDataSource);
        }
        public void StopDataSource(LocalFileDataSource removeDatasource)
        {
            if (!downloadScheduler.IsShutdown)
            {
                downloadScheduler.DeleteJob(new JobKey(removeDatasource.JobID, "Download")).Wait();

                // Once the last download job is gone, the scheduler is shut down, and the next
                // ScheduleJob call creates a new one.
                if (downloadScheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("Download")).Result.Count == 0)
                    Close();
            }
        }
        public void Close()
        {
            downloadScheduler.Shutdown(false).Wait();
        }
        public LocalFileDataSource GetLocalSource(long sourceID, TimeSeries.Domain.ParameterUnits parameter)
        {
            LocalFileDataSource datasource;
            lock (DataSources)
            {
                // Returns the first source with this domain ID that lists the parameter's ID;
                // otherwise it creates one holding only that parameter.
                IEnumerable<LocalFileDataSource> ldss = DataSources.Where(p => p.DomainID == sourceID && p.ParameterIdsInFile.Contains(parameter.Parameter.Id));

                if (ldss.Count() > 0)
                    datasource = ldss.First();
                else
                {
                    datasource = new LocalFileDataSource(sourceID, Dialogs.Current.WorkingDirectory, new List<TimeSeries.Domain.ParameterUnits>(new[] { parameter }));
                    DataSources.Add(datasource);
                }
                // Every lookup schedules the source, whether it was found or created.
                ScheduleJob(datasource);
                return datasource;
            }
        }
    }

    public class DownLoadTrigger : IJob
    {
        #region IJob Membres

        public Task Execute(IJobExecutionContext context)
        {
            LocalFileDataSource lds;
            // Reads back the source stored under "DataSource" when ScheduleJob built the job.
            lds = context.JobDetail.JobDataMap["DataSource"] as LocalFileDataSource;
            lds.StartDownload();
            return Task.CompletedTask;
        }

        #endregion
    }
}

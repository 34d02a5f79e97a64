/*
 * Runs as a Windows service that hands UpdateLayersJob to a Quartz scheduler to run daily at 02:00
 * local time. When it starts at or after 02:00, it also queues one run ten seconds later so the
 * update need not wait a day. The scheduler is kept in a field so OnStop can shut it down.
 */
using System;
using System.ServiceProcess;
using Quartz;
using Quartz.Impl;

namespace Valrodor.Server.EmissionSimulationUpdateService
{
    public class UpdateService : ServiceBase
    {
        private string ctriggerName = "ArcTriggerupdateJob";
        private string ctriggerGroup = "ArcTriggerupdateJob";
        private string jobName = "arcUpdateJob";
        private string job0Name = "arcUpdateJob0";
        private IScheduler scheduler;
        public UpdateService()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.CanHandlePowerEvent = true;
            this.CanHandleSessionChangeEvent = true;
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.ServiceName = "Garsaza Update Service";

        }

        static void Main()
        {
            ServiceBase.Run(new UpdateService());
        }

        protected override void OnStart(string[] args)
        {

            ISchedulerFactory sf = new StdSchedulerFactory();
            IScheduler s = sf.GetScheduler().Result;
            scheduler = s;

            if (!s.IsStarted)
                s.Start().Wait();

            IJobDetail jobDetail = JobBuilder.Create<UpdateLayersJob>().WithIdentity(this.jobName, this.jobName).Build();

            TriggerBuilder cronTrigger = TriggerBuilder.Create();

            // Before 02:00 the cron trigger still fires the same day, so no extra run is needed.
            // For example, a start at 09:00 gives a run at 09:00:10 and the next one at 02:00
            // tomorrow.
            if (DateTime.Now.Hour < 2)
            {
                // Quartz cron fields: second 0, minute 0, hour 2, every day.
                cronTrigger.WithCronSchedule("0 0 2 1/1 * ? *");
                cronTrigger.WithIdentity(this.ctriggerName, this.ctriggerGroup);
                s.ScheduleJob(jobDetail, cronTrigger.Build()).Wait();
            }
            else
            {
                // This needs a second job key because ScheduleJob rejects a job whose key is
                // already stored.
                IJobDetail jobDetailOn = JobBuilder.Create<UpdateLayersJob>().WithIdentity(this.job0Name, this.job0Name).Build();

                // A repeat count of 0 makes this trigger fire once.
                ITrigger simpleTrigger = TriggerBuilder.Create().WithIdentity("myTrigger").StartAt(DateTime.UtcNow.AddSeconds(10)).WithSimpleSchedule(x => x.WithRepeatCount(0)).Build();

                s.ScheduleJob(jobDetailOn, simpleTrigger).Wait();

                cronTrigger.WithCronSchedule("0 0 2 1/1 * ? *");
                cronTrigger.WithIdentity(this.ctriggerName, this.ctriggerGroup);
                s.ScheduleJob(jobDetail, cronTrigger.Build()).Wait();
            }
        }

        protected override void OnStop()
        {
            // The scheduler started in OnStart stops with the service; OnStart makes a new one.
            scheduler.Shutdown().Wait();
            base.OnStop();
        }
    }
}

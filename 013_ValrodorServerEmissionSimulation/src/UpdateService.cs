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

        /// <summary>
        /// Both branches register the same nightly cron job. Only at or after hour 2 local time is
        /// an extra one-shot run added, so a late start still gets one refresh that day.
        /// </summary>
        protected override void OnStart(string[] args)
        {

            ISchedulerFactory sf = new StdSchedulerFactory();
            IScheduler s = sf.GetScheduler();

            // The factory can hand back a scheduler that is already running, and Start is only
            // called when it is not.
            if (!s.IsStarted)
                s.Start();

            JobDetail jobDetail = new JobDetail(this.jobName, this.jobName, typeof(UpdateLayersJob));

            CronTrigger cronTrigger = new CronTrigger();

            if (DateTime.Now.Hour < 2)
            {
                // Quartz cron fields: second 0, minute 0, hour 2, every day. That gives 02:00 each
                // night.
                cronTrigger.CronExpressionString = "0 0 2 1/1 * ? *";
                cronTrigger.Name = this.ctriggerName;
                cronTrigger.Group = this.ctriggerGroup;
                s.ScheduleJob(jobDetail, cronTrigger);
            }
            else
            {
                JobDetail jobDetailOn = new JobDetail(this.job0Name, this.job0Name, typeof(UpdateLayersJob));

                // Start time is UTC, ten seconds from now, with a repeat count of 0, so this
                // trigger fires once.
                SimpleTrigger simpleTrigger = new SimpleTrigger("myTrigger", null, DateTime.UtcNow.AddSeconds(10), null, 0, new TimeSpan(0));

                s.ScheduleJob(jobDetailOn, simpleTrigger);

                cronTrigger.CronExpressionString = "0 0 2 1/1 * ? *";
                cronTrigger.Name = this.ctriggerName;
                cronTrigger.Group = this.ctriggerGroup;
                s.ScheduleJob(jobDetail, cronTrigger);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
        }
    }
}

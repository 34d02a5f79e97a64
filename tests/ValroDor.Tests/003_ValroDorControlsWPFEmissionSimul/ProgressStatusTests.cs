/*
 * Checks that a handler subscribed through IProgressStatus receives the event raised by
 * ProgressStatus.OnStatusChanged, with the status itself as sender, and that the constructor
 * argument becomes TaskName.
 */
using System;
using ValroDor.Controls.WPF.EmissionSimulation;
using Xunit;

namespace ValroDor.Tests.EmissionSimulation
{
    public class ProgressStatusTests
    {
        [Fact]
        public void StatusChangedReachesSubscribersThroughTheInterface()
        {
            IProgressStatus status = new ProgressStatus("Running Model");
            object sender = null;
            status.StatusChanged += (s, e) => sender = s;
            ((ProgressStatus)status).OnStatusChanged();
            Assert.Same(status, sender);
            Assert.Equal("Running Model", status.TaskName);
        }
    }
}

/*
 * Checks that WorksapceManager.Current files a gadget id under MapIDS or ChartIDS by its type name
 * and ignores other types. The checks also show that an id held in both lists leaves ChartIDS
 * before MapIDS.
 */
using ValroDor.Client.WPF.CommonDialogs;
using Xunit;

namespace ValroDor.Tests.CommonDialogs
{
    public class WorksapceManagerTests
    {
        [Fact]
        public void Gadgets_AreTrackedByTypeAndRemovedChartsFirst()
        {
            // Current is one shared instance, so ids added here stay in it for the rest of the
            // test run.
            var manager = WorksapceManager.Current;
            manager.AddGadget("ValroDor.Controls.WPF.Maps.MapControl", 9001);
            manager.AddGadget("ValroDor.Controls.WPF.Charts.D3InterActiveChart", 9001);
            manager.AddGadget("Some.Other.Gadget", 9002);
            Assert.Contains(9001L, manager.MapIDS);
            Assert.Contains(9001L, manager.ChartIDS);
            Assert.DoesNotContain(9002L, manager.MapIDS);
            Assert.DoesNotContain(9002L, manager.ChartIDS);

            // 9001 is in both lists, so clearing it takes two calls: the first removes it only
            // from ChartIDS, the second from MapIDS.
            manager.RemoveGadget(9001);
            Assert.DoesNotContain(9001L, manager.ChartIDS);
            Assert.Contains(9001L, manager.MapIDS);
            manager.RemoveGadget(9001);
            Assert.DoesNotContain(9001L, manager.MapIDS);
        }
    }
}

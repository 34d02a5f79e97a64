using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Wpf.Commands;
using Microsoft.Practices.Composite.Wpf.Events;
using Xunit;

namespace ValroDor.Tests.Composite
{
    public class CompositeTests
    {
        class Refreshed : CompositeWpfEvent<bool> { }

        [Fact]
        public void CommandRunsAndAsksItsPredicate()
        {
            var seen = new List<object>();
            bool allowed = false;
            ICommand command = new DelegateCommand<object>(seen.Add, p => allowed);
            int raised = 0;
            command.CanExecuteChanged += (s, e) => raised++;

            Assert.False(command.CanExecute(null));
            allowed = true;
            ((DelegateCommand<object>)command).RaiseCanExecuteChanged();
            Assert.Equal(1, raised);
            Assert.True(command.CanExecute(null));
            command.Execute("FromExisting");
            Assert.Equal(new object[] { "FromExisting" }, seen);
            Assert.True(new DelegateCommand<object>(seen.Add).CanExecute(null));
        }

        [Fact]
        public void PublishReachesSubscribersOfTheSameEventClass()
        {
            IEventAggregator aggregator = new EventAggregator();
            var got = new List<bool>();
            System.Action<bool> handler = got.Add;
            aggregator.GetEvent<Refreshed>().Subscribe(handler);

            aggregator.GetEvent<Refreshed>().Publish(true);
            aggregator.GetEvent<Refreshed>().Unsubscribe(handler);
            aggregator.GetEvent<Refreshed>().Publish(false);

            Assert.Equal(new[] { true }, got);
        }
    }
}

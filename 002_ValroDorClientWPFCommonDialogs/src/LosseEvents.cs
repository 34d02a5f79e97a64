/*
 * Provides one shared EventAggregator through a lazily created singleton. The first read of
 * Current builds the instance and later reads return that same one, so every caller of
 * Current.EventAgregator publishes and subscribes on the same aggregator.
 */
using Microsoft.Practices.Composite.Wpf.Events;
using Microsoft.Practices.Composite.Events;

namespace ValroDor.Client.WPF.CommonDialogs { 
    public class LosseEvents
    {
        static LosseEvents current;
        public IEventAggregator EventAgregator { get; private set; }

        public static LosseEvents Current
        {
            get
            {
                if (current == null)
                    current = new LosseEvents();
                return current;
            }
            private set
            {
                current = value;
            }
        }
        private LosseEvents() 
        {
            EventAgregator = new EventAggregator();
        }
    }
}

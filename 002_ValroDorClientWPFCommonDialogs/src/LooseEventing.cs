using System.Collections.Generic;
using Microsoft.Practices.Composite.Wpf.Events;
using ValroDor.RiskManagement.Domain;

namespace ValroDor.Client.WPF.CommonDialogs
{
    /// <summary>
    /// Compisite application should make loose reference to each other,therefore we need to added here 
    /// </summary>
    public class AddAlarmChartToWorkSpace : CompositeWpfEvent<Risk>
    {
    }

    /// <summary>
    /// The aggregator finds each event by its class, so publisher and subscriber must use the same
    /// class. The generic argument is the payload handed to subscribers.
    /// </summary>
    public class AddAlarmTableToWorkSpace : CompositeWpfEvent<Risk>
    {
    }

    public class AddChartToWorkSpace : CompositeWpfEvent<IList<TimeSeriesIDS>>
    {
    }

    // <AddTimeSeries To Chart> == Where Paramenter Is TimeSeriesIDS[]
    public class AddTimeSeriesToChart : CompositeWpfEvent<IList<TimeSeriesIDS>>
    {        
    }

    public class D3SelectedChart : CompositeWpfEvent<object> { }
    public class AlertGadgetModification : CompositeWpfEvent<bool> { }
    public class GadgetWasModifiedModification : CompositeWpfEvent<bool> { }

    public class MainWindowsFocusChanged : CompositeWpfEvent<bool> { }

    public class CreateChildWindow : CompositeWpfEvent<System.Windows.Window> { }
}

/*
 * Declares the completion events of a WCF client built on ClientBase over the IDataService
 * contract, which it also implements. Each event is typed with its own EventArgs class, so a
 * handler receives a result object for exactly one operation. The declarations hold no logic;
 * callers attach handlers with += and detach them with -=.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        /// <summary>
        /// A field-like event whose delegate stays null until a handler is added, so any raise
        /// needs a null check or ?.Invoke. The default add and remove accessors update the delegate
        /// atomically.
        /// </summary>
        public event System.EventHandler<GetAllExternalProgramsCompletedEventArgs> GetAllExternalProgramsCompleted;
        
        public event System.EventHandler<GetTimeSeriesValuesCompletedEventArgs> GetTimeSeriesValuesCompleted;
        
        /// <summary>
        /// Its argument type differs from GetTimeSeriesValuesCompleted's, so a handler written for
        /// one cannot be attached to the other.
        /// </summary>
        public event System.EventHandler<GetTimeSeriesValuesIntervalIncludedCompletedEventArgs> GetTimeSeriesValuesIntervalIncludedCompleted;
        
        public event System.EventHandler<GetLastTimeSeriesValuesCompletedEventArgs> GetLastTimeSeriesValuesCompleted;
        
        public event System.EventHandler<GetPumpTimeSeriesCompletedEventArgs> GetPumpTimeSeriesCompleted;
        
        /// <summary>
        /// The spelling is part of the public member name; renaming it breaks every subscriber.
        /// </summary>
        public event System.EventHandler<GetPumpSchedullesCompletedEventArgs> GetPumpSchedullesCompleted;
        
        public event System.EventHandler<GetTimeSeriesWithMonitoringStationsCompletedEventArgs> GetTimeSeriesWithMonitoringStationsCompleted;
        
        public event System.EventHandler<GetTimeSeriesWithMonitoringStationsByParameterCompletedEventArgs> GetTimeSeriesWithMonitoringStationsByParameterCompleted;
        
        public event System.EventHandler<GetTimeSeriesWithMonitoringStationsByParameterAndDomainCompletedEventArgs> GetTimeSeriesWithMonitoringStationsByParameterAndDomainCompleted;
        
        public event System.EventHandler<GetTimeSeriesWithMonitoringStationsByMonitoringStationCompletedEventArgs> GetTimeSeriesWithMonitoringStationsByMonitoringStationCompleted;
        
        public event System.EventHandler<GetParametersByTypeCompletedEventArgs> GetParametersByTypeCompleted;
        
        /// <summary>
        /// This is a separate event from GetTimeSeriesValuesCompleted despite the similar name;
        /// subscribing to the wrong one gets no notification.
        /// </summary>
        public event System.EventHandler<GetTimeSerieWithValuesCompletedEventArgs> GetTimeSerieWithValuesCompleted;
        
        public event System.EventHandler<GetAllParameterUnitsCompletedEventArgs> GetAllParameterUnitsCompleted;
        
        public event System.EventHandler<GetAllParametersWithUnitsCompletedEventArgs> GetAllParametersWithUnitsCompleted;
        
        public event System.EventHandler<GetAllMonitoringStationsCompletedEventArgs> GetAllMonitoringStationsCompleted;
        
        public event System.EventHandler<GetAllMonitoringLocationsCompletedEventArgs> GetAllMonitoringLocationsCompleted;
        
        public event System.EventHandler<GetAllDomainNamesCompletedEventArgs> GetAllDomainNamesCompleted;
        
        public event System.EventHandler<GetAllMonitoringLocationNamesCompletedEventArgs> GetAllMonitoringLocationNamesCompleted;
        
        public event System.EventHandler<GetAllMonitoringStationCodesCompletedEventArgs> GetAllMonitoringStationCodesCompleted;
        
        /// <summary>
        /// Like every other event here, it has no subscriber by default.
        /// </summary>
        public event System.EventHandler<GetFieldSourcesForPropertyCompletedEventArgs> GetFieldSourcesForPropertyCompleted;
    }
}

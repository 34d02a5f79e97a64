/*
 * Exposes a set of remote data-service queries to client code: time series looked up by parameter,
 * by parameter and domain, or by monitoring station; parameters by type; one time series with
 * values for a date range; and full lists of parameter units, parameters with units, monitoring
 * stations, locations and domain names. Each query comes as a blocking call and as a Begin/End
 * pair, and each passes straight to the WCF channel that ClientBase creates. Most queries also
 * have an event-based form: the *Async method packs its arguments into an object array and hands
 * them to ClientBase.InvokeAsync. InvokeAsync calls the private OnBegin* and OnEnd* adapters, then
 * posts the OnCompleted* handler, which raises the matching public *Completed event.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System;
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        /// <summary>
        /// Begin adapter that InvokeAsync calls with the array built in
        /// GetTimeSeriesWithMonitoringStationsByParameterAsync. Element 0 must be a boxed long,
        /// because unboxing to long throws InvalidCastException for any other boxed type, such as
        /// an int. The IAsyncResult it returns is the one InvokeAsync later passes to the End
        /// adapter.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeSeriesWithMonitoringStationsByParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long parameterID = ((long)(inValues[0]));
            return this.BeginGetTimeSeriesWithMonitoringStationsByParameter(parameterID, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter: it completes the channel call and wraps the list in a one-element array,
        /// which InvokeAsync exposes as Results on the completed-event arguments. If the service
        /// call failed, EndGetTimeSeriesWithMonitoringStationsByParameter throws here, and
        /// InvokeAsync reports that exception as Error instead of Results.
        /// </summary>
        private object[] OnEndGetTimeSeriesWithMonitoringStationsByParameter(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> retVal = this.EndGetTimeSeriesWithMonitoringStationsByParameter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts, so handlers run on the
        /// synchronization context captured when the call started, for example a UI thread. The
        /// state is always the InvokeAsyncCompletedEventArgs built by ClientBase. If no handler is
        /// subscribed, the result and any error are dropped without notice.
        /// </summary>
        private void OnGetTimeSeriesWithMonitoringStationsByParameterCompleted(object state) {
            if ((this.GetTimeSeriesWithMonitoringStationsByParameterCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeSeriesWithMonitoringStationsByParameterCompleted(this, new GetTimeSeriesWithMonitoringStationsByParameterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null user state, so completion handlers
        /// cannot tell concurrent calls of this operation apart by UserState.
        /// </summary>
        public void GetTimeSeriesWithMonitoringStationsByParameterAsync(long parameterID) {
            this.GetTimeSeriesWithMonitoringStationsByParameterAsync(parameterID, null);
        }
        
        /// <summary>
        /// Event-based start: it returns at once, and the outcome arrives later through
        /// GetTimeSeriesWithMonitoringStationsByParameterCompleted, with userState passed through
        /// unchanged as e.UserState.
        /// </summary>
        public void GetTimeSeriesWithMonitoringStationsByParameterAsync(long parameterID, object userState) {
            // Each of the three delegates is created on the first call and kept in a field, so
            // later calls reuse the same delegate instances instead of allocating new ones.
            if ((this.onBeginGetTimeSeriesWithMonitoringStationsByParameterDelegate == null)) {
                this.onBeginGetTimeSeriesWithMonitoringStationsByParameterDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetTimeSeriesWithMonitoringStationsByParameter);
            }
            if ((this.onEndGetTimeSeriesWithMonitoringStationsByParameterDelegate == null)) {
                this.onEndGetTimeSeriesWithMonitoringStationsByParameterDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetTimeSeriesWithMonitoringStationsByParameter);
            }
            if ((this.onGetTimeSeriesWithMonitoringStationsByParameterCompletedDelegate == null)) {
                this.onGetTimeSeriesWithMonitoringStationsByParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeSeriesWithMonitoringStationsByParameterCompleted);
            }
            // InvokeAsync calls the Begin delegate with this array, calls the End delegate when
            // the channel completes, then posts the completion delegate with the results, error,
            // cancellation flag and userState. The single parameterID lands at index 0, which is
            // the index the Begin adapter reads.
            base.InvokeAsync(this.onBeginGetTimeSeriesWithMonitoringStationsByParameterDelegate, new object[] {
                        parameterID}, this.onEndGetTimeSeriesWithMonitoringStationsByParameterDelegate, this.onGetTimeSeriesWithMonitoringStationsByParameterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: it waits on the channel for the reply and returns the service's list.
        /// Communication or service faults surface as exceptions thrown from this call.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetTimeSeriesWithMonitoringStationsByParameterAndDomain(long parameterID, long domainID) {
            return base.Channel.GetTimeSeriesWithMonitoringStationsByParameterAndDomain(parameterID, domainID);
        }
        
        /// <summary>
        /// Starts the two-argument query without blocking. The returned IAsyncResult must later be
        /// passed to EndGetTimeSeriesWithMonitoringStationsByParameterAndDomain to get the list or
        /// the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeSeriesWithMonitoringStationsByParameterAndDomain(long parameterID, long domainID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeSeriesWithMonitoringStationsByParameterAndDomain(parameterID, domainID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by the matching Begin method. If the reply has not arrived yet,
        /// it blocks until it does, and it rethrows any failure of that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetTimeSeriesWithMonitoringStationsByParameterAndDomain(System.IAsyncResult result) {
            return base.Channel.EndGetTimeSeriesWithMonitoringStationsByParameterAndDomain(result);
        }
        
        /// <summary>
        /// Reads the arguments by position, so the order must match the array in
        /// GetTimeSeriesWithMonitoringStationsByParameterAndDomainAsync: parameterID at 0 and
        /// domainID at 1. Both are longs, so if the two array entries were swapped no cast would
        /// fail, and the service would simply get parameterID and domainID exchanged.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeSeriesWithMonitoringStationsByParameterAndDomain(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long parameterID = ((long)(inValues[0]));
            long domainID = ((long)(inValues[1]));
            return this.BeginGetTimeSeriesWithMonitoringStationsByParameterAndDomain(parameterID, domainID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the completed list as the only element of the Results array. An exception from the
        /// End call propagates to InvokeAsync rather than being caught here.
        /// </summary>
        private object[] OnEndGetTimeSeriesWithMonitoringStationsByParameterAndDomain(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> retVal = this.EndGetTimeSeriesWithMonitoringStationsByParameterAndDomain(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTimeSeriesWithMonitoringStationsByParameterAndDomainCompleted on the posted
        /// context. It passes Results, Error, Cancelled and UserState on unchanged, so handlers
        /// should check Error before they read the result.
        /// </summary>
        private void OnGetTimeSeriesWithMonitoringStationsByParameterAndDomainCompleted(object state) {
            if ((this.GetTimeSeriesWithMonitoringStationsByParameterAndDomainCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeSeriesWithMonitoringStationsByParameterAndDomainCompleted(this, new GetTimeSeriesWithMonitoringStationsByParameterAndDomainCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the overload below with a null user state.
        /// </summary>
        public void GetTimeSeriesWithMonitoringStationsByParameterAndDomainAsync(long parameterID, long domainID) {
            this.GetTimeSeriesWithMonitoringStationsByParameterAndDomainAsync(parameterID, domainID, null);
        }
        
        /// <summary>
        /// Non-blocking start of the parameter-and-domain query. The result is delivered only
        /// through the Completed event, never as a return value.
        /// </summary>
        public void GetTimeSeriesWithMonitoringStationsByParameterAndDomainAsync(long parameterID, long domainID, object userState) {
            // The delegates are created lazily, once for each client instance, and reused for
            // every later call of this operation.
            if ((this.onBeginGetTimeSeriesWithMonitoringStationsByParameterAndDomainDelegate == null)) {
                this.onBeginGetTimeSeriesWithMonitoringStationsByParameterAndDomainDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetTimeSeriesWithMonitoringStationsByParameterAndDomain);
            }
            if ((this.onEndGetTimeSeriesWithMonitoringStationsByParameterAndDomainDelegate == null)) {
                this.onEndGetTimeSeriesWithMonitoringStationsByParameterAndDomainDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetTimeSeriesWithMonitoringStationsByParameterAndDomain);
            }
            if ((this.onGetTimeSeriesWithMonitoringStationsByParameterAndDomainCompletedDelegate == null)) {
                this.onGetTimeSeriesWithMonitoringStationsByParameterAndDomainCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeSeriesWithMonitoringStationsByParameterAndDomainCompleted);
            }
            // The array order here, parameterID then domainID, is what
            // OnBeginGetTimeSeriesWithMonitoringStationsByParameterAndDomain relies on when it
            // reads indexes 0 and 1.
            base.InvokeAsync(this.onBeginGetTimeSeriesWithMonitoringStationsByParameterAndDomainDelegate, new object[] {
                        parameterID,
                        domainID}, this.onEndGetTimeSeriesWithMonitoringStationsByParameterAndDomainDelegate, this.onGetTimeSeriesWithMonitoringStationsByParameterAndDomainCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking query that returns the time-series list for one monitoring station ID, exactly
        /// as the channel returns it.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetTimeSeriesWithMonitoringStationsByMonitoringStation(long monitoringStationID) {
            return base.Channel.GetTimeSeriesWithMonitoringStationsByMonitoringStation(monitoringStationID);
        }
        
        /// <summary>
        /// Asynchronous start of the per-station query. The callback and asyncState pass straight
        /// to the channel, which later hands them back through the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeSeriesWithMonitoringStationsByMonitoringStation(long monitoringStationID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeSeriesWithMonitoringStationsByMonitoringStation(monitoringStationID, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the per-station query. It must be given the IAsyncResult from
        /// BeginGetTimeSeriesWithMonitoringStationsByMonitoringStation, and it rethrows any failure
        /// of that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetTimeSeriesWithMonitoringStationsByMonitoringStation(System.IAsyncResult result) {
            return base.Channel.EndGetTimeSeriesWithMonitoringStationsByMonitoringStation(result);
        }
        
        /// <summary>
        /// Unboxes monitoringStationID from index 0 of the array built by
        /// GetTimeSeriesWithMonitoringStationsByMonitoringStationAsync. That entry must be a boxed
        /// long for the cast to succeed.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeSeriesWithMonitoringStationsByMonitoringStation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long monitoringStationID = ((long)(inValues[0]));
            return this.BeginGetTimeSeriesWithMonitoringStationsByMonitoringStation(monitoringStationID, callback, asyncState);
        }
        
        /// <summary>
        /// Produces the one-element Results array; the completed-event arguments are built from
        /// this array.
        /// </summary>
        private object[] OnEndGetTimeSeriesWithMonitoringStationsByMonitoringStation(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> retVal = this.EndGetTimeSeriesWithMonitoringStationsByMonitoringStation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion handler for the per-station query. It does nothing when no handler is
        /// attached to GetTimeSeriesWithMonitoringStationsByMonitoringStationCompleted.
        /// </summary>
        private void OnGetTimeSeriesWithMonitoringStationsByMonitoringStationCompleted(object state) {
            if ((this.GetTimeSeriesWithMonitoringStationsByMonitoringStationCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeSeriesWithMonitoringStationsByMonitoringStationCompleted(this, new GetTimeSeriesWithMonitoringStationsByMonitoringStationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the per-station query with no user state.
        /// </summary>
        public void GetTimeSeriesWithMonitoringStationsByMonitoringStationAsync(long monitoringStationID) {
            this.GetTimeSeriesWithMonitoringStationsByMonitoringStationAsync(monitoringStationID, null);
        }
        
        /// <summary>
        /// Starts the per-station query and returns without waiting; the outcome, including errors,
        /// is reported by the Completed event.
        /// </summary>
        public void GetTimeSeriesWithMonitoringStationsByMonitoringStationAsync(long monitoringStationID, object userState) {
            // The cached delegates are created on the first use only and shared by all later calls
            // on this client.
            if ((this.onBeginGetTimeSeriesWithMonitoringStationsByMonitoringStationDelegate == null)) {
                this.onBeginGetTimeSeriesWithMonitoringStationsByMonitoringStationDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetTimeSeriesWithMonitoringStationsByMonitoringStation);
            }
            if ((this.onEndGetTimeSeriesWithMonitoringStationsByMonitoringStationDelegate == null)) {
                this.onEndGetTimeSeriesWithMonitoringStationsByMonitoringStationDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetTimeSeriesWithMonitoringStationsByMonitoringStation);
            }
            if ((this.onGetTimeSeriesWithMonitoringStationsByMonitoringStationCompletedDelegate == null)) {
                this.onGetTimeSeriesWithMonitoringStationsByMonitoringStationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeSeriesWithMonitoringStationsByMonitoringStationCompleted);
            }
            // The station ID is boxed into index 0, where
            // OnBeginGetTimeSeriesWithMonitoringStationsByMonitoringStation reads it back.
            base.InvokeAsync(this.onBeginGetTimeSeriesWithMonitoringStationsByMonitoringStationDelegate, new object[] {
                        monitoringStationID}, this.onEndGetTimeSeriesWithMonitoringStationsByMonitoringStationDelegate, this.onGetTimeSeriesWithMonitoringStationsByMonitoringStationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the given list of parameter types to the service and returns the list it replies
        /// with. The argument is serialized into the request, so any filtering happens on the
        /// server.
        /// </summary>
        public System.Collections.Generic.List<ParameterTypeWithParameterUnits> GetParametersByType(System.Collections.Generic.List<ParameterTypeWithParameterUnits> types) {
            return base.Channel.GetParametersByType(types);
        }
        
        /// <summary>
        /// Starts the parameters-by-type query without blocking, passing the list to the channel as
        /// given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetParametersByType(System.Collections.Generic.List<ParameterTypeWithParameterUnits> types, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParametersByType(types, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the parameters-by-type query and returns the service's list, or rethrows the call's
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ParameterTypeWithParameterUnits> EndGetParametersByType(System.IAsyncResult result) {
            return base.Channel.EndGetParametersByType(result);
        }
        
        /// <summary>
        /// The element at index 0 is cast to the list type. A null list passes the cast unchanged,
        /// while any other element type throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetParametersByType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<ParameterTypeWithParameterUnits> types = ((System.Collections.Generic.List<ParameterTypeWithParameterUnits>)(inValues[0]));
            return this.BeginGetParametersByType(types, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the returned list as the single element of Results.
        /// </summary>
        private object[] OnEndGetParametersByType(System.IAsyncResult result) {
            System.Collections.Generic.List<ParameterTypeWithParameterUnits> retVal = this.EndGetParametersByType(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetParametersByTypeCompleted on the captured context, using the completed-event
        /// arguments built from the InvokeAsync state.
        /// </summary>
        private void OnGetParametersByTypeCompleted(object state) {
            if ((this.GetParametersByTypeCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetParametersByTypeCompleted(this, new GetParametersByTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the parameters-by-type query with a null user state.
        /// </summary>
        public void GetParametersByTypeAsync(System.Collections.Generic.List<ParameterTypeWithParameterUnits> types) {
            this.GetParametersByTypeAsync(types, null);
        }
        
        /// <summary>
        /// Event-based form of GetParametersByType; the list reference is placed in the argument
        /// array and read back by OnBeginGetParametersByType.
        /// </summary>
        public void GetParametersByTypeAsync(System.Collections.Generic.List<ParameterTypeWithParameterUnits> types, object userState) {
            // Lazily creates the Begin, End and completion delegates for this operation, once per
            // client instance.
            if ((this.onBeginGetParametersByTypeDelegate == null)) {
                this.onBeginGetParametersByTypeDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetParametersByType);
            }
            if ((this.onEndGetParametersByTypeDelegate == null)) {
                this.onEndGetParametersByTypeDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetParametersByType);
            }
            if ((this.onGetParametersByTypeCompletedDelegate == null)) {
                this.onGetParametersByTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetParametersByTypeCompleted);
            }
            // The list is the only argument, so it sits at index 0 of the array passed to
            // InvokeAsync.
            base.InvokeAsync(this.onBeginGetParametersByTypeDelegate, new object[] {
                        types}, this.onEndGetParametersByTypeDelegate, this.onGetParametersByTypeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches a single time series, with its values, for one data source, parameter unit and
        /// monitoring station between startDate and endDate. The dates pass to the service
        /// unchanged, since the client does no range or ordering check here.
        /// </summary>
        public ValroDor.TimeSeries.Domain.TimeSerie GetTimeSerieWithValues(long dataSourceID, long parameterUnitID, long monitoringStationID, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetTimeSerieWithValues(dataSourceID, parameterUnitID, monitoringStationID, startDate, endDate);
        }
        
        /// <summary>
        /// Asynchronous start of the values query; all five arguments go to the channel in the same
        /// order as in the blocking call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeSerieWithValues(long dataSourceID, long parameterUnitID, long monitoringStationID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeSerieWithValues(dataSourceID, parameterUnitID, monitoringStationID, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the values query and returns the single time series, or rethrows the failure
        /// of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.TimeSeries.Domain.TimeSerie EndGetTimeSerieWithValues(System.IAsyncResult result) {
            return base.Channel.EndGetTimeSerieWithValues(result);
        }
        
        /// <summary>
        /// Reads the five arguments by fixed position, matching the array in
        /// GetTimeSerieWithValuesAsync. For example, {7, 3, 12, start, end} gives dataSourceID 7,
        /// parameterUnitID 3 and monitoringStationID 12, followed by the two dates. Swapping the
        /// three longs would pass the wrong IDs without any error, while putting a long where a
        /// DateTime is expected throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeSerieWithValues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long dataSourceID = ((long)(inValues[0]));
            long parameterUnitID = ((long)(inValues[1]));
            long monitoringStationID = ((long)(inValues[2]));
            System.DateTime startDate = ((System.DateTime)(inValues[3]));
            System.DateTime endDate = ((System.DateTime)(inValues[4]));
            return this.BeginGetTimeSerieWithValues(dataSourceID, parameterUnitID, monitoringStationID, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single TimeSerie, not a list, as the only element of Results.
        /// </summary>
        private object[] OnEndGetTimeSerieWithValues(System.IAsyncResult result) {
            ValroDor.TimeSeries.Domain.TimeSerie retVal = this.EndGetTimeSerieWithValues(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTimeSerieWithValuesCompleted on the captured context. If nothing is
        /// subscribed, the fetched series is discarded.
        /// </summary>
        private void OnGetTimeSerieWithValuesCompleted(object state) {
            if ((this.GetTimeSerieWithValuesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeSerieWithValuesCompleted(this, new GetTimeSerieWithValuesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the values query with a null user state.
        /// </summary>
        public void GetTimeSerieWithValuesAsync(long dataSourceID, long parameterUnitID, long monitoringStationID, System.DateTime startDate, System.DateTime endDate) {
            this.GetTimeSerieWithValuesAsync(dataSourceID, parameterUnitID, monitoringStationID, startDate, endDate, null);
        }
        
        /// <summary>
        /// Event-based form of GetTimeSerieWithValues. Callers that start several overlapping
        /// requests can tell them apart by passing a distinct userState to each.
        /// </summary>
        public void GetTimeSerieWithValuesAsync(long dataSourceID, long parameterUnitID, long monitoringStationID, System.DateTime startDate, System.DateTime endDate, object userState) {
            // Each delegate is created on the first call and then reused for every later request
            // of this operation.
            if ((this.onBeginGetTimeSerieWithValuesDelegate == null)) {
                this.onBeginGetTimeSerieWithValuesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetTimeSerieWithValues);
            }
            if ((this.onEndGetTimeSerieWithValuesDelegate == null)) {
                this.onEndGetTimeSerieWithValuesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetTimeSerieWithValues);
            }
            if ((this.onGetTimeSerieWithValuesCompletedDelegate == null)) {
                this.onGetTimeSerieWithValuesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeSerieWithValuesCompleted);
            }
            // The order dataSourceID, parameterUnitID, monitoringStationID, startDate, endDate
            // fixes indexes 0 to 4, which OnBeginGetTimeSerieWithValues reads back; the two
            // DateTime values are boxed like the longs.
            base.InvokeAsync(this.onBeginGetTimeSerieWithValuesDelegate, new object[] {
                        dataSourceID,
                        parameterUnitID,
                        monitoringStationID,
                        startDate,
                        endDate}, this.onEndGetTimeSerieWithValuesDelegate, this.onGetTimeSerieWithValuesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that takes no arguments and returns the full list of parameter units from
        /// the service.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> GetAllParameterUnits() {
            return base.Channel.GetAllParameterUnits();
        }
        
        /// <summary>
        /// Starts the parameter-units query; only the callback and asyncState go to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllParameterUnits(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllParameterUnits(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the parameter-units query, blocking until the reply arrives if necessary.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> EndGetAllParameterUnits(System.IAsyncResult result) {
            return base.Channel.EndGetAllParameterUnits(result);
        }
        
        /// <summary>
        /// The inValues argument is ignored, because the operation takes no parameters;
        /// GetAllParameterUnitsAsync passes null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllParameterUnits(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllParameterUnits(callback, asyncState);
        }
        
        /// <summary>
        /// Places the returned list in a one-element Results array.
        /// </summary>
        private object[] OnEndGetAllParameterUnits(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> retVal = this.EndGetAllParameterUnits(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllParameterUnitsCompleted through the posted callback, if it has a handler.
        /// </summary>
        private void OnGetAllParameterUnitsCompleted(object state) {
            if ((this.GetAllParameterUnitsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllParameterUnitsCompleted(this, new GetAllParameterUnitsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the parameter-units query with no user state.
        /// </summary>
        public void GetAllParameterUnitsAsync() {
            this.GetAllParameterUnitsAsync(null);
        }
        
        /// <summary>
        /// Non-blocking form of GetAllParameterUnits; the list arrives through
        /// GetAllParameterUnitsCompleted.
        /// </summary>
        public void GetAllParameterUnitsAsync(object userState) {
            // The delegates are created once and kept for every later call.
            if ((this.onBeginGetAllParameterUnitsDelegate == null)) {
                this.onBeginGetAllParameterUnitsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllParameterUnits);
            }
            if ((this.onEndGetAllParameterUnitsDelegate == null)) {
                this.onEndGetAllParameterUnitsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllParameterUnits);
            }
            if ((this.onGetAllParameterUnitsCompletedDelegate == null)) {
                this.onGetAllParameterUnitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllParameterUnitsCompleted);
            }
            // Null is passed as the argument array because there are no inputs, and
            // OnBeginGetAllParameterUnits never reads it.
            base.InvokeAsync(this.onBeginGetAllParameterUnitsDelegate, null, this.onEndGetAllParameterUnitsDelegate, this.onGetAllParameterUnitsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning every parameter, with its units, as transfer objects.
        /// </summary>
        public System.Collections.Generic.List<ParameterTransferObject> GetAllParametersWithUnits() {
            return base.Channel.GetAllParametersWithUnits();
        }
        
        /// <summary>
        /// Starts the parameters-with-units query on the channel without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllParametersWithUnits(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllParametersWithUnits(callback, asyncState);
        }
        
        /// <summary>
        /// Ends the parameters-with-units query and returns its list, or rethrows the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ParameterTransferObject> EndGetAllParametersWithUnits(System.IAsyncResult result) {
            return base.Channel.EndGetAllParametersWithUnits(result);
        }
        
        /// <summary>
        /// No arguments are read; the array from InvokeAsync is null for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllParametersWithUnits(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllParametersWithUnits(callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list as the only element of Results.
        /// </summary>
        private object[] OnEndGetAllParametersWithUnits(System.IAsyncResult result) {
            System.Collections.Generic.List<ParameterTransferObject> retVal = this.EndGetAllParametersWithUnits(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completed state to GetAllParametersWithUnitsCompleted handlers, if any are
        /// attached.
        /// </summary>
        private void OnGetAllParametersWithUnitsCompleted(object state) {
            if ((this.GetAllParametersWithUnitsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllParametersWithUnitsCompleted(this, new GetAllParametersWithUnitsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the parameters-with-units query with a null user state.
        /// </summary>
        public void GetAllParametersWithUnitsAsync() {
            this.GetAllParametersWithUnitsAsync(null);
        }
        
        /// <summary>
        /// Event-based form of GetAllParametersWithUnits.
        /// </summary>
        public void GetAllParametersWithUnitsAsync(object userState) {
            // The Begin, End and completion delegates are created on demand and cached for reuse.
            if ((this.onBeginGetAllParametersWithUnitsDelegate == null)) {
                this.onBeginGetAllParametersWithUnitsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllParametersWithUnits);
            }
            if ((this.onEndGetAllParametersWithUnitsDelegate == null)) {
                this.onEndGetAllParametersWithUnitsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllParametersWithUnits);
            }
            if ((this.onGetAllParametersWithUnitsCompletedDelegate == null)) {
                this.onGetAllParametersWithUnitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllParametersWithUnitsCompleted);
            }
            // Passes null for the arguments, since the Begin adapter does not use them.
            base.InvokeAsync(this.onBeginGetAllParametersWithUnitsDelegate, null, this.onEndGetAllParametersWithUnitsDelegate, this.onGetAllParametersWithUnitsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning all monitoring stations as the channel delivers them.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringStation> GetAllMonitoringStations() {
            return base.Channel.GetAllMonitoringStations();
        }
        
        /// <summary>
        /// Starts the all-stations query without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllMonitoringStations(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllMonitoringStations(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the all-stations query and returns the list or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringStation> EndGetAllMonitoringStations(System.IAsyncResult result) {
            return base.Channel.EndGetAllMonitoringStations(result);
        }
        
        /// <summary>
        /// The inValues array is not read; GetAllMonitoringStationsAsync passes null.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllMonitoringStations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllMonitoringStations(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the station list as the single Results element.
        /// </summary>
        private object[] OnEndGetAllMonitoringStations(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringStation> retVal = this.EndGetAllMonitoringStations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllMonitoringStationsCompleted on the context captured at the start of the
        /// call.
        /// </summary>
        private void OnGetAllMonitoringStationsCompleted(object state) {
            if ((this.GetAllMonitoringStationsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllMonitoringStationsCompleted(this, new GetAllMonitoringStationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the all-stations query with no user state.
        /// </summary>
        public void GetAllMonitoringStationsAsync() {
            this.GetAllMonitoringStationsAsync(null);
        }
        
        /// <summary>
        /// Non-blocking form of GetAllMonitoringStations; the result arrives through the Completed
        /// event.
        /// </summary>
        public void GetAllMonitoringStationsAsync(object userState) {
            // The delegates are created lazily, once per client, and reused afterwards.
            if ((this.onBeginGetAllMonitoringStationsDelegate == null)) {
                this.onBeginGetAllMonitoringStationsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllMonitoringStations);
            }
            if ((this.onEndGetAllMonitoringStationsDelegate == null)) {
                this.onEndGetAllMonitoringStationsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllMonitoringStations);
            }
            if ((this.onGetAllMonitoringStationsCompletedDelegate == null)) {
                this.onGetAllMonitoringStationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllMonitoringStationsCompleted);
            }
            // Null arguments, since the operation takes none.
            base.InvokeAsync(this.onBeginGetAllMonitoringStationsDelegate, null, this.onEndGetAllMonitoringStationsDelegate, this.onGetAllMonitoringStationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning all monitoring locations.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringLocation> GetAllMonitoringLocations() {
            return base.Channel.GetAllMonitoringLocations();
        }
        
        /// <summary>
        /// Starts the all-locations query on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllMonitoringLocations(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllMonitoringLocations(callback, asyncState);
        }
        
        /// <summary>
        /// Ends the all-locations query, blocking until the reply arrives if needed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringLocation> EndGetAllMonitoringLocations(System.IAsyncResult result) {
            return base.Channel.EndGetAllMonitoringLocations(result);
        }
        
        /// <summary>
        /// Ignores inValues, which is null for this parameterless operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllMonitoringLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllMonitoringLocations(callback, asyncState);
        }
        
        /// <summary>
        /// Returns the location list as the only element of Results.
        /// </summary>
        private object[] OnEndGetAllMonitoringLocations(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringLocation> retVal = this.EndGetAllMonitoringLocations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllMonitoringLocationsCompleted if it has a handler; otherwise the outcome is
        /// dropped.
        /// </summary>
        private void OnGetAllMonitoringLocationsCompleted(object state) {
            if ((this.GetAllMonitoringLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllMonitoringLocationsCompleted(this, new GetAllMonitoringLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the all-locations query with a null user state.
        /// </summary>
        public void GetAllMonitoringLocationsAsync() {
            this.GetAllMonitoringLocationsAsync(null);
        }
        
        /// <summary>
        /// Event-based form of GetAllMonitoringLocations.
        /// </summary>
        public void GetAllMonitoringLocationsAsync(object userState) {
            // Creates the three delegates on the first call and keeps them for later calls.
            if ((this.onBeginGetAllMonitoringLocationsDelegate == null)) {
                this.onBeginGetAllMonitoringLocationsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllMonitoringLocations);
            }
            if ((this.onEndGetAllMonitoringLocationsDelegate == null)) {
                this.onEndGetAllMonitoringLocationsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllMonitoringLocations);
            }
            if ((this.onGetAllMonitoringLocationsCompletedDelegate == null)) {
                this.onGetAllMonitoringLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllMonitoringLocationsCompleted);
            }
            // Passes null for the arguments; completion is reported through
            // OnGetAllMonitoringLocationsCompleted.
            base.InvokeAsync(this.onBeginGetAllMonitoringLocationsDelegate, null, this.onEndGetAllMonitoringLocationsDelegate, this.onGetAllMonitoringLocationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning the domain names as plain strings.
        /// </summary>
        public System.Collections.Generic.List<string> GetAllDomainNames() {
            return base.Channel.GetAllDomainNames();
        }
        
        /// <summary>
        /// Starts the domain-names query; callback and asyncState are handed through to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllDomainNames(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllDomainNames(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the domain-names query begun by BeginGetAllDomainNames and returns the list,
        /// or rethrows the failure of that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetAllDomainNames(System.IAsyncResult result) {
            return base.Channel.EndGetAllDomainNames(result);
        }
    }
}

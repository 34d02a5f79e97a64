/*
 * Exposes the distribution, publication, external-program, time-series and pump-schedule
 * operations in three shapes: a blocking call through base.Channel, a Begin/End pair over the
 * channel's IAsyncResult pattern, and an event-based ...Async method. The ...Async path packs the
 * arguments into an object array. ClientBase.InvokeAsync hands that array to an OnBegin helper,
 * which unpacks it by index. An OnEnd helper then wraps the reply in a one-element array. Last, an
 * On...Completed callback is posted to the caller's synchronization context and raises the
 * matching Completed event. The delegates for each step are created lazily and cached in instance
 * fields.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this from default IntelliSense. It forwards straight
        /// to the channel, so the returned IAsyncResult must later be passed to
        /// EndGetAllDistributions on this same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllDistributions(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllDistributions(callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the operation behind result completes, then returns its list. A service or
        /// communication fault surfaces here as an exception rather than in the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.Distributions> EndGetAllDistributions(System.IAsyncResult result) {
            return base.Channel.EndGetAllDistributions(result);
        }
        
        /// <summary>
        /// BeginOperationDelegate target for InvokeAsync. The operation takes no arguments and
        /// GetAllDistributionsAsync passes null, so inValues is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllDistributions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllDistributions(callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate target. InvokeAsync stores the returned array as
        /// InvokeAsyncCompletedEventArgs.Results, so the list travels to the Completed event at
        /// index 0, the array's only element.
        /// </summary>
        private object[] OnEndGetAllDistributions(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Distributions> retVal = this.EndGetAllDistributions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// SendOrPostCallback that InvokeAsync runs through the synchronization context captured
        /// when the Async call started. When that context is a UI context, the handler therefore
        /// runs on the UI thread.
        /// </summary>
        private void OnGetAllDistributionsCompleted(object state) {
            // With no subscriber, the results and any Error are dropped here, and nothing else
            // reports them.
            if ((this.GetAllDistributionsCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase passes to the
                // completion callback. Its four values are copied into the typed args unchanged.
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllDistributionsCompleted(this, new GetAllDistributionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null user state. Use the other overload when several calls
        /// run at once and handlers must tell their results apart by UserState.
        /// </summary>
        public void GetAllDistributionsAsync() {
            this.GetAllDistributionsAsync(null);
        }
        
        /// <summary>
        /// Starts the call and returns at once. The list arrives later through
        /// GetAllDistributionsCompleted, never as a return value.
        /// </summary>
        public void GetAllDistributionsAsync(object userState) {
            // Each delegate is created on first use and kept in a field, so later calls on this
            // client reuse it. The three checks are independent: if one field is null, only that
            // delegate is rebuilt.
            if ((this.onBeginGetAllDistributionsDelegate == null)) {
                this.onBeginGetAllDistributionsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllDistributions);
            }
            if ((this.onEndGetAllDistributionsDelegate == null)) {
                this.onEndGetAllDistributionsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllDistributions);
            }
            if ((this.onGetAllDistributionsCompletedDelegate == null)) {
                this.onGetAllDistributionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDistributionsCompleted);
            }
            // Passes null for inValues because the operation has no parameters. userState is
            // handed back untouched in the completed args.
            base.InvokeAsync(this.onBeginGetAllDistributionsDelegate, null, this.onEndGetAllDistributionsDelegate, this.onGetAllDistributionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous form that blocks the calling thread for the full round trip. Prefer
        /// GetAllPublicationsAsync on a UI thread.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.Publication> GetAllPublications() {
            return base.Channel.GetAllPublications();
        }
        
        /// <summary>
        /// Begin/End pair for callers that manage IAsyncResult themselves. Each Begin must be
        /// matched by one EndGetAllPublications call with the same result object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllPublications(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPublications(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.Publication> EndGetAllPublications(System.IAsyncResult result) {
            return base.Channel.EndGetAllPublications(result);
        }
        
        /// <summary>
        /// Same shape as OnBeginGetAllDistributions: there are no arguments to unpack, so inValues
        /// is unused.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllPublications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllPublications(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the publications list in a one-element array for InvokeAsync. The list's position
        /// is fixed at index 0.
        /// </summary>
        private object[] OnEndGetAllPublications(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Reporting.Domain.Publication> retVal = this.EndGetAllPublications(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllPublicationsCompleted only if it has handlers. Errors and cancellation are
        /// forwarded in the args instead of being thrown, so handlers must check Error before
        /// reading the result.
        /// </summary>
        private void OnGetAllPublicationsCompleted(object state) {
            if ((this.GetAllPublicationsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPublicationsCompleted(this, new GetAllPublicationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllPublicationsAsync() {
            this.GetAllPublicationsAsync(null);
        }
        
        /// <summary>
        /// Creates the cached begin, end and completion delegates on first use, then starts the
        /// call with no input values and returns immediately.
        /// </summary>
        public void GetAllPublicationsAsync(object userState) {
            if ((this.onBeginGetAllPublicationsDelegate == null)) {
                this.onBeginGetAllPublicationsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllPublications);
            }
            if ((this.onEndGetAllPublicationsDelegate == null)) {
                this.onEndGetAllPublicationsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllPublications);
            }
            if ((this.onGetAllPublicationsCompletedDelegate == null)) {
                this.onGetAllPublicationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPublicationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllPublicationsDelegate, null, this.onEndGetAllPublicationsDelegate, this.onGetAllPublicationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking forwarder to the channel for the external program list. Exceptions from the
        /// channel reach the caller directly.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.ExternalProgram> GetAllExternalPrograms() {
            return base.Channel.GetAllExternalPrograms();
        }
        
        /// <summary>
        /// Advanced-browsable Begin form. Its callback runs on whatever thread completes the
        /// channel operation, not on the caller's synchronization context, so any UI work in it
        /// must be marshalled by the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllExternalPrograms(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllExternalPrograms(callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult that BeginGetAllExternalPrograms returned on this client.
        /// It rethrows any fault from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.ExternalProgram> EndGetAllExternalPrograms(System.IAsyncResult result) {
            return base.Channel.EndGetAllExternalPrograms(result);
        }
        
        /// <summary>
        /// No arguments travel through inValues, so this helper only relays the callback and state.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllExternalPrograms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllExternalPrograms(callback, asyncState);
        }
        
        /// <summary>
        /// Moves the result into the object[] shape that EndOperationDelegate requires.
        /// </summary>
        private object[] OnEndGetAllExternalPrograms(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.ExternalProgram> retVal = this.EndGetAllExternalPrograms(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context. The typed args receive Results, Error,
        /// Cancelled and UserState in that order.
        /// </summary>
        private void OnGetAllExternalProgramsCompleted(object state) {
            if ((this.GetAllExternalProgramsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllExternalProgramsCompleted(this, new GetAllExternalProgramsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllExternalProgramsAsync() {
            this.GetAllExternalProgramsAsync(null);
        }
        
        /// <summary>
        /// Follows the same lazy-delegate and InvokeAsync sequence as GetAllPublicationsAsync.
        /// Pointing one cached delegate at a different method would redirect every later call made
        /// on this client.
        /// </summary>
        public void GetAllExternalProgramsAsync(object userState) {
            if ((this.onBeginGetAllExternalProgramsDelegate == null)) {
                this.onBeginGetAllExternalProgramsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllExternalPrograms);
            }
            if ((this.onEndGetAllExternalProgramsDelegate == null)) {
                this.onEndGetAllExternalProgramsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllExternalPrograms);
            }
            if ((this.onGetAllExternalProgramsCompletedDelegate == null)) {
                this.onGetAllExternalProgramsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllExternalProgramsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllExternalProgramsDelegate, null, this.onEndGetAllExternalProgramsDelegate, this.onGetAllExternalProgramsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that takes station, parameter and domain identifiers plus a date range.
        /// All five values are passed through unchanged, so how the range is read is decided by the
        /// service operation.
        /// </summary>
        public TimeSeriesValuesTransferObject GetTimeSeriesValues(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetTimeSeriesValues(stationID, parameterID, domainID, startDate, endDate);
        }
        
        /// <summary>
        /// The five arguments go out with the request started here. EndGetTimeSeriesValues returns
        /// the TimeSeriesValuesTransferObject once the reply arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeSeriesValues(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeSeriesValues(stationID, parameterID, domainID, startDate, endDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TimeSeriesValuesTransferObject EndGetTimeSeriesValues(System.IAsyncResult result) {
            return base.Channel.EndGetTimeSeriesValues(result);
        }
        
        /// <summary>
        /// Unpacks inValues by position, so the order must match the array built in
        /// GetTimeSeriesValuesAsync. For example, GetTimeSeriesValuesAsync(12, 7, 3, start, end)
        /// builds {12L, 7L, 3L, start, end}, giving stationID 12, parameterID 7 and domainID 3. If
        /// only one side is reordered, the call either throws InvalidCastException (a DateTime
        /// unboxed as long) or, when two longs swap, queries the wrong station or parameter without
        /// any error.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeSeriesValues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long stationID = ((long)(inValues[0]));
            long parameterID = ((long)(inValues[1]));
            long domainID = ((long)(inValues[2]));
            System.DateTime startDate = ((System.DateTime)(inValues[3]));
            System.DateTime endDate = ((System.DateTime)(inValues[4]));
            return this.BeginGetTimeSeriesValues(stationID, parameterID, domainID, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the transfer object into the one-element results array that becomes e.Results in
        /// OnGetTimeSeriesValuesCompleted.
        /// </summary>
        private object[] OnEndGetTimeSeriesValues(System.IAsyncResult result) {
            TimeSeriesValuesTransferObject retVal = this.EndGetTimeSeriesValues(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the generic completion state into GetTimeSeriesValuesCompletedEventArgs.
        /// Nothing is raised when no handler is attached.
        /// </summary>
        private void OnGetTimeSeriesValuesCompleted(object state) {
            if ((this.GetTimeSeriesValuesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeSeriesValuesCompleted(this, new GetTimeSeriesValuesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers of concurrent calls cannot tell their replies apart
        /// by UserState.
        /// </summary>
        public void GetTimeSeriesValuesAsync(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate) {
            this.GetTimeSeriesValuesAsync(stationID, parameterID, domainID, startDate, endDate, null);
        }
        
        /// <summary>
        /// Lazily creates the begin, end and completion delegates on the first call, then starts
        /// the operation and returns immediately.
        /// </summary>
        public void GetTimeSeriesValuesAsync(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetTimeSeriesValuesDelegate == null)) {
                this.onBeginGetTimeSeriesValuesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetTimeSeriesValues);
            }
            if ((this.onEndGetTimeSeriesValuesDelegate == null)) {
                this.onEndGetTimeSeriesValuesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetTimeSeriesValues);
            }
            if ((this.onGetTimeSeriesValuesCompletedDelegate == null)) {
                this.onGetTimeSeriesValuesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeSeriesValuesCompleted);
            }
            // Boxes the three long identifiers and two DateTime values in this exact order. The
            // parameters are typed, so the unboxing casts in OnBeginGetTimeSeriesValues succeed as
            // long as the positions agree.
            base.InvokeAsync(this.onBeginGetTimeSeriesValuesDelegate, new object[] {
                        stationID,
                        parameterID,
                        domainID,
                        startDate,
                        endDate}, this.onEndGetTimeSeriesValuesDelegate, this.onGetTimeSeriesValuesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes exactly the same arguments as GetTimeSeriesValues but calls a separate channel
        /// operation. Any difference in the returned values comes from the service, since this
        /// client only forwards.
        /// </summary>
        public TimeSeriesValuesTransferObject GetTimeSeriesValuesIntervalIncluded(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetTimeSeriesValuesIntervalIncluded(stationID, parameterID, domainID, startDate, endDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeSeriesValuesIntervalIncluded(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeSeriesValuesIntervalIncluded(stationID, parameterID, domainID, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same TimeSeriesValuesTransferObject type as EndGetTimeSeriesValues, so both
        /// results can feed the same consumer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TimeSeriesValuesTransferObject EndGetTimeSeriesValuesIntervalIncluded(System.IAsyncResult result) {
            return base.Channel.EndGetTimeSeriesValuesIntervalIncluded(result);
        }
        
        /// <summary>
        /// Same positional layout as OnBeginGetTimeSeriesValues: indices 0 to 2 are the station,
        /// parameter and domain identifiers, and 3 and 4 are the start and end dates. The array
        /// must come from GetTimeSeriesValuesIntervalIncludedAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeSeriesValuesIntervalIncluded(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long stationID = ((long)(inValues[0]));
            long parameterID = ((long)(inValues[1]));
            long domainID = ((long)(inValues[2]));
            System.DateTime startDate = ((System.DateTime)(inValues[3]));
            System.DateTime endDate = ((System.DateTime)(inValues[4]));
            return this.BeginGetTimeSeriesValuesIntervalIncluded(stationID, parameterID, domainID, startDate, endDate, callback, asyncState);
        }
        
        private object[] OnEndGetTimeSeriesValuesIntervalIncluded(System.IAsyncResult result) {
            TimeSeriesValuesTransferObject retVal = this.EndGetTimeSeriesValuesIntervalIncluded(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTimeSeriesValuesIntervalIncludedCompleted, not GetTimeSeriesValuesCompleted,
        /// so handlers of the plain query never see these results.
        /// </summary>
        private void OnGetTimeSeriesValuesIntervalIncludedCompleted(object state) {
            if ((this.GetTimeSeriesValuesIntervalIncludedCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeSeriesValuesIntervalIncludedCompleted(this, new GetTimeSeriesValuesIntervalIncludedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTimeSeriesValuesIntervalIncludedAsync(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate) {
            this.GetTimeSeriesValuesIntervalIncludedAsync(stationID, parameterID, domainID, startDate, endDate, null);
        }
        
        /// <summary>
        /// Mirrors GetTimeSeriesValuesAsync but keeps its own three cached delegates, so each
        /// query's completion stays routed to its own event.
        /// </summary>
        public void GetTimeSeriesValuesIntervalIncludedAsync(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetTimeSeriesValuesIntervalIncludedDelegate == null)) {
                this.onBeginGetTimeSeriesValuesIntervalIncludedDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetTimeSeriesValuesIntervalIncluded);
            }
            if ((this.onEndGetTimeSeriesValuesIntervalIncludedDelegate == null)) {
                this.onEndGetTimeSeriesValuesIntervalIncludedDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetTimeSeriesValuesIntervalIncluded);
            }
            if ((this.onGetTimeSeriesValuesIntervalIncludedCompletedDelegate == null)) {
                this.onGetTimeSeriesValuesIntervalIncludedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeSeriesValuesIntervalIncludedCompleted);
            }
            // The order of this array defines the indices read in
            // OnBeginGetTimeSeriesValuesIntervalIncluded. Keep both in step when adding or
            // reordering parameters.
            base.InvokeAsync(this.onBeginGetTimeSeriesValuesIntervalIncludedDelegate, new object[] {
                        stationID,
                        parameterID,
                        domainID,
                        startDate,
                        endDate}, this.onEndGetTimeSeriesValuesIntervalIncludedDelegate, this.onGetTimeSeriesValuesIntervalIncludedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the identifier triple without a date range and blocks until the service returns a
        /// TimeSeriesValuesTransferObject.
        /// </summary>
        public TimeSeriesValuesTransferObject GetLastTimeSeriesValues(long stationID, long parameterID, long domainID) {
            return base.Channel.GetLastTimeSeriesValues(stationID, parameterID, domainID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLastTimeSeriesValues(long stationID, long parameterID, long domainID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLastTimeSeriesValues(stationID, parameterID, domainID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TimeSeriesValuesTransferObject EndGetLastTimeSeriesValues(System.IAsyncResult result) {
            return base.Channel.EndGetLastTimeSeriesValues(result);
        }
        
        /// <summary>
        /// Reads only indices 0 to 2, matching the three-element array built by
        /// GetLastTimeSeriesValuesAsync. Reading a fourth index would throw
        /// IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginGetLastTimeSeriesValues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long stationID = ((long)(inValues[0]));
            long parameterID = ((long)(inValues[1]));
            long domainID = ((long)(inValues[2]));
            return this.BeginGetLastTimeSeriesValues(stationID, parameterID, domainID, callback, asyncState);
        }
        
        private object[] OnEndGetLastTimeSeriesValues(System.IAsyncResult result) {
            TimeSeriesValuesTransferObject retVal = this.EndGetLastTimeSeriesValues(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the result through GetLastTimeSeriesValuesCompleted, on the synchronization
        /// context that was current when the call began.
        /// </summary>
        private void OnGetLastTimeSeriesValuesCompleted(object state) {
            if ((this.GetLastTimeSeriesValuesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLastTimeSeriesValuesCompleted(this, new GetLastTimeSeriesValuesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLastTimeSeriesValuesAsync(long stationID, long parameterID, long domainID) {
            this.GetLastTimeSeriesValuesAsync(stationID, parameterID, domainID, null);
        }
        
        /// <summary>
        /// Builds the delegates once, packs the three identifiers and returns. The transfer object
        /// arrives later in GetLastTimeSeriesValuesCompleted.
        /// </summary>
        public void GetLastTimeSeriesValuesAsync(long stationID, long parameterID, long domainID, object userState) {
            if ((this.onBeginGetLastTimeSeriesValuesDelegate == null)) {
                this.onBeginGetLastTimeSeriesValuesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetLastTimeSeriesValues);
            }
            if ((this.onEndGetLastTimeSeriesValuesDelegate == null)) {
                this.onEndGetLastTimeSeriesValuesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetLastTimeSeriesValues);
            }
            if ((this.onGetLastTimeSeriesValuesCompletedDelegate == null)) {
                this.onGetLastTimeSeriesValuesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLastTimeSeriesValuesCompleted);
            }
            base.InvokeAsync(this.onBeginGetLastTimeSeriesValuesDelegate, new object[] {
                        stationID,
                        parameterID,
                        domainID}, this.onEndGetLastTimeSeriesValuesDelegate, this.onGetLastTimeSeriesValuesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking query taking a pump identifier, a list of source identifiers and a start/end
        /// window. The list object is forwarded to the channel as given.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetPumpTimeSeries(long pumpID, System.Collections.Generic.List<long> sources, System.DateTime start, System.DateTime end) {
            return base.Channel.GetPumpTimeSeries(pumpID, sources, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPumpTimeSeries(long pumpID, System.Collections.Generic.List<long> sources, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPumpTimeSeries(pumpID, sources, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetPumpTimeSeries(System.IAsyncResult result) {
            return base.Channel.EndGetPumpTimeSeries(result);
        }
        
        /// <summary>
        /// Index 1 uses a reference cast, so a null sources list passes through unchanged. Indices
        /// 0, 2 and 3 use unboxing casts that need exactly long and DateTime.
        /// </summary>
        private System.IAsyncResult OnBeginGetPumpTimeSeries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long pumpID = ((long)(inValues[0]));
            System.Collections.Generic.List<long> sources = ((System.Collections.Generic.List<long>)(inValues[1]));
            System.DateTime start = ((System.DateTime)(inValues[2]));
            System.DateTime end = ((System.DateTime)(inValues[3]));
            return this.BeginGetPumpTimeSeries(pumpID, sources, start, end, callback, asyncState);
        }
        
        private object[] OnEndGetPumpTimeSeries(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> retVal = this.EndGetPumpTimeSeries(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Relays the TimeSerie list result to GetPumpTimeSeriesCompleted handlers. Cancelled and
        /// UserState are forwarded as InvokeAsync reported them.
        /// </summary>
        private void OnGetPumpTimeSeriesCompleted(object state) {
            if ((this.GetPumpTimeSeriesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPumpTimeSeriesCompleted(this, new GetPumpTimeSeriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPumpTimeSeriesAsync(long pumpID, System.Collections.Generic.List<long> sources, System.DateTime start, System.DateTime end) {
            this.GetPumpTimeSeriesAsync(pumpID, sources, start, end, null);
        }
        
        /// <summary>
        /// Creates the pump time-series delegates on first use and starts the call without
        /// blocking. The list arrives through GetPumpTimeSeriesCompleted.
        /// </summary>
        public void GetPumpTimeSeriesAsync(long pumpID, System.Collections.Generic.List<long> sources, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetPumpTimeSeriesDelegate == null)) {
                this.onBeginGetPumpTimeSeriesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetPumpTimeSeries);
            }
            if ((this.onEndGetPumpTimeSeriesDelegate == null)) {
                this.onEndGetPumpTimeSeriesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetPumpTimeSeries);
            }
            if ((this.onGetPumpTimeSeriesCompletedDelegate == null)) {
                this.onGetPumpTimeSeriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPumpTimeSeriesCompleted);
            }
            // pumpID and the two dates are stored as boxed copies, but sources is stored as a
            // reference to the caller's list. The order matches the indices that
            // OnBeginGetPumpTimeSeries reads.
            base.InvokeAsync(this.onBeginGetPumpTimeSeriesDelegate, new object[] {
                        pumpID,
                        sources,
                        start,
                        end}, this.onEndGetPumpTimeSeriesDelegate, this.onGetPumpTimeSeriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches the EnergySchedulle list for one pump identifier in a single blocking round
        /// trip.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> GetPumpSchedulles(long pumpID) {
            return base.Channel.GetPumpSchedulles(pumpID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPumpSchedulles(long pumpID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPumpSchedulles(pumpID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> EndGetPumpSchedulles(System.IAsyncResult result) {
            return base.Channel.EndGetPumpSchedulles(result);
        }
        
        /// <summary>
        /// Reads the single argument at index 0, taken from the one-element array that
        /// GetPumpSchedullesAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginGetPumpSchedulles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long pumpID = ((long)(inValues[0]));
            return this.BeginGetPumpSchedulles(pumpID, callback, asyncState);
        }
        
        private object[] OnEndGetPumpSchedulles(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> retVal = this.EndGetPumpSchedulles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards e.Results unchanged, so handlers read the schedule list from the typed args
        /// rather than from the raw state.
        /// </summary>
        private void OnGetPumpSchedullesCompleted(object state) {
            if ((this.GetPumpSchedullesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPumpSchedullesCompleted(this, new GetPumpSchedullesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPumpSchedullesAsync(long pumpID) {
            this.GetPumpSchedullesAsync(pumpID, null);
        }
        
        /// <summary>
        /// Same lazy setup as the other Async starters, using the schedule-specific delegate
        /// fields.
        /// </summary>
        public void GetPumpSchedullesAsync(long pumpID, object userState) {
            if ((this.onBeginGetPumpSchedullesDelegate == null)) {
                this.onBeginGetPumpSchedullesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetPumpSchedulles);
            }
            if ((this.onEndGetPumpSchedullesDelegate == null)) {
                this.onEndGetPumpSchedullesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetPumpSchedulles);
            }
            if ((this.onGetPumpSchedullesCompletedDelegate == null)) {
                this.onGetPumpSchedullesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPumpSchedullesCompleted);
            }
            // A non-null array is required here, unlike the parameterless operations, because
            // OnBeginGetPumpSchedulles indexes into it.
            base.InvokeAsync(this.onBeginGetPumpSchedullesDelegate, new object[] {
                        pumpID}, this.onEndGetPumpSchedullesDelegate, this.onGetPumpSchedullesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Parameterless blocking query that returns TimeSerie objects from the
        /// GetTimeSeriesWithMonitoringStations operation.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetTimeSeriesWithMonitoringStations() {
            return base.Channel.GetTimeSeriesWithMonitoringStations();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeSeriesWithMonitoringStations(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeSeriesWithMonitoringStations(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetTimeSeriesWithMonitoringStations(System.IAsyncResult result) {
            return base.Channel.EndGetTimeSeriesWithMonitoringStations(result);
        }
        
        /// <summary>
        /// Ignores inValues, which is null because GetTimeSeriesWithMonitoringStationsAsync passes
        /// no arguments.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeSeriesWithMonitoringStations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetTimeSeriesWithMonitoringStations(callback, asyncState);
        }
        
        private object[] OnEndGetTimeSeriesWithMonitoringStations(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> retVal = this.EndGetTimeSeriesWithMonitoringStations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured context. With no handler attached, the returned list is
        /// discarded.
        /// </summary>
        private void OnGetTimeSeriesWithMonitoringStationsCompleted(object state) {
            if ((this.GetTimeSeriesWithMonitoringStationsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeSeriesWithMonitoringStationsCompleted(this, new GetTimeSeriesWithMonitoringStationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTimeSeriesWithMonitoringStationsAsync() {
            this.GetTimeSeriesWithMonitoringStationsAsync(null);
        }
        
        /// <summary>
        /// Builds the three delegates on first use, then starts the call with null input values and
        /// the caller's userState.
        /// </summary>
        public void GetTimeSeriesWithMonitoringStationsAsync(object userState) {
            if ((this.onBeginGetTimeSeriesWithMonitoringStationsDelegate == null)) {
                this.onBeginGetTimeSeriesWithMonitoringStationsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetTimeSeriesWithMonitoringStations);
            }
            if ((this.onEndGetTimeSeriesWithMonitoringStationsDelegate == null)) {
                this.onEndGetTimeSeriesWithMonitoringStationsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetTimeSeriesWithMonitoringStations);
            }
            if ((this.onGetTimeSeriesWithMonitoringStationsCompletedDelegate == null)) {
                this.onGetTimeSeriesWithMonitoringStationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeSeriesWithMonitoringStationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTimeSeriesWithMonitoringStationsDelegate, null, this.onEndGetTimeSeriesWithMonitoringStationsDelegate, this.onGetTimeSeriesWithMonitoringStationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Filtered variant that takes one parameter identifier. Like the other blocking calls, it
        /// returns only after the reply arrives or an exception is thrown.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetTimeSeriesWithMonitoringStationsByParameter(long parameterID) {
            return base.Channel.GetTimeSeriesWithMonitoringStationsByParameter(parameterID);
        }
        
        /// <summary>
        /// Begin half of the asynchronous pair for the filtered query. Pass its IAsyncResult to
        /// EndGetTimeSeriesWithMonitoringStationsByParameter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeSeriesWithMonitoringStationsByParameter(long parameterID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeSeriesWithMonitoringStationsByParameter(parameterID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the pair and returns the filtered TimeSerie list. Calling it before the
        /// operation finishes blocks until the reply is in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetTimeSeriesWithMonitoringStationsByParameter(System.IAsyncResult result) {
            return base.Channel.EndGetTimeSeriesWithMonitoringStationsByParameter(result);
        }
    }
}

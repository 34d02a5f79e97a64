/*
 * Exposes a set of source-listing and execution-paging operations of a WCF service contract
 * through ClientBase<IDataService>, mostly in three call styles. The synchronous methods and the
 * Begin/End pairs forward straight to base.Channel, so they either block or follow the channel's
 * own IAsyncResult pattern. The event-based style starts in an Async method, which creates three
 * delegates on first use and caches them in instance fields, then hands them to
 * ClientBase.InvokeAsync. InvokeAsync runs the OnBegin adapter, then the OnEnd adapter when the
 * reply arrives, and finally posts the OnCompleted handler with an InvokeAsyncCompletedEventArgs
 * through the synchronization context captured when the call started. Arguments reach OnBegin as
 * an object[] in parameter order, and results leave OnEnd as an object[], so the packing and
 * unpacking positions must stay in step.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        /// <summary>
        /// Begin half of the IAsyncResult pair for the OPC source list. The attribute hides it from
        /// default editor completion so callers are steered to the event-based form, but it stays
        /// public because IDataService requires it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOPCSources(System.AsyncCallback callback, object asyncState) {
            // The callback and asyncState go to the channel untouched; the channel invokes the
            // callback when the reply arrives, and the returned IAsyncResult must later be passed
            // to EndGetOPCSources to collect the list.
            return base.Channel.BeginGetOPCSources(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSource> EndGetOPCSources(System.IAsyncResult result) {
            // Blocks if the operation behind result has not finished yet. A service fault or
            // communication failure from the call surfaces as an exception thrown from this End
            // call.
            return base.Channel.EndGetOPCSources(result);
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate shape. The operation takes no arguments, so
        /// inValues, which is null when the call starts from GetOPCSourcesAsync, is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginGetOPCSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetOPCSources(callback, asyncState);
        }
        
        /// <summary>
        /// Adapter with the EndOperationDelegate shape. InvokeAsync stores whatever array it
        /// returns as Results on the completed event args, so the OPC list ends up at index 0.
        /// </summary>
        private object[] OnEndGetOPCSources(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSource> retVal = this.EndGetOPCSources(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by InvokeAsync as the SendOrPostCallback once the call has finished, so in a UI
        /// client it runs on the thread that started the call. The state it receives is the
        /// InvokeAsyncCompletedEventArgs that ClientBase built.
        /// </summary>
        private void OnGetOPCSourcesCompleted(object state) {
            // When nobody has subscribed, the result is dropped without notice, and so is any
            // error the call produced.
            if ((this.GetOPCSourcesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Rewraps Results, Error, Cancelled and UserState in the operation-specific args
                // type. If the End adapter threw, Error holds that exception and there is no list
                // to read.
                this.GetOPCSourcesCompleted(this, new GetOPCSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null user state, which comes back unchanged as UserState on the
        /// completed event.
        /// </summary>
        public void GetOPCSourcesAsync() {
            this.GetOPCSourcesAsync(null);
        }
        
        /// <summary>
        /// Returns as soon as the call has been started; the outcome is delivered only through
        /// GetOPCSourcesCompleted.
        /// </summary>
        public void GetOPCSourcesAsync(object userState) {
            // The three delegates are created on the first call and kept in fields, so every later
            // call on this client instance reuses the same delegate objects.
            if ((this.onBeginGetOPCSourcesDelegate == null)) {
                this.onBeginGetOPCSourcesDelegate = new BeginOperationDelegate(this.OnBeginGetOPCSources);
            }
            if ((this.onEndGetOPCSourcesDelegate == null)) {
                this.onEndGetOPCSourcesDelegate = new EndOperationDelegate(this.OnEndGetOPCSources);
            }
            if ((this.onGetOPCSourcesCompletedDelegate == null)) {
                this.onGetOPCSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOPCSourcesCompleted);
            }
            // null is passed as the argument array because this operation has no inputs. userState
            // is carried through to the completed event, so a caller can tell overlapping calls
            // apart.
            base.InvokeAsync(this.onBeginGetOPCSourcesDelegate, null, this.onEndGetOPCSourcesDelegate, this.onGetOPCSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous form returning DataSource items. It blocks the calling thread for the whole
        /// round trip, so calling it on a UI thread freezes that thread until the reply arrives or
        /// the channel times out.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetOtherSources() {
            return base.Channel.GetOtherSources();
        }
        
        /// <summary>
        /// Same Begin/End shape as the OPC pair, but the element type is the time-series
        /// DataSource, and EndGetOtherSources returns that list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOtherSources(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOtherSources(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetOtherSources(System.IAsyncResult result) {
            return base.Channel.EndGetOtherSources(result);
        }
        
        /// <summary>
        /// Nothing to unpack here: GetOtherSourcesAsync passes null as the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetOtherSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetOtherSources(callback, asyncState);
        }
        
        /// <summary>
        /// The list is the only entry, at index 0 of the array that becomes Results on the
        /// completed event.
        /// </summary>
        private object[] OnEndGetOtherSources(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> retVal = this.EndGetOtherSources(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync; subscribers to GetOtherSourcesCompleted
        /// should check Error before reading the result.
        /// </summary>
        private void OnGetOtherSourcesCompleted(object state) {
            if ((this.GetOtherSourcesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOtherSourcesCompleted(this, new GetOtherSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOtherSourcesAsync() {
            this.GetOtherSourcesAsync(null);
        }
        
        /// <summary>
        /// On the first call, builds the begin, end and completion delegates for this operation,
        /// then starts the call; the three fields are shared by every later call on this instance.
        /// </summary>
        public void GetOtherSourcesAsync(object userState) {
            if ((this.onBeginGetOtherSourcesDelegate == null)) {
                this.onBeginGetOtherSourcesDelegate = new BeginOperationDelegate(this.OnBeginGetOtherSources);
            }
            if ((this.onEndGetOtherSourcesDelegate == null)) {
                this.onEndGetOtherSourcesDelegate = new EndOperationDelegate(this.OnEndGetOtherSources);
            }
            if ((this.onGetOtherSourcesCompletedDelegate == null)) {
                this.onGetOtherSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOtherSourcesCompleted);
            }
            // The argument slot is null because the operation has no inputs; the end delegate's
            // single-element array flows into the event args.
            base.InvokeAsync(this.onBeginGetOtherSourcesDelegate, null, this.onEndGetOtherSourcesDelegate, this.onGetOtherSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the CyclicDataSource list directly from the channel. Which sources are included
        /// is decided by the service; nothing is filtered on this side.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> GetCyclicSourcesWithoutModelSources() {
            return base.Channel.GetCyclicSourcesWithoutModelSources();
        }
        
        /// <summary>
        /// The Begin form accepts only the callback and state because the operation itself takes no
        /// parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCyclicSourcesWithoutModelSources(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCyclicSourcesWithoutModelSources(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> EndGetCyclicSourcesWithoutModelSources(System.IAsyncResult result) {
            return base.Channel.EndGetCyclicSourcesWithoutModelSources(result);
        }
        
        /// <summary>
        /// inValues is ignored, matching the null that GetCyclicSourcesWithoutModelSourcesAsync
        /// passes.
        /// </summary>
        private System.IAsyncResult OnBeginGetCyclicSourcesWithoutModelSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetCyclicSourcesWithoutModelSources(callback, asyncState);
        }
        
        /// <summary>
        /// Packs the CyclicDataSource list as the sole element, index 0, of the result array.
        /// </summary>
        private object[] OnEndGetCyclicSourcesWithoutModelSources(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> retVal = this.EndGetCyclicSourcesWithoutModelSources(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// When the event has no handlers, the completed call and its possible error are discarded.
        /// </summary>
        private void OnGetCyclicSourcesWithoutModelSourcesCompleted(object state) {
            if ((this.GetCyclicSourcesWithoutModelSourcesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCyclicSourcesWithoutModelSourcesCompleted(this, new GetCyclicSourcesWithoutModelSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCyclicSourcesWithoutModelSourcesAsync() {
            this.GetCyclicSourcesWithoutModelSourcesAsync(null);
        }
        
        /// <summary>
        /// Each of the three delegate fields is filled once and then reused on later calls; the
        /// call itself is asynchronous and this method does not wait for it.
        /// </summary>
        public void GetCyclicSourcesWithoutModelSourcesAsync(object userState) {
            if ((this.onBeginGetCyclicSourcesWithoutModelSourcesDelegate == null)) {
                this.onBeginGetCyclicSourcesWithoutModelSourcesDelegate = new BeginOperationDelegate(this.OnBeginGetCyclicSourcesWithoutModelSources);
            }
            if ((this.onEndGetCyclicSourcesWithoutModelSourcesDelegate == null)) {
                this.onEndGetCyclicSourcesWithoutModelSourcesDelegate = new EndOperationDelegate(this.OnEndGetCyclicSourcesWithoutModelSources);
            }
            if ((this.onGetCyclicSourcesWithoutModelSourcesCompletedDelegate == null)) {
                this.onGetCyclicSourcesWithoutModelSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCyclicSourcesWithoutModelSourcesCompleted);
            }
            // Argument array null, userState passed through; completion arrives via
            // GetCyclicSourcesWithoutModelSourcesCompleted.
            base.InvokeAsync(this.onBeginGetCyclicSourcesWithoutModelSourcesDelegate, null, this.onEndGetCyclicSourcesWithoutModelSourcesDelegate, this.onGetCyclicSourcesWithoutModelSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call returning ModelSource items for the manage-runs view, straight from the
        /// channel with no local caching.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.Models.ModelSource> GetModelsForManageRuns() {
            return base.Channel.GetModelsForManageRuns();
        }
        
        /// <summary>
        /// Begin half for the model list; it pairs with EndGetModelsForManageRuns, which must
        /// receive the IAsyncResult returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelsForManageRuns(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModelsForManageRuns(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.Models.ModelSource> EndGetModelsForManageRuns(System.IAsyncResult result) {
            return base.Channel.EndGetModelsForManageRuns(result);
        }
        
        /// <summary>
        /// No inputs to unpack for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetModelsForManageRuns(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetModelsForManageRuns(callback, asyncState);
        }
        
        /// <summary>
        /// The ModelSource list goes into slot 0 of the result array handed to InvokeAsync.
        /// </summary>
        private object[] OnEndGetModelsForManageRuns(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.Models.ModelSource> retVal = this.EndGetModelsForManageRuns(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the generic completion state into GetModelsForManageRunsCompletedEventArgs,
        /// keeping Error, Cancelled and UserState as they were.
        /// </summary>
        private void OnGetModelsForManageRunsCompleted(object state) {
            if ((this.GetModelsForManageRunsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetModelsForManageRunsCompleted(this, new GetModelsForManageRunsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetModelsForManageRunsAsync() {
            this.GetModelsForManageRunsAsync(null);
        }
        
        /// <summary>
        /// The delegates are cached across calls; only the userState argument differs from one call
        /// to the next.
        /// </summary>
        public void GetModelsForManageRunsAsync(object userState) {
            if ((this.onBeginGetModelsForManageRunsDelegate == null)) {
                this.onBeginGetModelsForManageRunsDelegate = new BeginOperationDelegate(this.OnBeginGetModelsForManageRuns);
            }
            if ((this.onEndGetModelsForManageRunsDelegate == null)) {
                this.onEndGetModelsForManageRunsDelegate = new EndOperationDelegate(this.OnEndGetModelsForManageRuns);
            }
            if ((this.onGetModelsForManageRunsCompletedDelegate == null)) {
                this.onGetModelsForManageRunsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelsForManageRunsCompleted);
            }
            // InvokeAsync receives null inputs, and the result array from
            // OnEndGetModelsForManageRuns becomes Results.
            base.InvokeAsync(this.onBeginGetModelsForManageRunsDelegate, null, this.onEndGetModelsForManageRunsDelegate, this.onGetModelsForManageRunsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call returning the HttpSource list; faults and communication errors
        /// propagate to the caller as exceptions.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.HTTP.HttpSource> GetHTTPsForManageRuns() {
            return base.Channel.GetHTTPsForManageRuns();
        }
        
        /// <summary>
        /// Begin half for the HTTP source list; the returned IAsyncResult identifies this call to
        /// EndGetHTTPsForManageRuns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetHTTPsForManageRuns(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHTTPsForManageRuns(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.HTTP.HttpSource> EndGetHTTPsForManageRuns(System.IAsyncResult result) {
            return base.Channel.EndGetHTTPsForManageRuns(result);
        }
        
        /// <summary>
        /// inValues is unused because GetHTTPsForManageRunsAsync starts the call with no arguments.
        /// </summary>
        private System.IAsyncResult OnBeginGetHTTPsForManageRuns(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetHTTPsForManageRuns(callback, asyncState);
        }
        
        /// <summary>
        /// Single-slot result array holding the HttpSource list at index 0.
        /// </summary>
        private object[] OnEndGetHTTPsForManageRuns(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.HTTP.HttpSource> retVal = this.EndGetHTTPsForManageRuns(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Silently drops the result if GetHTTPsForManageRunsCompleted has no subscribers.
        /// </summary>
        private void OnGetHTTPsForManageRunsCompleted(object state) {
            if ((this.GetHTTPsForManageRunsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetHTTPsForManageRunsCompleted(this, new GetHTTPsForManageRunsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetHTTPsForManageRunsAsync() {
            this.GetHTTPsForManageRunsAsync(null);
        }
        
        /// <summary>
        /// Creates each delegate only when its field is still null, then starts the call without
        /// blocking.
        /// </summary>
        public void GetHTTPsForManageRunsAsync(object userState) {
            if ((this.onBeginGetHTTPsForManageRunsDelegate == null)) {
                this.onBeginGetHTTPsForManageRunsDelegate = new BeginOperationDelegate(this.OnBeginGetHTTPsForManageRuns);
            }
            if ((this.onEndGetHTTPsForManageRunsDelegate == null)) {
                this.onEndGetHTTPsForManageRunsDelegate = new EndOperationDelegate(this.OnEndGetHTTPsForManageRuns);
            }
            if ((this.onGetHTTPsForManageRunsCompletedDelegate == null)) {
                this.onGetHTTPsForManageRunsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHTTPsForManageRunsCompleted);
            }
            base.InvokeAsync(this.onBeginGetHTTPsForManageRunsDelegate, null, this.onEndGetHTTPsForManageRunsDelegate, this.onGetHTTPsForManageRunsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call returning the FTPSource list, forwarded to the channel unchanged.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.FTP.FTPSource> GetFTPsForManageRuns() {
            return base.Channel.GetFTPsForManageRuns();
        }
        
        /// <summary>
        /// Begin half for the FTP source list; EndGetFTPsForManageRuns must be called with its
        /// IAsyncResult to obtain the result or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFTPsForManageRuns(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFTPsForManageRuns(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.FTP.FTPSource> EndGetFTPsForManageRuns(System.IAsyncResult result) {
            return base.Channel.EndGetFTPsForManageRuns(result);
        }
        
        /// <summary>
        /// No arguments to unpack; InvokeAsync passes null for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetFTPsForManageRuns(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetFTPsForManageRuns(callback, asyncState);
        }
        
        /// <summary>
        /// The FTPSource list is placed at index 0 of the array that InvokeAsync stores as Results.
        /// </summary>
        private object[] OnEndGetFTPsForManageRuns(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.FTP.FTPSource> retVal = this.EndGetFTPsForManageRuns(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs after the call completes, on the captured synchronization context, and raises the
        /// FTP-specific completed event.
        /// </summary>
        private void OnGetFTPsForManageRunsCompleted(object state) {
            if ((this.GetFTPsForManageRunsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFTPsForManageRunsCompleted(this, new GetFTPsForManageRunsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFTPsForManageRunsAsync() {
            this.GetFTPsForManageRunsAsync(null);
        }
        
        /// <summary>
        /// Sets up the cached begin, end and completion delegates on first use and then starts the
        /// asynchronous call.
        /// </summary>
        public void GetFTPsForManageRunsAsync(object userState) {
            if ((this.onBeginGetFTPsForManageRunsDelegate == null)) {
                this.onBeginGetFTPsForManageRunsDelegate = new BeginOperationDelegate(this.OnBeginGetFTPsForManageRuns);
            }
            if ((this.onEndGetFTPsForManageRunsDelegate == null)) {
                this.onEndGetFTPsForManageRunsDelegate = new EndOperationDelegate(this.OnEndGetFTPsForManageRuns);
            }
            if ((this.onGetFTPsForManageRunsCompletedDelegate == null)) {
                this.onGetFTPsForManageRunsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFTPsForManageRunsCompleted);
            }
            // The null argument array matches the parameterless OnBeginGetFTPsForManageRuns;
            // userState returns on the completed event.
            base.InvokeAsync(this.onBeginGetFTPsForManageRunsDelegate, null, this.onEndGetFTPsForManageRunsDelegate, this.onGetFTPsForManageRunsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call returning the full DataSource list from the service.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetDataSources() {
            return base.Channel.GetDataSources();
        }
        
        /// <summary>
        /// Begin half for GetDataSources; the channel calls callback when the reply is ready.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSources(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSources(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetDataSources(System.IAsyncResult result) {
            return base.Channel.EndGetDataSources(result);
        }
        
        /// <summary>
        /// inValues is ignored, since GetDataSourcesAsync supplies no arguments.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetDataSources(callback, asyncState);
        }
        
        /// <summary>
        /// Result array with one slot, index 0, holding the DataSource list.
        /// </summary>
        private object[] OnEndGetDataSources(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> retVal = this.EndGetDataSources(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completion data into GetDataSourcesCompletedEventArgs; Cancelled and
        /// UserState come from ClientBase unchanged.
        /// </summary>
        private void OnGetDataSourcesCompleted(object state) {
            if ((this.GetDataSourcesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDataSourcesCompleted(this, new GetDataSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataSourcesAsync() {
            this.GetDataSourcesAsync(null);
        }
        
        /// <summary>
        /// Delegates are built once per client instance and then reused; the method returns before
        /// the service replies.
        /// </summary>
        public void GetDataSourcesAsync(object userState) {
            if ((this.onBeginGetDataSourcesDelegate == null)) {
                this.onBeginGetDataSourcesDelegate = new BeginOperationDelegate(this.OnBeginGetDataSources);
            }
            if ((this.onEndGetDataSourcesDelegate == null)) {
                this.onEndGetDataSourcesDelegate = new EndOperationDelegate(this.OnEndGetDataSources);
            }
            if ((this.onGetDataSourcesCompletedDelegate == null)) {
                this.onGetDataSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourcesCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataSourcesDelegate, null, this.onEndGetDataSourcesDelegate, this.onGetDataSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that returns DataSource items; the service decides which ones are
        /// included, and this proxy only forwards the call.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetWorkingDataSourcesAsDataSources() {
            return base.Channel.GetWorkingDataSourcesAsDataSources();
        }
        
        /// <summary>
        /// Begin half for the working-source list; pair it with
        /// EndGetWorkingDataSourcesAsDataSources.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWorkingDataSourcesAsDataSources(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkingDataSourcesAsDataSources(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetWorkingDataSourcesAsDataSources(System.IAsyncResult result) {
            return base.Channel.EndGetWorkingDataSourcesAsDataSources(result);
        }
        
        /// <summary>
        /// No arguments to unpack for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetWorkingDataSourcesAsDataSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetWorkingDataSourcesAsDataSources(callback, asyncState);
        }
        
        /// <summary>
        /// The DataSource list is the only element, at index 0, of the result array.
        /// </summary>
        private object[] OnEndGetWorkingDataSourcesAsDataSources(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> retVal = this.EndGetWorkingDataSourcesAsDataSources(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetWorkingDataSourcesAsDataSourcesCompleted if there are subscribers; otherwise
        /// the result and any error are discarded.
        /// </summary>
        private void OnGetWorkingDataSourcesAsDataSourcesCompleted(object state) {
            if ((this.GetWorkingDataSourcesAsDataSourcesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkingDataSourcesAsDataSourcesCompleted(this, new GetWorkingDataSourcesAsDataSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWorkingDataSourcesAsDataSourcesAsync() {
            this.GetWorkingDataSourcesAsDataSourcesAsync(null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three delegates, then hands them to InvokeAsync with a
        /// null argument array.
        /// </summary>
        public void GetWorkingDataSourcesAsDataSourcesAsync(object userState) {
            if ((this.onBeginGetWorkingDataSourcesAsDataSourcesDelegate == null)) {
                this.onBeginGetWorkingDataSourcesAsDataSourcesDelegate = new BeginOperationDelegate(this.OnBeginGetWorkingDataSourcesAsDataSources);
            }
            if ((this.onEndGetWorkingDataSourcesAsDataSourcesDelegate == null)) {
                this.onEndGetWorkingDataSourcesAsDataSourcesDelegate = new EndOperationDelegate(this.OnEndGetWorkingDataSourcesAsDataSources);
            }
            if ((this.onGetWorkingDataSourcesAsDataSourcesCompletedDelegate == null)) {
                this.onGetWorkingDataSourcesAsDataSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkingDataSourcesAsDataSourcesCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkingDataSourcesAsDataSourcesDelegate, null, this.onEndGetWorkingDataSourcesAsDataSourcesDelegate, this.onGetWorkingDataSourcesAsDataSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous paged query. totalItems is filled by the channel from the reply, while start
        /// and itemCount are sent unchanged, with no range check on this side.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> GetDataSourceExecutionsWithoutFilesByDataSourcePaging(out int totalItems, ValroDor.TimeSeries.Domain.DataSource dataSource, int start, int itemCount) {
            return base.Channel.GetDataSourceExecutionsWithoutFilesByDataSourcePaging(out totalItems, dataSource, start, itemCount);
        }
        
        /// <summary>
        /// The Begin form has no totalItems parameter because that value exists only once the reply
        /// arrives; it comes back as the out parameter of the End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSourceExecutionsWithoutFilesByDataSourcePaging(ValroDor.TimeSeries.Domain.DataSource dataSource, int start, int itemCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSourceExecutionsWithoutFilesByDataSourcePaging(dataSource, start, itemCount, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the page and sets totalItems from the same completed call; both come from the
        /// IAsyncResult passed in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> EndGetDataSourceExecutionsWithoutFilesByDataSourcePaging(out int totalItems, System.IAsyncResult result) {
            return base.Channel.EndGetDataSourceExecutionsWithoutFilesByDataSourcePaging(out totalItems, result);
        }
        
        /// <summary>
        /// Reads inValues by position in the order that
        /// GetDataSourceExecutionsWithoutFilesByDataSourcePagingAsync packs it. For example, a call
        /// with (ds, 40, 20) builds {ds, 40, 20}, so index 1 yields start = 40 and index 2 yields
        /// itemCount = 20.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataSourceExecutionsWithoutFilesByDataSourcePaging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null dataSource passes through this cast; the int casts below unbox and would
            // throw if a slot held null or another numeric type.
            ValroDor.TimeSeries.Domain.DataSource dataSource = ((ValroDor.TimeSeries.Domain.DataSource)(inValues[0]));
            int start = ((int)(inValues[1]));
            int itemCount = ((int)(inValues[2]));
            return this.BeginGetDataSourceExecutionsWithoutFilesByDataSourcePaging(dataSource, start, itemCount, callback, asyncState);
        }
        
        private object[] OnEndGetDataSourceExecutionsWithoutFilesByDataSourcePaging(System.IAsyncResult result) {
            // GetDefaultValueForInitialization<int>() returns 0, which the out argument of the End
            // call then overwrites; if the End call throws, no array is built and the error
            // reaches the completed event.
            int totalItems = this.GetDefaultValueForInitialization<int>();
            System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> retVal = this.EndGetDataSourceExecutionsWithoutFilesByDataSourcePaging(out totalItems, result);
            // Two slots, with totalItems at index 0 and the page at index 1. Anything reading
            // Results relies on this order; for example, a reply reporting 57 items with a page of
            // 20 gives Results {57, list of 20}.
            return new object[] {
                    totalItems,
                    retVal};
        }
        
        /// <summary>
        /// Hands the two-slot Results array, together with Error, Cancelled and UserState, to the
        /// paging-specific event args.
        /// </summary>
        private void OnGetDataSourceExecutionsWithoutFilesByDataSourcePagingCompleted(object state) {
            if ((this.GetDataSourceExecutionsWithoutFilesByDataSourcePagingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDataSourceExecutionsWithoutFilesByDataSourcePagingCompleted(this, new GetDataSourceExecutionsWithoutFilesByDataSourcePagingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the paged call with a null user state.
        /// </summary>
        public void GetDataSourceExecutionsWithoutFilesByDataSourcePagingAsync(ValroDor.TimeSeries.Domain.DataSource dataSource, int start, int itemCount) {
            this.GetDataSourceExecutionsWithoutFilesByDataSourcePagingAsync(dataSource, start, itemCount, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the other operations, but here the three inputs travel
        /// through InvokeAsync as an object array rather than as typed parameters.
        /// </summary>
        public void GetDataSourceExecutionsWithoutFilesByDataSourcePagingAsync(ValroDor.TimeSeries.Domain.DataSource dataSource, int start, int itemCount, object userState) {
            if ((this.onBeginGetDataSourceExecutionsWithoutFilesByDataSourcePagingDelegate == null)) {
                this.onBeginGetDataSourceExecutionsWithoutFilesByDataSourcePagingDelegate = new BeginOperationDelegate(this.OnBeginGetDataSourceExecutionsWithoutFilesByDataSourcePaging);
            }
            if ((this.onEndGetDataSourceExecutionsWithoutFilesByDataSourcePagingDelegate == null)) {
                this.onEndGetDataSourceExecutionsWithoutFilesByDataSourcePagingDelegate = new EndOperationDelegate(this.OnEndGetDataSourceExecutionsWithoutFilesByDataSourcePaging);
            }
            if ((this.onGetDataSourceExecutionsWithoutFilesByDataSourcePagingCompletedDelegate == null)) {
                this.onGetDataSourceExecutionsWithoutFilesByDataSourcePagingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourceExecutionsWithoutFilesByDataSourcePagingCompleted);
            }
            // The array order dataSource, start, itemCount must match the indexes that
            // OnBeginGetDataSourceExecutionsWithoutFilesByDataSourcePaging reads; start and
            // itemCount are boxed as int here and unboxed there.
            base.InvokeAsync(this.onBeginGetDataSourceExecutionsWithoutFilesByDataSourcePagingDelegate, new object[] {
                        dataSource,
                        start,
                        itemCount}, this.onEndGetDataSourceExecutionsWithoutFilesByDataSourcePagingDelegate, this.onGetDataSourceExecutionsWithoutFilesByDataSourcePagingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous filtered and paged query over several source ids. All six inputs are
        /// forwarded in order, and unlike the single-source paging call it returns no total count.
        /// </summary>
        public System.Collections.Generic.List<SourceExecutionWithFiles> GetDataSourcesExecutionsWithoutFilesByIdsPaging(System.Collections.Generic.List<long> sourceIds, int start, int itemCount, bool onlyFailed, System.DateTime startTime, System.DateTime end) {
            return base.Channel.GetDataSourcesExecutionsWithoutFilesByIdsPaging(sourceIds, start, itemCount, onlyFailed, startTime, end);
        }
        
        /// <summary>
        /// Begin form carrying the six query inputs plus callback and state;
        /// EndGetDataSourcesExecutionsWithoutFilesByIdsPaging returns the list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSourcesExecutionsWithoutFilesByIdsPaging(System.Collections.Generic.List<long> sourceIds, int start, int itemCount, bool onlyFailed, System.DateTime startTime, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSourcesExecutionsWithoutFilesByIdsPaging(sourceIds, start, itemCount, onlyFailed, startTime, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SourceExecutionWithFiles> EndGetDataSourcesExecutionsWithoutFilesByIdsPaging(System.IAsyncResult result) {
            return base.Channel.EndGetDataSourcesExecutionsWithoutFilesByIdsPaging(result);
        }
        
        /// <summary>
        /// Unpacks six positional slots in the order sourceIds, start, itemCount, onlyFailed,
        /// startTime, end; whoever fills inValues must use exactly this order.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataSourcesExecutionsWithoutFilesByIdsPaging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> sourceIds = ((System.Collections.Generic.List<long>)(inValues[0]));
            int start = ((int)(inValues[1]));
            int itemCount = ((int)(inValues[2]));
            // The bool and DateTime casts unbox, so a null or a value of another type in slots 3
            // to 5 throws here instead of reaching the service.
            bool onlyFailed = ((bool)(inValues[3]));
            System.DateTime startTime = ((System.DateTime)(inValues[4]));
            System.DateTime end = ((System.DateTime)(inValues[5]));
            // startTime and end are passed on as received, including their DateTime Kind; any
            // conversion between local and universal time is left to serialization and the
            // service.
            return this.BeginGetDataSourcesExecutionsWithoutFilesByIdsPaging(sourceIds, start, itemCount, onlyFailed, startTime, end, callback, asyncState);
        }
        
        /// <summary>
        /// Only the returned list goes into the result array, at index 0, because this operation
        /// has no out parameters.
        /// </summary>
        private object[] OnEndGetDataSourcesExecutionsWithoutFilesByIdsPaging(System.IAsyncResult result) {
            System.Collections.Generic.List<SourceExecutionWithFiles> retVal = this.EndGetDataSourcesExecutionsWithoutFilesByIdsPaging(result);
            return new object[] {
                    retVal};
        }
    }
}

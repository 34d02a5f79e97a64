/*
 * Exposes remote data-service operations for data-source executions, their file paths, and data
 * images over a WCF channel, mostly in three calling styles. Synchronous methods forward straight
 * to the channel, and Begin/End pairs forward the asynchronous-pattern calls. Event-based Async
 * methods give ClientBase.InvokeAsync an argument array plus three delegates: a begin adapter that
 * unpacks the array by position, an end adapter that wraps the single return value in a
 * one-element array, and a completion callback. The completion callback raises the operation's
 * Completed event through the synchronization context captured when the Async call started. The
 * three delegates per operation are created on first use and kept in fields for reuse.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System;
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>, ValroDor.Client.Proxy.DataServiceProxy.IDataService {
        
        /// <summary>
        /// Runs as the SendOrPostCallback posted by InvokeAsync for the paged executions query. The
        /// state it receives carries the Results array from the end adapter, any Error, the
        /// Cancelled flag and the caller's UserState.
        /// </summary>
        private void OnGetDataSourcesExecutionsWithoutFilesByIdsPagingCompleted(object state) {
            // With no handler attached, the completed result is dropped; nothing is stored or
            // rethrown here.
            if ((this.GetDataSourcesExecutionsWithoutFilesByIdsPagingCompleted != null)) {
                // InvokeAsync passes its own completion-args type as state, so this cast holds for
                // calls started through the Async method below.
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                // All four values are copied unchanged into the operation-specific event args;
                // those args, not this method, decide how handlers see Results.
                this.GetDataSourcesExecutionsWithoutFilesByIdsPagingCompleted(this, new GetDataSourcesExecutionsWithoutFilesByIdsPagingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers of overlapping calls
        /// cannot tell them apart through UserState.
        /// </summary>
        public void GetDataSourcesExecutionsWithoutFilesByIdsPagingAsync(System.Collections.Generic.List<long> sourceIds, int start, int itemCount, bool onlyFailed, System.DateTime startTime, System.DateTime end) {
            this.GetDataSourcesExecutionsWithoutFilesByIdsPagingAsync(sourceIds, start, itemCount, onlyFailed, startTime, end, null);
        }
        
        /// <summary>
        /// The six arguments are boxed in the order sourceIds, start, itemCount, onlyFailed,
        /// startTime, end. The begin adapter registered here must read them back at indices 0 to 5
        /// in that same order.
        /// </summary>
        public void GetDataSourcesExecutionsWithoutFilesByIdsPagingAsync(System.Collections.Generic.List<long> sourceIds, int start, int itemCount, bool onlyFailed, System.DateTime startTime, System.DateTime end, object userState) {
            // Each adapter delegate is built on the first call and cached in its field, so later
            // calls reuse the same instance instead of allocating a new one.
            if ((this.onBeginGetDataSourcesExecutionsWithoutFilesByIdsPagingDelegate == null)) {
                this.onBeginGetDataSourcesExecutionsWithoutFilesByIdsPagingDelegate = new BeginOperationDelegate(this.OnBeginGetDataSourcesExecutionsWithoutFilesByIdsPaging);
            }
            if ((this.onEndGetDataSourcesExecutionsWithoutFilesByIdsPagingDelegate == null)) {
                this.onEndGetDataSourcesExecutionsWithoutFilesByIdsPagingDelegate = new EndOperationDelegate(this.OnEndGetDataSourcesExecutionsWithoutFilesByIdsPaging);
            }
            if ((this.onGetDataSourcesExecutionsWithoutFilesByIdsPagingCompletedDelegate == null)) {
                this.onGetDataSourcesExecutionsWithoutFilesByIdsPagingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourcesExecutionsWithoutFilesByIdsPagingCompleted);
            }
            // InvokeAsync returns at once. The begin adapter starts the channel call, the end
            // adapter collects the reply, and the completion callback raises
            // GetDataSourcesExecutionsWithoutFilesByIdsPagingCompleted. The int, bool and DateTime
            // arguments are boxed into this array and unboxed again by the adapter.
            base.InvokeAsync(this.onBeginGetDataSourcesExecutionsWithoutFilesByIdsPagingDelegate, new object[] {
                        sourceIds,
                        start,
                        itemCount,
                        onlyFailed,
                        startTime,
                        end}, this.onEndGetDataSourcesExecutionsWithoutFilesByIdsPagingDelegate, this.onGetDataSourcesExecutionsWithoutFilesByIdsPagingCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that waits on the calling thread until the channel returns the execution
        /// count for one data source, or throws.
        /// </summary>
        public int GetTotalNumberOfDataSourceExecutionsByDataSource(ValroDor.TimeSeries.Domain.DataSource dataSource) {
            // base.Channel is the typed channel managed by ClientBase, so faults and communication
            // errors reach the caller here as exceptions.
            return base.Channel.GetTotalNumberOfDataSourceExecutionsByDataSource(dataSource);
        }
        
        /// <summary>
        /// The EditorBrowsable attribute hides this from ordinary IntelliSense listings. Callers
        /// using this form must pass the returned IAsyncResult to
        /// EndGetTotalNumberOfDataSourceExecutionsByDataSource to get the count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTotalNumberOfDataSourceExecutionsByDataSource(ValroDor.TimeSeries.Domain.DataSource dataSource, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTotalNumberOfDataSourceExecutionsByDataSource(dataSource, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from the matching Begin call and blocks until the reply arrives
        /// if the operation has not finished yet.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetTotalNumberOfDataSourceExecutionsByDataSource(System.IAsyncResult result) {
            return base.Channel.EndGetTotalNumberOfDataSourceExecutionsByDataSource(result);
        }
        
        /// <summary>
        /// Begin adapter for InvokeAsync. The Async method puts exactly one element, the
        /// DataSource, into inValues, so index 0 is the only slot read.
        /// </summary>
        private System.IAsyncResult OnBeginGetTotalNumberOfDataSourceExecutionsByDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.TimeSeries.Domain.DataSource dataSource = ((ValroDor.TimeSeries.Domain.DataSource)(inValues[0]));
            // Goes through this class's own Begin method rather than the channel directly, so the
            // asynchronous-pattern and event-based callers share one path.
            return this.BeginGetTotalNumberOfDataSourceExecutionsByDataSource(dataSource, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync carries results as object[], so the int count is boxed into a one-element
        /// array; the typed event args read it from index 0.
        /// </summary>
        private object[] OnEndGetTotalNumberOfDataSourceExecutionsByDataSource(System.IAsyncResult result) {
            int retVal = this.EndGetTotalNumberOfDataSourceExecutionsByDataSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for the count-by-data-source operation; it raises the Completed
        /// event only when a handler is attached.
        /// </summary>
        private void OnGetTotalNumberOfDataSourceExecutionsByDataSourceCompleted(object state) {
            if ((this.GetTotalNumberOfDataSourceExecutionsByDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTotalNumberOfDataSourceExecutionsByDataSourceCompleted(this, new GetTotalNumberOfDataSourceExecutionsByDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null userState.
        /// </summary>
        public void GetTotalNumberOfDataSourceExecutionsByDataSourceAsync(ValroDor.TimeSeries.Domain.DataSource dataSource) {
            this.GetTotalNumberOfDataSourceExecutionsByDataSourceAsync(dataSource, null);
        }
        
        /// <summary>
        /// The DataSource becomes the only inValues entry, which matches what
        /// OnBeginGetTotalNumberOfDataSourceExecutionsByDataSource reads at index 0. The adapters
        /// are created once and then reused.
        /// </summary>
        public void GetTotalNumberOfDataSourceExecutionsByDataSourceAsync(ValroDor.TimeSeries.Domain.DataSource dataSource, object userState) {
            if ((this.onBeginGetTotalNumberOfDataSourceExecutionsByDataSourceDelegate == null)) {
                this.onBeginGetTotalNumberOfDataSourceExecutionsByDataSourceDelegate = new BeginOperationDelegate(this.OnBeginGetTotalNumberOfDataSourceExecutionsByDataSource);
            }
            if ((this.onEndGetTotalNumberOfDataSourceExecutionsByDataSourceDelegate == null)) {
                this.onEndGetTotalNumberOfDataSourceExecutionsByDataSourceDelegate = new EndOperationDelegate(this.OnEndGetTotalNumberOfDataSourceExecutionsByDataSource);
            }
            if ((this.onGetTotalNumberOfDataSourceExecutionsByDataSourceCompletedDelegate == null)) {
                this.onGetTotalNumberOfDataSourceExecutionsByDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTotalNumberOfDataSourceExecutionsByDataSourceCompleted);
            }
            // Queues the call and returns without a value; the count reaches the caller only
            // through GetTotalNumberOfDataSourceExecutionsByDataSourceCompleted.
            base.InvokeAsync(this.onBeginGetTotalNumberOfDataSourceExecutionsByDataSourceDelegate, new object[] {
                        dataSource}, this.onEndGetTotalNumberOfDataSourceExecutionsByDataSourceDelegate, this.onGetTotalNumberOfDataSourceExecutionsByDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous count of executions across several data-source ids. The failure flag and the
        /// startTime to end range are passed to the service unchanged.
        /// </summary>
        public int GetTotalNumberOfDataSourcesExecutionsByIds(System.Collections.Generic.List<long> dataSourcesIDs, bool onlyFailed, System.DateTime startTime, System.DateTime end) {
            return base.Channel.GetTotalNumberOfDataSourcesExecutionsByIds(dataSourcesIDs, onlyFailed, startTime, end);
        }
        
        /// <summary>
        /// The callback and asyncState go straight to the channel. The callback therefore runs on
        /// whatever thread the channel completes on, not on a captured synchronization context as
        /// with the Async form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTotalNumberOfDataSourcesExecutionsByIds(System.Collections.Generic.List<long> dataSourcesIDs, bool onlyFailed, System.DateTime startTime, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTotalNumberOfDataSourcesExecutionsByIds(dataSourcesIDs, onlyFailed, startTime, end, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int count for the IAsyncResult produced by
        /// BeginGetTotalNumberOfDataSourcesExecutionsByIds.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetTotalNumberOfDataSourcesExecutionsByIds(System.IAsyncResult result) {
            return base.Channel.EndGetTotalNumberOfDataSourcesExecutionsByIds(result);
        }
        
        /// <summary>
        /// Unpacks arguments by position. For inValues {ids, true, t1, t2}, index 0 is cast to
        /// List&lt;long&gt;, index 1 is unboxed to bool, and indices 2 and 3 are unboxed to
        /// DateTime. Reordering the array in the Async method would make one of these casts throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetTotalNumberOfDataSourcesExecutionsByIds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> dataSourcesIDs = ((System.Collections.Generic.List<long>)(inValues[0]));
            bool onlyFailed = ((bool)(inValues[1]));
            System.DateTime startTime = ((System.DateTime)(inValues[2]));
            System.DateTime end = ((System.DateTime)(inValues[3]));
            return this.BeginGetTotalNumberOfDataSourcesExecutionsByIds(dataSourcesIDs, onlyFailed, startTime, end, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int count into the single Results slot read by
        /// GetTotalNumberOfDataSourcesExecutionsByIdsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetTotalNumberOfDataSourcesExecutionsByIds(System.IAsyncResult result) {
            int retVal = this.EndGetTotalNumberOfDataSourcesExecutionsByIds(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back after the ids-based count finishes. It forwards Results, Error, Cancelled
        /// and UserState into the operation-specific event args, but only if a handler is attached.
        /// </summary>
        private void OnGetTotalNumberOfDataSourcesExecutionsByIdsCompleted(object state) {
            if ((this.GetTotalNumberOfDataSourcesExecutionsByIdsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTotalNumberOfDataSourcesExecutionsByIdsCompleted(this, new GetTotalNumberOfDataSourcesExecutionsByIdsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetTotalNumberOfDataSourcesExecutionsByIdsAsync(System.Collections.Generic.List<long> dataSourcesIDs, bool onlyFailed, System.DateTime startTime, System.DateTime end) {
            this.GetTotalNumberOfDataSourcesExecutionsByIdsAsync(dataSourcesIDs, onlyFailed, startTime, end, null);
        }
        
        /// <summary>
        /// The four arguments enter inValues in declaration order, which is the order the begin
        /// adapter reads them.
        /// </summary>
        public void GetTotalNumberOfDataSourcesExecutionsByIdsAsync(System.Collections.Generic.List<long> dataSourcesIDs, bool onlyFailed, System.DateTime startTime, System.DateTime end, object userState) {
            if ((this.onBeginGetTotalNumberOfDataSourcesExecutionsByIdsDelegate == null)) {
                this.onBeginGetTotalNumberOfDataSourcesExecutionsByIdsDelegate = new BeginOperationDelegate(this.OnBeginGetTotalNumberOfDataSourcesExecutionsByIds);
            }
            if ((this.onEndGetTotalNumberOfDataSourcesExecutionsByIdsDelegate == null)) {
                this.onEndGetTotalNumberOfDataSourcesExecutionsByIdsDelegate = new EndOperationDelegate(this.OnEndGetTotalNumberOfDataSourcesExecutionsByIds);
            }
            if ((this.onGetTotalNumberOfDataSourcesExecutionsByIdsCompletedDelegate == null)) {
                this.onGetTotalNumberOfDataSourcesExecutionsByIdsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTotalNumberOfDataSourcesExecutionsByIdsCompleted);
            }
            // The order of this array must match
            // OnBeginGetTotalNumberOfDataSourcesExecutionsByIds: dataSourcesIDs at 0, onlyFailed
            // at 1, startTime at 2, end at 3. Adding a parameter means changing both places.
            base.InvokeAsync(this.onBeginGetTotalNumberOfDataSourcesExecutionsByIdsDelegate, new object[] {
                        dataSourcesIDs,
                        onlyFailed,
                        startTime,
                        end}, this.onEndGetTotalNumberOfDataSourcesExecutionsByIdsDelegate, this.onGetTotalNumberOfDataSourcesExecutionsByIdsCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous fetch of the execution records for one data source; the list is whatever the
        /// channel deserializes from the reply.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> GetDataSourceExecutionsWithoutFilesByDataSource(ValroDor.TimeSeries.Domain.DataSource dataSource) {
            return base.Channel.GetDataSourceExecutionsWithoutFilesByDataSource(dataSource);
        }
        
        /// <summary>
        /// Starts the asynchronous-pattern fetch of the executions list; pair it with
        /// EndGetDataSourceExecutionsWithoutFilesByDataSource on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSourceExecutionsWithoutFilesByDataSource(ValroDor.TimeSeries.Domain.DataSource dataSource, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSourceExecutionsWithoutFilesByDataSource(dataSource, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> EndGetDataSourceExecutionsWithoutFilesByDataSource(System.IAsyncResult result) {
            return base.Channel.EndGetDataSourceExecutionsWithoutFilesByDataSource(result);
        }
        
        /// <summary>
        /// Begin adapter that casts the single DataSource argument at index 0 back to its type
        /// before starting the call.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataSourceExecutionsWithoutFilesByDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.TimeSeries.Domain.DataSource dataSource = ((ValroDor.TimeSeries.Domain.DataSource)(inValues[0]));
            return this.BeginGetDataSourceExecutionsWithoutFilesByDataSource(dataSource, callback, asyncState);
        }
        
        /// <summary>
        /// The returned list, even an empty one, becomes the only element of the Results array
        /// handed to the completion callback.
        /// </summary>
        private object[] OnEndGetDataSourceExecutionsWithoutFilesByDataSource(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> retVal = this.EndGetDataSourceExecutionsWithoutFilesByDataSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetDataSourceExecutionsWithoutFilesByDataSourceCompleted; with no handler
        /// attached, the fetched list is discarded.
        /// </summary>
        private void OnGetDataSourceExecutionsWithoutFilesByDataSourceCompleted(object state) {
            if ((this.GetDataSourceExecutionsWithoutFilesByDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataSourceExecutionsWithoutFilesByDataSourceCompleted(this, new GetDataSourceExecutionsWithoutFilesByDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDataSourceExecutionsWithoutFilesByDataSourceAsync(ValroDor.TimeSeries.Domain.DataSource dataSource) {
            this.GetDataSourceExecutionsWithoutFilesByDataSourceAsync(dataSource, null);
        }
        
        /// <summary>
        /// Creates the three adapters on first use, then queues the call with the data source as
        /// the only argument.
        /// </summary>
        public void GetDataSourceExecutionsWithoutFilesByDataSourceAsync(ValroDor.TimeSeries.Domain.DataSource dataSource, object userState) {
            if ((this.onBeginGetDataSourceExecutionsWithoutFilesByDataSourceDelegate == null)) {
                this.onBeginGetDataSourceExecutionsWithoutFilesByDataSourceDelegate = new BeginOperationDelegate(this.OnBeginGetDataSourceExecutionsWithoutFilesByDataSource);
            }
            if ((this.onEndGetDataSourceExecutionsWithoutFilesByDataSourceDelegate == null)) {
                this.onEndGetDataSourceExecutionsWithoutFilesByDataSourceDelegate = new EndOperationDelegate(this.OnEndGetDataSourceExecutionsWithoutFilesByDataSource);
            }
            if ((this.onGetDataSourceExecutionsWithoutFilesByDataSourceCompletedDelegate == null)) {
                this.onGetDataSourceExecutionsWithoutFilesByDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourceExecutionsWithoutFilesByDataSourceCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataSourceExecutionsWithoutFilesByDataSourceDelegate, new object[] {
                        dataSource}, this.onEndGetDataSourceExecutionsWithoutFilesByDataSourceDelegate, this.onGetDataSourceExecutionsWithoutFilesByDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Asks the service for the file paths of one execution. It passes the whole execution
        /// object rather than an id, so the channel serializes that object into the request.
        /// </summary>
        public System.Collections.Generic.List<string> GetFilePathsByDataSourceExecution(ValroDor.DataSources.Base.Domain.DataSourceExecution dataSourceExecution) {
            return base.Channel.GetFilePathsByDataSourceExecution(dataSourceExecution);
        }
        
        /// <summary>
        /// Asynchronous-pattern start of the file-path lookup; complete it with
        /// EndGetFilePathsByDataSourceExecution.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFilePathsByDataSourceExecution(ValroDor.DataSources.Base.Domain.DataSourceExecution dataSourceExecution, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFilePathsByDataSourceExecution(dataSourceExecution, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetFilePathsByDataSourceExecution(System.IAsyncResult result) {
            return base.Channel.EndGetFilePathsByDataSourceExecution(result);
        }
        
        /// <summary>
        /// Casts index 0 back to DataSourceExecution; the Async method puts nothing else in the
        /// array.
        /// </summary>
        private System.IAsyncResult OnBeginGetFilePathsByDataSourceExecution(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.DataSources.Base.Domain.DataSourceExecution dataSourceExecution = ((ValroDor.DataSources.Base.Domain.DataSourceExecution)(inValues[0]));
            return this.BeginGetFilePathsByDataSourceExecution(dataSourceExecution, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the List&lt;string&gt; of paths as the single Results element.
        /// </summary>
        private object[] OnEndGetFilePathsByDataSourceExecution(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetFilePathsByDataSourceExecution(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that raises GetFilePathsByDataSourceExecutionCompleted with the path
        /// list, error, cancellation flag and user state.
        /// </summary>
        private void OnGetFilePathsByDataSourceExecutionCompleted(object state) {
            if ((this.GetFilePathsByDataSourceExecutionCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFilePathsByDataSourceExecutionCompleted(this, new GetFilePathsByDataSourceExecutionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFilePathsByDataSourceExecutionAsync(ValroDor.DataSources.Base.Domain.DataSourceExecution dataSourceExecution) {
            this.GetFilePathsByDataSourceExecutionAsync(dataSourceExecution, null);
        }
        
        /// <summary>
        /// Each call starts its own channel request, so several lookups can be in flight at once. A
        /// distinct userState per call lets handlers match replies to requests.
        /// </summary>
        public void GetFilePathsByDataSourceExecutionAsync(ValroDor.DataSources.Base.Domain.DataSourceExecution dataSourceExecution, object userState) {
            if ((this.onBeginGetFilePathsByDataSourceExecutionDelegate == null)) {
                this.onBeginGetFilePathsByDataSourceExecutionDelegate = new BeginOperationDelegate(this.OnBeginGetFilePathsByDataSourceExecution);
            }
            if ((this.onEndGetFilePathsByDataSourceExecutionDelegate == null)) {
                this.onEndGetFilePathsByDataSourceExecutionDelegate = new EndOperationDelegate(this.OnEndGetFilePathsByDataSourceExecution);
            }
            if ((this.onGetFilePathsByDataSourceExecutionCompletedDelegate == null)) {
                this.onGetFilePathsByDataSourceExecutionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFilePathsByDataSourceExecutionCompleted);
            }
            base.InvokeAsync(this.onBeginGetFilePathsByDataSourceExecutionDelegate, new object[] {
                        dataSourceExecution}, this.onEndGetFilePathsByDataSourceExecutionDelegate, this.onGetFilePathsByDataSourceExecutionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Parameterless synchronous query for the data sources the service reports as having data
        /// images.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetDataSourcesWithDataImages() {
            return base.Channel.GetDataSourcesWithDataImages();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSourcesWithDataImages(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSourcesWithDataImages(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetDataSourcesWithDataImages(System.IAsyncResult result) {
            return base.Channel.EndGetDataSourcesWithDataImages(result);
        }
        
        /// <summary>
        /// The operation takes no arguments, so inValues is never read here; this is why the Async
        /// method can pass null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataSourcesWithDataImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetDataSourcesWithDataImages(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the data-source list as the single Results element.
        /// </summary>
        private object[] OnEndGetDataSourcesWithDataImages(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> retVal = this.EndGetDataSourcesWithDataImages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetDataSourcesWithDataImagesCompleted only when a handler is subscribed.
        /// </summary>
        private void OnGetDataSourcesWithDataImagesCompleted(object state) {
            if ((this.GetDataSourcesWithDataImagesCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataSourcesWithDataImagesCompleted(this, new GetDataSourcesWithDataImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataSourcesWithDataImagesAsync() {
            this.GetDataSourcesWithDataImagesAsync(null);
        }
        
        /// <summary>
        /// Passes null instead of an argument array, since the begin adapter reads nothing from it.
        /// </summary>
        public void GetDataSourcesWithDataImagesAsync(object userState) {
            if ((this.onBeginGetDataSourcesWithDataImagesDelegate == null)) {
                this.onBeginGetDataSourcesWithDataImagesDelegate = new BeginOperationDelegate(this.OnBeginGetDataSourcesWithDataImages);
            }
            if ((this.onEndGetDataSourcesWithDataImagesDelegate == null)) {
                this.onEndGetDataSourcesWithDataImagesDelegate = new EndOperationDelegate(this.OnEndGetDataSourcesWithDataImages);
            }
            if ((this.onGetDataSourcesWithDataImagesCompletedDelegate == null)) {
                this.onGetDataSourcesWithDataImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourcesWithDataImagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataSourcesWithDataImagesDelegate, null, this.onEndGetDataSourcesWithDataImagesDelegate, this.onGetDataSourcesWithDataImagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous lookup of the image groups belonging to one source id.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DataImageGroup> GetImageGroupsFromSource(long sourceID) {
            return base.Channel.GetImageGroupsFromSource(sourceID);
        }
        
        /// <summary>
        /// Asynchronous-pattern start of the image-group lookup; the result comes from
        /// EndGetImageGroupsFromSource.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetImageGroupsFromSource(long sourceID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageGroupsFromSource(sourceID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DataImageGroup> EndGetImageGroupsFromSource(System.IAsyncResult result) {
            return base.Channel.EndGetImageGroupsFromSource(result);
        }
        
        /// <summary>
        /// Unboxes index 0 as long. A boxed int would throw here, but the Async method's long
        /// parameter ensures a long is boxed.
        /// </summary>
        private System.IAsyncResult OnBeginGetImageGroupsFromSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long sourceID = ((long)(inValues[0]));
            return this.BeginGetImageGroupsFromSource(sourceID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list of image groups as the single Results element.
        /// </summary>
        private object[] OnEndGetImageGroupsFromSource(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DataImageGroup> retVal = this.EndGetImageGroupsFromSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that raises GetImageGroupsFromSourceCompleted when handled.
        /// </summary>
        private void OnGetImageGroupsFromSourceCompleted(object state) {
            if ((this.GetImageGroupsFromSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetImageGroupsFromSourceCompleted(this, new GetImageGroupsFromSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImageGroupsFromSourceAsync(long sourceID) {
            this.GetImageGroupsFromSourceAsync(sourceID, null);
        }
        
        /// <summary>
        /// sourceID is boxed as a long into the argument array, matching the unbox in the begin
        /// adapter.
        /// </summary>
        public void GetImageGroupsFromSourceAsync(long sourceID, object userState) {
            if ((this.onBeginGetImageGroupsFromSourceDelegate == null)) {
                this.onBeginGetImageGroupsFromSourceDelegate = new BeginOperationDelegate(this.OnBeginGetImageGroupsFromSource);
            }
            if ((this.onEndGetImageGroupsFromSourceDelegate == null)) {
                this.onEndGetImageGroupsFromSourceDelegate = new EndOperationDelegate(this.OnEndGetImageGroupsFromSource);
            }
            if ((this.onGetImageGroupsFromSourceCompletedDelegate == null)) {
                this.onGetImageGroupsFromSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageGroupsFromSourceCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageGroupsFromSourceDelegate, new object[] {
                        sourceID}, this.onEndGetImageGroupsFromSourceDelegate, this.onGetImageGroupsFromSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous query for the date images of one group between startDate and endDate. The
        /// range is sent as given, with no check here that startDate comes before endDate.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DateImage> GetDateImages(long groupID, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetDateImages(groupID, startDate, endDate);
        }
        
        /// <summary>
        /// Asynchronous-pattern start of the date-image query; all three arguments go to the
        /// channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDateImages(long groupID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDateImages(groupID, startDate, endDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DateImage> EndGetDateImages(System.IAsyncResult result) {
            return base.Channel.EndGetDateImages(result);
        }
        
        /// <summary>
        /// Three positional reads, groupID at 0, startDate at 1 and endDate at 2, mirroring the
        /// array built in GetDateImagesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetDateImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long groupID = ((long)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetDateImages(groupID, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the date-image list as the single Results element for
        /// GetDateImagesCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetDateImages(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DateImage> retVal = this.EndGetDateImages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for the date-image query; without a subscriber the result is
        /// dropped.
        /// </summary>
        private void OnGetDateImagesCompleted(object state) {
            if ((this.GetDateImagesCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDateImagesCompleted(this, new GetDateImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDateImagesAsync(long groupID, System.DateTime startDate, System.DateTime endDate) {
            this.GetDateImagesAsync(groupID, startDate, endDate, null);
        }
        
        /// <summary>
        /// Caches the three adapters on first use, then queues the call with its three arguments.
        /// </summary>
        public void GetDateImagesAsync(long groupID, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginGetDateImagesDelegate == null)) {
                this.onBeginGetDateImagesDelegate = new BeginOperationDelegate(this.OnBeginGetDateImages);
            }
            if ((this.onEndGetDateImagesDelegate == null)) {
                this.onEndGetDateImagesDelegate = new EndOperationDelegate(this.OnEndGetDateImages);
            }
            if ((this.onGetDateImagesCompletedDelegate == null)) {
                this.onGetDateImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDateImagesCompleted);
            }
            // The order groupID, startDate, endDate must stay aligned with OnBeginGetDateImages,
            // because both DateTime values unbox the same way. Swapping them would not throw; it
            // would silently reverse the range.
            base.InvokeAsync(this.onBeginGetDateImagesDelegate, new object[] {
                        groupID,
                        startDate,
                        endDate}, this.onEndGetDateImagesDelegate, this.onGetDateImagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the raw image bytes for one id exactly as the channel delivers them; the proxy
        /// does no decoding or checking.
        /// </summary>
        public byte[] GetImageById(long id) {
            return base.Channel.GetImageById(id);
        }
        
        /// <summary>
        /// Asynchronous-pattern start of the image download; the bytes come from EndGetImageById.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetImageById(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageById(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndGetImageById(System.IAsyncResult result) {
            return base.Channel.EndGetImageById(result);
        }
        
        /// <summary>
        /// Unboxes the long id from index 0 before starting the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginGetImageById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            return this.BeginGetImageById(id, callback, asyncState);
        }
        
        /// <summary>
        /// The whole byte array is held as the single Results element, so the full payload is in
        /// memory when handlers run.
        /// </summary>
        private object[] OnEndGetImageById(System.IAsyncResult result) {
            byte[] retVal = this.EndGetImageById(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetImageByIdCompleted with the image bytes, or with the error if the call failed.
        /// </summary>
        private void OnGetImageByIdCompleted(object state) {
            if ((this.GetImageByIdCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetImageByIdCompleted(this, new GetImageByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the userState overload with null, like the other single-argument
        /// convenience forms.
        /// </summary>
        public void GetImageByIdAsync(long id) {
            this.GetImageByIdAsync(id, null);
        }
    }
}

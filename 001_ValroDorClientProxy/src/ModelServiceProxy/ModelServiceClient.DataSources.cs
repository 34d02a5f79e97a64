/*
 * Forwards a group of data-source operations of the model service to the channel, each in up to
 * three forms: a blocking call, a Begin/End pair, and an event-based Async method. An Async method
 * packs its arguments into an object array and hands ClientBase.InvokeAsync three cached
 * delegates. InvokeAsync calls the begin adapter, which unpacks the array in the same order and
 * calls the Begin method. It then calls the end adapter, which calls the End method and wraps any
 * return value in a one-element array. Finally it posts the completion callback, which raises the
 * operation's Completed event with typed arguments. The adapter delegates live in fields, are
 * built on first use, and are reused by every later call.
 */
namespace ValroDor.Client.Proxy.ModelServiceProxy {
    using System;
    
    
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>, ValroDor.Client.Proxy.ModelServiceProxy.IModelService {
        
        /// <summary>
        /// InvokeAsync posts this callback through the synchronization context captured when
        /// GetOPCSignalsAsync was called. With no handler attached, the outcome, including any
        /// error, is silently dropped.
        /// </summary>
        private void OnGetOPCSignalsCompleted(object state) {
            if ((this.getOPCSignalsCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs that InvokeAsync
                // built, so the cast holds for every call that arrives through
                // onGetOPCSignalsCompletedDelegate.
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array from the end adapter, so
                // GetOPCSignalsCompletedEventArgs.Result reads the signal list from element 0.
                // Reading it rethrows e.Error if the call failed.
                this.getOPCSignalsCompleted(this, new GetOPCSignalsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell apart concurrent calls started through
        /// this overload.
        /// </summary>
        public void GetOPCSignalsAsync(string opcHost, string opcServer) {
            this.GetOPCSignalsAsync(opcHost, opcServer, null);
        }
        
        public void GetOPCSignalsAsync(string opcHost, string opcServer, object userState) {
            // Each of the three delegates is created on the first call and then kept, so later
            // calls allocate only the argument array.
            if ((this.onBeginGetOPCSignalsDelegate == null)) {
                this.onBeginGetOPCSignalsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginGetOPCSignals);
            }
            if ((this.onEndGetOPCSignalsDelegate == null)) {
                this.onEndGetOPCSignalsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndGetOPCSignals);
            }
            if ((this.onGetOPCSignalsCompletedDelegate == null)) {
                this.onGetOPCSignalsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOPCSignalsCompleted);
            }
            // The array order opcHost, opcServer must match the indexes that OnBeginGetOPCSignals
            // reads. The method returns at once; the result arrives only through the completion
            // event.
            this.InvokeAsync(this.onBeginGetOPCSignalsDelegate, new object[] {
                        opcHost,
                        opcServer}, this.onEndGetOPCSignalsDelegate, this.onGetOPCSignalsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call straight on the channel. A service fault is thrown to the caller here
        /// instead of being carried in event arguments.
        /// </summary>
        public void BatchImportOPC(ValroDor.Operational.Domain.OPC.OPCSource source, System.DateTime start, System.DateTime end) {
            base.Channel.BatchImportOPC(source, start, end);
        }
        
        /// <summary>
        /// Starts the call without blocking. callback and asyncState go to the channel unchanged,
        /// and the returned IAsyncResult must later be passed to EndBatchImportOPC.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBatchImportOPC(ValroDor.Operational.Domain.OPC.OPCSource source, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBatchImportOPC(source, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndBatchImportOPC(System.IAsyncResult result) {
            base.Channel.EndBatchImportOPC(result);
        }
        
        /// <summary>
        /// Unpacks the array built in BatchImportOPCAsync. For a call BatchImportOPCAsync(src, t1,
        /// t2) the array is {src, t1, t2}: index 0 is cast to OPCSource, and indexes 1 and 2 are
        /// unboxed to DateTime. Reordering either side would throw InvalidCastException here.
        /// </summary>
        private System.IAsyncResult OnBeginBatchImportOPC(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Operational.Domain.OPC.OPCSource source = ((ValroDor.Operational.Domain.OPC.OPCSource)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            return this.BeginBatchImportOPC(source, start, end, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so null is returned as the result array. End is still
        /// called so that a failure reaches InvokeAsync and becomes e.Error.
        /// </summary>
        private object[] OnEndBatchImportOPC(System.IAsyncResult result) {
            this.EndBatchImportOPC(result);
            return null;
        }
        
        private void OnBatchImportOPCCompleted(object state) {
            if ((this.batchImportOPCCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // Without a return value, plain AsyncCompletedEventArgs suffice, and only Error,
                // Cancelled and UserState reach the handler.
                this.batchImportOPCCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void BatchImportOPCAsync(ValroDor.Operational.Domain.OPC.OPCSource source, System.DateTime start, System.DateTime end) {
            this.BatchImportOPCAsync(source, start, end, null);
        }
        
        /// <summary>
        /// Same lazy setup as the other Async methods. The begin, end and completion delegates for
        /// BatchImportOPC are built once and then shared.
        /// </summary>
        public void BatchImportOPCAsync(ValroDor.Operational.Domain.OPC.OPCSource source, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginBatchImportOPCDelegate == null)) {
                this.onBeginBatchImportOPCDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginBatchImportOPC);
            }
            if ((this.onEndBatchImportOPCDelegate == null)) {
                this.onEndBatchImportOPCDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndBatchImportOPC);
            }
            if ((this.onBatchImportOPCCompletedDelegate == null)) {
                this.onBatchImportOPCCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBatchImportOPCCompleted);
            }
            // start and end are boxed into the array here and unboxed by OnBeginBatchImportOPC.
            this.InvokeAsync(this.onBeginBatchImportOPCDelegate, new object[] {
                        source,
                        start,
                        end}, this.onEndBatchImportOPCDelegate, this.onBatchImportOPCCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call; nothing is returned, and failures come back as exceptions.
        /// </summary>
        public void CreateModelSource(UploadModelExistingFile source) {
            base.Channel.CreateModelSource(source);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateModelSource(UploadModelExistingFile source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateModelSource(source, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateModelSource(System.IAsyncResult result) {
            base.Channel.EndCreateModelSource(result);
        }
        
        private System.IAsyncResult OnBeginCreateModelSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the only argument, put there by CreateModelSourceAsync.
            UploadModelExistingFile source = ((UploadModelExistingFile)(inValues[0]));
            return this.BeginCreateModelSource(source, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing to return, so the result array is null; the End call is kept so that errors
        /// reach the completion.
        /// </summary>
        private object[] OnEndCreateModelSource(System.IAsyncResult result) {
            this.EndCreateModelSource(result);
            return null;
        }
        
        /// <summary>
        /// Raises createModelSourceCompleted on the captured context, passing only error,
        /// cancellation and userState.
        /// </summary>
        private void OnCreateModelSourceCompleted(object state) {
            if ((this.createModelSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.createModelSourceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateModelSourceAsync(UploadModelExistingFile source) {
            this.CreateModelSourceAsync(source, null);
        }
        
        /// <summary>
        /// Builds the three delegates on first use, then starts the call and returns without
        /// waiting.
        /// </summary>
        public void CreateModelSourceAsync(UploadModelExistingFile source, object userState) {
            if ((this.onBeginCreateModelSourceDelegate == null)) {
                this.onBeginCreateModelSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginCreateModelSource);
            }
            if ((this.onEndCreateModelSourceDelegate == null)) {
                this.onEndCreateModelSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndCreateModelSource);
            }
            if ((this.onCreateModelSourceCompletedDelegate == null)) {
                this.onCreateModelSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateModelSourceCompleted);
            }
            // Packs the single argument; OnBeginCreateModelSource reads it back from index 0.
            this.InvokeAsync(this.onBeginCreateModelSourceDelegate, new object[] {
                        source}, this.onEndCreateModelSourceDelegate, this.onCreateModelSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete by id; the call has no return value.
        /// </summary>
        public void DeleteDataSource(long sourceID) {
            base.Channel.DeleteDataSource(sourceID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteDataSource(long sourceID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteDataSource(sourceID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteDataSource(System.IAsyncResult result) {
            base.Channel.EndDeleteDataSource(result);
        }
        
        private System.IAsyncResult OnBeginDeleteDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxes index 0 as long. DeleteDataSourceAsync takes a long parameter, so the boxed
            // value always has that exact type.
            long sourceID = ((long)(inValues[0]));
            return this.BeginDeleteDataSource(sourceID, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation: returns null after End so that only errors and cancellation reach the
        /// completion.
        /// </summary>
        private object[] OnEndDeleteDataSource(System.IAsyncResult result) {
            this.EndDeleteDataSource(result);
            return null;
        }
        
        /// <summary>
        /// With no handler attached, the result of the delete is dropped, including any error.
        /// </summary>
        private void OnDeleteDataSourceCompleted(object state) {
            if ((this.deleteDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteDataSourceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteDataSourceAsync(long sourceID) {
            this.DeleteDataSourceAsync(sourceID, null);
        }
        
        /// <summary>
        /// The delegates are cached in fields on first use; the call is then queued through
        /// InvokeAsync with the boxed id.
        /// </summary>
        public void DeleteDataSourceAsync(long sourceID, object userState) {
            if ((this.onBeginDeleteDataSourceDelegate == null)) {
                this.onBeginDeleteDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginDeleteDataSource);
            }
            if ((this.onEndDeleteDataSourceDelegate == null)) {
                this.onEndDeleteDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndDeleteDataSource);
            }
            if ((this.onDeleteDataSourceCompletedDelegate == null)) {
                this.onDeleteDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteDataSourceCompleted);
            }
            // The id is boxed into the one-element argument array here.
            this.InvokeAsync(this.onBeginDeleteDataSourceDelegate, new object[] {
                        sourceID}, this.onEndDeleteDataSourceDelegate, this.onDeleteDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: returns the string the service sends back for the new cyclic series.
        /// </summary>
        public string CreateCyclicTimeSeries(string dataSourceName, ValroDor.TimeSeries.Domain.CyclicTimeSerie cts, System.Collections.Generic.List<ValroDor.TimeSeries.Domain.CyclicTSValues> values) {
            return base.Channel.CreateCyclicTimeSeries(dataSourceName, cts, values);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateCyclicTimeSeries(string dataSourceName, ValroDor.TimeSeries.Domain.CyclicTimeSerie cts, System.Collections.Generic.List<ValroDor.TimeSeries.Domain.CyclicTSValues> values, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateCyclicTimeSeries(dataSourceName, cts, values, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateCyclicTimeSeries(System.IAsyncResult result) {
            return base.Channel.EndCreateCyclicTimeSeries(result);
        }
        
        /// <summary>
        /// Reads the three arguments back at indexes 0 to 2, in the order
        /// CreateCyclicTimeSeriesAsync packed them. The values list is passed by reference, not
        /// copied.
        /// </summary>
        private System.IAsyncResult OnBeginCreateCyclicTimeSeries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string dataSourceName = ((string)(inValues[0]));
            ValroDor.TimeSeries.Domain.CyclicTimeSerie cts = ((ValroDor.TimeSeries.Domain.CyclicTimeSerie)(inValues[1]));
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.CyclicTSValues> values = ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.CyclicTSValues>)(inValues[2]));
            return this.BeginCreateCyclicTimeSeries(dataSourceName, cts, values, callback, asyncState);
        }
        
        /// <summary>
        /// The returned string becomes element 0 of the result array, which
        /// CreateCyclicTimeSeriesCompletedEventArgs.Result later reads.
        /// </summary>
        private object[] OnEndCreateCyclicTimeSeries(System.IAsyncResult result) {
            string retVal = this.EndCreateCyclicTimeSeries(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards e.Results unchanged. If the call failed, reading Result on the event arguments
        /// throws instead of returning a string.
        /// </summary>
        private void OnCreateCyclicTimeSeriesCompleted(object state) {
            if ((this.createCyclicTimeSeriesCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.createCyclicTimeSeriesCompleted(this, new CreateCyclicTimeSeriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateCyclicTimeSeriesAsync(string dataSourceName, ValroDor.TimeSeries.Domain.CyclicTimeSerie cts, System.Collections.Generic.List<ValroDor.TimeSeries.Domain.CyclicTSValues> values) {
            this.CreateCyclicTimeSeriesAsync(dataSourceName, cts, values, null);
        }
        
        /// <summary>
        /// Lazy delegate setup, then an InvokeAsync call that returns immediately.
        /// </summary>
        public void CreateCyclicTimeSeriesAsync(string dataSourceName, ValroDor.TimeSeries.Domain.CyclicTimeSerie cts, System.Collections.Generic.List<ValroDor.TimeSeries.Domain.CyclicTSValues> values, object userState) {
            if ((this.onBeginCreateCyclicTimeSeriesDelegate == null)) {
                this.onBeginCreateCyclicTimeSeriesDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginCreateCyclicTimeSeries);
            }
            if ((this.onEndCreateCyclicTimeSeriesDelegate == null)) {
                this.onEndCreateCyclicTimeSeriesDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndCreateCyclicTimeSeries);
            }
            if ((this.onCreateCyclicTimeSeriesCompletedDelegate == null)) {
                this.onCreateCyclicTimeSeriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateCyclicTimeSeriesCompleted);
            }
            // Order dataSourceName, cts, values matches the indexes in
            // OnBeginCreateCyclicTimeSeries.
            this.InvokeAsync(this.onBeginCreateCyclicTimeSeriesDelegate, new object[] {
                        dataSourceName,
                        cts,
                        values}, this.onEndCreateCyclicTimeSeriesDelegate, this.onCreateCyclicTimeSeriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the connection string to the service as given and returns the service's list of
        /// names.
        /// </summary>
        public System.Collections.Generic.List<string> GetDataBaseTables(string connectionString) {
            return base.Channel.GetDataBaseTables(connectionString);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataBaseTables(string connectionString, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataBaseTables(connectionString, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetDataBaseTables(System.IAsyncResult result) {
            return base.Channel.EndGetDataBaseTables(result);
        }
        
        /// <summary>
        /// The connection string is the only argument, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataBaseTables(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string connectionString = ((string)(inValues[0]));
            return this.BeginGetDataBaseTables(connectionString, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list as element 0 so that GetDataBaseTablesCompletedEventArgs.Result can
        /// return it.
        /// </summary>
        private object[] OnEndGetDataBaseTables(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetDataBaseTables(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds typed event arguments from e.Results; handlers read the table list through
        /// Result.
        /// </summary>
        private void OnGetDataBaseTablesCompleted(object state) {
            if ((this.getDataBaseTablesCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.getDataBaseTablesCompleted(this, new GetDataBaseTablesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataBaseTablesAsync(string connectionString) {
            this.GetDataBaseTablesAsync(connectionString, null);
        }
        
        /// <summary>
        /// The delegates are made once; later calls only build the argument array.
        /// </summary>
        public void GetDataBaseTablesAsync(string connectionString, object userState) {
            if ((this.onBeginGetDataBaseTablesDelegate == null)) {
                this.onBeginGetDataBaseTablesDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginGetDataBaseTables);
            }
            if ((this.onEndGetDataBaseTablesDelegate == null)) {
                this.onEndGetDataBaseTablesDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndGetDataBaseTables);
            }
            if ((this.onGetDataBaseTablesCompletedDelegate == null)) {
                this.onGetDataBaseTablesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataBaseTablesCompleted);
            }
            // Single-element argument array, read back at index 0.
            this.InvokeAsync(this.onBeginGetDataBaseTablesDelegate, new object[] {
                        connectionString}, this.onEndGetDataBaseTablesDelegate, this.onGetDataBaseTablesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with two string arguments; the column list comes back directly.
        /// </summary>
        public System.Collections.Generic.List<string> GetDataTableColumns(string connectionString, string table) {
            return base.Channel.GetDataTableColumns(connectionString, table);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataTableColumns(string connectionString, string table, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataTableColumns(connectionString, table, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetDataTableColumns(System.IAsyncResult result) {
            return base.Channel.EndGetDataTableColumns(result);
        }
        
        private System.IAsyncResult OnBeginGetDataTableColumns(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the connection string and index 1 the table name, matching the array
            // built in GetDataTableColumnsAsync.
            string connectionString = ((string)(inValues[0]));
            string table = ((string)(inValues[1]));
            return this.BeginGetDataTableColumns(connectionString, table, callback, asyncState);
        }
        
        /// <summary>
        /// The list becomes the single entry of the result array, read later through
        /// GetDataTableColumnsCompletedEventArgs.Result.
        /// </summary>
        private object[] OnEndGetDataTableColumns(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetDataTableColumns(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted on the captured context; it is skipped when nothing has subscribed.
        /// </summary>
        private void OnGetDataTableColumnsCompleted(object state) {
            if ((this.getDataTableColumnsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.getDataTableColumnsCompleted(this, new GetDataTableColumnsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataTableColumnsAsync(string connectionString, string table) {
            this.GetDataTableColumnsAsync(connectionString, table, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use and starts the call with the two strings.
        /// </summary>
        public void GetDataTableColumnsAsync(string connectionString, string table, object userState) {
            if ((this.onBeginGetDataTableColumnsDelegate == null)) {
                this.onBeginGetDataTableColumnsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginGetDataTableColumns);
            }
            if ((this.onEndGetDataTableColumnsDelegate == null)) {
                this.onEndGetDataTableColumnsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndGetDataTableColumns);
            }
            if ((this.onGetDataTableColumnsCompletedDelegate == null)) {
                this.onGetDataTableColumnsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataTableColumnsCompleted);
            }
            // connectionString first, then table: swapping them here would swap them at the
            // service, since both are strings and no cast would fail.
            this.InvokeAsync(this.onBeginGetDataTableColumnsDelegate, new object[] {
                        connectionString,
                        table}, this.onEndGetDataTableColumnsDelegate, this.onGetDataTableColumnsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call taking three strings: connection string, table name and signal column.
        /// </summary>
        public System.Collections.Generic.List<string> GetDataBaseSignals(string connectionString, string tableName, string signalColumn) {
            return base.Channel.GetDataBaseSignals(connectionString, tableName, signalColumn);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataBaseSignals(string connectionString, string tableName, string signalColumn, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataBaseSignals(connectionString, tableName, signalColumn, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetDataBaseSignals(System.IAsyncResult result) {
            return base.Channel.EndGetDataBaseSignals(result);
        }
        
        private System.IAsyncResult OnBeginGetDataBaseSignals(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0, 1 and 2 hold connectionString, tableName and signalColumn. All three are
            // strings, so a wrong order would pass silently rather than throw.
            string connectionString = ((string)(inValues[0]));
            string tableName = ((string)(inValues[1]));
            string signalColumn = ((string)(inValues[2]));
            return this.BeginGetDataBaseSignals(connectionString, tableName, signalColumn, callback, asyncState);
        }
        
        /// <summary>
        /// The returned list is placed at index 0 of the result array.
        /// </summary>
        private object[] OnEndGetDataBaseSignals(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetDataBaseSignals(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands e.Results to GetDataBaseSignalsCompletedEventArgs; errors are raised only when a
        /// handler reads Result.
        /// </summary>
        private void OnGetDataBaseSignalsCompleted(object state) {
            if ((this.getDataBaseSignalsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.getDataBaseSignalsCompleted(this, new GetDataBaseSignalsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataBaseSignalsAsync(string connectionString, string tableName, string signalColumn) {
            this.GetDataBaseSignalsAsync(connectionString, tableName, signalColumn, null);
        }
        
        /// <summary>
        /// Same lazy setup; the first call builds the delegates that all later calls reuse.
        /// </summary>
        public void GetDataBaseSignalsAsync(string connectionString, string tableName, string signalColumn, object userState) {
            if ((this.onBeginGetDataBaseSignalsDelegate == null)) {
                this.onBeginGetDataBaseSignalsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginGetDataBaseSignals);
            }
            if ((this.onEndGetDataBaseSignalsDelegate == null)) {
                this.onEndGetDataBaseSignalsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndGetDataBaseSignals);
            }
            if ((this.onGetDataBaseSignalsCompletedDelegate == null)) {
                this.onGetDataBaseSignalsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataBaseSignalsCompleted);
            }
            // Packs the three strings in the order OnBeginGetDataBaseSignals reads them.
            this.InvokeAsync(this.onBeginGetDataBaseSignalsDelegate, new object[] {
                        connectionString,
                        tableName,
                        signalColumn}, this.onEndGetDataBaseSignalsDelegate, this.onGetDataBaseSignalsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call; returns the string the service produces for the new OPC source.
        /// </summary>
        public string CreateOPCDataSource(ValroDor.Operational.Domain.OPC.OPCSource opcSource, System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSensorMapping> sensors) {
            return base.Channel.CreateOPCDataSource(opcSource, sensors);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateOPCDataSource(ValroDor.Operational.Domain.OPC.OPCSource opcSource, System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSensorMapping> sensors, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateOPCDataSource(opcSource, sensors, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateOPCDataSource(System.IAsyncResult result) {
            return base.Channel.EndCreateOPCDataSource(result);
        }
        
        private System.IAsyncResult OnBeginCreateOPCDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is cast to OPCSource and index 1 to the sensor mapping list. A wrong order
            // throws InvalidCastException, since the types differ.
            ValroDor.Operational.Domain.OPC.OPCSource opcSource = ((ValroDor.Operational.Domain.OPC.OPCSource)(inValues[0]));
            System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSensorMapping> sensors = ((System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSensorMapping>)(inValues[1]));
            return this.BeginCreateOPCDataSource(opcSource, sensors, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the string so CreateOPCDataSourceCompletedEventArgs.Result finds it at index 0.
        /// </summary>
        private object[] OnEndCreateOPCDataSource(System.IAsyncResult result) {
            string retVal = this.EndCreateOPCDataSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises createOPCDataSourceCompleted with the result array, error, cancellation flag and
        /// userState from InvokeAsync.
        /// </summary>
        private void OnCreateOPCDataSourceCompleted(object state) {
            if ((this.createOPCDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.createOPCDataSourceCompleted(this, new CreateOPCDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateOPCDataSourceAsync(ValroDor.Operational.Domain.OPC.OPCSource opcSource, System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSensorMapping> sensors) {
            this.CreateOPCDataSourceAsync(opcSource, sensors, null);
        }
        
        /// <summary>
        /// Builds the begin, end and completion delegates on first use and starts the call.
        /// </summary>
        public void CreateOPCDataSourceAsync(ValroDor.Operational.Domain.OPC.OPCSource opcSource, System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSensorMapping> sensors, object userState) {
            if ((this.onBeginCreateOPCDataSourceDelegate == null)) {
                this.onBeginCreateOPCDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginCreateOPCDataSource);
            }
            if ((this.onEndCreateOPCDataSourceDelegate == null)) {
                this.onEndCreateOPCDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndCreateOPCDataSource);
            }
            if ((this.onCreateOPCDataSourceCompletedDelegate == null)) {
                this.onCreateOPCDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateOPCDataSourceCompleted);
            }
            // Order opcSource, sensors matches OnBeginCreateOPCDataSource.
            this.InvokeAsync(this.onBeginCreateOPCDataSourceDelegate, new object[] {
                        opcSource,
                        sensors}, this.onEndCreateOPCDataSourceDelegate, this.onCreateOPCDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning the service's string for the created data source.
        /// </summary>
        public string CreateDataSource(ValroDor.TimeSeries.Domain.DataSource source) {
            return base.Channel.CreateDataSource(source);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateDataSource(ValroDor.TimeSeries.Domain.DataSource source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDataSource(source, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateDataSource(System.IAsyncResult result) {
            return base.Channel.EndCreateDataSource(result);
        }
        
        private System.IAsyncResult OnBeginCreateDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The data source is the only argument, at index 0.
            ValroDor.TimeSeries.Domain.DataSource source = ((ValroDor.TimeSeries.Domain.DataSource)(inValues[0]));
            return this.BeginCreateDataSource(source, callback, asyncState);
        }
        
        /// <summary>
        /// The string result becomes element 0, read later by
        /// CreateDataSourceCompletedEventArgs.Result.
        /// </summary>
        private object[] OnEndCreateDataSource(System.IAsyncResult result) {
            string retVal = this.EndCreateDataSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// When a handler is attached, it gets typed arguments that rethrow any error on reading
        /// Result.
        /// </summary>
        private void OnCreateDataSourceCompleted(object state) {
            if ((this.createDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.createDataSourceCompleted(this, new CreateDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateDataSourceAsync(ValroDor.TimeSeries.Domain.DataSource source) {
            this.CreateDataSourceAsync(source, null);
        }
        
        /// <summary>
        /// Lazy delegate setup, then InvokeAsync with the single argument; the method returns
        /// before the service replies.
        /// </summary>
        public void CreateDataSourceAsync(ValroDor.TimeSeries.Domain.DataSource source, object userState) {
            if ((this.onBeginCreateDataSourceDelegate == null)) {
                this.onBeginCreateDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginCreateDataSource);
            }
            if ((this.onEndCreateDataSourceDelegate == null)) {
                this.onEndCreateDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndCreateDataSource);
            }
            if ((this.onCreateDataSourceCompletedDelegate == null)) {
                this.onCreateDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateDataSourceCompleted);
            }
            this.InvokeAsync(this.onBeginCreateDataSourceDelegate, new object[] {
                        source}, this.onEndCreateDataSourceDelegate, this.onCreateDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call only: the whole list goes to the channel and the service's string reply is
        /// returned.
        /// </summary>
        public string CreatePointerTimeSeries(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.PointerTimeSeries> timeSeries) {
            return base.Channel.CreatePointerTimeSeries(timeSeries);
        }
    }
}

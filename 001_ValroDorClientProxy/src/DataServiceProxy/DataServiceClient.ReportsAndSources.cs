/*
 * Forwards report, publisher, template and data-source requests to a remote IDataService through
 * the channel that the WCF ClientBase holds. Most operations come in three forms: a blocking call
 * that goes straight to base.Channel, a Begin/End pair for the IAsyncResult pattern, and an
 * event-based XxxAsync method backed by private OnBegin, OnEnd and OnCompleted adapters. In the
 * event-based path, XxxAsync creates three delegates on first use, caches them in instance fields
 * and hands them to ClientBase.InvokeAsync with the arguments boxed into an object array. OnBegin
 * unboxes those arguments by position and calls Begin, OnEnd calls End and boxes the results into
 * an array, and OnCompleted wraps ClientBase's completion data in typed event args and invokes the
 * matching delegate field if it is set. Report creation and download send a ReportData request
 * object, which the public overloads build from loose parameters, and unpack the response objects
 * into return values and out parameters.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    /// <summary>
    /// Implementation of the ValroDor.Client.Proxy.DataServiceProxy.IDataService interface.
    /// </summary>
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        /// <summary>
        /// Implements the operation GetAllReports.
        /// </summary>
        /// <param name="userState">The state object passed to the GetAllReportsAsync method.</param>
        public void GetAllReportsAsync(object userState) {
            // The three adapter delegates are built only when their fields are still null and are
            // then kept in instance fields. Repeated calls reuse the same delegate objects, and
            // once all three fields are set every later call skips these branches.
            if ((this.onBeginGetAllReportsDelegate == null)) {
                this.onBeginGetAllReportsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllReports);
            }
            if ((this.onEndGetAllReportsDelegate == null)) {
                this.onEndGetAllReportsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllReports);
            }
            if ((this.onGetAllReportsCompletedDelegate == null)) {
                this.onGetAllReportsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllReportsCompleted);
            }
            // The inValues argument is null because the operation takes no inputs.
            // ClientBase.InvokeAsync starts the call through the begin delegate, gathers the
            // results through the end delegate, and then posts the completion callback with
            // userState attached.
            base.InvokeAsync(this.onBeginGetAllReportsDelegate, null, this.onEndGetAllReportsDelegate, this.onGetAllReportsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implements the operation GetAllPublishers.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Reporting.Publish.Domain.PublishBase> GetAllPublishers() {
            // Blocks the calling thread until the service replies. Nothing here catches
            // exceptions, so communication errors and service faults raised by the channel reach
            // the caller unchanged.
            return base.Channel.GetAllPublishers();
        }
        
        /// <summary>
        /// Starts the call without blocking. The returned IAsyncResult has to be passed to
        /// EndGetAllPublishers to obtain the list, and the callback runs once the reply is
        /// available.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllPublishers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPublishers(callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a call started by BeginGetAllPublishers and returns its list. An error that
        /// occurred during the call is thrown here rather than at Begin time.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Reporting.Publish.Domain.PublishBase> EndGetAllPublishers(System.IAsyncResult result) {
            return base.Channel.EndGetAllPublishers(result);
        }
        
        /// <summary>
        /// Begin adapter used by InvokeAsync. inValues is ignored because GetAllPublishersAsync
        /// passes null for this operation, which has no inputs.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllPublishers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllPublishers(callback, asyncState);
        }
        
        /// <summary>
        /// End adapter that boxes the single list result as element 0, so Results[0] holds the
        /// publishers when OnGetAllPublishersCompleted runs.
        /// </summary>
        private object[] OnEndGetAllPublishers(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Reporting.Publish.Domain.PublishBase> retVal = this.EndGetAllPublishers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that ClientBase posts once the call ends. It copies Results, Error,
        /// Cancelled and UserState into GetAllPublishersCompletedEventArgs. When no handler is
        /// attached, the outcome, including any error, is dropped.
        /// </summary>
        private void OnGetAllPublishersCompleted(object state) {
            if ((this.getAllPublishersCompleted != null)) {
                // ClientBase passes its InvokeAsyncCompletedEventArgs as the untyped state, and
                // the cast recovers them so their fields can be forwarded.
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getAllPublishersCompleted(this, new GetAllPublishersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation GetAllPublishers.
        /// </summary>
        public void GetAllPublishersAsync() {
            // Passes a null userState. Callers that start overlapping requests and need to tell
            // their completions apart should use the overload that takes userState.
            this.GetAllPublishersAsync(null);
        }
        
        /// <summary>
        /// Implements the operation GetAllPublishers.
        /// </summary>
        /// <param name="userState">The state object passed to the GetAllPublishersAsync method.</param>
        public void GetAllPublishersAsync(object userState) {
            // Creates and caches the begin, end and completion adapters on first use, the same way
            // GetAllReportsAsync does.
            if ((this.onBeginGetAllPublishersDelegate == null)) {
                this.onBeginGetAllPublishersDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetAllPublishers);
            }
            if ((this.onEndGetAllPublishersDelegate == null)) {
                this.onEndGetAllPublishersDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetAllPublishers);
            }
            if ((this.onGetAllPublishersCompletedDelegate == null)) {
                this.onGetAllPublishersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPublishersCompleted);
            }
            // Starts the event-based call with no input array. The list later arrives through
            // getAllPublishersCompleted, with userState handed back unchanged.
            base.InvokeAsync(this.onBeginGetAllPublishersDelegate, null, this.onEndGetAllPublishersDelegate, this.onGetAllPublishersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implements the operation GetExistingReportTemplates.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportTemplateFile> GetExistingReportTemplates() {
            // Blocking request for the report template list. Any exception from the channel passes
            // straight to the caller.
            return base.Channel.GetExistingReportTemplates();
        }
        
        /// <summary>
        /// Non-blocking start of the template request. Finish it with
        /// EndGetExistingReportTemplates, using the IAsyncResult returned here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExistingReportTemplates(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExistingReportTemplates(callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginGetExistingReportTemplates, and throws any error the
        /// call produced.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportTemplateFile> EndGetExistingReportTemplates(System.IAsyncResult result) {
            return base.Channel.EndGetExistingReportTemplates(result);
        }
        
        /// <summary>
        /// inValues goes unused because GetExistingReportTemplatesAsync supplies null, and the
        /// operation has no inputs.
        /// </summary>
        private System.IAsyncResult OnBeginGetExistingReportTemplates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetExistingReportTemplates(callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the template list into a one-element array, so Results[0] is that list in the
        /// completion handler.
        /// </summary>
        private object[] OnEndGetExistingReportTemplates(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportTemplateFile> retVal = this.EndGetExistingReportTemplates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns ClientBase's completion data into GetExistingReportTemplatesEventArgs-style typed
        /// args and invokes getExistingReportTemplatesCompleted. If no handler is set, nothing is
        /// raised and the result or error is discarded.
        /// </summary>
        private void OnGetExistingReportTemplatesCompleted(object state) {
            if ((this.getExistingReportTemplatesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getExistingReportTemplatesCompleted(this, new GetExistingReportTemplatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation GetExistingReportTemplates.
        /// </summary>
        public void GetExistingReportTemplatesAsync() {
            // Overload with a null userState, for callers that run only one request at a time.
            this.GetExistingReportTemplatesAsync(null);
        }
        
        /// <summary>
        /// Implements the operation GetExistingReportTemplates.
        /// </summary>
        /// <param name="userState">The state object passed to the GetExistingReportTemplatesAsync method.</param>
        public void GetExistingReportTemplatesAsync(object userState) {
            // Creates each adapter delegate once and caches it in its field for reuse by later
            // calls.
            if ((this.onBeginGetExistingReportTemplatesDelegate == null)) {
                this.onBeginGetExistingReportTemplatesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetExistingReportTemplates);
            }
            if ((this.onEndGetExistingReportTemplatesDelegate == null)) {
                this.onEndGetExistingReportTemplatesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetExistingReportTemplates);
            }
            if ((this.onGetExistingReportTemplatesCompletedDelegate == null)) {
                this.onGetExistingReportTemplatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExistingReportTemplatesCompleted);
            }
            // Starts the call with null inValues. Completion flows back through
            // OnEndGetExistingReportTemplates and then OnGetExistingReportTemplatesCompleted.
            base.InvokeAsync(this.onBeginGetExistingReportTemplatesDelegate, null, this.onEndGetExistingReportTemplatesDelegate, this.onGetExistingReportTemplatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member whose request and response are wrapper objects: ReportData goes
        /// in and ReportCreationInfo comes back. It can be reached only through an IDataService
        /// reference, which is how the public CreateReport overload calls it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.ReportCreationInfo ValroDor.Client.Proxy.DataServiceProxy.IDataService.CreateReport(ValroDor.Client.Proxy.DataServiceProxy.ReportData request) {
            return base.Channel.CreateReport(request);
        }
        
        /// <summary>
        /// Implements the operation CreateReport.
        /// </summary>
        public System.Collections.Generic.List<string> CreateReport(string DestinationPath, System.DateTime EndDate, long ReportID, System.DateTime StartDate) {
            // Packs the four loose arguments into the ReportData request the contract expects.
            // BeginCreateReport, DownloadExistingReport and BeginDownloadExistingReport fill the
            // same four fields the same way.
            ValroDor.Client.Proxy.DataServiceProxy.ReportData inValue = new ValroDor.Client.Proxy.DataServiceProxy.ReportData();
            inValue.DestinationPath = DestinationPath;
            inValue.EndDate = EndDate;
            inValue.ReportID = ReportID;
            inValue.StartDate = StartDate;
            // Casting this to IDataService picks the explicit member above instead of this
            // overload, whose signature differs, and so sends the request over the channel.
            ValroDor.Client.Proxy.DataServiceProxy.ReportCreationInfo retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).CreateReport(inValue);
            // From the response, the caller receives only the ReportFiles list of strings.
            return retVal.ReportFiles;
        }
        
        /// <summary>
        /// Explicit contract Begin that takes the ReportData wrapper. The public BeginCreateReport
        /// reaches it through an interface cast.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValroDor.Client.Proxy.DataServiceProxy.IDataService.BeginCreateReport(ValroDor.Client.Proxy.DataServiceProxy.ReportData request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateReport(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same ReportData as CreateReport and starts the call. Pair it with the public
        /// EndCreateReport, which returns only ReportFiles.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateReport(string DestinationPath, System.DateTime EndDate, long ReportID, System.DateTime StartDate, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.DataServiceProxy.ReportData inValue = new ValroDor.Client.Proxy.DataServiceProxy.ReportData();
            inValue.DestinationPath = DestinationPath;
            inValue.EndDate = EndDate;
            inValue.ReportID = ReportID;
            inValue.StartDate = StartDate;
            return ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).BeginCreateReport(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit contract End that returns the whole ReportCreationInfo. The public
        /// EndCreateReport calls it through the interface and keeps only ReportFiles.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.ReportCreationInfo ValroDor.Client.Proxy.DataServiceProxy.IDataService.EndCreateReport(System.IAsyncResult result) {
            return base.Channel.EndCreateReport(result);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginCreateReport. It unwraps the response so callers
        /// of both the Begin/End and event-based forms see just the file list.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndCreateReport(System.IAsyncResult result) {
            ValroDor.Client.Proxy.DataServiceProxy.ReportCreationInfo retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).EndCreateReport(result);
            return retVal.ReportFiles;
        }
        
        /// <summary>
        /// Unpacks inValues by position, in the order CreateReportAsync built them: 0
        /// DestinationPath, 1 EndDate, 2 ReportID, 3 StartDate. For example, an array built from a
        /// path, an end date, report 42 and a start date yields ReportID 42 from index 2. If that
        /// order changed, these unboxing casts would throw InvalidCastException, because a boxed
        /// DateTime cannot be unboxed as long.
        /// </summary>
        private System.IAsyncResult OnBeginCreateReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string DestinationPath = ((string)(inValues[0]));
            System.DateTime EndDate = ((System.DateTime)(inValues[1]));
            long ReportID = ((long)(inValues[2]));
            System.DateTime StartDate = ((System.DateTime)(inValues[3]));
            return this.BeginCreateReport(DestinationPath, EndDate, ReportID, StartDate, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] is the ReportFiles list returned by the public EndCreateReport, not the whole
        /// ReportCreationInfo response.
        /// </summary>
        private object[] OnEndCreateReport(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndCreateReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invokes createReportCompleted with typed args built from ClientBase's completion data.
        /// If the delegate field is null, the report file list and any error are discarded.
        /// </summary>
        private void OnCreateReportCompleted(object state) {
            if ((this.createReportCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.createReportCompleted(this, new CreateReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation CreateReport.
        /// </summary>
        public void CreateReportAsync(string DestinationPath, System.DateTime EndDate, long ReportID, System.DateTime StartDate) {
            // Forwards the four report arguments with a null userState.
            this.CreateReportAsync(DestinationPath, EndDate, ReportID, StartDate, null);
        }
        
        /// <summary>
        /// Implements the operation CreateReport.
        /// </summary>
        /// <param name="userState">The state object passed to the CreateReportAsync method.</param>
        public void CreateReportAsync(string DestinationPath, System.DateTime EndDate, long ReportID, System.DateTime StartDate, object userState) {
            // Builds the three adapters on the first call only and keeps them in fields for later
            // CreateReport requests.
            if ((this.onBeginCreateReportDelegate == null)) {
                this.onBeginCreateReportDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginCreateReport);
            }
            if ((this.onEndCreateReportDelegate == null)) {
                this.onEndCreateReportDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndCreateReport);
            }
            if ((this.onCreateReportCompletedDelegate == null)) {
                this.onCreateReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateReportCompleted);
            }
            // The arguments are boxed in exactly the order OnBeginCreateReport reads them, and
            // ReportID and both dates are boxed as value types here. This array is the only way
            // the inputs reach the begin adapter.
            base.InvokeAsync(this.onBeginCreateReportDelegate, new object[] {
                        DestinationPath,
                        EndDate,
                        ReportID,
                        StartDate}, this.onEndCreateReportDelegate, this.onCreateReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member that sends a ReportData request and receives a RemoteFileInfo2
        /// response, which carries the file details and a byte stream.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 ValroDor.Client.Proxy.DataServiceProxy.IDataService.DownloadExistingReport(ValroDor.Client.Proxy.DataServiceProxy.ReportData request) {
            return base.Channel.DownloadExistingReport(request);
        }
        
        /// <summary>
        /// Implements the operation DownloadExistingReport.
        /// </summary>
        public System.DateTime DownloadExistingReport(ref string DestinationPath, System.DateTime EndDate, long ReportID, System.DateTime StartDate, out string FileName, out long Length, out string PreviousFile, out System.IO.Stream FileByteStream) {
            // Builds the same ReportData request as CreateReport from the four loose arguments.
            ValroDor.Client.Proxy.DataServiceProxy.ReportData inValue = new ValroDor.Client.Proxy.DataServiceProxy.ReportData();
            inValue.DestinationPath = DestinationPath;
            inValue.EndDate = EndDate;
            inValue.ReportID = ReportID;
            inValue.StartDate = StartDate;
            // The interface cast selects the explicit member above, which makes the actual channel
            // call.
            ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).DownloadExistingReport(inValue);
            // DestinationPath is a ref parameter. The value sent to the service is replaced by the
            // DestinationPath from the response, so the caller's variable ends up holding what the
            // service returned.
            DestinationPath = retVal.DestinationPath;
            FileName = retVal.FileName;
            Length = retVal.Length;
            PreviousFile = retVal.PreviousFile;
            // FileByteStream is the response's stream object itself. This method neither reads it
            // nor closes it, so consuming and disposing it falls to the caller.
            FileByteStream = retVal.FileByteStream;
            // This method returns ExpirationDate, whereas EndDownloadExistingReport returns
            // DestinationPath and gives ExpirationDate as an out parameter. Code moving between
            // the blocking and Begin/End forms has to allow for that swap.
            return retVal.ExpirationDate;
        }
        
        /// <summary>
        /// Explicit contract Begin for the download, reached from the public
        /// BeginDownloadExistingReport through an interface cast.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValroDor.Client.Proxy.DataServiceProxy.IDataService.BeginDownloadExistingReport(ValroDor.Client.Proxy.DataServiceProxy.ReportData request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadExistingReport(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the arguments into ReportData and starts the download without blocking. Because
        /// DestinationPath is passed by value here, the path returned by the service is available
        /// only from EndDownloadExistingReport.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDownloadExistingReport(string DestinationPath, System.DateTime EndDate, long ReportID, System.DateTime StartDate, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.DataServiceProxy.ReportData inValue = new ValroDor.Client.Proxy.DataServiceProxy.ReportData();
            inValue.DestinationPath = DestinationPath;
            inValue.EndDate = EndDate;
            inValue.ReportID = ReportID;
            inValue.StartDate = StartDate;
            return ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).BeginDownloadExistingReport(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit contract End that returns the whole RemoteFileInfo2 response for the public End
        /// method to unpack.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 ValroDor.Client.Proxy.DataServiceProxy.IDataService.EndDownloadExistingReport(System.IAsyncResult result) {
            return base.Channel.EndDownloadExistingReport(result);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginDownloadExistingReport. It returns the response's
        /// DestinationPath and copies ExpirationDate, FileName, Length, PreviousFile and
        /// FileByteStream into the out parameters.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndDownloadExistingReport(System.IAsyncResult result, out System.DateTime ExpirationDate, out string FileName, out long Length, out string PreviousFile, out System.IO.Stream FileByteStream) {
            ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).EndDownloadExistingReport(result);
            ExpirationDate = retVal.ExpirationDate;
            FileName = retVal.FileName;
            Length = retVal.Length;
            PreviousFile = retVal.PreviousFile;
            FileByteStream = retVal.FileByteStream;
            return retVal.DestinationPath;
        }
        
        /// <summary>
        /// Reads the inputs by position in the order DownloadExistingReportAsync boxed them: path,
        /// end date, report id, start date. A mismatch would make the unboxing casts throw.
        /// </summary>
        private System.IAsyncResult OnBeginDownloadExistingReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string DestinationPath = ((string)(inValues[0]));
            System.DateTime EndDate = ((System.DateTime)(inValues[1]));
            long ReportID = ((long)(inValues[2]));
            System.DateTime StartDate = ((System.DateTime)(inValues[3]));
            return this.BeginDownloadExistingReport(DestinationPath, EndDate, ReportID, StartDate, callback, asyncState);
        }
        
        /// <summary>
        /// Flattens the response into a six-element Results array in a fixed order: 0
        /// ExpirationDate, 1 FileName, 2 Length, 3 PreviousFile, 4 FileByteStream, 5 the returned
        /// DestinationPath. A completion handler therefore finds the stream at Results[4] and the
        /// path at Results[5], not at Results[0] as for the single-value operations.
        /// </summary>
        private object[] OnEndDownloadExistingReport(System.IAsyncResult result) {
            // GetDefaultValueForInitialization from ClientBase yields default values such as
            // DateTime.MinValue, null and 0. Each one is overwritten by the out arguments of the
            // call below.
            System.DateTime ExpirationDate = this.GetDefaultValueForInitialization<System.DateTime>();
            string FileName = this.GetDefaultValueForInitialization<string>();
            long Length = this.GetDefaultValueForInitialization<long>();
            string PreviousFile = this.GetDefaultValueForInitialization<string>();
            System.IO.Stream FileByteStream = this.GetDefaultValueForInitialization<System.IO.Stream>();
            // If the download failed, EndDownloadExistingReport throws here. ClientBase catches
            // the exception and reports it as Error in the completion args, and no Results array
            // is built.
            string retVal = this.EndDownloadExistingReport(result, out ExpirationDate, out FileName, out Length, out PreviousFile, out FileByteStream);
            // The array order fixes which index holds which value, so reordering these elements
            // changes what each Results index means.
            return new object[] {
                    ExpirationDate,
                    FileName,
                    Length,
                    PreviousFile,
                    FileByteStream,
                    retVal};
        }
        
        /// <summary>
        /// Invokes downloadExistingReportCompleted with typed args over the six-element Results
        /// array. If no handler is attached, the stream in the response is neither read nor closed
        /// here.
        /// </summary>
        private void OnDownloadExistingReportCompleted(object state) {
            if ((this.downloadExistingReportCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.downloadExistingReportCompleted(this, new DownloadExistingReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation DownloadExistingReport.
        /// </summary>
        public void DownloadExistingReportAsync(string DestinationPath, System.DateTime EndDate, long ReportID, System.DateTime StartDate) {
            // Starts the download with a null userState.
            this.DownloadExistingReportAsync(DestinationPath, EndDate, ReportID, StartDate, null);
        }
        
        /// <summary>
        /// Implements the operation DownloadExistingReport.
        /// </summary>
        /// <param name="userState">The state object passed to the DownloadExistingReportAsync method.</param>
        public void DownloadExistingReportAsync(string DestinationPath, System.DateTime EndDate, long ReportID, System.DateTime StartDate, object userState) {
            // Lazily creates the download adapters and caches them, so repeated downloads reuse
            // the same three delegates.
            if ((this.onBeginDownloadExistingReportDelegate == null)) {
                this.onBeginDownloadExistingReportDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginDownloadExistingReport);
            }
            if ((this.onEndDownloadExistingReportDelegate == null)) {
                this.onEndDownloadExistingReportDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndDownloadExistingReport);
            }
            if ((this.onDownloadExistingReportCompletedDelegate == null)) {
                this.onDownloadExistingReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadExistingReportCompleted);
            }
            // The arguments are boxed in the order OnBeginDownloadExistingReport unboxes them. Any
            // path change made by the service appears only at Results[5].
            base.InvokeAsync(this.onBeginDownloadExistingReportDelegate, new object[] {
                        DestinationPath,
                        EndDate,
                        ReportID,
                        StartDate}, this.onEndDownloadExistingReportDelegate, this.onDownloadExistingReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implements the operation RemoveReportTempDir.
        /// </summary>
        public void RemoveReportTempDir(string dir) {
            // Sends dir to the service and waits. There is no return value, so success shows only
            // as the absence of an exception.
            base.Channel.RemoveReportTempDir(dir);
        }
        
        /// <summary>
        /// Starts the removal without blocking. Call EndRemoveReportTempDir with the returned
        /// IAsyncResult to complete it and observe any error.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveReportTempDir(string dir, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveReportTempDir(dir, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns nothing. A failure during the call is thrown here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveReportTempDir(System.IAsyncResult result) {
            base.Channel.EndRemoveReportTempDir(result);
        }
        
        /// <summary>
        /// The single input, the directory, sits at index 0, where RemoveReportTempDirAsync placed
        /// it.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveReportTempDir(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string dir = ((string)(inValues[0]));
            return this.BeginRemoveReportTempDir(dir, callback, asyncState);
        }
        
        /// <summary>
        /// Although there is no result, EndRemoveReportTempDir still has to be called so the call
        /// completes and any error is raised and captured. Null is then handed back as Results.
        /// </summary>
        private object[] OnEndRemoveReportTempDir(System.IAsyncResult result) {
            this.EndRemoveReportTempDir(result);
            return null;
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs, which carries only the error, the cancel flag
        /// and the user state, because this operation produces no value.
        /// </summary>
        private void OnRemoveReportTempDirCompleted(object state) {
            if ((this.removeReportTempDirCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.removeReportTempDirCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation RemoveReportTempDir.
        /// </summary>
        public void RemoveReportTempDirAsync(string dir) {
            // Removes the directory with a null userState.
            this.RemoveReportTempDirAsync(dir, null);
        }
        
        /// <summary>
        /// Implements the operation RemoveReportTempDir.
        /// </summary>
        /// <param name="userState">The state object passed to the RemoveReportTempDirAsync method.</param>
        public void RemoveReportTempDirAsync(string dir, object userState) {
            // Creates and caches the begin, end and completion adapters on first use.
            if ((this.onBeginRemoveReportTempDirDelegate == null)) {
                this.onBeginRemoveReportTempDirDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginRemoveReportTempDir);
            }
            if ((this.onEndRemoveReportTempDirDelegate == null)) {
                this.onEndRemoveReportTempDirDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndRemoveReportTempDir);
            }
            if ((this.onRemoveReportTempDirCompletedDelegate == null)) {
                this.onRemoveReportTempDirCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveReportTempDirCompleted);
            }
            // Wraps the single dir argument in a one-element array for OnBeginRemoveReportTempDir.
            base.InvokeAsync(this.onBeginRemoveReportTempDirDelegate, new object[] {
                        dir}, this.onEndRemoveReportTempDirDelegate, this.onRemoveReportTempDirCompletedDelegate, userState);
        }

        /// <summary>
        /// Implements the operation IsSourceExecuting.
        /// </summary>
        public bool IsSourceExecuting(ValroDor.TimeSeries.Domain.DataSource source) {
            // Blocking query that sends the DataSource to the service and returns its true or
            // false answer.
            return base.Channel.IsSourceExecuting(source);
        }
        
        /// <summary>
        /// Non-blocking start of the query. The bool is obtained from EndIsSourceExecuting.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsSourceExecuting(ValroDor.TimeSeries.Domain.DataSource source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsSourceExecuting(source, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call begun with BeginIsSourceExecuting, returning the service's answer or
        /// throwing its error.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsSourceExecuting(System.IAsyncResult result) {
            return base.Channel.EndIsSourceExecuting(result);
        }
        
        /// <summary>
        /// Recovers the DataSource from index 0 of the array IsSourceExecutingAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginIsSourceExecuting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.TimeSeries.Domain.DataSource source = ((ValroDor.TimeSeries.Domain.DataSource)(inValues[0]));
            return this.BeginIsSourceExecuting(source, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool so Results[0] carries the answer.
        /// </summary>
        private object[] OnEndIsSourceExecuting(System.IAsyncResult result) {
            bool retVal = this.EndIsSourceExecuting(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invokes isSourceExecutingCompleted with typed args over the boxed answer. Without a
        /// handler, the answer and any error are dropped.
        /// </summary>
        private void OnIsSourceExecutingCompleted(object state) {
            if ((this.isSourceExecutingCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.isSourceExecutingCompleted(this, new IsSourceExecutingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation IsSourceExecuting.
        /// </summary>
        public void IsSourceExecutingAsync(ValroDor.TimeSeries.Domain.DataSource source) {
            // Runs the query with a null userState.
            this.IsSourceExecutingAsync(source, null);
        }
        
        /// <summary>
        /// Implements the operation IsSourceExecuting.
        /// </summary>
        /// <param name="userState">The state object passed to the IsSourceExecutingAsync method.</param>
        public void IsSourceExecutingAsync(ValroDor.TimeSeries.Domain.DataSource source, object userState) {
            // First use creates the three adapters, and later calls reuse the cached fields.
            if ((this.onBeginIsSourceExecutingDelegate == null)) {
                this.onBeginIsSourceExecutingDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginIsSourceExecuting);
            }
            if ((this.onEndIsSourceExecutingDelegate == null)) {
                this.onEndIsSourceExecutingDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndIsSourceExecuting);
            }
            if ((this.onIsSourceExecutingCompletedDelegate == null)) {
                this.onIsSourceExecutingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsSourceExecutingCompleted);
            }
            // Passes the source as the only element of inValues, which OnBeginIsSourceExecuting
            // reads at index 0.
            base.InvokeAsync(this.onBeginIsSourceExecutingDelegate, new object[] {
                        source}, this.onEndIsSourceExecutingDelegate, this.onIsSourceExecutingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implements the operation IsModelSource.
        /// </summary>
        public bool IsModelSource(ValroDor.TimeSeries.Domain.DataSource source) {
            // Blocking query that sends the DataSource and returns the service's bool. Exceptions
            // from the channel reach the caller.
            return base.Channel.IsModelSource(source);
        }
        
        /// <summary>
        /// Starts the query without blocking. Finish it with EndIsModelSource.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsModelSource(ValroDor.TimeSeries.Domain.DataSource source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsModelSource(source, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool for the call started by BeginIsModelSource, or throws that call's
        /// error.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsModelSource(System.IAsyncResult result) {
            return base.Channel.EndIsModelSource(result);
        }
        
        /// <summary>
        /// Index 0 holds the source boxed by IsModelSourceAsync.
        /// </summary>
        private System.IAsyncResult OnBeginIsModelSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.TimeSeries.Domain.DataSource source = ((ValroDor.TimeSeries.Domain.DataSource)(inValues[0]));
            return this.BeginIsModelSource(source, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool in a one-element array, making it Results[0].
        /// </summary>
        private object[] OnEndIsModelSource(System.IAsyncResult result) {
            bool retVal = this.EndIsModelSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invokes isModelSourceCompleted with typed args built from ClientBase's completion data,
        /// but only when a handler is attached.
        /// </summary>
        private void OnIsModelSourceCompleted(object state) {
            if ((this.isModelSourceCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.isModelSourceCompleted(this, new IsModelSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation IsModelSource.
        /// </summary>
        public void IsModelSourceAsync(ValroDor.TimeSeries.Domain.DataSource source) {
            // Overload that sends a null userState.
            this.IsModelSourceAsync(source, null);
        }
        
        /// <summary>
        /// Implements the operation IsModelSource.
        /// </summary>
        /// <param name="userState">The state object passed to the IsModelSourceAsync method.</param>
        public void IsModelSourceAsync(ValroDor.TimeSeries.Domain.DataSource source, object userState) {
            // Caches the adapters after the first call so the following requests skip creating
            // them.
            if ((this.onBeginIsModelSourceDelegate == null)) {
                this.onBeginIsModelSourceDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginIsModelSource);
            }
            if ((this.onEndIsModelSourceDelegate == null)) {
                this.onEndIsModelSourceDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndIsModelSource);
            }
            if ((this.onIsModelSourceCompletedDelegate == null)) {
                this.onIsModelSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsModelSourceCompleted);
            }
            // The one-element array carries the source to OnBeginIsModelSource.
            base.InvokeAsync(this.onBeginIsModelSourceDelegate, new object[] {
                        source}, this.onEndIsModelSourceDelegate, this.onIsModelSourceCompletedDelegate, userState);
        }

        /// <summary>
        /// Implements the operation GetSimpleSources.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetSimpleSources() {
            // Blocking call that returns the service's list of DataSource objects. Channel
            // exceptions propagate to the caller.
            return base.Channel.GetSimpleSources();
        }
        
        /// <summary>
        /// Starts the request without blocking. The list comes from EndGetSimpleSources.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSimpleSources(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSimpleSources(callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginGetSimpleSources, and throws any error the call
        /// produced.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetSimpleSources(System.IAsyncResult result) {
            return base.Channel.EndGetSimpleSources(result);
        }
        
        /// <summary>
        /// inValues is unused, since GetSimpleSourcesAsync passes null for this parameterless
        /// operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetSimpleSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetSimpleSources(callback, asyncState);
        }
        
        /// <summary>
        /// Places the list at Results[0] for the completion handler.
        /// </summary>
        private object[] OnEndGetSimpleSources(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> retVal = this.EndGetSimpleSources(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invokes getSimpleSourcesCompleted with typed args. If the field is null, the list and
        /// any error are discarded.
        /// </summary>
        private void OnGetSimpleSourcesCompleted(object state) {
            if ((this.getSimpleSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getSimpleSourcesCompleted(this, new GetSimpleSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation GetSimpleSources.
        /// </summary>
        public void GetSimpleSourcesAsync() {
            // Forwards with a null userState.
            this.GetSimpleSourcesAsync(null);
        }
        
        /// <summary>
        /// Implements the operation GetSimpleSources.
        /// </summary>
        /// <param name="userState">The state object passed to the GetSimpleSourcesAsync method.</param>
        public void GetSimpleSourcesAsync(object userState) {
            // Lazily builds the three adapters and keeps them in fields for reuse.
            if ((this.onBeginGetSimpleSourcesDelegate == null)) {
                this.onBeginGetSimpleSourcesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetSimpleSources);
            }
            if ((this.onEndGetSimpleSourcesDelegate == null)) {
                this.onEndGetSimpleSourcesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetSimpleSources);
            }
            if ((this.onGetSimpleSourcesCompletedDelegate == null)) {
                this.onGetSimpleSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSimpleSourcesCompleted);
            }
            // No input array is needed. The result returns through OnEndGetSimpleSources and
            // OnGetSimpleSourcesCompleted.
            base.InvokeAsync(this.onBeginGetSimpleSourcesDelegate, null, this.onEndGetSimpleSourcesDelegate, this.onGetSimpleSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implements the operation GetModelSources.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> GetModelSources() {
            // Blocking call whose result is a list of CyclicDataSource rather than DataSource.
            // Exceptions from the channel propagate to the caller.
            return base.Channel.GetModelSources();
        }
        
        /// <summary>
        /// Begins the request without blocking. Pair it with EndGetModelSources.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelSources(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModelSources(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginGetModelSources, returning the list or throwing its
        /// error.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> EndGetModelSources(System.IAsyncResult result) {
            return base.Channel.EndGetModelSources(result);
        }
        
        /// <summary>
        /// Ignores inValues, because GetModelSourcesAsync passes null.
        /// </summary>
        private System.IAsyncResult OnBeginGetModelSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetModelSources(callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the CyclicDataSource list as element 0 of Results.
        /// </summary>
        private object[] OnEndGetModelSources(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> retVal = this.EndGetModelSources(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invokes getModelSourcesCompleted with typed args when a handler is attached; otherwise
        /// the outcome is dropped.
        /// </summary>
        private void OnGetModelSourcesCompleted(object state) {
            if ((this.getModelSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getModelSourcesCompleted(this, new GetModelSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Implements the operation GetModelSources.
        /// </summary>
        public void GetModelSourcesAsync() {
            // Overload that uses a null userState.
            this.GetModelSourcesAsync(null);
        }
        
        /// <summary>
        /// Implements the operation GetModelSources.
        /// </summary>
        /// <param name="userState">The state object passed to the GetModelSourcesAsync method.</param>
        public void GetModelSourcesAsync(object userState) {
            // Creates each adapter only while its cached field is still null.
            if ((this.onBeginGetModelSourcesDelegate == null)) {
                this.onBeginGetModelSourcesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetModelSources);
            }
            if ((this.onEndGetModelSourcesDelegate == null)) {
                this.onEndGetModelSourcesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetModelSources);
            }
            if ((this.onGetModelSourcesCompletedDelegate == null)) {
                this.onGetModelSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelSourcesCompleted);
            }
            // Starts the call with null inValues, and the completion reaches
            // getModelSourcesCompleted.
            base.InvokeAsync(this.onBeginGetModelSourcesDelegate, null, this.onEndGetModelSourcesDelegate, this.onGetModelSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implements the operation GetOPCSources.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSource> GetOPCSources() {
            // Blocking call that forwards to the channel and returns the service's OPCSource list.
            // Exceptions from the channel pass straight to the caller.
            return base.Channel.GetOPCSources();
        }
    }
}

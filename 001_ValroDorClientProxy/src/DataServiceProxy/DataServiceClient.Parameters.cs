// Operations 101-108 of IDataService and the DeleteFileByIdAsync(long, object) overload: this slice of the
// generated client is written in the layout of the other slices.
namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System.ComponentModel;
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        /// <summary>
        /// Event-based overload for deleting a file by id. It returns at once. The outcome arrives
        /// later through the completion callback wired below, and userState comes back unchanged so
        /// a caller can tell overlapping requests apart.
        /// </summary>
        public void DeleteFileByIdAsync(long id, object userState) {
            // The three delegates are built on the first call and kept in fields of this client
            // instance, so later calls reuse the same objects. Every XxxAsync method below follows
            // this same lazy pattern.
            if ((this.onBeginDeleteFileByIdDelegate == null)) {
                this.onBeginDeleteFileByIdDelegate = new BeginOperationDelegate(this.OnBeginDeleteFileById);
            }
            if ((this.onEndDeleteFileByIdDelegate == null)) {
                this.onEndDeleteFileByIdDelegate = new EndOperationDelegate(this.OnEndDeleteFileById);
            }
            if ((this.onDeleteFileByIdCompletedDelegate == null)) {
                this.onDeleteFileByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteFileByIdCompleted);
            }
            // ClientBase.InvokeAsync calls the begin delegate with the object array and calls the
            // end delegate when the reply arrives. It wraps the results, any exception and
            // userState in InvokeAsyncCompletedEventArgs, then posts the completion callback
            // through the synchronization context captured at this call. The id is boxed into
            // element 0, which OnBeginDeleteFileById must read back at that index.
            base.InvokeAsync(this.onBeginDeleteFileByIdDelegate, new object[] {id}, this.onEndDeleteFileByIdDelegate, this.onDeleteFileByIdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: the calling thread waits on the channel until the service replies. A
        /// service fault or communication failure surfaces here as an exception rather than through
        /// an event.
        /// </summary>
        public System.Data.DataTable GetParametersFromFile(long id) {
            return base.Channel.GetParametersFromFile(id);
        }
        
        /// <summary>
        /// Begin half of the IAsyncResult pattern; the attribute hides it from default IntelliSense
        /// listings. The callback runs when the reply arrives, and the returned IAsyncResult must
        /// be passed to EndGetParametersFromFile to obtain the table or the exception.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetParametersFromFile(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParametersFromFile(id, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginGetParametersFromFile on this client. Any fault
        /// from the call is rethrown here, so in this pattern errors become visible only at the End
        /// call.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Data.DataTable EndGetParametersFromFile(System.IAsyncResult result) {
            return base.Channel.EndGetParametersFromFile(result);
        }
        
        /// <summary>
        /// Adapter from the untyped array given to InvokeAsync back to the typed Begin call. For
        /// example, GetParametersFromFileAsync(42, "a") stores a boxed long 42 at index 0, and the
        /// cast here unboxes it to 42. Unboxing needs the exact type long, which holds because the
        /// array is only filled from a long parameter.
        /// </summary>
        private System.IAsyncResult OnBeginGetParametersFromFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            return this.BeginGetParametersFromFile(id, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the DataTable in a one-element array. InvokeAsync stores this array as Results,
        /// and OnGetParametersFromFileCompleted hands it to
        /// GetParametersFromFileCompletedEventArgs. An exception thrown by EndGetParametersFromFile
        /// is carried in the Error property instead of being raised to the caller.
        /// </summary>
        private object[] OnEndGetParametersFromFile(System.IAsyncResult result) {
            System.Data.DataTable retVal = this.EndGetParametersFromFile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync, so a UI subscriber gets the event on its
        /// own thread. If no subscriber is attached, the result and any error are dropped without
        /// notice.
        /// </summary>
        private void OnGetParametersFromFileCompleted(object state) {
            if ((this.GetParametersFromFileCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase builds for callbacks
                // posted by InvokeAsync, so this cast holds on every path shown here.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetParametersFromFileCompleted(this, new GetParametersFromFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. The completed event still fires, but
        /// with UserState null, so overlapping calls cannot be told apart by it.
        /// </summary>
        public void GetParametersFromFileAsync(long id) {
            this.GetParametersFromFileAsync(id, null);
        }
        
        public void GetParametersFromFileAsync(long id, object userState) {
            if ((this.onBeginGetParametersFromFileDelegate == null)) {
                this.onBeginGetParametersFromFileDelegate = new BeginOperationDelegate(this.OnBeginGetParametersFromFile);
            }
            if ((this.onEndGetParametersFromFileDelegate == null)) {
                this.onEndGetParametersFromFileDelegate = new EndOperationDelegate(this.OnEndGetParametersFromFile);
            }
            if ((this.onGetParametersFromFileCompletedDelegate == null)) {
                this.onGetParametersFromFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetParametersFromFileCompleted);
            }
            // With id 7 and userState "x", the array {7L} travels to OnBeginGetParametersFromFile,
            // and "x" returns in the completed event's UserState.
            base.InvokeAsync(this.onBeginGetParametersFromFileDelegate, new object[] {id}, this.onEndGetParametersFromFileDelegate, this.onGetParametersFromFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the whole list to the service in one blocking call. The argument is handed to the
        /// channel as given, with no checks for null or empty lists at this level.
        /// </summary>
        public void SaveFilesAndParameters(System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> inspireFile) {
            base.Channel.SaveFilesAndParameters(inspireFile);
        }
        
        /// <summary>
        /// Starts the save without blocking. EndSaveFilesAndParameters must still be called with
        /// the returned IAsyncResult, because that call reports a failed save.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveFilesAndParameters(System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> inspireFile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveFilesAndParameters(inspireFile, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSaveFilesAndParameters(System.IAsyncResult result) {
            base.Channel.EndSaveFilesAndParameters(result);
        }
        
        /// <summary>
        /// A null list survives this cast, since casting null to a reference type succeeds. Whether
        /// null is accepted is therefore decided by the channel and the service, not here.
        /// </summary>
        private System.IAsyncResult OnBeginSaveFilesAndParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> inspireFile = ((System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile>)(inValues[0]));
            return this.BeginSaveFilesAndParameters(inspireFile, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation: returning null leaves Results empty. OnSaveFilesAndParametersCompleted
        /// matches this by building a plain AsyncCompletedEventArgs that reads no Results.
        /// </summary>
        private object[] OnEndSaveFilesAndParameters(System.IAsyncResult result) {
            this.EndSaveFilesAndParameters(result);
            return null;
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState are copied. A subscriber should check Error before
        /// treating the save as done, because a failed save also ends up here.
        /// </summary>
        private void OnSaveFilesAndParametersCompleted(object state) {
            if ((this.SaveFilesAndParametersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveFilesAndParametersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveFilesAndParametersAsync(System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> inspireFile) {
            this.SaveFilesAndParametersAsync(inspireFile, null);
        }
        
        public void SaveFilesAndParametersAsync(System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> inspireFile, object userState) {
            if ((this.onBeginSaveFilesAndParametersDelegate == null)) {
                this.onBeginSaveFilesAndParametersDelegate = new BeginOperationDelegate(this.OnBeginSaveFilesAndParameters);
            }
            if ((this.onEndSaveFilesAndParametersDelegate == null)) {
                this.onEndSaveFilesAndParametersDelegate = new EndOperationDelegate(this.OnEndSaveFilesAndParameters);
            }
            if ((this.onSaveFilesAndParametersCompletedDelegate == null)) {
                this.onSaveFilesAndParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveFilesAndParametersCompleted);
            }
            // The list goes in at index 0, the index OnBeginSaveFilesAndParameters reads. Adding a
            // parameter to this operation means changing the array and the reading side in the
            // same order.
            base.InvokeAsync(this.onBeginSaveFilesAndParametersDelegate, new object[] {inspireFile}, this.onEndSaveFilesAndParametersDelegate, this.onSaveFilesAndParametersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no arguments and blocks until the service returns the list of units.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> GetParametersUnits() {
            return base.Channel.GetParametersUnits();
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetParametersUnits(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParametersUnits(callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> EndGetParametersUnits(System.IAsyncResult result) {
            return base.Channel.EndGetParametersUnits(result);
        }
        
        /// <summary>
        /// inValues is the empty array passed by GetParametersUnitsAsync. It is not read, because
        /// this operation has nothing to unpack.
        /// </summary>
        private System.IAsyncResult OnBeginGetParametersUnits(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetParametersUnits(callback, asyncState);
        }
        
        /// <summary>
        /// Packs the returned list as the single element of Results.
        /// GetParametersUnitsCompletedEventArgs receives that array in
        /// OnGetParametersUnitsCompleted.
        /// </summary>
        private object[] OnEndGetParametersUnits(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> retVal = this.EndGetParametersUnits(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the event only when a handler is attached. Errors and cancellation travel in the
        /// event arguments instead of being thrown.
        /// </summary>
        private void OnGetParametersUnitsCompleted(object state) {
            if ((this.GetParametersUnitsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetParametersUnitsCompleted(this, new GetParametersUnitsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetParametersUnitsAsync() {
            this.GetParametersUnitsAsync(null);
        }
        
        public void GetParametersUnitsAsync(object userState) {
            if ((this.onBeginGetParametersUnitsDelegate == null)) {
                this.onBeginGetParametersUnitsDelegate = new BeginOperationDelegate(this.OnBeginGetParametersUnits);
            }
            if ((this.onEndGetParametersUnitsDelegate == null)) {
                this.onEndGetParametersUnitsDelegate = new EndOperationDelegate(this.OnEndGetParametersUnits);
            }
            if ((this.onGetParametersUnitsCompletedDelegate == null)) {
                this.onGetParametersUnitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetParametersUnitsCompleted);
            }
            // The argument list for this parameterless operation is an empty array rather than
            // null.
            base.InvokeAsync(this.onBeginGetParametersUnitsDelegate, new object[] {}, this.onEndGetParametersUnitsDelegate, this.onGetParametersUnitsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// SaveParameter takes a list, while UpdateParameter and DeleteParameter below take a
        /// single Parameter. The OnBegin casts follow those types, so each array element must match
        /// its operation.
        /// </summary>
        public void SaveParameter(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> parameter) {
            base.Channel.SaveParameter(parameter);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveParameter(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> parameter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveParameter(parameter, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSaveParameter(System.IAsyncResult result) {
            base.Channel.EndSaveParameter(result);
        }
        
        /// <summary>
        /// Reads back the list stored at index 0 by SaveParameterAsync. The typed signature of that
        /// method guarantees the element is a List of Parameter or null.
        /// </summary>
        private System.IAsyncResult OnBeginSaveParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> parameter = ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter>)(inValues[0]));
            return this.BeginSaveParameter(parameter, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and rethrows any service fault. InvokeAsync catches the fault and
        /// places it in Error, and null is returned because the operation yields no value.
        /// </summary>
        private object[] OnEndSaveParameter(System.IAsyncResult result) {
            this.EndSaveParameter(result);
            return null;
        }
        
        /// <summary>
        /// Like the other void operations, the event carries only completion status. Subscribers
        /// learn of success by Error being null and Cancelled being false.
        /// </summary>
        private void OnSaveParameterCompleted(object state) {
            if ((this.SaveParameterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveParameterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveParameterAsync(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> parameter) {
            this.SaveParameterAsync(parameter, null);
        }
        
        public void SaveParameterAsync(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> parameter, object userState) {
            if ((this.onBeginSaveParameterDelegate == null)) {
                this.onBeginSaveParameterDelegate = new BeginOperationDelegate(this.OnBeginSaveParameter);
            }
            if ((this.onEndSaveParameterDelegate == null)) {
                this.onEndSaveParameterDelegate = new EndOperationDelegate(this.OnEndSaveParameter);
            }
            if ((this.onSaveParameterCompletedDelegate == null)) {
                this.onSaveParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveParameterCompleted);
            }
            // The list reference is placed at index 0 of a new array on each call, so separate
            // calls do not share argument arrays.
            base.InvokeAsync(this.onBeginSaveParameterDelegate, new object[] {parameter}, this.onEndSaveParameterDelegate, this.onSaveParameterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one Parameter to the service and blocks until it replies, or throws on a fault.
        /// </summary>
        public void UpdateParameter(ValroDor.TimeSeries.Domain.Parameter parameter) {
            base.Channel.UpdateParameter(parameter);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateParameter(ValroDor.TimeSeries.Domain.Parameter parameter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateParameter(parameter, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndUpdateParameter(System.IAsyncResult result) {
            base.Channel.EndUpdateParameter(result);
        }
        
        /// <summary>
        /// Casts index 0 to a single Parameter, not a list. Only UpdateParameterAsync fills this
        /// array, and its typed signature ensures the cast matches.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.TimeSeries.Domain.Parameter parameter = ((ValroDor.TimeSeries.Domain.Parameter)(inValues[0]));
            return this.BeginUpdateParameter(parameter, callback, asyncState);
        }
        
        /// <summary>
        /// Any exception from EndUpdateParameter propagates to InvokeAsync, which stores it for the
        /// completed event. The null return signals that there are no results.
        /// </summary>
        private object[] OnEndUpdateParameter(System.IAsyncResult result) {
            this.EndUpdateParameter(result);
            return null;
        }
        
        /// <summary>
        /// Forwards completion to UpdateParameterCompleted subscribers on the captured context.
        /// Nothing happens if none are attached.
        /// </summary>
        private void OnUpdateParameterCompleted(object state) {
            if ((this.UpdateParameterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateParameterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateParameterAsync(ValroDor.TimeSeries.Domain.Parameter parameter) {
            this.UpdateParameterAsync(parameter, null);
        }
        
        /// <summary>
        /// Each call gets its own userState, but the cached delegates are shared by all calls on
        /// this client instance.
        /// </summary>
        public void UpdateParameterAsync(ValroDor.TimeSeries.Domain.Parameter parameter, object userState) {
            if ((this.onBeginUpdateParameterDelegate == null)) {
                this.onBeginUpdateParameterDelegate = new BeginOperationDelegate(this.OnBeginUpdateParameter);
            }
            if ((this.onEndUpdateParameterDelegate == null)) {
                this.onEndUpdateParameterDelegate = new EndOperationDelegate(this.OnEndUpdateParameter);
            }
            if ((this.onUpdateParameterCompletedDelegate == null)) {
                this.onUpdateParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateParameterCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateParameterDelegate, new object[] {parameter}, this.onEndUpdateParameterDelegate, this.onUpdateParameterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete of the given Parameter. Failures surface as exceptions from the channel.
        /// </summary>
        public void DeleteParameter(ValroDor.TimeSeries.Domain.Parameter parameter) {
            base.Channel.DeleteParameter(parameter);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteParameter(ValroDor.TimeSeries.Domain.Parameter parameter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteParameter(parameter, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndDeleteParameter(System.IAsyncResult result) {
            base.Channel.EndDeleteParameter(result);
        }
        
        /// <summary>
        /// Unpacks the single Parameter at index 0 placed there by DeleteParameterAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.TimeSeries.Domain.Parameter parameter = ((ValroDor.TimeSeries.Domain.Parameter)(inValues[0]));
            return this.BeginDeleteParameter(parameter, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the delete; a fault raised here reaches subscribers through the Error property.
        /// </summary>
        private object[] OnEndDeleteParameter(System.IAsyncResult result) {
            this.EndDeleteParameter(result);
            return null;
        }
        
        /// <summary>
        /// Builds a plain AsyncCompletedEventArgs because the delete returns no value.
        /// </summary>
        private void OnDeleteParameterCompleted(object state) {
            if ((this.DeleteParameterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteParameterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteParameterAsync(ValroDor.TimeSeries.Domain.Parameter parameter) {
            this.DeleteParameterAsync(parameter, null);
        }
        
        /// <summary>
        /// Passes the Parameter in a one-element array to InvokeAsync, matching the index read by
        /// OnBeginDeleteParameter.
        /// </summary>
        public void DeleteParameterAsync(ValroDor.TimeSeries.Domain.Parameter parameter, object userState) {
            if ((this.onBeginDeleteParameterDelegate == null)) {
                this.onBeginDeleteParameterDelegate = new BeginOperationDelegate(this.OnBeginDeleteParameter);
            }
            if ((this.onEndDeleteParameterDelegate == null)) {
                this.onEndDeleteParameterDelegate = new EndOperationDelegate(this.OnEndDeleteParameter);
            }
            if ((this.onDeleteParameterCompletedDelegate == null)) {
                this.onDeleteParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteParameterCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteParameterDelegate, new object[] {parameter}, this.onEndDeleteParameterDelegate, this.onDeleteParameterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no arguments and blocks until the service returns its List of Parameter.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> GetParameter() {
            return base.Channel.GetParameter();
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetParameter(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParameter(callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> EndGetParameter(System.IAsyncResult result) {
            return base.Channel.EndGetParameter(result);
        }
        
        /// <summary>
        /// Ignores inValues, which GetParameterAsync always sends as an empty array.
        /// </summary>
        private System.IAsyncResult OnBeginGetParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetParameter(callback, asyncState);
        }
        
        /// <summary>
        /// The list returned by EndGetParameter becomes element 0 of Results for
        /// GetParameterCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetParameter(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> retVal = this.EndGetParameter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies Results, Error, Cancelled and UserState into the typed event arguments. Handlers
        /// should check Error before using the result.
        /// </summary>
        private void OnGetParameterCompleted(object state) {
            if ((this.GetParameterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetParameterCompleted(this, new GetParameterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetParameterAsync() {
            this.GetParameterAsync(null);
        }
        
        /// <summary>
        /// Parameterless operation, so only userState distinguishes concurrent calls when their
        /// completed events arrive.
        /// </summary>
        public void GetParameterAsync(object userState) {
            if ((this.onBeginGetParameterDelegate == null)) {
                this.onBeginGetParameterDelegate = new BeginOperationDelegate(this.OnBeginGetParameter);
            }
            if ((this.onEndGetParameterDelegate == null)) {
                this.onEndGetParameterDelegate = new EndOperationDelegate(this.OnEndGetParameter);
            }
            if ((this.onGetParameterCompletedDelegate == null)) {
                this.onGetParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetParameterCompleted);
            }
            base.InvokeAsync(this.onBeginGetParameterDelegate, new object[] {}, this.onEndGetParameterDelegate, this.onGetParameterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Saves the list of units in one blocking call and throws if the service reports a fault.
        /// </summary>
        public void SaveParametersUnits(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> parameterUnits) {
            base.Channel.SaveParametersUnits(parameterUnits);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveParametersUnits(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> parameterUnits, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveParametersUnits(parameterUnits, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSaveParametersUnits(System.IAsyncResult result) {
            base.Channel.EndSaveParametersUnits(result);
        }
        
        /// <summary>
        /// Casts index 0 back to a List of ParameterUnits. SaveParametersUnitsAsync stores exactly
        /// that type, or null.
        /// </summary>
        private System.IAsyncResult OnBeginSaveParametersUnits(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> parameterUnits = ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits>)(inValues[0]));
            return this.BeginSaveParametersUnits(parameterUnits, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation: null is returned, so Results stays empty for this call.
        /// </summary>
        private object[] OnEndSaveParametersUnits(System.IAsyncResult result) {
            this.EndSaveParametersUnits(result);
            return null;
        }
        
        /// <summary>
        /// Raises SaveParametersUnitsCompleted with status only. A subscriber must read Error to
        /// know whether the units were saved.
        /// </summary>
        private void OnSaveParametersUnitsCompleted(object state) {
            if ((this.SaveParametersUnitsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveParametersUnitsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveParametersUnitsAsync(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> parameterUnits) {
            this.SaveParametersUnitsAsync(parameterUnits, null);
        }
        
        /// <summary>
        /// Follows the same lazy delegate setup as the other operations. A null userState from the
        /// one-argument overload flows through to the event unchanged.
        /// </summary>
        public void SaveParametersUnitsAsync(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> parameterUnits, object userState) {
            if ((this.onBeginSaveParametersUnitsDelegate == null)) {
                this.onBeginSaveParametersUnitsDelegate = new BeginOperationDelegate(this.OnBeginSaveParametersUnits);
            }
            if ((this.onEndSaveParametersUnitsDelegate == null)) {
                this.onEndSaveParametersUnitsDelegate = new EndOperationDelegate(this.OnEndSaveParametersUnits);
            }
            if ((this.onSaveParametersUnitsCompletedDelegate == null)) {
                this.onSaveParametersUnitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveParametersUnitsCompleted);
            }
            base.InvokeAsync(this.onBeginSaveParametersUnitsDelegate, new object[] {parameterUnits}, this.onEndSaveParametersUnitsDelegate, this.onSaveParametersUnitsCompletedDelegate, userState);
        }
    }
}

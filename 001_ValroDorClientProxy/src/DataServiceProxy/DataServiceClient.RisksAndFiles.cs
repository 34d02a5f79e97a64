/*
 * Client-side calls for the WaterCad schedule upload, scenario, risk, risk transformation, risk
 * combination and file operations of IDataService, all sent through the WCF channel held by
 * ClientBase. An operation can be reached in up to three ways: a blocking method that calls
 * base.Channel directly, a Begin/End pair that follows the IAsyncResult pattern, and an
 * event-based XxxAsync method. The event-based way goes through ClientBase.InvokeAsync. XxxAsync
 * packs the arguments into an object array, OnBeginXxx reads them back by index and calls
 * BeginXxx, and OnEndXxx calls EndXxx and packs the results into a new array. OnXxxCompleted then
 * wraps those results in typed event args and raises XxxCompleted. Each operation keeps its three
 * delegates in instance fields that are built on the first XxxAsync call and reused after that;
 * the WaterCad schedule call also turns request and response message objects into plain
 * parameters.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Collections.Generic;
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>, ValroDor.Client.Proxy.DataServiceProxy.IDataService {
        
        /// <summary>
        /// Explicit interface member for the message-contract form of the call. Because it is
        /// explicit, callers who hold a DataServiceClient see only the overload that takes Error
        /// and fileID strings. This form can only be reached by casting to IDataService, which the
        /// string overload does. It hands the UploadFile message and the callback straight to the
        /// channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ValroDor.Client.Proxy.DataServiceProxy.IDataService.BeginGetWaterCadSchedules(UploadFile request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWaterCadSchedules(request, callback, asyncState);
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetWaterCadSchedules"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWaterCadSchedules(string Error, string fileID, System.AsyncCallback callback, object asyncState) {
            // Builds the request message that the channel's contract expects. The two loose
            // strings are copied into the matching UploadFile members, so the service receives
            // exactly the values the caller passed, null included.
            ValroDor.Client.Proxy.DataServiceProxy.UploadFile inValue = new ValroDor.Client.Proxy.DataServiceProxy.UploadFile();
            inValue.Error = Error;
            inValue.fileID = fileID;
            // The cast to IDataService is needed to reach the explicit member that takes
            // UploadFile. Calling BeginGetWaterCadSchedules by name on this would pick the public
            // string overload again, because that is the only one visible on the class.
            return ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).BeginGetWaterCadSchedules(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetWaterCadSchedules"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.WaterCadSchedulers ValroDor.Client.Proxy.DataServiceProxy.IDataService.EndGetWaterCadSchedules(System.IAsyncResult result) {
            return base.Channel.EndGetWaterCadSchedules(result);
        }
        
        /// <summary>
        /// Completes the call begun by BeginGetWaterCadSchedules and flattens the response.
        /// Schedules and UploadedFileMame come back as out values, and the message's Error text is
        /// the return value. The IAsyncResult must be the one that Begin returned.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndGetWaterCadSchedules(System.IAsyncResult result, out System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.DarwinSchedulerObj> Schedules, out string UploadedFileMame) {
            // Goes through the interface cast so that the explicit member returning the full
            // message is called. Any fault or exception from the channel surfaces here, before
            // either out parameter is assigned.
            ValroDor.Client.Proxy.DataServiceProxy.WaterCadSchedulers retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).EndGetWaterCadSchedules(result);
            Schedules = retVal.Schedules;
            UploadedFileMame = retVal.UploadedFileMame;
            // The string result is the Error member of the response, not a status code. Callers
            // read the schedules from the out parameter and check this text for the outcome the
            // service reported.
            return retVal.Error;
        }
        /// <summary>
        /// Begin adapter that InvokeAsync calls with the array built in GetWaterCadSchedulesAsync.
        /// Positions must match that array: index 0 is Error and index 1 is fileID. For example, a
        /// call with fileID "17" builds {Error, "17"}, so inValues[1] yields "17". Swapping the
        /// order in either place would silently send the strings in the wrong fields.
        /// </summary>
        private System.IAsyncResult OnBeginGetWaterCadSchedules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Error = ((string)(inValues[0]));
            string fileID = ((string)(inValues[1]));
            return this.BeginGetWaterCadSchedules(Error, fileID, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter that InvokeAsync calls once the channel finishes. It turns the two out
        /// values and the returned Error text into one object array, which later becomes e.Results
        /// in the completed callback.
        /// </summary>
        private object[] OnEndGetWaterCadSchedules(System.IAsyncResult result) {
            // Starts both locals at their default through
            // ClientBase.GetDefaultValueForInitialization, so they hold a defined value before the
            // out call assigns them.
            System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.DarwinSchedulerObj> schedules = this.GetDefaultValueForInitialization<System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.DarwinSchedulerObj>>();
            string uploadedFileMame = this.GetDefaultValueForInitialization<string>();
            // If the channel reports a failure, this call throws. InvokeAsync then carries the
            // exception to the completed callback as e.Error, and no results array is produced.
            string retVal = this.EndGetWaterCadSchedules(result, out schedules, out uploadedFileMame);
            // The order here sets each index of e.Results: 0 is the schedule list, 1 is the
            // uploaded file name and 2 is the Error text. Reordering these changes what
            // GetWaterCadSchedulesCompletedEventArgs receives at each position.
            return new object[] {
                    schedules,
                    uploadedFileMame,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts back through the asynchronous operation it
        /// created for the call. Handlers therefore run on the synchronization context that was
        /// current when GetWaterCadSchedulesAsync was called, such as a UI thread. If no handler is
        /// attached, the results and any error are dropped without notice.
        /// </summary>
        private void OnGetWaterCadSchedulesCompleted(object state) {
            if ((this.GetWaterCadSchedulesCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs that ClientBase
                // builds for this operation, so the cast matches the object InvokeAsync passes. It
                // carries the results array, the error, the cancelled flag and the user state.
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                // Re-wraps the untyped result array in the operation's own event args type, so
                // subscribers can read typed results. The error, cancellation and user state pass
                // through unchanged.
                this.GetWaterCadSchedulesCompleted(this, new GetWaterCadSchedulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetWaterCadSchedules"/>.
        /// </summary>
        public void GetWaterCadSchedulesAsync(string Error, string fileID) {
            // Shortcut that passes a null user state. With a null state, handlers cannot tell
            // apart overlapping calls made through this overload.
            this.GetWaterCadSchedulesAsync(Error, fileID, null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetWaterCadSchedules"/>.
        /// </summary>
        public void GetWaterCadSchedulesAsync(string Error, string fileID, object userState) {
            // Each of these three delegates is built only on the first call to
            // GetWaterCadSchedulesAsync on this client instance. Later calls reuse the stored
            // instance instead of allocating new ones.
            if ((this.onBeginGetWaterCadSchedulesDelegate == null)) {
                this.onBeginGetWaterCadSchedulesDelegate = new BeginOperationDelegate(this.OnBeginGetWaterCadSchedules);
            }
            if ((this.onEndGetWaterCadSchedulesDelegate == null)) {
                this.onEndGetWaterCadSchedulesDelegate = new EndOperationDelegate(this.OnEndGetWaterCadSchedules);
            }
            if ((this.onGetWaterCadSchedulesCompletedDelegate == null)) {
                this.onGetWaterCadSchedulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWaterCadSchedulesCompleted);
            }
            // The argument array must list Error and then fileID, because
            // OnBeginGetWaterCadSchedules reads them back by those positions. The user state goes
            // back out unchanged in the completed event, so callers can match a response to its
            // request.
            base.InvokeAsync(this.onBeginGetWaterCadSchedulesDelegate, new object[] {
                        Error,
                        fileID}, this.onEndGetWaterCadSchedulesDelegate, this.onGetWaterCadSchedulesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call through the channel that waits for the service's reply. A fault or
        /// communication failure is raised here as an exception to the caller.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.Models.Scenario> GetScenarios() {
            return base.Channel.GetScenarios();
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetScenarios"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetScenarios(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScenarios(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetScenarios"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.Models.Scenario> EndGetScenarios(System.IAsyncResult result) {
            return base.Channel.EndGetScenarios(result);
        }
        /// <summary>
        /// The scenario request takes no arguments, so inValues is ignored. This is why
        /// GetScenariosAsync can pass null in its place.
        /// </summary>
        private System.IAsyncResult OnBeginGetScenarios(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetScenarios(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single scenario list as index 0 of the results array that
        /// GetScenariosCompletedEventArgs receives.
        /// </summary>
        private object[] OnEndGetScenarios(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.Models.Scenario> retVal = this.EndGetScenarios(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetScenariosCompleted on the caller's captured synchronization context, in the
        /// same way as the other completed callbacks. If the event has no subscribers, the call's
        /// outcome is discarded.
        /// </summary>
        private void OnGetScenariosCompleted(object state) {
            if ((this.GetScenariosCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScenariosCompleted(this, new GetScenariosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetScenarios"/>.
        /// </summary>
        public void GetScenariosAsync() {
            // Passes a null user state, which the completed event returns as e.UserState.
            this.GetScenariosAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetScenarios"/>.
        /// </summary>
        public void GetScenariosAsync(object userState) {
            // Builds the scenario delegates once per client instance and keeps them for every
            // later GetScenariosAsync call.
            if ((this.onBeginGetScenariosDelegate == null)) {
                this.onBeginGetScenariosDelegate = new BeginOperationDelegate(this.OnBeginGetScenarios);
            }
            if ((this.onEndGetScenariosDelegate == null)) {
                this.onEndGetScenariosDelegate = new EndOperationDelegate(this.OnEndGetScenarios);
            }
            if ((this.onGetScenariosCompletedDelegate == null)) {
                this.onGetScenariosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScenariosCompleted);
            }
            // Null is passed as the argument array because OnBeginGetScenarios never reads it.
            base.InvokeAsync(this.onBeginGetScenariosDelegate, null, this.onEndGetScenariosDelegate, this.onGetScenariosCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns the service's risk list as deserialized by the channel, with
        /// no changes made on the client.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.RiskManagement.Domain.Risk> GetRisks() {
            return base.Channel.GetRisks();
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRisks"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRisks(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRisks(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRisks"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.RiskManagement.Domain.Risk> EndGetRisks(System.IAsyncResult result) {
            return base.Channel.EndGetRisks(result);
        }
        /// <summary>
        /// Ignores inValues because the risk list call has no parameters. GetRisksAsync passes null
        /// for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetRisks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRisks(callback, asyncState);
        }
        
        /// <summary>
        /// Puts the risk list at index 0 of the results array handed to GetRisksCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetRisks(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.RiskManagement.Domain.Risk> retVal = this.EndGetRisks(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Only raises GetRisksCompleted when at least one handler is attached. The state is cast
        /// to the completed args that InvokeAsync supplies.
        /// </summary>
        private void OnGetRisksCompleted(object state) {
            if ((this.GetRisksCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRisksCompleted(this, new GetRisksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRisks"/>.
        /// </summary>
        public void GetRisksAsync() {
            // Uses a null user state, so overlapping calls from this overload cannot be told apart
            // in the handler.
            this.GetRisksAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRisks"/>.
        /// </summary>
        public void GetRisksAsync(object userState) {
            // Each of the three delegates is created once and then reused by later GetRisksAsync
            // calls on this instance.
            if ((this.onBeginGetRisksDelegate == null)) {
                this.onBeginGetRisksDelegate = new BeginOperationDelegate(this.OnBeginGetRisks);
            }
            if ((this.onEndGetRisksDelegate == null)) {
                this.onEndGetRisksDelegate = new EndOperationDelegate(this.OnEndGetRisks);
            }
            if ((this.onGetRisksCompletedDelegate == null)) {
                this.onGetRisksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRisksCompleted);
            }
            // No arguments travel with this call, so null is passed for the array.
            base.InvokeAsync(this.onBeginGetRisksDelegate, null, this.onEndGetRisksDelegate, this.onGetRisksCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the id unchanged to the service and blocks until the matching risk, or a fault,
        /// comes back.
        /// </summary>
        public ValroDor.RiskManagement.Domain.Risk GetRiskById(long id) {
            return base.Channel.GetRiskById(id);
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskById"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRiskById(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRiskById(id, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskById"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ValroDor.RiskManagement.Domain.Risk EndGetRiskById(System.IAsyncResult result) {
            return base.Channel.EndGetRiskById(result);
        }
        /// <summary>
        /// Reads the id back from position 0 of the array that GetRiskByIdAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginGetRiskById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing needs the boxed value to be exactly a long. It succeeds because
            // GetRiskByIdAsync's parameter is typed long, so the array holds a boxed long. A boxed
            // int at this position would throw InvalidCastException.
            long id = ((long)(inValues[0]));
            return this.BeginGetRiskById(id, callback, asyncState);
        }
        
        /// <summary>
        /// Stores the returned risk at index 0 of the results for GetRiskByIdCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetRiskById(System.IAsyncResult result) {
            ValroDor.RiskManagement.Domain.Risk retVal = this.EndGetRiskById(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps the results in GetRiskByIdCompletedEventArgs and raises the event, if the event
        /// has subscribers.
        /// </summary>
        private void OnGetRiskByIdCompleted(object state) {
            if ((this.GetRiskByIdCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRiskByIdCompleted(this, new GetRiskByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskById"/>.
        /// </summary>
        public void GetRiskByIdAsync(long id) {
            // Forwards the id with a null user state.
            this.GetRiskByIdAsync(id, null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskById"/>.
        /// </summary>
        public void GetRiskByIdAsync(long id, object userState) {
            // Builds the three delegates once per instance, on the first GetRiskByIdAsync call.
            if ((this.onBeginGetRiskByIdDelegate == null)) {
                this.onBeginGetRiskByIdDelegate = new BeginOperationDelegate(this.OnBeginGetRiskById);
            }
            if ((this.onEndGetRiskByIdDelegate == null)) {
                this.onEndGetRiskByIdDelegate = new EndOperationDelegate(this.OnEndGetRiskById);
            }
            if ((this.onGetRiskByIdCompletedDelegate == null)) {
                this.onGetRiskByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRiskByIdCompleted);
            }
            // The single-element array puts the id at index 0, which is the position
            // OnBeginGetRiskById reads.
            base.InvokeAsync(this.onBeginGetRiskByIdDelegate, new object[] {
                        id}, this.onEndGetRiskByIdDelegate, this.onGetRiskByIdCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns the risk transformations as a list of AssemblyDescription
        /// items.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> GetRiskTransformations() {
            return base.Channel.GetRiskTransformations();
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskTransformations"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRiskTransformations(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRiskTransformations(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskTransformations"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> EndGetRiskTransformations(System.IAsyncResult result) {
            return base.Channel.EndGetRiskTransformations(result);
        }
        /// <summary>
        /// The transformation request has no parameters, so inValues is not read.
        /// </summary>
        private System.IAsyncResult OnBeginGetRiskTransformations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRiskTransformations(callback, asyncState);
        }
        
        /// <summary>
        /// Places the AssemblyDescription list at index 0 of the results array.
        /// </summary>
        private object[] OnEndGetRiskTransformations(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> retVal = this.EndGetRiskTransformations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRiskTransformationsCompleted with typed args built from the InvokeAsync state,
        /// if the event has handlers.
        /// </summary>
        private void OnGetRiskTransformationsCompleted(object state) {
            if ((this.GetRiskTransformationsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRiskTransformationsCompleted(this, new GetRiskTransformationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskTransformations"/>.
        /// </summary>
        public void GetRiskTransformationsAsync() {
            this.GetRiskTransformationsAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskTransformations"/>.
        /// </summary>
        public void GetRiskTransformationsAsync(object userState) {
            // Delegates for this operation are created once per instance and then reused.
            if ((this.onBeginGetRiskTransformationsDelegate == null)) {
                this.onBeginGetRiskTransformationsDelegate = new BeginOperationDelegate(this.OnBeginGetRiskTransformations);
            }
            if ((this.onEndGetRiskTransformationsDelegate == null)) {
                this.onEndGetRiskTransformationsDelegate = new EndOperationDelegate(this.OnEndGetRiskTransformations);
            }
            if ((this.onGetRiskTransformationsCompletedDelegate == null)) {
                this.onGetRiskTransformationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRiskTransformationsCompleted);
            }
            // Null is passed as the argument array because OnBeginGetRiskTransformations ignores
            // it.
            base.InvokeAsync(this.onBeginGetRiskTransformationsDelegate, null, this.onEndGetRiskTransformationsDelegate, this.onGetRiskTransformationsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call for the risk combinations. It returns the same AssemblyDescription element
        /// type as the transformation call, through a different service operation.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> GetRiskCombinations() {
            return base.Channel.GetRiskCombinations();
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskCombinations"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRiskCombinations(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRiskCombinations(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskCombinations"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> EndGetRiskCombinations(System.IAsyncResult result) {
            return base.Channel.EndGetRiskCombinations(result);
        }
        /// <summary>
        /// Parameterless request, so the array from InvokeAsync is not read.
        /// </summary>
        private System.IAsyncResult OnBeginGetRiskCombinations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRiskCombinations(callback, asyncState);
        }
        
        /// <summary>
        /// Places the combination list at index 0 of the results array.
        /// </summary>
        private object[] OnEndGetRiskCombinations(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> retVal = this.EndGetRiskCombinations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the InvokeAsync state into GetRiskCombinationsCompletedEventArgs and raises the
        /// event, if anyone is subscribed.
        /// </summary>
        private void OnGetRiskCombinationsCompleted(object state) {
            if ((this.GetRiskCombinationsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRiskCombinationsCompleted(this, new GetRiskCombinationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskCombinations"/>.
        /// </summary>
        public void GetRiskCombinationsAsync() {
            this.GetRiskCombinationsAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetRiskCombinations"/>.
        /// </summary>
        public void GetRiskCombinationsAsync(object userState) {
            // Builds the combination delegates on first use and reuses them after that.
            if ((this.onBeginGetRiskCombinationsDelegate == null)) {
                this.onBeginGetRiskCombinationsDelegate = new BeginOperationDelegate(this.OnBeginGetRiskCombinations);
            }
            if ((this.onEndGetRiskCombinationsDelegate == null)) {
                this.onEndGetRiskCombinationsDelegate = new EndOperationDelegate(this.OnEndGetRiskCombinations);
            }
            if ((this.onGetRiskCombinationsCompletedDelegate == null)) {
                this.onGetRiskCombinationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRiskCombinationsCompleted);
            }
            // No arguments, so null is passed as the argument array.
            base.InvokeAsync(this.onBeginGetRiskCombinationsDelegate, null, this.onEndGetRiskCombinationsDelegate, this.onGetRiskCombinationsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends min and max to the service as the caller gave them. The client does not parse,
        /// check or order the two strings.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> GetFiles(string min, string max) {
            return base.Channel.GetFiles(min, max);
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetFiles"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFiles(string min, string max, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFiles(min, max, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetFiles"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> EndGetFiles(System.IAsyncResult result) {
            return base.Channel.EndGetFiles(result);
        }
        /// <summary>
        /// Reads min from position 0 and max from position 1, matching the order GetFilesAsync
        /// uses. Swapping them in either place would reverse the range sent to the service without
        /// any error.
        /// </summary>
        private System.IAsyncResult OnBeginGetFiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string min = ((string)(inValues[0]));
            string max = ((string)(inValues[1]));
            return this.BeginGetFiles(min, max, callback, asyncState);
        }
        
        /// <summary>
        /// Places the InspireFile list at index 0 of the results for GetFilesCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetFiles(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> retVal = this.EndGetFiles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetFilesCompleted with typed args, if handlers are attached. Errors from the call
        /// arrive in e.Error instead of being thrown.
        /// </summary>
        private void OnGetFilesCompleted(object state) {
            if ((this.GetFilesCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFilesCompleted(this, new GetFilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetFiles"/>.
        /// </summary>
        public void GetFilesAsync(string min, string max) {
            this.GetFilesAsync(min, max, null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetFiles"/>.
        /// </summary>
        public void GetFilesAsync(string min, string max, object userState) {
            // Each of the three GetFiles delegates is created once per client instance.
            if ((this.onBeginGetFilesDelegate == null)) {
                this.onBeginGetFilesDelegate = new BeginOperationDelegate(this.OnBeginGetFiles);
            }
            if ((this.onEndGetFilesDelegate == null)) {
                this.onEndGetFilesDelegate = new EndOperationDelegate(this.OnEndGetFiles);
            }
            if ((this.onGetFilesCompletedDelegate == null)) {
                this.onGetFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFilesCompleted);
            }
            // Array order is min then max, which is the order OnBeginGetFiles reads back.
            base.InvokeAsync(this.onBeginGetFilesDelegate, new object[] {
                        min,
                        max}, this.onEndGetFilesDelegate, this.onGetFilesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns every file as InspireFileTransferObject items, not as the
        /// domain InspireFile type.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.InspireFileTransferObject> GetAllFilesAsTransferObject() {
            return base.Channel.GetAllFilesAsTransferObject();
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesAsTransferObject"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllFilesAsTransferObject(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllFilesAsTransferObject(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesAsTransferObject"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.InspireFileTransferObject> EndGetAllFilesAsTransferObject(System.IAsyncResult result) {
            return base.Channel.EndGetAllFilesAsTransferObject(result);
        }
        /// <summary>
        /// No parameters, so inValues is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllFilesAsTransferObject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllFilesAsTransferObject(callback, asyncState);
        }
        
        /// <summary>
        /// Places the transfer-object list at index 0 of the results array.
        /// </summary>
        private object[] OnEndGetAllFilesAsTransferObject(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.InspireFileTransferObject> retVal = this.EndGetAllFilesAsTransferObject(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllFilesAsTransferObjectCompleted, if it has subscribers, using the args
        /// supplied by InvokeAsync.
        /// </summary>
        private void OnGetAllFilesAsTransferObjectCompleted(object state) {
            if ((this.GetAllFilesAsTransferObjectCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllFilesAsTransferObjectCompleted(this, new GetAllFilesAsTransferObjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesAsTransferObject"/>.
        /// </summary>
        public void GetAllFilesAsTransferObjectAsync() {
            this.GetAllFilesAsTransferObjectAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesAsTransferObject"/>.
        /// </summary>
        public void GetAllFilesAsTransferObjectAsync(object userState) {
            // Builds this operation's delegates only on the first GetAllFilesAsTransferObjectAsync
            // call.
            if ((this.onBeginGetAllFilesAsTransferObjectDelegate == null)) {
                this.onBeginGetAllFilesAsTransferObjectDelegate = new BeginOperationDelegate(this.OnBeginGetAllFilesAsTransferObject);
            }
            if ((this.onEndGetAllFilesAsTransferObjectDelegate == null)) {
                this.onEndGetAllFilesAsTransferObjectDelegate = new EndOperationDelegate(this.OnEndGetAllFilesAsTransferObject);
            }
            if ((this.onGetAllFilesAsTransferObjectCompletedDelegate == null)) {
                this.onGetAllFilesAsTransferObjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllFilesAsTransferObjectCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllFilesAsTransferObjectDelegate, null, this.onEndGetAllFilesAsTransferObjectDelegate, this.onGetAllFilesAsTransferObjectCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns every file as the domain InspireFile type, received here as a
        /// List.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> GetAllFilesAsIList() {
            return base.Channel.GetAllFilesAsIList();
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesAsIList"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllFilesAsIList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllFilesAsIList(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesAsIList"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> EndGetAllFilesAsIList(System.IAsyncResult result) {
            return base.Channel.EndGetAllFilesAsIList(result);
        }
        /// <summary>
        /// The argument array is not read because the call takes no parameters.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllFilesAsIList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllFilesAsIList(callback, asyncState);
        }
        
        /// <summary>
        /// Places the InspireFile list at index 0 of the results array.
        /// </summary>
        private object[] OnEndGetAllFilesAsIList(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> retVal = this.EndGetAllFilesAsIList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllFilesAsIListCompleted with typed args, if the event has handlers.
        /// </summary>
        private void OnGetAllFilesAsIListCompleted(object state) {
            if ((this.GetAllFilesAsIListCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllFilesAsIListCompleted(this, new GetAllFilesAsIListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesAsIList"/>.
        /// </summary>
        public void GetAllFilesAsIListAsync() {
            this.GetAllFilesAsIListAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesAsIList"/>.
        /// </summary>
        public void GetAllFilesAsIListAsync(object userState) {
            // Builds the three delegates once and then reuses them on this instance.
            if ((this.onBeginGetAllFilesAsIListDelegate == null)) {
                this.onBeginGetAllFilesAsIListDelegate = new BeginOperationDelegate(this.OnBeginGetAllFilesAsIList);
            }
            if ((this.onEndGetAllFilesAsIListDelegate == null)) {
                this.onEndGetAllFilesAsIListDelegate = new EndOperationDelegate(this.OnEndGetAllFilesAsIList);
            }
            if ((this.onGetAllFilesAsIListCompletedDelegate == null)) {
                this.onGetAllFilesAsIListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllFilesAsIListCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllFilesAsIListDelegate, null, this.onEndGetAllFilesAsIListDelegate, this.onGetAllFilesAsIListCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that takes one id and returns a single InspireFile, despite the "All" in
        /// the method's name.
        /// </summary>
        public ValroDor.MetaData.Domain.Inspire.InspireFile GetAllFilesById(long id) {
            return base.Channel.GetAllFilesById(id);
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesById"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllFilesById(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllFilesById(id, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesById"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ValroDor.MetaData.Domain.Inspire.InspireFile EndGetAllFilesById(System.IAsyncResult result) {
            return base.Channel.EndGetAllFilesById(result);
        }
        /// <summary>
        /// Unboxes the id from index 0. This works because GetAllFilesByIdAsync boxes a long
        /// parameter into that position.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllFilesById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            return this.BeginGetAllFilesById(id, callback, asyncState);
        }
        
        /// <summary>
        /// Places the single InspireFile at index 0 of the results array.
        /// </summary>
        private object[] OnEndGetAllFilesById(System.IAsyncResult result) {
            ValroDor.MetaData.Domain.Inspire.InspireFile retVal = this.EndGetAllFilesById(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllFilesByIdCompleted, if any handler is attached.
        /// </summary>
        private void OnGetAllFilesByIdCompleted(object state) {
            if ((this.GetAllFilesByIdCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllFilesByIdCompleted(this, new GetAllFilesByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesById"/>.
        /// </summary>
        public void GetAllFilesByIdAsync(long id) {
            this.GetAllFilesByIdAsync(id, null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetAllFilesById"/>.
        /// </summary>
        public void GetAllFilesByIdAsync(long id, object userState) {
            // Builds the delegates once per instance, on first use.
            if ((this.onBeginGetAllFilesByIdDelegate == null)) {
                this.onBeginGetAllFilesByIdDelegate = new BeginOperationDelegate(this.OnBeginGetAllFilesById);
            }
            if ((this.onEndGetAllFilesByIdDelegate == null)) {
                this.onEndGetAllFilesByIdDelegate = new EndOperationDelegate(this.OnEndGetAllFilesById);
            }
            if ((this.onGetAllFilesByIdCompletedDelegate == null)) {
                this.onGetAllFilesByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllFilesByIdCompleted);
            }
            // Puts the id at index 0, where OnBeginGetAllFilesById reads it.
            base.InvokeAsync(this.onBeginGetAllFilesByIdDelegate, new object[] {
                        id}, this.onEndGetAllFilesByIdDelegate, this.onGetAllFilesByIdCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with no return value. Success is only seen when no exception is thrown; a
        /// fault from the service surfaces here as an exception.
        /// </summary>
        public void DeleteFileById(long id) {
            base.Channel.DeleteFileById(id);
        }
        
        /// <summary>
        /// Initiates the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.DeleteFileById"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteFileById(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteFileById(id, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous execution of <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.DeleteFileById"/>.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndDeleteFileById(System.IAsyncResult result) {
            // Finishes the delete and returns nothing. Its only visible effect is to throw if the
            // channel reports a failure.
            base.Channel.EndDeleteFileById(result);
        }
        /// <summary>
        /// Reads the id from index 0 and starts the delete on the channel.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteFileById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            return this.BeginDeleteFileById(id, callback, asyncState);
        }
        
        /// <summary>
        /// The delete returns no data, so this returns null instead of a results array.
        /// EndDeleteFileById is still called so that a failure is raised and reaches e.Error.
        /// </summary>
        private object[] OnEndDeleteFileById(System.IAsyncResult result) {
            this.EndDeleteFileById(result);
            return null;
        }
        
        /// <summary>
        /// Raises DeleteFileByIdCompleted with the plain AsyncCompletedEventArgs, because there are
        /// no results to carry. Subscribers must check e.Error to learn whether the delete
        /// succeeded.
        /// </summary>
        private void OnDeleteFileByIdCompleted(object state) {
            if ((this.DeleteFileByIdCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteFileByIdCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to invoke the method described by <see cref="ValroDor.Client.Proxy.DataServiceProxy.IDataService.DeleteFileById"/>.
        /// </summary>
        public void DeleteFileByIdAsync(long id) {
            // Forwards the id to the overload that also takes a user state, passing null for it.
            this.DeleteFileByIdAsync(id, null);
        }
    }
}

/*
 * Gives callers three ways to call each operation of the IModelService contract through the WCF
 * ClientBase channel: a blocking call, a Begin/End pair in the IAsyncResult pattern, and an
 * event-based XxxAsync method. The event-based path chains the other two: XxxAsync packs its
 * arguments into an object array and hands ClientBase.InvokeAsync three cached delegates. The
 * OnBegin delegate unpacks the array and calls the Begin method, and the OnEnd delegate calls the
 * End method and wraps its return value in an array. The completion delegate turns that array, any
 * error and the user state into event arguments for the operation's completed handlers. Each
 * operation has its own three delegate fields, built on first use and reused afterwards, and the
 * slot each OnBegin reads must match the array its XxxAsync builds.
 */
namespace ValroDor.Client.Proxy.ModelServiceProxy {
    using System;
    
    
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>, ValroDor.Client.Proxy.ModelServiceProxy.IModelService {
        
        /// <summary>
        /// Starts the create call without blocking and returns the IAsyncResult that the caller
        /// must later pass to EndCreatePointerTimeSeries on this same client. The callback runs
        /// when the reply is ready, and asyncState comes back on the IAsyncResult. The attribute
        /// only hides the member from editor completion lists by default and does not change
        /// behaviour.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreatePointerTimeSeries(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.PointerTimeSeries> timeSeries, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreatePointerTimeSeries(timeSeries, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginCreatePointerTimeSeries finishes, then returns the
        /// service's string reply. A fault or communication failure from the call is raised here,
        /// not in Begin, so callers of the Begin/End pair must guard this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreatePointerTimeSeries(System.IAsyncResult result) {
            return base.Channel.EndCreatePointerTimeSeries(result);
        }
        
        /// <summary>
        /// Adapter that ClientBase.InvokeAsync calls with the argument array built in
        /// CreatePointerTimeSeriesAsync. Slot 0 holds the list. A null list also passes the cast,
        /// so null reaches the service call without any check in the proxy.
        /// </summary>
        private System.IAsyncResult OnBeginCreatePointerTimeSeries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.PointerTimeSeries> timeSeries = ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.PointerTimeSeries>)(inValues[0]));
            // Dispatches through the IModelService view of this client, which reaches the
            // interface's Begin member as implemented on this class. The callback and asyncState
            // come from ClientBase, which uses them to drive the End and completion steps.
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginCreatePointerTimeSeries(timeSeries, callback, asyncState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call completes. It finishes the call and returns the reply as
        /// a one-element array, so the completed handler finds the string at Results[0]. If the End
        /// call throws, ClientBase passes the exception to the completion step as Error instead of
        /// letting it escape on a worker thread.
        /// </summary>
        private object[] OnEndCreatePointerTimeSeries(System.IAsyncResult result) {
            string retVal = ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndCreatePointerTimeSeries(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that ClientBase posts through the synchronization context captured
        /// when InvokeAsync started the operation. In a UI application the handlers therefore run
        /// on the thread that made the call. With no handler attached, the result and any error are
        /// dropped without notice.
        /// </summary>
        private void OnCreatePointerTimeSeriesCompleted(object state) {
            if ((this.createPointerTimeSeriesCompleted != null)) {
                // The state object is the InvokeAsyncCompletedEventArgs that ClientBase built. Its
                // Results is the array returned by OnEndCreatePointerTimeSeries.
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers receive the reply array together with Error, Cancelled and UserState,
                // so they can tell a failed call apart from a completed one before they use the
                // result.
                this.createPointerTimeSeriesCompleted(this, new CreatePointerTimeSeriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes null as the user state. Handlers then cannot use
        /// UserState to tell this call apart from other pending CreatePointerTimeSeries calls on
        /// the same client.
        /// </summary>
        public void CreatePointerTimeSeriesAsync(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.PointerTimeSeries> timeSeries) {
            this.CreatePointerTimeSeriesAsync(timeSeries, null);
        }
        
        /// <summary>
        /// Event-based entry point: it returns at once, and the outcome arrives only through the
        /// handlers in createPointerTimeSeriesCompleted.
        /// </summary>
        public void CreatePointerTimeSeriesAsync(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.PointerTimeSeries> timeSeries, object userState) {
            // Each of the three delegates is created on the first call and kept in its field, so
            // later calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginCreatePointerTimeSeriesDelegate == null)) {
                this.onBeginCreatePointerTimeSeriesDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginCreatePointerTimeSeries);
            }
            if ((this.onEndCreatePointerTimeSeriesDelegate == null)) {
                this.onEndCreatePointerTimeSeriesDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndCreatePointerTimeSeries);
            }
            // SendOrPostCallback is the delegate shape that a SynchronizationContext post expects,
            // which is how the completion reaches the caller's context.
            if ((this.onCreatePointerTimeSeriesCompletedDelegate == null)) {
                this.onCreatePointerTimeSeriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreatePointerTimeSeriesCompleted);
            }
            // The argument array has one slot, which matches the inValues[0] read in
            // OnBeginCreatePointerTimeSeries. Adding a parameter means updating both places in the
            // same order. userState travels with the operation and comes back as UserState in the
            // completion arguments.
            base.InvokeAsync(this.onBeginCreatePointerTimeSeriesDelegate, new object[] {
                        timeSeries}, this.onEndCreatePointerTimeSeriesDelegate, this.onCreatePointerTimeSeriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the schedule and returns the EnergySchedulle deserialized from
        /// the service's reply. The returned object is a new instance, so callers must use it, not
        /// the argument, to see the service's version.
        /// </summary>
        public ValroDor.DataSources.Base.Domain.EnergySchedulle SaveEnergySchedulle(ValroDor.DataSources.Base.Domain.EnergySchedulle schedulle) {
            return base.Channel.SaveEnergySchedulle(schedulle);
        }
        
        /// <summary>
        /// Asynchronous start of the save. The IAsyncResult it returns must be handed to
        /// EndSaveEnergySchedulle to obtain the saved schedule.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveEnergySchedulle(ValroDor.DataSources.Base.Domain.EnergySchedulle schedulle, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveEnergySchedulle(schedulle, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the save begun by BeginSaveEnergySchedulle, blocking if the reply has not yet
        /// arrived, and rethrows any failure of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.DataSources.Base.Domain.EnergySchedulle EndSaveEnergySchedulle(System.IAsyncResult result) {
            return base.Channel.EndSaveEnergySchedulle(result);
        }
        
        /// <summary>
        /// Slot 0 of inValues is the schedule that SaveEnergySchedulleAsync placed in its
        /// one-element array.
        /// </summary>
        private System.IAsyncResult OnBeginSaveEnergySchedulle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.DataSources.Base.Domain.EnergySchedulle schedulle = ((ValroDor.DataSources.Base.Domain.EnergySchedulle)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginSaveEnergySchedulle(schedulle, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned schedule in a one-element array so that
        /// SaveEnergySchedulleCompletedEventArgs receives it at Results[0].
        /// </summary>
        private object[] OnEndSaveEnergySchedulle(System.IAsyncResult result) {
            ValroDor.DataSources.Base.Domain.EnergySchedulle retVal = ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndSaveEnergySchedulle(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion step for the save. It does nothing when no handler is attached to
        /// saveEnergySchedulleCompleted.
        /// </summary>
        private void OnSaveEnergySchedulleCompleted(object state) {
            if ((this.saveEnergySchedulleCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // The event arguments carry the reply array along with Error, Cancelled and the
                // caller's UserState.
                this.saveEnergySchedulleCompleted(this, new SaveEnergySchedulleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void SaveEnergySchedulleAsync(ValroDor.DataSources.Base.Domain.EnergySchedulle schedulle) {
            this.SaveEnergySchedulleAsync(schedulle, null);
        }
        
        /// <summary>
        /// Starts the save without blocking. The result, or the error that ended the call, is
        /// delivered only to the saveEnergySchedulleCompleted handlers.
        /// </summary>
        public void SaveEnergySchedulleAsync(ValroDor.DataSources.Base.Domain.EnergySchedulle schedulle, object userState) {
            // The three delegates are created lazily and cached in fields, so repeated calls do
            // not build new delegate objects.
            if ((this.onBeginSaveEnergySchedulleDelegate == null)) {
                this.onBeginSaveEnergySchedulleDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginSaveEnergySchedulle);
            }
            if ((this.onEndSaveEnergySchedulleDelegate == null)) {
                this.onEndSaveEnergySchedulleDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndSaveEnergySchedulle);
            }
            if ((this.onSaveEnergySchedulleCompletedDelegate == null)) {
                this.onSaveEnergySchedulleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveEnergySchedulleCompleted);
            }
            // The schedule goes in slot 0 because OnBeginSaveEnergySchedulle reads it from there.
            base.InvokeAsync(this.onBeginSaveEnergySchedulleDelegate, new object[] {
                        schedulle}, this.onEndSaveEnergySchedulleDelegate, this.onSaveEnergySchedulleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete with no reply value. Success shows only as a return without an
        /// exception.
        /// </summary>
        public void DeleteEnergySchedulle(long schedulleID) {
            base.Channel.DeleteEnergySchedulle(schedulleID);
        }
        
        /// <summary>
        /// Starts the delete without blocking. EndDeleteEnergySchedulle must later be called with
        /// the returned IAsyncResult to complete the call and surface any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteEnergySchedulle(long schedulleID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteEnergySchedulle(schedulleID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing, but it must still be called: it ends the operation and is where a
        /// failure of the delete is thrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteEnergySchedulle(System.IAsyncResult result) {
            base.Channel.EndDeleteEnergySchedulle(result);
        }
        
        /// <summary>
        /// Unpacks the ID that DeleteEnergySchedulleAsync stored in slot 0.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteEnergySchedulle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The (long) cast unboxes slot 0, which works because DeleteEnergySchedulleAsync boxes
            // a long parameter. An array built with an int instead, for example new object[] { 5
            // }, would make this cast throw InvalidCastException.
            long schedulleID = ((long)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginDeleteEnergySchedulle(schedulleID, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the delete call. A failure thrown by the End method becomes the Error of the
        /// completion arguments.
        /// </summary>
        private object[] OnEndDeleteEnergySchedulle(System.IAsyncResult result) {
            ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndDeleteEnergySchedulle(result);
            // There is no reply to wrap, so null is returned instead of an array, and the
            // completion step never reads Results.
            return null;
        }
        
        /// <summary>
        /// Completion step for the delete. It is skipped when no handler is attached to
        /// deleteEnergySchedulleCompleted.
        /// </summary>
        private void OnDeleteEnergySchedulleCompleted(object state) {
            if ((this.deleteEnergySchedulleCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the plain AsyncCompletedEventArgs because the delete has no result, so
                // handlers see only Error, Cancelled and UserState.
                this.deleteEnergySchedulleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteEnergySchedulleAsync(long schedulleID) {
            this.DeleteEnergySchedulleAsync(schedulleID, null);
        }
        
        /// <summary>
        /// Starts the delete without blocking. The long ID is boxed into the argument array, which
        /// is what the unboxing in OnBeginDeleteEnergySchedulle depends on.
        /// </summary>
        public void DeleteEnergySchedulleAsync(long schedulleID, object userState) {
            if ((this.onBeginDeleteEnergySchedulleDelegate == null)) {
                this.onBeginDeleteEnergySchedulleDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginDeleteEnergySchedulle);
            }
            if ((this.onEndDeleteEnergySchedulleDelegate == null)) {
                this.onEndDeleteEnergySchedulleDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndDeleteEnergySchedulle);
            }
            if ((this.onDeleteEnergySchedulleCompletedDelegate == null)) {
                this.onDeleteEnergySchedulleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteEnergySchedulleCompleted);
            }
            // Slot 0 carries the boxed ID, and userState is returned unchanged to the handlers.
            base.InvokeAsync(this.onBeginDeleteEnergySchedulleDelegate, new object[] {
                        schedulleID}, this.onEndDeleteEnergySchedulleDelegate, this.onDeleteEnergySchedulleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the risk and returns the Risk object deserialized from the
        /// reply, which is a separate instance from the argument.
        /// </summary>
        public ValroDor.RiskManagement.Domain.Risk SaveRisk(ValroDor.RiskManagement.Domain.Risk risk) {
            return base.Channel.SaveRisk(risk);
        }
        
        /// <summary>
        /// Non-blocking start of the risk save. The IAsyncResult identifies this call to
        /// EndSaveRisk.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveRisk(ValroDor.RiskManagement.Domain.Risk risk, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveRisk(risk, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the saved Risk from the reply, and throws here if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.RiskManagement.Domain.Risk EndSaveRisk(System.IAsyncResult result) {
            return base.Channel.EndSaveRisk(result);
        }
        
        /// <summary>
        /// Invoked by ClientBase with the array from SaveRiskAsync, whose slot 0 holds the risk.
        /// </summary>
        private System.IAsyncResult OnBeginSaveRisk(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.RiskManagement.Domain.Risk risk = ((ValroDor.RiskManagement.Domain.Risk)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginSaveRisk(risk, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned Risk in a one-element array. SaveRiskCompletedEventArgs receives it
        /// through e.Results.
        /// </summary>
        private object[] OnEndSaveRisk(System.IAsyncResult result) {
            ValroDor.RiskManagement.Domain.Risk retVal = ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndSaveRisk(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion step. With no saveRiskCompleted handler the reply and any error are
        /// discarded.
        /// </summary>
        private void OnSaveRiskCompleted(object state) {
            if ((this.saveRiskCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.saveRiskCompleted(this, new SaveRiskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveRiskAsync(ValroDor.RiskManagement.Domain.Risk risk) {
            this.SaveRiskAsync(risk, null);
        }
        
        /// <summary>
        /// Event-based save. The call returns immediately, and the outcome is delivered through
        /// saveRiskCompleted together with the given userState.
        /// </summary>
        public void SaveRiskAsync(ValroDor.RiskManagement.Domain.Risk risk, object userState) {
            if ((this.onBeginSaveRiskDelegate == null)) {
                this.onBeginSaveRiskDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginSaveRisk);
            }
            if ((this.onEndSaveRiskDelegate == null)) {
                this.onEndSaveRiskDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndSaveRisk);
            }
            if ((this.onSaveRiskCompletedDelegate == null)) {
                this.onSaveRiskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveRiskCompleted);
            }
            // The single-slot array must stay in step with the inValues[0] read in
            // OnBeginSaveRisk.
            base.InvokeAsync(this.onBeginSaveRiskDelegate, new object[] {
                        risk}, this.onEndSaveRiskDelegate, this.onSaveRiskCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete of one risk by ID. It has no return value, and failures arrive as
        /// exceptions.
        /// </summary>
        public void DeleteRisk(long riskID) {
            base.Channel.DeleteRisk(riskID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteRisk(long riskID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRisk(riskID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteRisk(System.IAsyncResult result) {
            base.Channel.EndDeleteRisk(result);
        }
        
        /// <summary>
        /// The (long) unbox relies on DeleteRiskAsync storing its long parameter in slot 0.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRisk(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long riskID = ((long)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginDeleteRisk(riskID, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call only for its side effects and error reporting, since the operation returns
        /// nothing.
        /// </summary>
        private object[] OnEndDeleteRisk(System.IAsyncResult result) {
            ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndDeleteRisk(result);
            // Null results are expected here, because OnDeleteRiskCompleted builds arguments that
            // ignore Results.
            return null;
        }
        
        private void OnDeleteRiskCompleted(object state) {
            if ((this.deleteRiskCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // AsyncCompletedEventArgs has no result slot, so handlers learn the outcome from
                // Error and Cancelled alone.
                this.deleteRiskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteRiskAsync(long riskID) {
            this.DeleteRiskAsync(riskID, null);
        }
        
        /// <summary>
        /// Event-based delete. Its completion is posted to the handlers in deleteRiskCompleted.
        /// </summary>
        public void DeleteRiskAsync(long riskID, object userState) {
            if ((this.onBeginDeleteRiskDelegate == null)) {
                this.onBeginDeleteRiskDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginDeleteRisk);
            }
            if ((this.onEndDeleteRiskDelegate == null)) {
                this.onEndDeleteRiskDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndDeleteRisk);
            }
            if ((this.onDeleteRiskCompletedDelegate == null)) {
                this.onDeleteRiskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRiskCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteRiskDelegate, new object[] {
                        riskID}, this.onEndDeleteRiskDelegate, this.onDeleteRiskCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking save of a monitoring location. The reply is a dictionary from string keys to
        /// long values built from the service's response, and the proxy passes it on without
        /// interpreting it.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, long> SaveMonitoringLocation(ValroDor.Topology.Domain.MonitoringLocation location) {
            return base.Channel.SaveMonitoringLocation(location);
        }
        
        /// <summary>
        /// Starts the location save without blocking. EndSaveMonitoringLocation with the same
        /// IAsyncResult yields the dictionary.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveMonitoringLocation(ValroDor.Topology.Domain.MonitoringLocation location, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMonitoringLocation(location, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, long> EndSaveMonitoringLocation(System.IAsyncResult result) {
            return base.Channel.EndSaveMonitoringLocation(result);
        }
        
        /// <summary>
        /// Slot 0 holds the location placed there by SaveMonitoringLocationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveMonitoringLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Topology.Domain.MonitoringLocation location = ((ValroDor.Topology.Domain.MonitoringLocation)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginSaveMonitoringLocation(location, callback, asyncState);
        }
        
        /// <summary>
        /// Places the dictionary in a one-element array so that
        /// SaveMonitoringLocationCompletedEventArgs gets it at Results[0].
        /// </summary>
        private object[] OnEndSaveMonitoringLocation(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, long> retVal = ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndSaveMonitoringLocation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step for the location save. It does nothing without a
        /// saveMonitoringLocationCompleted handler.
        /// </summary>
        private void OnSaveMonitoringLocationCompleted(object state) {
            if ((this.saveMonitoringLocationCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.saveMonitoringLocationCompleted(this, new SaveMonitoringLocationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveMonitoringLocationAsync(ValroDor.Topology.Domain.MonitoringLocation location) {
            this.SaveMonitoringLocationAsync(location, null);
        }
        
        /// <summary>
        /// Event-based location save. It returns at once, and the reply dictionary arrives through
        /// the completed handlers.
        /// </summary>
        public void SaveMonitoringLocationAsync(ValroDor.Topology.Domain.MonitoringLocation location, object userState) {
            if ((this.onBeginSaveMonitoringLocationDelegate == null)) {
                this.onBeginSaveMonitoringLocationDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginSaveMonitoringLocation);
            }
            if ((this.onEndSaveMonitoringLocationDelegate == null)) {
                this.onEndSaveMonitoringLocationDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndSaveMonitoringLocation);
            }
            if ((this.onSaveMonitoringLocationCompletedDelegate == null)) {
                this.onSaveMonitoringLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMonitoringLocationCompleted);
            }
            // The location goes into slot 0 to match the read in OnBeginSaveMonitoringLocation.
            base.InvokeAsync(this.onBeginSaveMonitoringLocationDelegate, new object[] {
                        location}, this.onEndSaveMonitoringLocationDelegate, this.onSaveMonitoringLocationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete of several locations by ID. The bool reply comes straight from the
        /// service, and the proxy does not turn a false value into an exception.
        /// </summary>
        public bool DeleteLocations(System.Collections.Generic.List<long> ids) {
            return base.Channel.DeleteLocations(ids);
        }
        
        /// <summary>
        /// Starts the batch delete without blocking. The list itself is sent, not copied by this
        /// proxy before the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteLocations(System.Collections.Generic.List<long> ids, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteLocations(ids, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's bool reply for the batch delete, and throws if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteLocations(System.IAsyncResult result) {
            return base.Channel.EndDeleteLocations(result);
        }
        
        /// <summary>
        /// Reads the ID list from slot 0. A null list passes the cast and is sent as null.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteLocations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> ids = ((System.Collections.Generic.List<long>)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginDeleteLocations(ids, callback, asyncState);
        }
        
        /// <summary>
        /// The bool reply is boxed into the one-element array, so the completion arguments receive
        /// it as an object at Results[0].
        /// </summary>
        private object[] OnEndDeleteLocations(System.IAsyncResult result) {
            bool retVal = ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndDeleteLocations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step for the batch delete. It is skipped when deleteLocationsCompleted has no
        /// handlers.
        /// </summary>
        private void OnDeleteLocationsCompleted(object state) {
            if ((this.deleteLocationsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteLocationsCompleted(this, new DeleteLocationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteLocationsAsync(System.Collections.Generic.List<long> ids) {
            this.DeleteLocationsAsync(ids, null);
        }
        
        /// <summary>
        /// Event-based batch delete. Handlers receive the bool reply along with Error, Cancelled
        /// and userState.
        /// </summary>
        public void DeleteLocationsAsync(System.Collections.Generic.List<long> ids, object userState) {
            if ((this.onBeginDeleteLocationsDelegate == null)) {
                this.onBeginDeleteLocationsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginDeleteLocations);
            }
            if ((this.onEndDeleteLocationsDelegate == null)) {
                this.onEndDeleteLocationsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndDeleteLocations);
            }
            if ((this.onDeleteLocationsCompletedDelegate == null)) {
                this.onDeleteLocationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteLocationsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteLocationsDelegate, new object[] {
                        ids}, this.onEndDeleteLocationsDelegate, this.onDeleteLocationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking save of a monitoring station that returns a long from the reply. The proxy
        /// returns that number unchanged.
        /// </summary>
        public long SaveMonitoringStation(ValroDor.Topology.Domain.MonitoringStation station) {
            return base.Channel.SaveMonitoringStation(station);
        }
        
        /// <summary>
        /// Starts the station save without blocking. The long reply is obtained from
        /// EndSaveMonitoringStation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveMonitoringStation(ValroDor.Topology.Domain.MonitoringStation station, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMonitoringStation(station, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndSaveMonitoringStation(System.IAsyncResult result) {
            return base.Channel.EndSaveMonitoringStation(result);
        }
        
        /// <summary>
        /// Slot 0 holds the station that SaveMonitoringStationAsync stored.
        /// </summary>
        private System.IAsyncResult OnBeginSaveMonitoringStation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Topology.Domain.MonitoringStation station = ((ValroDor.Topology.Domain.MonitoringStation)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginSaveMonitoringStation(station, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the long reply into a one-element array for
        /// SaveMonitoringStationCompletedEventArgs.
        /// </summary>
        private object[] OnEndSaveMonitoringStation(System.IAsyncResult result) {
            long retVal = ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndSaveMonitoringStation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step for the station save. Without a saveMonitoringStationCompleted handler
        /// the reply is lost.
        /// </summary>
        private void OnSaveMonitoringStationCompleted(object state) {
            if ((this.saveMonitoringStationCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.saveMonitoringStationCompleted(this, new SaveMonitoringStationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveMonitoringStationAsync(ValroDor.Topology.Domain.MonitoringStation station) {
            this.SaveMonitoringStationAsync(station, null);
        }
        
        /// <summary>
        /// Event-based station save. Each call gets its own InvokeAsync operation, so userState is
        /// the way to match a completion to the call that started it.
        /// </summary>
        public void SaveMonitoringStationAsync(ValroDor.Topology.Domain.MonitoringStation station, object userState) {
            if ((this.onBeginSaveMonitoringStationDelegate == null)) {
                this.onBeginSaveMonitoringStationDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginSaveMonitoringStation);
            }
            if ((this.onEndSaveMonitoringStationDelegate == null)) {
                this.onEndSaveMonitoringStationDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndSaveMonitoringStation);
            }
            if ((this.onSaveMonitoringStationCompletedDelegate == null)) {
                this.onSaveMonitoringStationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMonitoringStationCompleted);
            }
            base.InvokeAsync(this.onBeginSaveMonitoringStationDelegate, new object[] {
                        station}, this.onEndSaveMonitoringStationDelegate, this.onSaveMonitoringStationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete of several monitoring stations. The bool reply is passed back exactly as
        /// the service returned it.
        /// </summary>
        public bool DeleteMonitoringStations(System.Collections.Generic.List<long> ids) {
            return base.Channel.DeleteMonitoringStations(ids);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteMonitoringStations(System.Collections.Generic.List<long> ids, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteMonitoringStations(ids, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteMonitoringStations(System.IAsyncResult result) {
            return base.Channel.EndDeleteMonitoringStations(result);
        }
        
        /// <summary>
        /// Unpacks the ID list that DeleteMonitoringStationsAsync stored in slot 0.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteMonitoringStations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> ids = ((System.Collections.Generic.List<long>)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginDeleteMonitoringStations(ids, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the boxed bool reply so that DeleteMonitoringStationsCompletedEventArgs finds it
        /// at Results[0].
        /// </summary>
        private object[] OnEndDeleteMonitoringStations(System.IAsyncResult result) {
            bool retVal = ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndDeleteMonitoringStations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step for the station delete. It does nothing when
        /// deleteMonitoringStationsCompleted has no handlers.
        /// </summary>
        private void OnDeleteMonitoringStationsCompleted(object state) {
            if ((this.deleteMonitoringStationsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteMonitoringStationsCompleted(this, new DeleteMonitoringStationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteMonitoringStationsAsync(System.Collections.Generic.List<long> ids) {
            this.DeleteMonitoringStationsAsync(ids, null);
        }
        
        /// <summary>
        /// Event-based station delete. The three delegates are created on the first call and reused
        /// on later ones.
        /// </summary>
        public void DeleteMonitoringStationsAsync(System.Collections.Generic.List<long> ids, object userState) {
            if ((this.onBeginDeleteMonitoringStationsDelegate == null)) {
                this.onBeginDeleteMonitoringStationsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginDeleteMonitoringStations);
            }
            if ((this.onEndDeleteMonitoringStationsDelegate == null)) {
                this.onEndDeleteMonitoringStationsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndDeleteMonitoringStations);
            }
            if ((this.onDeleteMonitoringStationsCompletedDelegate == null)) {
                this.onDeleteMonitoringStationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteMonitoringStationsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteMonitoringStationsDelegate, new object[] {
                        ids}, this.onEndDeleteMonitoringStationsDelegate, this.onDeleteMonitoringStationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking save of a pump operator. It returns the PumpOperator deserialized from the
        /// reply, which is a separate instance from the one passed in.
        /// </summary>
        public ValroDor.DataSources.Base.Domain.PumpOperator SavePumpOperator(ValroDor.DataSources.Base.Domain.PumpOperator pump) {
            return base.Channel.SavePumpOperator(pump);
        }
        
        /// <summary>
        /// Starts the pump operator save without blocking. EndSavePumpOperator with the returned
        /// IAsyncResult gives the saved object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSavePumpOperator(ValroDor.DataSources.Base.Domain.PumpOperator pump, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSavePumpOperator(pump, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.DataSources.Base.Domain.PumpOperator EndSavePumpOperator(System.IAsyncResult result) {
            return base.Channel.EndSavePumpOperator(result);
        }
        
        /// <summary>
        /// Slot 0 holds the pump operator placed there by SavePumpOperatorAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSavePumpOperator(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.DataSources.Base.Domain.PumpOperator pump = ((ValroDor.DataSources.Base.Domain.PumpOperator)(inValues[0]));
            return ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).BeginSavePumpOperator(pump, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned PumpOperator in a one-element array for
        /// SavePumpOperatorCompletedEventArgs.
        /// </summary>
        private object[] OnEndSavePumpOperator(System.IAsyncResult result) {
            ValroDor.DataSources.Base.Domain.PumpOperator retVal = ((ValroDor.Client.Proxy.ModelServiceProxy.IModelService)(this)).EndSavePumpOperator(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step for the pump operator save. It is skipped when savePumpOperatorCompleted
        /// has no handlers.
        /// </summary>
        private void OnSavePumpOperatorCompleted(object state) {
            if ((this.savePumpOperatorCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.savePumpOperatorCompleted(this, new SavePumpOperatorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SavePumpOperatorAsync(ValroDor.DataSources.Base.Domain.PumpOperator pump) {
            this.SavePumpOperatorAsync(pump, null);
        }
        
        /// <summary>
        /// Event-based save of a pump operator. The reply or error is delivered through the
        /// completed handlers with the given userState.
        /// </summary>
        public void SavePumpOperatorAsync(ValroDor.DataSources.Base.Domain.PumpOperator pump, object userState) {
            if ((this.onBeginSavePumpOperatorDelegate == null)) {
                this.onBeginSavePumpOperatorDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginSavePumpOperator);
            }
            if ((this.onEndSavePumpOperatorDelegate == null)) {
                this.onEndSavePumpOperatorDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndSavePumpOperator);
            }
            if ((this.onSavePumpOperatorCompletedDelegate == null)) {
                this.onSavePumpOperatorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePumpOperatorCompleted);
            }
            // The pump operator goes into slot 0 to match the read in OnBeginSavePumpOperator.
            base.InvokeAsync(this.onBeginSavePumpOperatorDelegate, new object[] {
                        pump}, this.onEndSavePumpOperatorDelegate, this.onSavePumpOperatorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete taking a single long ID. It returns nothing, so success shows only as a
        /// return without an exception.
        /// </summary>
        public void DeletePumpOperators(long operatorID) {
            base.Channel.DeletePumpOperators(operatorID);
        }
        
        /// <summary>
        /// Starts the pump operator delete without blocking and returns the channel's IAsyncResult
        /// for this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeletePumpOperators(long operatorID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePumpOperators(operatorID, callback, asyncState);
        }
    }
}

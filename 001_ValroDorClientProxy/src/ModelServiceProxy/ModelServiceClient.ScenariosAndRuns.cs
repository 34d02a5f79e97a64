/*
 * Sends OPC data-transfer, custom model run, scenario and OPC browsing requests to the remote
 * model service. Each operation comes in three forms. The plain method calls the channel and
 * blocks until the reply arrives, and the Begin/End pair exposes the channel's IAsyncResult
 * pattern directly. The ...Async method packs its arguments into an object array for
 * ClientBase.InvokeAsync, which calls the matching OnBegin method to unpack that array by position
 * and call Begin, then calls OnEnd to call End and wrap any return value in an array, and finally
 * posts the matching On...Completed method, which raises the operation's completed event. The
 * three delegates each operation needs are kept in fields, built on first use and reused
 * afterwards.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Collections.Generic;
using ValroDor.Operational.Domain.OPC;
using ValroDor.Operational.Domain.Models;
using System;

namespace ValroDor.Client.Proxy.ModelServiceProxy {
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>, ValroDor.Client.Proxy.ModelServiceProxy.IModelService {
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts after the start transfer call
        /// finishes, so handlers run through the synchronization context that was current when
        /// StartSingleOPCDataTransferAsync was called. If no handler is attached, the outcome is
        /// dropped, including any Error.
        /// </summary>
        private void OnStartSingleOPCDataTransferCompleted(object state) {
            if ((this.startSingleOPCDataTransferCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase builds for the posted
                // callback, so this cast holds as long as the method is only reached through
                // InvokeAsync.
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // The operation returns nothing, so the plain AsyncCompletedEventArgs carries only
                // the error, the cancel flag and the caller's userState. Handlers must check Error
                // before treating the transfer as started.
                this.startSingleOPCDataTransferCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers of overlapping calls cannot tell them apart by
        /// state.
        /// </summary>
        public void StartSingleOPCDataTransferAsync(ValroDor.Operational.Domain.OPC.OPCSource source) {
            this.StartSingleOPCDataTransferAsync(source, null);
        }
        
        /// <summary>
        /// Returns at once. The result, or any failure, arrives later only through the
        /// startSingleOPCDataTransferCompleted event.
        /// </summary>
        public void StartSingleOPCDataTransferAsync(ValroDor.Operational.Domain.OPC.OPCSource source, object userState) {
            // Each of the three delegates is created on the first call and kept in its field, so
            // later calls reuse it instead of allocating a new one.
            if ((this.onBeginStartSingleOPCDataTransferDelegate == null)) {
                this.onBeginStartSingleOPCDataTransferDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartSingleOPCDataTransfer);
            }
            if ((this.onEndStartSingleOPCDataTransferDelegate == null)) {
                this.onEndStartSingleOPCDataTransferDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartSingleOPCDataTransfer);
            }
            if ((this.onStartSingleOPCDataTransferCompletedDelegate == null)) {
                this.onStartSingleOPCDataTransferCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartSingleOPCDataTransferCompleted);
            }
            // The array order must match what OnBeginStartSingleOPCDataTransfer reads. Here source
            // is element 0, and userState travels separately to reappear as e.UserState.
            base.InvokeAsync(this.onBeginStartSingleOPCDataTransferDelegate, new object[] {
                        source}, this.onEndStartSingleOPCDataTransferDelegate, this.onStartSingleOPCDataTransferCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. A fault or communication exception
        /// from the channel reaches the caller unchanged.
        /// </summary>
        public void StopSingleOPCDataTransfer(ValroDor.Operational.Domain.OPC.OPCSource source) {
            base.Channel.StopSingleOPCDataTransfer(source);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this method from basic IntelliSense lists. Calling it
        /// directly still works.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopSingleOPCDataTransfer(ValroDor.Operational.Domain.OPC.OPCSource source, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must later be handed to EndStopSingleOPCDataTransfer,
            // since errors from the service surface only there.
            return base.Channel.BeginStopSingleOPCDataTransfer(source, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopSingleOPCDataTransfer(System.IAsyncResult result) {
            // Blocks if the reply has not arrived yet, and rethrows any error the service or
            // channel produced for the call started by BeginStopSingleOPCDataTransfer.
            base.Channel.EndStopSingleOPCDataTransfer(result);
        }
        
        /// <summary>
        /// BeginOperationDelegate target: it rebuilds the typed argument from the array filled in
        /// StopSingleOPCDataTransferAsync, where source sits at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginStopSingleOPCDataTransfer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Operational.Domain.OPC.OPCSource source = ((ValroDor.Operational.Domain.OPC.OPCSource)(inValues[0]));
            return this.BeginStopSingleOPCDataTransfer(source, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate target for a void operation, so there are no results to pass on. If
        /// End throws, ClientBase catches the exception and delivers it as the completed event's
        /// Error instead of letting it escape.
        /// </summary>
        private object[] OnEndStopSingleOPCDataTransfer(System.IAsyncResult result) {
            this.EndStopSingleOPCDataTransfer(result);
            return null;
        }
        
        /// <summary>
        /// Posted callback for the stop transfer call. It maps the ClientBase completion state onto
        /// the stopSingleOPCDataTransferCompleted event, and does nothing if no handler is
        /// attached.
        /// </summary>
        private void OnStopSingleOPCDataTransferCompleted(object state) {
            if ((this.stopSingleOPCDataTransferCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are forwarded, because the stop operation
                // has no return value.
                this.stopSingleOPCDataTransferCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void StopSingleOPCDataTransferAsync(ValroDor.Operational.Domain.OPC.OPCSource source) {
            this.StopSingleOPCDataTransferAsync(source, null);
        }
        
        /// <summary>
        /// Non-blocking stop. It shares no delegate fields with the start operation, so the two can
        /// be in flight together, each reporting through its own event.
        /// </summary>
        public void StopSingleOPCDataTransferAsync(ValroDor.Operational.Domain.OPC.OPCSource source, object userState) {
            // The delegates are created lazily on the first call and then reused.
            if ((this.onBeginStopSingleOPCDataTransferDelegate == null)) {
                this.onBeginStopSingleOPCDataTransferDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStopSingleOPCDataTransfer);
            }
            if ((this.onEndStopSingleOPCDataTransferDelegate == null)) {
                this.onEndStopSingleOPCDataTransferDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStopSingleOPCDataTransfer);
            }
            if ((this.onStopSingleOPCDataTransferCompletedDelegate == null)) {
                this.onStopSingleOPCDataTransferCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopSingleOPCDataTransferCompleted);
            }
            // source goes in as element 0, the index OnBeginStopSingleOPCDataTransfer reads.
            base.InvokeAsync(this.onBeginStopSingleOPCDataTransferDelegate, new object[] {
                        source}, this.onEndStopSingleOPCDataTransferDelegate, this.onStopSingleOPCDataTransferCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking request to start a custom model run over a date range with the hotstart flag.
        /// The dates are sent as given, with no ordering check on this side.
        /// </summary>
        public void StartCustomModelRun(Operational.Domain.Models.ModelSource source, DateTime startDate, DateTime endDate, bool hotstart)
        {
            base.Channel.StartCustomModelRun(source, startDate, endDate, hotstart);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartCustomModelRun(ValroDor.Operational.Domain.Models.ModelSource source, System.DateTime startDate, System.DateTime endDate, bool hotstart, System.AsyncCallback callback, object asyncState) {
            // Forwards all four arguments plus callback and state straight to the channel's Begin
            // method. The IAsyncResult must go to EndStartCustomModelRun.
            return base.Channel.BeginStartCustomModelRun(source, startDate, endDate, hotstart, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartCustomModelRun(System.IAsyncResult result) {
            // Rethrows any error from the run request and blocks until the reply is in.
            base.Channel.EndStartCustomModelRun(result);
        }
        
        /// <summary>
        /// Reads indices 0 to 3 in the order StartCustomModelRunAsync wrote them. Each unboxing
        /// cast needs the exact boxed type. For example, the array {source, startDate, endDate,
        /// true} gives hotstart = true from index 3, but swapping two elements would raise an
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginStartCustomModelRun(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Operational.Domain.Models.ModelSource source = ((ValroDor.Operational.Domain.Models.ModelSource)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            bool hotstart = ((bool)(inValues[3]));
            return this.BeginStartCustomModelRun(source, startDate, endDate, hotstart, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null is returned and the completed event receives no results.
        /// </summary>
        private object[] OnEndStartCustomModelRun(System.IAsyncResult result) {
            this.EndStartCustomModelRun(result);
            return null;
        }
        
        /// <summary>
        /// Posted callback that raises startCustomModelRunCompleted on the caller's synchronization
        /// context if a handler is attached.
        /// </summary>
        private void OnStartCustomModelRunCompleted(object state) {
            if ((this.startCustomModelRunCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers learn only whether the request failed or was cancelled. The run's own
                // outcome is not part of these args.
                this.startCustomModelRunCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void StartCustomModelRunAsync(ValroDor.Operational.Domain.Models.ModelSource source, System.DateTime startDate, System.DateTime endDate, bool hotstart) {
            this.StartCustomModelRunAsync(source, startDate, endDate, hotstart, null);
        }
        
        /// <summary>
        /// Non-blocking variant. The array built below must keep the order source, startDate,
        /// endDate, hotstart that OnBeginStartCustomModelRun expects.
        /// </summary>
        public void StartCustomModelRunAsync(ValroDor.Operational.Domain.Models.ModelSource source, System.DateTime startDate, System.DateTime endDate, bool hotstart, object userState) {
            if ((this.onBeginStartCustomModelRunDelegate == null)) {
                this.onBeginStartCustomModelRunDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartCustomModelRun);
            }
            if ((this.onEndStartCustomModelRunDelegate == null)) {
                this.onEndStartCustomModelRunDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartCustomModelRun);
            }
            if ((this.onStartCustomModelRunCompletedDelegate == null)) {
                this.onStartCustomModelRunCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartCustomModelRunCompleted);
            }
            // The DateTime and bool values are boxed here with their declared types, which is what
            // lets the casts in OnBeginStartCustomModelRun succeed.
            base.InvokeAsync(this.onBeginStartCustomModelRunDelegate, new object[] {
                        source,
                        startDate,
                        endDate,
                        hotstart}, this.onEndStartCustomModelRunDelegate, this.onStartCustomModelRunCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request to download a custom run for the given source and date range. Nothing
        /// is returned to the caller.
        /// </summary>
        public void DownloadCustomRun(ValroDor.Operational.Domain.Models.ModelSource source, System.DateTime startDate, System.DateTime endDate) {
            base.Channel.DownloadCustomRun(source, startDate, endDate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDownloadCustomRun(ValroDor.Operational.Domain.Models.ModelSource source, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult must later be passed to EndDownloadCustomRun.
            return base.Channel.BeginDownloadCustomRun(source, startDate, endDate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDownloadCustomRun(System.IAsyncResult result) {
            // Blocks until the reply arrives and rethrows any error from the download request.
            base.Channel.EndDownloadCustomRun(result);
        }
        
        /// <summary>
        /// Unpacks three positional values: source at 0, startDate at 1, endDate at 2, matching
        /// DownloadCustomRunAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDownloadCustomRun(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Operational.Domain.Models.ModelSource source = ((ValroDor.Operational.Domain.Models.ModelSource)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            return this.BeginDownloadCustomRun(source, startDate, endDate, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the download operation yields no value.
        /// </summary>
        private object[] OnEndDownloadCustomRun(System.IAsyncResult result) {
            this.EndDownloadCustomRun(result);
            return null;
        }
        
        /// <summary>
        /// Raises downloadCustomRunCompleted through the captured synchronization context, and only
        /// when a handler is attached.
        /// </summary>
        private void OnDownloadCustomRunCompleted(object state) {
            if ((this.downloadCustomRunCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.downloadCustomRunCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void DownloadCustomRunAsync(ValroDor.Operational.Domain.Models.ModelSource source, System.DateTime startDate, System.DateTime endDate) {
            this.DownloadCustomRunAsync(source, startDate, endDate, null);
        }
        
        /// <summary>
        /// Non-blocking download. Completion, success or failure, is reported only through the
        /// downloadCustomRunCompleted event.
        /// </summary>
        public void DownloadCustomRunAsync(ValroDor.Operational.Domain.Models.ModelSource source, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.onBeginDownloadCustomRunDelegate == null)) {
                this.onBeginDownloadCustomRunDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginDownloadCustomRun);
            }
            if ((this.onEndDownloadCustomRunDelegate == null)) {
                this.onEndDownloadCustomRunDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndDownloadCustomRun);
            }
            if ((this.onDownloadCustomRunCompletedDelegate == null)) {
                this.onDownloadCustomRunCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadCustomRunCompleted);
            }
            // Three-element array in the order OnBeginDownloadCustomRun reads it.
            base.InvokeAsync(this.onBeginDownloadCustomRunDelegate, new object[] {
                        source,
                        startDate,
                        endDate}, this.onEndDownloadCustomRunDelegate, this.onDownloadCustomRunCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends originModel, newScenarion and the closedPumps and closedPipes
        /// lists to the service as given. Nothing comes back, so the caller learns of failure only
        /// by exception.
        /// </summary>
        public void CreateWgemsScenario(long originModel, ValroDor.Operational.Domain.Models.Scenario newScenarion, System.Collections.Generic.List<string> closedPumps, System.Collections.Generic.List<string> closedPipes) {
            base.Channel.CreateWgemsScenario(originModel, newScenarion, closedPumps, closedPipes);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateWgemsScenario(long originModel, ValroDor.Operational.Domain.Models.Scenario newScenarion, System.Collections.Generic.List<string> closedPumps, System.Collections.Generic.List<string> closedPipes, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult must be passed to EndCreateWgemsScenario to finish the call.
            return base.Channel.BeginCreateWgemsScenario(originModel, newScenarion, closedPumps, closedPipes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateWgemsScenario(System.IAsyncResult result) {
            // Blocks until done and rethrows any error from the service.
            base.Channel.EndCreateWgemsScenario(result);
        }
        
        private System.IAsyncResult OnBeginCreateWgemsScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // originModel is declared long in CreateWgemsScenarioAsync, so the array holds a boxed
            // long and this cast succeeds. For example, CreateWgemsScenarioAsync(42, s, pumps,
            // pipes) stores 42L at index 0, and the cast yields 42.
            long originModel = ((long)(inValues[0]));
            ValroDor.Operational.Domain.Models.Scenario newScenarion = ((ValroDor.Operational.Domain.Models.Scenario)(inValues[1]));
            // A null list passes through these casts as null, since casting null to a reference
            // type gives null.
            System.Collections.Generic.List<string> closedPumps = ((System.Collections.Generic.List<string>)(inValues[2]));
            System.Collections.Generic.List<string> closedPipes = ((System.Collections.Generic.List<string>)(inValues[3]));
            return this.BeginCreateWgemsScenario(originModel, newScenarion, closedPumps, closedPipes, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null is returned for the results.
        /// </summary>
        private object[] OnEndCreateWgemsScenario(System.IAsyncResult result) {
            this.EndCreateWgemsScenario(result);
            return null;
        }
        
        /// <summary>
        /// Raises createWgemsScenarioCompleted with Error, Cancelled and UserState if a handler is
        /// attached.
        /// </summary>
        private void OnCreateWgemsScenarioCompleted(object state) {
            if ((this.createWgemsScenarioCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.createWgemsScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void CreateWgemsScenarioAsync(long originModel, ValroDor.Operational.Domain.Models.Scenario newScenarion, System.Collections.Generic.List<string> closedPumps, System.Collections.Generic.List<string> closedPipes) {
            this.CreateWgemsScenarioAsync(originModel, newScenarion, closedPumps, closedPipes, null);
        }
        
        /// <summary>
        /// Non-blocking scenario creation, with its outcome delivered through
        /// createWgemsScenarioCompleted.
        /// </summary>
        public void CreateWgemsScenarioAsync(long originModel, ValroDor.Operational.Domain.Models.Scenario newScenarion, System.Collections.Generic.List<string> closedPumps, System.Collections.Generic.List<string> closedPipes, object userState) {
            if ((this.onBeginCreateWgemsScenarioDelegate == null)) {
                this.onBeginCreateWgemsScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginCreateWgemsScenario);
            }
            if ((this.onEndCreateWgemsScenarioDelegate == null)) {
                this.onEndCreateWgemsScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndCreateWgemsScenario);
            }
            if ((this.onCreateWgemsScenarioCompletedDelegate == null)) {
                this.onCreateWgemsScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateWgemsScenarioCompleted);
            }
            // The four values must stay in this order, which OnBeginCreateWgemsScenario reads as
            // indices 0 to 3.
            base.InvokeAsync(this.onBeginCreateWgemsScenarioDelegate, new object[] {
                        originModel,
                        newScenarion,
                        closedPumps,
                        closedPipes}, this.onEndCreateWgemsScenarioDelegate, this.onCreateWgemsScenarioCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking delete of the scenario with the given id. Any failure raised by the service
        /// comes back as an exception.
        /// </summary>
        public void DeleteScenario(long scenarioID) {
            base.Channel.DeleteScenario(scenarioID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteScenario(long scenarioID, System.AsyncCallback callback, object asyncState) {
            // Pair with EndDeleteScenario, using the returned IAsyncResult.
            return base.Channel.BeginDeleteScenario(scenarioID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteScenario(System.IAsyncResult result) {
            // Blocks until the delete reply arrives and rethrows any error.
            base.Channel.EndDeleteScenario(result);
        }
        
        /// <summary>
        /// scenarioID is boxed as long by DeleteScenarioAsync, so the unboxing cast at index 0
        /// holds.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long scenarioID = ((long)(inValues[0]));
            return this.BeginDeleteScenario(scenarioID, callback, asyncState);
        }
        
        /// <summary>
        /// No return value, so null is returned for the results.
        /// </summary>
        private object[] OnEndDeleteScenario(System.IAsyncResult result) {
            this.EndDeleteScenario(result);
            return null;
        }
        
        /// <summary>
        /// Raises deleteScenarioCompleted on the captured context if a handler is attached.
        /// </summary>
        private void OnDeleteScenarioCompleted(object state) {
            if ((this.deleteScenarioCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void DeleteScenarioAsync(long scenarioID) {
            this.DeleteScenarioAsync(scenarioID, null);
        }
        
        /// <summary>
        /// Non-blocking delete, reported through deleteScenarioCompleted.
        /// </summary>
        public void DeleteScenarioAsync(long scenarioID, object userState) {
            if ((this.onBeginDeleteScenarioDelegate == null)) {
                this.onBeginDeleteScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginDeleteScenario);
            }
            if ((this.onEndDeleteScenarioDelegate == null)) {
                this.onEndDeleteScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndDeleteScenario);
            }
            if ((this.onDeleteScenarioCompletedDelegate == null)) {
                this.onDeleteScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteScenarioCompleted);
            }
            // A single-element array holding the id at index 0.
            base.InvokeAsync(this.onBeginDeleteScenarioDelegate, new object[] {
                        scenarioID}, this.onEndDeleteScenarioDelegate, this.onDeleteScenarioCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request to start a scenario, with date forwarded as given.
        /// </summary>
        public void StartScenario(long scenarioID, System.DateTime date) {
            base.Channel.StartScenario(scenarioID, date);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartScenario(long scenarioID, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult must go to EndStartScenario.
            return base.Channel.BeginStartScenario(scenarioID, date, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartScenario(System.IAsyncResult result) {
            // Blocks if needed and rethrows any error from the start request.
            base.Channel.EndStartScenario(result);
        }
        
        /// <summary>
        /// Reads scenarioID at index 0 and date at index 1, matching StartScenarioAsync.
        /// </summary>
        private System.IAsyncResult OnBeginStartScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long scenarioID = ((long)(inValues[0]));
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginStartScenario(scenarioID, date, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so the result is null.
        /// </summary>
        private object[] OnEndStartScenario(System.IAsyncResult result) {
            this.EndStartScenario(result);
            return null;
        }
        
        /// <summary>
        /// Raises startScenarioCompleted with only error, cancel and state information.
        /// </summary>
        private void OnStartScenarioCompleted(object state) {
            if ((this.startScenarioCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.startScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void StartScenarioAsync(long scenarioID, System.DateTime date) {
            this.StartScenarioAsync(scenarioID, date, null);
        }
        
        /// <summary>
        /// Non-blocking scenario start, with its outcome delivered through startScenarioCompleted.
        /// </summary>
        public void StartScenarioAsync(long scenarioID, System.DateTime date, object userState) {
            if ((this.onBeginStartScenarioDelegate == null)) {
                this.onBeginStartScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartScenario);
            }
            if ((this.onEndStartScenarioDelegate == null)) {
                this.onEndStartScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartScenario);
            }
            if ((this.onStartScenarioCompletedDelegate == null)) {
                this.onStartScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartScenarioCompleted);
            }
            // Two-element array in the order OnBeginStartScenario unpacks.
            base.InvokeAsync(this.onBeginStartScenarioDelegate, new object[] {
                        scenarioID,
                        date}, this.onEndStartScenarioDelegate, this.onStartScenarioCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request to stop the scenario with the given id.
        /// </summary>
        public void StopScenario(long scenarioID) {
            base.Channel.StopScenario(scenarioID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopScenario(long scenarioID, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult must be passed to EndStopScenario.
            return base.Channel.BeginStopScenario(scenarioID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopScenario(System.IAsyncResult result) {
            // Completes the stop call and rethrows any error from it.
            base.Channel.EndStopScenario(result);
        }
        
        /// <summary>
        /// scenarioID comes from index 0, boxed as long by StopScenarioAsync.
        /// </summary>
        private System.IAsyncResult OnBeginStopScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long scenarioID = ((long)(inValues[0]));
            return this.BeginStopScenario(scenarioID, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null is returned.
        /// </summary>
        private object[] OnEndStopScenario(System.IAsyncResult result) {
            this.EndStopScenario(result);
            return null;
        }
        
        /// <summary>
        /// Raises stopScenarioCompleted through the captured context if a handler is attached.
        /// </summary>
        private void OnStopScenarioCompleted(object state) {
            if ((this.stopScenarioCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.stopScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void StopScenarioAsync(long scenarioID) {
            this.StopScenarioAsync(scenarioID, null);
        }
        
        /// <summary>
        /// Non-blocking stop that reports only through stopScenarioCompleted.
        /// </summary>
        public void StopScenarioAsync(long scenarioID, object userState) {
            if ((this.onBeginStopScenarioDelegate == null)) {
                this.onBeginStopScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStopScenario);
            }
            if ((this.onEndStopScenarioDelegate == null)) {
                this.onEndStopScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStopScenario);
            }
            if ((this.onStopScenarioCompletedDelegate == null)) {
                this.onStopScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopScenarioCompleted);
            }
            // The id goes in as element 0.
            base.InvokeAsync(this.onBeginStopScenarioDelegate, new object[] {
                        scenarioID}, this.onEndStopScenarioDelegate, this.onStopScenarioCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request to execute a scenario over a date range with the hotstart flag, all
        /// forwarded unchanged.
        /// </summary>
        public void ExecuteScenario(long scenarioID, System.DateTime startDate, System.DateTime endDate, bool hotstart) {
            base.Channel.ExecuteScenario(scenarioID, startDate, endDate, hotstart);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExecuteScenario(long scenarioID, System.DateTime startDate, System.DateTime endDate, bool hotstart, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult must go to EndExecuteScenario.
            return base.Channel.BeginExecuteScenario(scenarioID, startDate, endDate, hotstart, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndExecuteScenario(System.IAsyncResult result) {
            // Blocks until the reply arrives and rethrows any execution error.
            base.Channel.EndExecuteScenario(result);
        }
        
        /// <summary>
        /// Same layout as the custom model run, except index 0 holds a long scenarioID instead of a
        /// ModelSource. The order must match ExecuteScenarioAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExecuteScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long scenarioID = ((long)(inValues[0]));
            System.DateTime startDate = ((System.DateTime)(inValues[1]));
            System.DateTime endDate = ((System.DateTime)(inValues[2]));
            bool hotstart = ((bool)(inValues[3]));
            return this.BeginExecuteScenario(scenarioID, startDate, endDate, hotstart, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null is returned for the results.
        /// </summary>
        private object[] OnEndExecuteScenario(System.IAsyncResult result) {
            this.EndExecuteScenario(result);
            return null;
        }
        
        /// <summary>
        /// Raises executeScenarioCompleted on the captured context if a handler is attached.
        /// </summary>
        private void OnExecuteScenarioCompleted(object state) {
            if ((this.executeScenarioCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.executeScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void ExecuteScenarioAsync(long scenarioID, System.DateTime startDate, System.DateTime endDate, bool hotstart) {
            this.ExecuteScenarioAsync(scenarioID, startDate, endDate, hotstart, null);
        }
        
        /// <summary>
        /// Non-blocking execution, with its outcome delivered through executeScenarioCompleted.
        /// </summary>
        public void ExecuteScenarioAsync(long scenarioID, System.DateTime startDate, System.DateTime endDate, bool hotstart, object userState) {
            if ((this.onBeginExecuteScenarioDelegate == null)) {
                this.onBeginExecuteScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginExecuteScenario);
            }
            if ((this.onEndExecuteScenarioDelegate == null)) {
                this.onEndExecuteScenarioDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndExecuteScenario);
            }
            if ((this.onExecuteScenarioCompletedDelegate == null)) {
                this.onExecuteScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExecuteScenarioCompleted);
            }
            // Four elements in the order OnBeginExecuteScenario reads them.
            base.InvokeAsync(this.onBeginExecuteScenarioDelegate, new object[] {
                        scenarioID,
                        startDate,
                        endDate,
                        hotstart}, this.onEndExecuteScenarioDelegate, this.onExecuteScenarioCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking query that returns the service's list of server names for opcHost.
        /// </summary>
        public System.Collections.Generic.List<string> GetOPCServers(string opcHost) {
            return base.Channel.GetOPCServers(opcHost);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOPCServers(string opcHost, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult must be passed to EndGetOPCServers to obtain the list.
            return base.Channel.BeginGetOPCServers(opcHost, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetOPCServers(System.IAsyncResult result) {
            // Returns the list the service produced, or rethrows the error the call ended with.
            return base.Channel.EndGetOPCServers(result);
        }
        
        /// <summary>
        /// opcHost is read from index 0. A null host stays null through the cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetOPCServers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string opcHost = ((string)(inValues[0]));
            return this.BeginGetOPCServers(opcHost, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, this one wraps its result in a one-element array. ClientBase
        /// hands that array to the posted callback as e.Results, so index 0 is the server list.
        /// </summary>
        private object[] OnEndGetOPCServers(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetOPCServers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getOPCServersCompleted with the results array if a handler is attached.
        /// </summary>
        private void OnGetOPCServersCompleted(object state) {
            if ((this.getOPCServersCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array from OnEndGetOPCServers. When End threw, ClientBase
                // leaves it null and sets Error instead, so handlers must check Error before
                // reading the result.
                this.getOPCServersCompleted(this, new ValroDor.Client.Proxy.ModelServiceProxy.GetOPCServersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetOPCServersAsync(string opcHost) {
            this.GetOPCServersAsync(opcHost, null);
        }
        
        /// <summary>
        /// Non-blocking server query. The list reaches the caller only through
        /// getOPCServersCompleted.
        /// </summary>
        public void GetOPCServersAsync(string opcHost, object userState) {
            if ((this.onBeginGetOPCServersDelegate == null)) {
                this.onBeginGetOPCServersDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginGetOPCServers);
            }
            if ((this.onEndGetOPCServersDelegate == null)) {
                this.onEndGetOPCServersDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndGetOPCServers);
            }
            if ((this.onGetOPCServersCompletedDelegate == null)) {
                this.onGetOPCServersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOPCServersCompleted);
            }
            // opcHost goes in as element 0 for OnBeginGetOPCServers.
            base.InvokeAsync(this.onBeginGetOPCServersDelegate, new object[] {
                        opcHost}, this.onEndGetOPCServersDelegate, this.onGetOPCServersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking query for the signal names that the service reports for one server on one host.
        /// </summary>
        public System.Collections.Generic.List<string> GetOPCSignals(string opcHost, string opcServer) {
            return base.Channel.GetOPCSignals(opcHost, opcServer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOPCSignals(string opcHost, string opcServer, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult must go to EndGetOPCSignals.
            return base.Channel.BeginGetOPCSignals(opcHost, opcServer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetOPCSignals(System.IAsyncResult result) {
            // Returns the signal list or rethrows the call's error.
            return base.Channel.EndGetOPCSignals(result);
        }
        
        /// <summary>
        /// Reads opcHost at index 0 and opcServer at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetOPCSignals(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string opcHost = ((string)(inValues[0]));
            string opcServer = ((string)(inValues[1]));
            return this.BeginGetOPCSignals(opcHost, opcServer, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the signal list in a one-element array, so the completion state's Results holds it
        /// at index 0.
        /// </summary>
        private object[] OnEndGetOPCSignals(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetOPCSignals(result);
            return new object[] {
                    retVal};
        }
    }
}

/*
 * Client-side members that send control commands over the WCF channel held by ClientBase: enabling
 * or disabling a data source by ID; starting and stopping cyclic data sources; starting a custom
 * cyclic run for a date; and starting and stopping models, FTP, HTTP and OPC data transfer. Each
 * operation has up to three forms: a blocking call made directly on base.Channel, a Begin/End pair
 * that passes the IAsyncResult pattern through unchanged, and an event-based XxxAsync method. The
 * event-based form packs its arguments into an object array and hands that array to
 * ClientBase.InvokeAsync together with cached OnBegin, OnEnd and completion delegates. ClientBase
 * then calls OnBegin, then OnEnd, and finally posts the completion callback, which raises the
 * matching Completed event. Every OnEnd helper shown returns null, so completion handlers receive
 * only the error, the cancellation flag and the user state.
 */
namespace ValroDor.Client.Proxy.ModelServiceProxy
{
    using System;
    
    
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>, ValroDor.Client.Proxy.ModelServiceProxy.IModelService {
        /// <summary>
        /// ClientBase posts this completion callback after the End step has run. The callback only
        /// re-raises the outcome; any Results held in the InvokeAsyncCompletedEventArgs are not
        /// forwarded, because the event carries plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnEnableDisableDataSourceCompleted(object state) {
            // When no handler is subscribed, nothing further happens here, and the Error held in
            // state is not rethrown to the caller.
            if ((this.EnableDisableDataSourceCompleted != null)) {
                // The cast succeeds because ClientBase passes its own
                // InvokeAsyncCompletedEventArgs as the state of the SendOrPostCallback. Any other
                // object would raise InvalidCastException.
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied over, so a handler can match this
                // completion to the userState it passed to EnableDisableDataSourceAsync.
                this.EnableDisableDataSourceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState. Handlers therefore cannot tell overlapping
        /// EnableDisableDataSource calls apart by UserState.
        /// </summary>
        public void EnableDisableDataSourceAsync(long sourceID, bool enable) {
            this.EnableDisableDataSourceAsync(sourceID, enable, null);
        }

        /// <summary>
        /// The method returns as soon as the call is queued. The outcome arrives later through
        /// EnableDisableDataSourceCompleted rather than as a return value or an exception thrown
        /// here.
        /// </summary>
        public void EnableDisableDataSourceAsync(long sourceID, bool enable, object userState) {
            // Each of the three delegates is created on first use and stored in a field. Later
            // calls reuse the same instances instead of allocating new ones for every invocation.
            if ((this.onBeginEnableDisableDataSourceDelegate == null)) {
                this.onBeginEnableDisableDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginEnableDisableDataSource);
            }
            if ((this.onEndEnableDisableDataSourceDelegate == null)) {
                // The End delegate runs when the channel signals completion. An exception it
                // throws is captured by ClientBase and handed to the completion callback as Error.
                this.onEndEnableDisableDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndEnableDisableDataSource);
            }
            if ((this.onEnableDisableDataSourceCompletedDelegate == null)) {
                // A SendOrPostCallback is needed here because ClientBase posts the completion
                // through the synchronization context that was current when InvokeAsync was
                // called. When the call starts on a UI thread, the event is raised on that thread.
                this.onEnableDisableDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnableDisableDataSourceCompleted);
            }
            // The array order is a contract with the Begin adapter, which unpacks inValues by
            // position: sourceID goes first and enable second. Both values are boxed into the
            // array.
            base.InvokeAsync(this.onBeginEnableDisableDataSourceDelegate, new object[] {
                        sourceID,
                        enable}, this.onEndEnableDisableDataSourceDelegate, this.onEnableDisableDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is a blocking call that waits for the service to answer. Faults and communication
        /// failures surface as exceptions from this method.
        /// </summary>
        public void StartCyclicDataSource(ValroDor.Operational.Domain.CyclicDataSource source) {
            base.Channel.StartCyclicDataSource(source);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this Begin/End pair from IntelliSense under default
        /// editor settings. The callback and asyncState go straight to the channel, and the
        /// returned IAsyncResult is the channel's own.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartCyclicDataSource(ValroDor.Operational.Domain.CyclicDataSource source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartCyclicDataSource(source, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult returned by BeginStartCyclicDataSource. This call finishes the
        /// operation and rethrows any error from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartCyclicDataSource(System.IAsyncResult result) {
            base.Channel.EndStartCyclicDataSource(result);
        }
        
        /// <summary>
        /// This adapter fits ClientBase's BeginOperationDelegate shape. It unpacks the array built
        /// in StartCyclicDataSourceAsync and forwards the callback and state that ClientBase
        /// supplies, not the caller's userState.
        /// </summary>
        private System.IAsyncResult OnBeginStartCyclicDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The single argument sits at index 0. A null source survives the reference cast and
            // is sent to the service as null.
            ValroDor.Operational.Domain.CyclicDataSource source = ((ValroDor.Operational.Domain.CyclicDataSource)(inValues[0]));
            return this.BeginStartCyclicDataSource(source, callback, asyncState);
        }
        
        /// <summary>
        /// This adapter fits EndOperationDelegate. Returning null tells ClientBase there are no
        /// output values to hand to the completion callback.
        /// </summary>
        private object[] OnEndStartCyclicDataSource(System.IAsyncResult result) {
            this.EndStartCyclicDataSource(result);
            return null;
        }
        
        /// <summary>
        /// This runs from the callback posted by ClientBase once the start request has completed or
        /// failed. It raises startCyclicDataSourceCompleted with the same three fields as the other
        /// completion handlers.
        /// </summary>
        private void OnStartCyclicDataSourceCompleted(object state) {
            if ((this.startCyclicDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.startCyclicDataSourceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This convenience overload passes a null userState.
        /// </summary>
        public void StartCyclicDataSourceAsync(ValroDor.Operational.Domain.CyclicDataSource source) {
            this.StartCyclicDataSourceAsync(source, null);
        }
        
        /// <summary>
        /// Several calls may be in flight at once. Each one carries its own userState through
        /// InvokeAsync, and that value comes back as UserState in the completion event.
        /// </summary>
        public void StartCyclicDataSourceAsync(ValroDor.Operational.Domain.CyclicDataSource source, object userState) {
            if ((this.onBeginStartCyclicDataSourceDelegate == null)) {
                this.onBeginStartCyclicDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartCyclicDataSource);
            }
            if ((this.onEndStartCyclicDataSourceDelegate == null)) {
                this.onEndStartCyclicDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartCyclicDataSource);
            }
            if ((this.onStartCyclicDataSourceCompletedDelegate == null)) {
                this.onStartCyclicDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartCyclicDataSourceCompleted);
            }
            // The array holds a single element, which OnBeginStartCyclicDataSource reads back from
            // index 0.
            base.InvokeAsync(this.onBeginStartCyclicDataSourceDelegate, new object[] {
                        source}, this.onEndStartCyclicDataSourceDelegate, this.onStartCyclicDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is the blocking counterpart of StartCyclicDataSource. It sends the same kind of
        /// CyclicDataSource argument and waits for the service.
        /// </summary>
        public void StopCyclicDataSource(ValroDor.Operational.Domain.CyclicDataSource source) {
            base.Channel.StopCyclicDataSource(source);
        }
        
        /// <summary>
        /// The Begin method only starts the request. Completion is observed through the callback or
        /// the returned IAsyncResult, and it must be paired with EndStopCyclicDataSource.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopCyclicDataSource(ValroDor.Operational.Domain.CyclicDataSource source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopCyclicDataSource(source, callback, asyncState);
        }
        
        /// <summary>
        /// The End step blocks if the operation has not yet finished, and it rethrows service
        /// faults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopCyclicDataSource(System.IAsyncResult result) {
            base.Channel.EndStopCyclicDataSource(result);
        }
        
        /// <summary>
        /// ClientBase invokes this adapter with the array built in StopCyclicDataSourceAsync. The
        /// cast at index 0 depends on that array holding a CyclicDataSource first.
        /// </summary>
        private System.IAsyncResult OnBeginStopCyclicDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Operational.Domain.CyclicDataSource source = ((ValroDor.Operational.Domain.CyclicDataSource)(inValues[0]));
            return this.BeginStopCyclicDataSource(source, callback, asyncState);
        }
        
        /// <summary>
        /// There is no return value to unpack, so null is passed back. Errors from
        /// EndStopCyclicDataSource propagate to ClientBase and appear as Error in the completion
        /// event.
        /// </summary>
        private object[] OnEndStopCyclicDataSource(System.IAsyncResult result) {
            this.EndStopCyclicDataSource(result);
            return null;
        }
        
        /// <summary>
        /// This posted completion handler raises stopCyclicDataSourceCompleted, if it has
        /// subscribers, with the error, cancellation flag and user state.
        /// </summary>
        private void OnStopCyclicDataSourceCompleted(object state) {
            if ((this.stopCyclicDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.stopCyclicDataSourceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StopCyclicDataSourceAsync(ValroDor.Operational.Domain.CyclicDataSource source) {
            this.StopCyclicDataSourceAsync(source, null);
        }
        
        /// <summary>
        /// This follows the same lazy delegate setup as the start variant. The stop operation has
        /// its own three delegate fields, so completions of start and stop calls never mix.
        /// </summary>
        public void StopCyclicDataSourceAsync(ValroDor.Operational.Domain.CyclicDataSource source, object userState) {
            if ((this.onBeginStopCyclicDataSourceDelegate == null)) {
                this.onBeginStopCyclicDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStopCyclicDataSource);
            }
            if ((this.onEndStopCyclicDataSourceDelegate == null)) {
                this.onEndStopCyclicDataSourceDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStopCyclicDataSource);
            }
            if ((this.onStopCyclicDataSourceCompletedDelegate == null)) {
                this.onStopCyclicDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopCyclicDataSourceCompleted);
            }
            // The source is placed at index 0 for OnBeginStopCyclicDataSource.
            base.InvokeAsync(this.onBeginStopCyclicDataSourceDelegate, new object[] {
                        source}, this.onEndStopCyclicDataSourceDelegate, this.onStopCyclicDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This operation takes a date alongside the source. The date is forwarded to the channel
        /// without any conversion in this class.
        /// </summary>
        public void StartCustomCyclicDataSourceRun(ValroDor.Operational.Domain.CyclicDataSource source, System.DateTime date) {
            base.Channel.StartCustomCyclicDataSourceRun(source, date);
        }
        
        /// <summary>
        /// This Begin form adds the date before the callback and state, matching the channel's own
        /// parameter order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartCustomCyclicDataSourceRun(ValroDor.Operational.Domain.CyclicDataSource source, System.DateTime date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartCustomCyclicDataSourceRun(source, date, callback, asyncState);
        }
        
        /// <summary>
        /// Call this with the IAsyncResult from BeginStartCustomCyclicDataSourceRun to complete the
        /// run request and observe any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartCustomCyclicDataSourceRun(System.IAsyncResult result) {
            base.Channel.EndStartCustomCyclicDataSourceRun(result);
        }
        
        /// <summary>
        /// This is the only adapter shown that reads two values from inValues. Both positions are
        /// fixed by StartCustomCyclicDataSourceRunAsync.
        /// </summary>
        private System.IAsyncResult OnBeginStartCustomCyclicDataSourceRun(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Operational.Domain.CyclicDataSource source = ((ValroDor.Operational.Domain.CyclicDataSource)(inValues[0]));
            // This line unboxes index 1, which requires a boxed DateTime there. For example, new
            // object[] { source, date } yields inValues[0] = source and inValues[1] = date. If the
            // two were swapped, this cast would throw InvalidCastException.
            System.DateTime date = ((System.DateTime)(inValues[1]));
            return this.BeginStartCustomCyclicDataSourceRun(source, date, callback, asyncState);
        }
        
        /// <summary>
        /// The run request produces no output values, so the adapter returns null after ending the
        /// call.
        /// </summary>
        private object[] OnEndStartCustomCyclicDataSourceRun(System.IAsyncResult result) {
            this.EndStartCustomCyclicDataSourceRun(result);
            return null;
        }
        
        /// <summary>
        /// This completion callback for the custom run raises
        /// startCustomCyclicDataSourceRunCompleted from the posted state.
        /// </summary>
        private void OnStartCustomCyclicDataSourceRunCompleted(object state) {
            if ((this.startCustomCyclicDataSourceRunCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.startCustomCyclicDataSourceRunCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState and keeps the source and date unchanged.
        /// </summary>
        public void StartCustomCyclicDataSourceRunAsync(ValroDor.Operational.Domain.CyclicDataSource source, System.DateTime date) {
            this.StartCustomCyclicDataSourceRunAsync(source, date, null);
        }
        
        /// <summary>
        /// The date is boxed into the argument array below, and
        /// OnBeginStartCustomCyclicDataSourceRun unboxes it again.
        /// </summary>
        public void StartCustomCyclicDataSourceRunAsync(ValroDor.Operational.Domain.CyclicDataSource source, System.DateTime date, object userState) {
            if ((this.onBeginStartCustomCyclicDataSourceRunDelegate == null)) {
                this.onBeginStartCustomCyclicDataSourceRunDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartCustomCyclicDataSourceRun);
            }
            if ((this.onEndStartCustomCyclicDataSourceRunDelegate == null)) {
                this.onEndStartCustomCyclicDataSourceRunDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartCustomCyclicDataSourceRun);
            }
            if ((this.onStartCustomCyclicDataSourceRunCompletedDelegate == null)) {
                this.onStartCustomCyclicDataSourceRunCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartCustomCyclicDataSourceRunCompleted);
            }
            // The order is source first, then date, matching the indexes read in
            // OnBeginStartCustomCyclicDataSourceRun.
            base.InvokeAsync(this.onBeginStartCustomCyclicDataSourceRunDelegate, new object[] {
                        source,
                        date}, this.onEndStartCustomCyclicDataSourceRunDelegate, this.onStartCustomCyclicDataSourceRunCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This command takes no arguments and waits for the service to finish handling the start
        /// request.
        /// </summary>
        public void StartModels() {
            base.Channel.StartModels();
        }
        
        /// <summary>
        /// This Begin/End pair forwards only the callback and state, because the operation has no
        /// parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartModels(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartModels(callback, asyncState);
        }
        
        /// <summary>
        /// This completes an asynchronous StartModels call and rethrows any service error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartModels(System.IAsyncResult result) {
            base.Channel.EndStartModels(result);
        }
        
        /// <summary>
        /// The inValues parameter is not read here, and for this operation StartModelsAsync passes
        /// null for it.
        /// </summary>
        private System.IAsyncResult OnBeginStartModels(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStartModels(callback, asyncState);
        }
        
        /// <summary>
        /// This adapter ends the call and returns null because there are no results.
        /// </summary>
        private object[] OnEndStartModels(System.IAsyncResult result) {
            this.EndStartModels(result);
            return null;
        }
        
        /// <summary>
        /// This raises startModelsCompleted from the completion state posted by ClientBase.
        /// </summary>
        private void OnStartModelsCompleted(object state) {
            if ((this.startModelsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.startModelsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StartModelsAsync() {
            this.StartModelsAsync(null);
        }
        
        /// <summary>
        /// The delegates are cached on first use, as in the other XxxAsync methods.
        /// </summary>
        public void StartModelsAsync(object userState) {
            if ((this.onBeginStartModelsDelegate == null)) {
                this.onBeginStartModelsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartModels);
            }
            if ((this.onEndStartModelsDelegate == null)) {
                this.onEndStartModelsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartModels);
            }
            if ((this.onStartModelsCompletedDelegate == null)) {
                this.onStartModelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartModelsCompleted);
            }
            // ClientBase receives null instead of an argument array, because the Begin adapter for
            // this operation takes nothing from it.
            base.InvokeAsync(this.onBeginStartModelsDelegate, null, this.onEndStartModelsDelegate, this.onStartModelsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is the blocking stop counterpart of StartModels.
        /// </summary>
        public void StopModels() {
            base.Channel.StopModels();
        }
        
        /// <summary>
        /// The stop request is started through the channel's Begin method, which returns its own
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopModels(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopModels(callback, asyncState);
        }
        
        /// <summary>
        /// This finishes the asynchronous StopModels call and surfaces any fault from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopModels(System.IAsyncResult result) {
            base.Channel.EndStopModels(result);
        }
        
        /// <summary>
        /// The inValues array, null for this operation, is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginStopModels(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStopModels(callback, asyncState);
        }
        
        /// <summary>
        /// This adapter ends StopModels and returns null because there are no output values.
        /// </summary>
        private object[] OnEndStopModels(System.IAsyncResult result) {
            this.EndStopModels(result);
            return null;
        }
        
        /// <summary>
        /// This raises stopModelsCompleted when a handler is attached.
        /// </summary>
        private void OnStopModelsCompleted(object state) {
            if ((this.stopModelsCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.stopModelsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StopModelsAsync() {
            this.StopModelsAsync(null);
        }
        
        /// <summary>
        /// The stop operation keeps separate cached delegates from StartModels, so each completion
        /// reaches only its own event.
        /// </summary>
        public void StopModelsAsync(object userState) {
            if ((this.onBeginStopModelsDelegate == null)) {
                this.onBeginStopModelsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStopModels);
            }
            if ((this.onEndStopModelsDelegate == null)) {
                this.onEndStopModelsDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStopModels);
            }
            if ((this.onStopModelsCompletedDelegate == null)) {
                this.onStopModelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopModelsCompleted);
            }
            // The argument array is null because the operation has no parameters.
            base.InvokeAsync(this.onBeginStopModelsDelegate, null, this.onEndStopModelsDelegate, this.onStopModelsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This synchronous start command for FTP blocks until the service replies.
        /// </summary>
        public void StartFTP() {
            base.Channel.StartFTP();
        }
        
        /// <summary>
        /// The Begin method passes the callback and state straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartFTP(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartFTP(callback, asyncState);
        }
        
        /// <summary>
        /// Pair this End call with BeginStartFTP. It rethrows errors from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartFTP(System.IAsyncResult result) {
            base.Channel.EndStartFTP(result);
        }
        
        /// <summary>
        /// This adapter ignores inValues, for which StartFTPAsync passes null.
        /// </summary>
        private System.IAsyncResult OnBeginStartFTP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStartFTP(callback, asyncState);
        }
        
        /// <summary>
        /// This adapter ends the call and returns null because no results exist.
        /// </summary>
        private object[] OnEndStartFTP(System.IAsyncResult result) {
            this.EndStartFTP(result);
            return null;
        }
        
        /// <summary>
        /// This raises startFTPCompleted from the posted InvokeAsyncCompletedEventArgs.
        /// </summary>
        private void OnStartFTPCompleted(object state) {
            if ((this.startFTPCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.startFTPCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StartFTPAsync() {
            this.StartFTPAsync(null);
        }
        
        /// <summary>
        /// This method builds or reuses the three FTP-start delegates and then queues the call.
        /// </summary>
        public void StartFTPAsync(object userState) {
            if ((this.onBeginStartFTPDelegate == null)) {
                this.onBeginStartFTPDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartFTP);
            }
            if ((this.onEndStartFTPDelegate == null)) {
                this.onEndStartFTPDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartFTP);
            }
            if ((this.onStartFTPCompletedDelegate == null)) {
                this.onStartFTPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartFTPCompleted);
            }
            // The argument array is null for this operation.
            base.InvokeAsync(this.onBeginStartFTPDelegate, null, this.onEndStartFTPDelegate, this.onStartFTPCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This synchronous stop command for FTP waits for the service.
        /// </summary>
        public void StopFTP() {
            base.Channel.StopFTP();
        }
        
        /// <summary>
        /// The Begin form of StopFTP forwards the callback and state unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopFTP(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopFTP(callback, asyncState);
        }
        
        /// <summary>
        /// This completes BeginStopFTP and propagates service faults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopFTP(System.IAsyncResult result) {
            base.Channel.EndStopFTP(result);
        }
        
        /// <summary>
        /// The inValues parameter is not used.
        /// </summary>
        private System.IAsyncResult OnBeginStopFTP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStopFTP(callback, asyncState);
        }
        
        /// <summary>
        /// This adapter ends StopFTP and reports no results.
        /// </summary>
        private object[] OnEndStopFTP(System.IAsyncResult result) {
            this.EndStopFTP(result);
            return null;
        }
        
        /// <summary>
        /// This raises stopFTPCompleted for subscribed handlers.
        /// </summary>
        private void OnStopFTPCompleted(object state) {
            if ((this.stopFTPCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.stopFTPCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StopFTPAsync() {
            this.StopFTPAsync(null);
        }
        
        /// <summary>
        /// These delegates are cached separately from those used by StartFTP.
        /// </summary>
        public void StopFTPAsync(object userState) {
            if ((this.onBeginStopFTPDelegate == null)) {
                this.onBeginStopFTPDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStopFTP);
            }
            if ((this.onEndStopFTPDelegate == null)) {
                this.onEndStopFTPDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStopFTP);
            }
            if ((this.onStopFTPCompletedDelegate == null)) {
                this.onStopFTPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopFTPCompleted);
            }
            // The argument array is null for this operation.
            base.InvokeAsync(this.onBeginStopFTPDelegate, null, this.onEndStopFTPDelegate, this.onStopFTPCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This synchronous start command for HTTP blocks until the service responds.
        /// </summary>
        public void StartHttp() {
            base.Channel.StartHttp();
        }
        
        /// <summary>
        /// This is the Begin half of the HTTP start pair, passed straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartHttp(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartHttp(callback, asyncState);
        }
        
        /// <summary>
        /// This ends the HTTP start call and rethrows any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartHttp(System.IAsyncResult result) {
            base.Channel.EndStartHttp(result);
        }
        
        /// <summary>
        /// This adapter ignores inValues because the operation takes no arguments.
        /// </summary>
        private System.IAsyncResult OnBeginStartHttp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStartHttp(callback, asyncState);
        }
        
        /// <summary>
        /// This adapter returns null because StartHttp produces no output values.
        /// </summary>
        private object[] OnEndStartHttp(System.IAsyncResult result) {
            this.EndStartHttp(result);
            return null;
        }
        
        /// <summary>
        /// This raises startHttpCompleted from the posted completion state.
        /// </summary>
        private void OnStartHttpCompleted(object state) {
            if ((this.startHttpCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.startHttpCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StartHttpAsync() {
            this.StartHttpAsync(null);
        }
        
        /// <summary>
        /// This method uses the same lazy caching of the Begin, End and completion delegates as the
        /// other operations.
        /// </summary>
        public void StartHttpAsync(object userState) {
            if ((this.onBeginStartHttpDelegate == null)) {
                this.onBeginStartHttpDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartHttp);
            }
            if ((this.onEndStartHttpDelegate == null)) {
                this.onEndStartHttpDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartHttp);
            }
            if ((this.onStartHttpCompletedDelegate == null)) {
                this.onStartHttpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartHttpCompleted);
            }
            // The argument array is null for this operation.
            base.InvokeAsync(this.onBeginStartHttpDelegate, null, this.onEndStartHttpDelegate, this.onStartHttpCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This synchronous stop command for HTTP waits for the service.
        /// </summary>
        public void StopHttp() {
            base.Channel.StopHttp();
        }
        
        /// <summary>
        /// This is the Begin half of the HTTP stop pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopHttp(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopHttp(callback, asyncState);
        }
        
        /// <summary>
        /// This completes BeginStopHttp and surfaces faults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopHttp(System.IAsyncResult result) {
            base.Channel.EndStopHttp(result);
        }
        
        /// <summary>
        /// The inValues parameter is not read.
        /// </summary>
        private System.IAsyncResult OnBeginStopHttp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStopHttp(callback, asyncState);
        }
        
        /// <summary>
        /// This adapter ends StopHttp and returns null.
        /// </summary>
        private object[] OnEndStopHttp(System.IAsyncResult result) {
            this.EndStopHttp(result);
            return null;
        }
        
        /// <summary>
        /// This raises stopHttpCompleted when handlers are attached.
        /// </summary>
        private void OnStopHttpCompleted(object state) {
            if ((this.stopHttpCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.stopHttpCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StopHttpAsync() {
            this.StopHttpAsync(null);
        }
        
        /// <summary>
        /// This method caches the HTTP-stop delegates on first use.
        /// </summary>
        public void StopHttpAsync(object userState) {
            if ((this.onBeginStopHttpDelegate == null)) {
                this.onBeginStopHttpDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStopHttp);
            }
            if ((this.onEndStopHttpDelegate == null)) {
                this.onEndStopHttpDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStopHttp);
            }
            if ((this.onStopHttpCompletedDelegate == null)) {
                this.onStopHttpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopHttpCompleted);
            }
            // The argument array is null for this operation.
            base.InvokeAsync(this.onBeginStopHttpDelegate, null, this.onEndStopHttpDelegate, this.onStopHttpCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This parameterless command starts OPC data transfer and blocks until the service
        /// replies.
        /// </summary>
        public void StartOPCDataTransfer() {
            base.Channel.StartOPCDataTransfer();
        }
        
        /// <summary>
        /// The Begin form forwards the callback and state to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartOPCDataTransfer(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartOPCDataTransfer(callback, asyncState);
        }
        
        /// <summary>
        /// This ends the asynchronous OPC start call and rethrows errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartOPCDataTransfer(System.IAsyncResult result) {
            base.Channel.EndStartOPCDataTransfer(result);
        }
        
        /// <summary>
        /// The inValues parameter is ignored, and for this operation StartOPCDataTransferAsync
        /// passes null.
        /// </summary>
        private System.IAsyncResult OnBeginStartOPCDataTransfer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStartOPCDataTransfer(callback, asyncState);
        }
        
        /// <summary>
        /// This adapter returns null because there are no output values.
        /// </summary>
        private object[] OnEndStartOPCDataTransfer(System.IAsyncResult result) {
            this.EndStartOPCDataTransfer(result);
            return null;
        }
        
        /// <summary>
        /// This raises startOPCDataTransferCompleted from the posted state.
        /// </summary>
        private void OnStartOPCDataTransferCompleted(object state) {
            if ((this.startOPCDataTransferCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.startOPCDataTransferCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StartOPCDataTransferAsync() {
            this.StartOPCDataTransferAsync(null);
        }
        
        /// <summary>
        /// This method builds or reuses the OPC-start delegates before queuing the call.
        /// </summary>
        public void StartOPCDataTransferAsync(object userState) {
            if ((this.onBeginStartOPCDataTransferDelegate == null)) {
                this.onBeginStartOPCDataTransferDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStartOPCDataTransfer);
            }
            if ((this.onEndStartOPCDataTransferDelegate == null)) {
                this.onEndStartOPCDataTransferDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStartOPCDataTransfer);
            }
            if ((this.onStartOPCDataTransferCompletedDelegate == null)) {
                this.onStartOPCDataTransferCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartOPCDataTransferCompleted);
            }
            // The argument array is null for this operation.
            base.InvokeAsync(this.onBeginStartOPCDataTransferDelegate, null, this.onEndStartOPCDataTransferDelegate, this.onStartOPCDataTransferCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This synchronous stop command for OPC data transfer waits for the service.
        /// </summary>
        public void StopOPCDataTransfer() {
            base.Channel.StopOPCDataTransfer();
        }
        
        /// <summary>
        /// This is the Begin half of the OPC stop pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopOPCDataTransfer(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopOPCDataTransfer(callback, asyncState);
        }
        
        /// <summary>
        /// This completes BeginStopOPCDataTransfer and propagates faults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopOPCDataTransfer(System.IAsyncResult result) {
            base.Channel.EndStopOPCDataTransfer(result);
        }
        
        /// <summary>
        /// The inValues parameter is not used.
        /// </summary>
        private System.IAsyncResult OnBeginStopOPCDataTransfer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStopOPCDataTransfer(callback, asyncState);
        }
        
        /// <summary>
        /// This adapter ends the call and returns null.
        /// </summary>
        private object[] OnEndStopOPCDataTransfer(System.IAsyncResult result) {
            this.EndStopOPCDataTransfer(result);
            return null;
        }
        
        /// <summary>
        /// This raises stopOPCDataTransferCompleted for subscribed handlers.
        /// </summary>
        private void OnStopOPCDataTransferCompleted(object state) {
            if ((this.stopOPCDataTransferCompleted != null)) {
                System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.stopOPCDataTransferCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void StopOPCDataTransferAsync() {
            this.StopOPCDataTransferAsync(null);
        }
        
        /// <summary>
        /// This method caches the OPC-stop delegates, separate from those used by
        /// StartOPCDataTransfer.
        /// </summary>
        public void StopOPCDataTransferAsync(object userState) {
            if ((this.onBeginStopOPCDataTransferDelegate == null)) {
                this.onBeginStopOPCDataTransferDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate(this.OnBeginStopOPCDataTransfer);
            }
            if ((this.onEndStopOPCDataTransferDelegate == null)) {
                this.onEndStopOPCDataTransferDelegate = new System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate(this.OnEndStopOPCDataTransfer);
            }
            if ((this.onStopOPCDataTransferCompletedDelegate == null)) {
                this.onStopOPCDataTransferCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopOPCDataTransferCompleted);
            }
            // The argument array is null for this operation.
            base.InvokeAsync(this.onBeginStopOPCDataTransferDelegate, null, this.onEndStopOPCDataTransferDelegate, this.onStopOPCDataTransferCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the parameterless StartOPCDataTransfer, this command names one OPCSource and
        /// sends it to the service.
        /// </summary>
        public void StartSingleOPCDataTransfer(ValroDor.Operational.Domain.OPC.OPCSource source) {
            base.Channel.StartSingleOPCDataTransfer(source);
        }
        
        /// <summary>
        /// The Begin form places the source before the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartSingleOPCDataTransfer(ValroDor.Operational.Domain.OPC.OPCSource source, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartSingleOPCDataTransfer(source, callback, asyncState);
        }
        
        /// <summary>
        /// This ends the single-source start call and rethrows service errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartSingleOPCDataTransfer(System.IAsyncResult result) {
            base.Channel.EndStartSingleOPCDataTransfer(result);
        }
        
        /// <summary>
        /// This adapter follows the same pattern as the other single-argument adapters and reads
        /// its one value by position.
        /// </summary>
        private System.IAsyncResult OnBeginStartSingleOPCDataTransfer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The source sits at index 0. A null entry passes the reference cast and is sent as
            // null.
            ValroDor.Operational.Domain.OPC.OPCSource source = ((ValroDor.Operational.Domain.OPC.OPCSource)(inValues[0]));
            return this.BeginStartSingleOPCDataTransfer(source, callback, asyncState);
        }
        
        /// <summary>
        /// This adapter ends the call and returns null because the operation has no results.
        /// </summary>
        private object[] OnEndStartSingleOPCDataTransfer(System.IAsyncResult result) {
            this.EndStartSingleOPCDataTransfer(result);
            return null;
        }
    }
}

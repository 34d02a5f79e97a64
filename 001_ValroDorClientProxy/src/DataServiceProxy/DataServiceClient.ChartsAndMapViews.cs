/*
 * Forwards the chart description, pump chart description, map view, user and distribution
 * operations of IDataService to the service, in up to three call styles. Blocking methods call
 * base.Channel directly, and Begin/End pairs pass through to the channel's own begin/end calls.
 * Each *Async method lazily builds three delegates, cached in per-operation fields and reused, and
 * hands them to ClientBase.InvokeAsync. InvokeAsync calls OnBeginX with the packed arguments,
 * calls OnEndX when the reply arrives so the result is wrapped in an object array, and then posts
 * OnXCompleted, which raises the XCompleted event. The element order packed in each *Async method
 * must match the indices its OnBeginX reads.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {

        #region SaveChartDescriptionAsync
        /// <summary>
        /// Passes a null user state, so the completion event for this call reports UserState as
        /// null and cannot be told apart from other stateless calls.
        /// </summary>
        public void SaveChartDescriptionAsync(ValroDor.Security.Domain.ChartDescription desc) {
            this.SaveChartDescriptionAsync(desc, null);
        }

        /// <summary>
        /// The three delegates are created only on the first call and kept in fields, so later
        /// calls reuse the same instances instead of allocating new ones. The call returns at once;
        /// the outcome, including any failure, arrives only through the completion callback.
        /// </summary>
        public void SaveChartDescriptionAsync(ValroDor.Security.Domain.ChartDescription desc, object userState) {
            if ((this.onBeginSaveChartDescriptionDelegate == null)) {
                this.onBeginSaveChartDescriptionDelegate = new BeginOperationDelegate(this.OnBeginSaveChartDescription);
            }
            if ((this.onEndSaveChartDescriptionDelegate == null)) {
                this.onEndSaveChartDescriptionDelegate = new EndOperationDelegate(this.OnEndSaveChartDescription);
            }
            if ((this.onSaveChartDescriptionCompletedDelegate == null)) {
                this.onSaveChartDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveChartDescriptionCompleted);
            }
            // The argument array holds exactly one element, desc, at index 0. The begin delegate
            // reads it back from that index, so adding a parameter means changing both places in
            // the same order.
            base.InvokeAsync(this.onBeginSaveChartDescriptionDelegate, new object[] {
                        desc}, this.onEndSaveChartDescriptionDelegate, this.onSaveChartDescriptionCompletedDelegate,
                    userState);
        }
        #endregion
        #region SavePumpChartDescription
        /// <summary>
        /// Blocks the calling thread until the service replies. Nothing is returned, so success is
        /// known only because no exception was thrown.
        /// </summary>
        public void SavePumpChartDescription(ValroDor.Security.Domain.PumpChartDescription desc) {
            base.Channel.SavePumpChartDescription(desc);
        }

        /// <summary>
        /// Advanced editor browsability hides this method from ordinary IntelliSense listings; it
        /// is the begin half of the begin/end pattern and returns the channel's IAsyncResult
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSavePumpChartDescription(ValroDor.Security.Domain.PumpChartDescription desc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSavePumpChartDescription(desc, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by the matching BeginSavePumpChartDescription.
        /// Any error from the call is thrown from here, not from the begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSavePumpChartDescription(System.IAsyncResult result) {
            base.Channel.EndSavePumpChartDescription(result);
        }

        /// <summary>
        /// Called by InvokeAsync with the array built in SavePumpChartDescriptionAsync; index 0
        /// must hold a PumpChartDescription or the cast throws an InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSavePumpChartDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.PumpChartDescription desc = ((ValroDor.Security.Domain.PumpChartDescription)(inValues[0]));
            return this.BeginSavePumpChartDescription(desc, callback, asyncState);
        }

        /// <summary>
        /// The operation has no return value, so an empty result is reported as null. This is why
        /// the completion handler below builds a plain AsyncCompletedEventArgs instead of a type
        /// that carries Results.
        /// </summary>
        private object[] OnEndSavePumpChartDescription(System.IAsyncResult result) {
            this.EndSavePumpChartDescription(result);
            return null;
        }

        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts when the operation finishes.
        /// If no handler is subscribed, the outcome is dropped, including any error.
        /// </summary>
        private void OnSavePumpChartDescriptionCompleted(object state) {
            if ((this.SavePumpChartDescriptionCompleted != null)) {
                // The state object posted by InvokeAsync is an InvokeAsyncCompletedEventArgs; it
                // carries the error, cancellation flag and the userState given to the Async call.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are copied, because this operation produces
                // no result to expose.
                this.SavePumpChartDescriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload; it is the same as calling the two-argument form with a null
        /// userState.
        /// </summary>
        public void SavePumpChartDescriptionAsync(ValroDor.Security.Domain.PumpChartDescription desc) {
            this.SavePumpChartDescriptionAsync(desc, null);
        }

        /// <summary>
        /// Same lazy-delegate pattern as SaveChartDescriptionAsync. These fields belong to this
        /// operation only, so the pump chart save and the chart save never share a delegate.
        /// </summary>
        public void SavePumpChartDescriptionAsync(ValroDor.Security.Domain.PumpChartDescription desc, object userState) {
            if ((this.onBeginSavePumpChartDescriptionDelegate == null)) {
                this.onBeginSavePumpChartDescriptionDelegate = new BeginOperationDelegate(this.OnBeginSavePumpChartDescription);
            }
            if ((this.onEndSavePumpChartDescriptionDelegate == null)) {
                this.onEndSavePumpChartDescriptionDelegate = new EndOperationDelegate(this.OnEndSavePumpChartDescription);
            }
            if ((this.onSavePumpChartDescriptionCompletedDelegate == null)) {
                this.onSavePumpChartDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePumpChartDescriptionCompleted);
            }
            // Packs desc as the sole element at index 0, matching the cast in
            // OnBeginSavePumpChartDescription.
            base.InvokeAsync(this.onBeginSavePumpChartDescriptionDelegate, new object[] {
                        desc}, this.onEndSavePumpChartDescriptionDelegate, this.onSavePumpChartDescriptionCompletedDelegate,
                    userState);
        }
        #endregion
        #region GetAllChartDescription
        /// <summary>
        /// Blocks until the service returns the full list of chart descriptions; the list comes
        /// straight from the channel with no filtering or copying here.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.ChartDescription> GetAllChartDescription() {
            return base.Channel.GetAllChartDescription();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllChartDescription(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllChartDescription(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.ChartDescription> EndGetAllChartDescription(System.IAsyncResult result) {
            return base.Channel.EndGetAllChartDescription(result);
        }

        /// <summary>
        /// This operation takes no arguments, so inValues is ignored; GetAllChartDescriptionAsync
        /// passes null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllChartDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllChartDescription(callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned list as the single element of the result array. InvokeAsync exposes
        /// that array as e.Results in the completion callback.
        /// </summary>
        private object[] OnEndGetAllChartDescription(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.ChartDescription> retVal = this.EndGetAllChartDescription(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Forwards e.Results to GetAllChartDescriptionCompletedEventArgs together with error,
        /// cancellation and user state, so subscribers read the list from the event args rather
        /// than from a return value.
        /// </summary>
        private void OnGetAllChartDescriptionCompleted(object state) {
            if ((this.GetAllChartDescriptionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllChartDescriptionCompleted(this, new GetAllChartDescriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAllChartDescriptionAsync() {
            this.GetAllChartDescriptionAsync(null);
        }

        /// <summary>
        /// Starts the fetch without blocking; subscribers to GetAllChartDescriptionCompleted
        /// receive the list, or the error, once the reply is processed.
        /// </summary>
        public void GetAllChartDescriptionAsync(object userState) {
            if ((this.onBeginGetAllChartDescriptionDelegate == null)) {
                this.onBeginGetAllChartDescriptionDelegate = new BeginOperationDelegate(this.OnBeginGetAllChartDescription);
            }
            if ((this.onEndGetAllChartDescriptionDelegate == null)) {
                this.onEndGetAllChartDescriptionDelegate = new EndOperationDelegate(this.OnEndGetAllChartDescription);
            }
            if ((this.onGetAllChartDescriptionCompletedDelegate == null)) {
                this.onGetAllChartDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllChartDescriptionCompleted);
            }
            // Passes null instead of an argument array because the operation has no inputs;
            // OnBeginGetAllChartDescription never indexes into it.
            base.InvokeAsync(this.onBeginGetAllChartDescriptionDelegate, null, this.onEndGetAllChartDescriptionDelegate, this.onGetAllChartDescriptionCompletedDelegate, userState);
        }
        #endregion

        #region GetAllPumpChartDescription
        /// <summary>
        /// Pump chart counterpart of GetAllChartDescription; it blocks until the list of
        /// PumpChartDescription items arrives.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.PumpChartDescription> GetAllPumpChartDescription() {
            return base.Channel.GetAllPumpChartDescription();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllPumpChartDescription(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPumpChartDescription(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.PumpChartDescription> EndGetAllPumpChartDescription(System.IAsyncResult result) {
            return base.Channel.EndGetAllPumpChartDescription(result);
        }

        /// <summary>
        /// No inputs to unpack; only the callback and async state are forwarded to the begin call.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllPumpChartDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllPumpChartDescription(callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned pump chart list as the sole element of the result array handed to the
        /// completion callback.
        /// </summary>
        private object[] OnEndGetAllPumpChartDescription(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.PumpChartDescription> retVal = this.EndGetAllPumpChartDescription(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetAllPumpChartDescriptionCompleted with the wrapped list; nothing happens if no
        /// handler is attached.
        /// </summary>
        private void OnGetAllPumpChartDescriptionCompleted(object state) {
            if ((this.GetAllPumpChartDescriptionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPumpChartDescriptionCompleted(this, new GetAllPumpChartDescriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAllPumpChartDescriptionAsync() {
            this.GetAllPumpChartDescriptionAsync(null);
        }

        /// <summary>
        /// Uses its own three cached delegates, so this operation and the chart-description listing
        /// can run at the same time without interfering through shared fields.
        /// </summary>
        public void GetAllPumpChartDescriptionAsync(object userState) {
            if ((this.onBeginGetAllPumpChartDescriptionDelegate == null)) {
                this.onBeginGetAllPumpChartDescriptionDelegate = new BeginOperationDelegate(this.OnBeginGetAllPumpChartDescription);
            }
            if ((this.onEndGetAllPumpChartDescriptionDelegate == null)) {
                this.onEndGetAllPumpChartDescriptionDelegate = new EndOperationDelegate(this.OnEndGetAllPumpChartDescription);
            }
            if ((this.onGetAllPumpChartDescriptionCompletedDelegate == null)) {
                this.onGetAllPumpChartDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPumpChartDescriptionCompleted);
            }
            // Null arguments here match OnBeginGetAllPumpChartDescription, which ignores inValues.
            base.InvokeAsync(this.onBeginGetAllPumpChartDescriptionDelegate, null, this.onEndGetAllPumpChartDescriptionDelegate, this.onGetAllPumpChartDescriptionCompletedDelegate, userState);
        }
        #endregion
        #region GetChartDescriptionByID
        /// <summary>
        /// Blocks until the service returns the chart description for the given id; what comes back
        /// for an id with no match is decided by the service, not here.
        /// </summary>
        public ValroDor.Security.Domain.ChartDescription GetChartDescriptionByID(long id) {
            return base.Channel.GetChartDescriptionByID(id);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetChartDescriptionByID(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetChartDescriptionByID(id, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Security.Domain.ChartDescription EndGetChartDescriptionByID(System.IAsyncResult result) {
            return base.Channel.EndGetChartDescriptionByID(result);
        }

        /// <summary>
        /// The id travels boxed in object[]. Example: GetChartDescriptionByIDAsync(42) stores a
        /// boxed 42L at index 0, this cast unboxes it back to 42, and
        /// BeginGetChartDescriptionByID(42, ...) is called. The cast works only because the element
        /// was boxed as a long.
        /// </summary>
        private System.IAsyncResult OnBeginGetChartDescriptionByID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            return this.BeginGetChartDescriptionByID(id, callback, asyncState);
        }

        /// <summary>
        /// Wraps the single ChartDescription as element 0 of the result array, even when the
        /// service returns null.
        /// </summary>
        private object[] OnEndGetChartDescriptionByID(System.IAsyncResult result) {
            ValroDor.Security.Domain.ChartDescription retVal = this.EndGetChartDescriptionByID(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Subscribers get the description through GetChartDescriptionByIDCompletedEventArgs built
        /// from e.Results.
        /// </summary>
        private void OnGetChartDescriptionByIDCompleted(object state) {
            if ((this.GetChartDescriptionByIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetChartDescriptionByIDCompleted(this, new GetChartDescriptionByIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetChartDescriptionByIDAsync(long id) {
            this.GetChartDescriptionByIDAsync(id, null);
        }

        /// <summary>
        /// Non-blocking form of GetChartDescriptionByID. Passing a distinct userState per call lets
        /// a handler match each reply to the id it asked for.
        /// </summary>
        public void GetChartDescriptionByIDAsync(long id, object userState) {
            if ((this.onBeginGetChartDescriptionByIDDelegate == null)) {
                this.onBeginGetChartDescriptionByIDDelegate = new BeginOperationDelegate(this.OnBeginGetChartDescriptionByID);
            }
            if ((this.onEndGetChartDescriptionByIDDelegate == null)) {
                this.onEndGetChartDescriptionByIDDelegate = new EndOperationDelegate(this.OnEndGetChartDescriptionByID);
            }
            if ((this.onGetChartDescriptionByIDCompletedDelegate == null)) {
                this.onGetChartDescriptionByIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetChartDescriptionByIDCompleted);
            }
            // The id is boxed into a one-element array; the begin delegate unboxes it from index
            // 0.
            base.InvokeAsync(this.onBeginGetChartDescriptionByIDDelegate, new object[] {
                        id}, this.onEndGetChartDescriptionByIDDelegate, this.onGetChartDescriptionByIDCompletedDelegate,
                    userState);
        }
        #endregion
        #region GetPumpChartDescriptionByID
        /// <summary>
        /// Pump chart counterpart of GetChartDescriptionByID; blocks until the service replies.
        /// </summary>
        public ValroDor.Security.Domain.PumpChartDescription GetPumpChartDescriptionByID(long id) {
            return base.Channel.GetPumpChartDescriptionByID(id);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPumpChartDescriptionByID(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPumpChartDescriptionByID(id, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Security.Domain.PumpChartDescription EndGetPumpChartDescriptionByID(System.IAsyncResult result) {
            return base.Channel.EndGetPumpChartDescriptionByID(result);
        }

        /// <summary>
        /// Unboxes the id from index 0, as placed there by GetPumpChartDescriptionByIDAsync, before
        /// starting the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginGetPumpChartDescriptionByID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            return this.BeginGetPumpChartDescriptionByID(id, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned PumpChartDescription, possibly null, as the only element of the
        /// result array.
        /// </summary>
        private object[] OnEndGetPumpChartDescriptionByID(System.IAsyncResult result) {
            ValroDor.Security.Domain.PumpChartDescription retVal = this.EndGetPumpChartDescriptionByID(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Passes the wrapped result, error, cancellation flag and user state into
        /// GetPumpChartDescriptionByIDCompletedEventArgs.
        /// </summary>
        private void OnGetPumpChartDescriptionByIDCompleted(object state) {
            if ((this.GetPumpChartDescriptionByIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPumpChartDescriptionByIDCompleted(this, new GetPumpChartDescriptionByIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetPumpChartDescriptionByIDAsync(long id) {
            this.GetPumpChartDescriptionByIDAsync(id, null);
        }

        /// <summary>
        /// Same ordering as the other Async methods: ensure all three delegates exist first, then
        /// start InvokeAsync with the packed id.
        /// </summary>
        public void GetPumpChartDescriptionByIDAsync(long id, object userState) {
            if ((this.onBeginGetPumpChartDescriptionByIDDelegate == null)) {
                this.onBeginGetPumpChartDescriptionByIDDelegate = new BeginOperationDelegate(this.OnBeginGetPumpChartDescriptionByID);
            }
            if ((this.onEndGetPumpChartDescriptionByIDDelegate == null)) {
                this.onEndGetPumpChartDescriptionByIDDelegate = new EndOperationDelegate(this.OnEndGetPumpChartDescriptionByID);
            }
            if ((this.onGetPumpChartDescriptionByIDCompletedDelegate == null)) {
                this.onGetPumpChartDescriptionByIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPumpChartDescriptionByIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetPumpChartDescriptionByIDDelegate, new object[] {
                        id}, this.onEndGetPumpChartDescriptionByIDDelegate, this.onGetPumpChartDescriptionByIDCompletedDelegate,
                    userState);
        }
        #endregion
        #region SaveMapView
        /// <summary>
        /// Unlike the two chart save operations, this save returns a MapView. Callers should use
        /// the returned object rather than assume their argument reflects what the service stored.
        /// </summary>
        public ValroDor.Security.Domain.MapView SaveMapView(ValroDor.Security.Domain.MapView view) {
            return base.Channel.SaveMapView(view);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveMapView(ValroDor.Security.Domain.MapView view, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMapView(view, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Security.Domain.MapView EndSaveMapView(System.IAsyncResult result) {
            return base.Channel.EndSaveMapView(result);
        }

        /// <summary>
        /// Unpacks the view from index 0; the array comes from SaveMapViewAsync and holds exactly
        /// one MapView.
        /// </summary>
        private System.IAsyncResult OnBeginSaveMapView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.MapView view = ((ValroDor.Security.Domain.MapView)(inValues[0]));
            return this.BeginSaveMapView(view, callback, asyncState);
        }

        /// <summary>
        /// Because this save returns a value, the result is wrapped in an array here instead of
        /// returning null as OnEndSavePumpChartDescription does.
        /// </summary>
        private object[] OnEndSaveMapView(System.IAsyncResult result) {
            ValroDor.Security.Domain.MapView retVal = this.EndSaveMapView(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises SaveMapViewCompleted with SaveMapViewCompletedEventArgs, so handlers can read the
        /// returned view as well as any error.
        /// </summary>
        private void OnSaveMapViewCompleted(object state) {
            if ((this.SaveMapViewCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveMapViewCompleted(this, new SaveMapViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveMapViewAsync(ValroDor.Security.Domain.MapView view) {
            this.SaveMapViewAsync(view, null);
        }

        /// <summary>
        /// Starts the save without blocking; the returned MapView reaches the caller only through
        /// SaveMapViewCompleted.
        /// </summary>
        public void SaveMapViewAsync(ValroDor.Security.Domain.MapView view, object userState) {
            if ((this.onBeginSaveMapViewDelegate == null)) {
                this.onBeginSaveMapViewDelegate = new BeginOperationDelegate(this.OnBeginSaveMapView);
            }
            if ((this.onEndSaveMapViewDelegate == null)) {
                this.onEndSaveMapViewDelegate = new EndOperationDelegate(this.OnEndSaveMapView);
            }
            if ((this.onSaveMapViewCompletedDelegate == null)) {
                this.onSaveMapViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMapViewCompleted);
            }
            base.InvokeAsync(this.onBeginSaveMapViewDelegate, new object[] {
                        view}, this.onEndSaveMapViewDelegate, this.onSaveMapViewCompletedDelegate, userState);
        }
        #endregion
        #region GetAllMapView
        /// <summary>
        /// Blocks until the service returns every map view as one list.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.MapView> GetAllMapView() {
            return base.Channel.GetAllMapView();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllMapView(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllMapView(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.MapView> EndGetAllMapView(System.IAsyncResult result) {
            return base.Channel.EndGetAllMapView(result);
        }

        /// <summary>
        /// Takes no inputs; the null argument array from GetAllMapViewAsync is never read.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllMapView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllMapView(callback, asyncState);
        }

        /// <summary>
        /// Wraps the list of views as element 0 of the result array for the completion callback.
        /// </summary>
        private object[] OnEndGetAllMapView(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.MapView> retVal = this.EndGetAllMapView(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// If GetAllMapViewCompleted has no subscribers, the fetched list and any error are
        /// discarded.
        /// </summary>
        private void OnGetAllMapViewCompleted(object state) {
            if ((this.GetAllMapViewCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllMapViewCompleted(this, new GetAllMapViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAllMapViewAsync() {
            this.GetAllMapViewAsync(null);
        }

        /// <summary>
        /// Each call to this method reuses the same cached delegates; only userState differs
        /// between calls.
        /// </summary>
        public void GetAllMapViewAsync(object userState) {
            if ((this.onBeginGetAllMapViewDelegate == null)) {
                this.onBeginGetAllMapViewDelegate = new BeginOperationDelegate(this.OnBeginGetAllMapView);
            }
            if ((this.onEndGetAllMapViewDelegate == null)) {
                this.onEndGetAllMapViewDelegate = new EndOperationDelegate(this.OnEndGetAllMapView);
            }
            if ((this.onGetAllMapViewCompletedDelegate == null)) {
                this.onGetAllMapViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllMapViewCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllMapViewDelegate, null, this.onEndGetAllMapViewDelegate, this.onGetAllMapViewCompletedDelegate, userState);
        }
        #endregion
        #region GetMapViewsByIDNoTumb
        /// <summary>
        /// Sends the whole id list in one request and returns the matching views as one list. The
        /// name GetMapViewsByIDNoTumb is kept as the service contract defines it.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.MapView> GetMapViewsByIDNoTumb(System.Collections.Generic.List<long> viewIDs) {
            return base.Channel.GetMapViewsByIDNoTumb(viewIDs);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMapViewsByIDNoTumb(System.Collections.Generic.List<long> viewIDs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMapViewsByIDNoTumb(viewIDs, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.MapView> EndGetMapViewsByIDNoTumb(System.IAsyncResult result) {
            return base.Channel.EndGetMapViewsByIDNoTumb(result);
        }

        /// <summary>
        /// The list reference itself is stored in and read from index 0; the cast requires a
        /// List&lt;long&gt;, not any other sequence type.
        /// </summary>
        private System.IAsyncResult OnBeginGetMapViewsByIDNoTumb(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> viewIDs = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginGetMapViewsByIDNoTumb(viewIDs, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned list of views, not the requested ids, as the single result element.
        /// </summary>
        private object[] OnEndGetMapViewsByIDNoTumb(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.MapView> retVal = this.EndGetMapViewsByIDNoTumb(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Subscribers receive the views through GetMapViewsByIDNoTumbCompletedEventArgs built from
        /// e.Results.
        /// </summary>
        private void OnGetMapViewsByIDNoTumbCompleted(object state) {
            if ((this.GetMapViewsByIDNoTumbCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMapViewsByIDNoTumbCompleted(this, new GetMapViewsByIDNoTumbCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMapViewsByIDNoTumbAsync(System.Collections.Generic.List<long> viewIDs) {
            this.GetMapViewsByIDNoTumbAsync(viewIDs, null);
        }

        /// <summary>
        /// Packs the caller's list into the argument array without copying it, so it should not be
        /// changed while the request is starting.
        /// </summary>
        public void GetMapViewsByIDNoTumbAsync(System.Collections.Generic.List<long> viewIDs, object userState) {
            if ((this.onBeginGetMapViewsByIDNoTumbDelegate == null)) {
                this.onBeginGetMapViewsByIDNoTumbDelegate = new BeginOperationDelegate(this.OnBeginGetMapViewsByIDNoTumb);
            }
            if ((this.onEndGetMapViewsByIDNoTumbDelegate == null)) {
                this.onEndGetMapViewsByIDNoTumbDelegate = new EndOperationDelegate(this.OnEndGetMapViewsByIDNoTumb);
            }
            if ((this.onGetMapViewsByIDNoTumbCompletedDelegate == null)) {
                this.onGetMapViewsByIDNoTumbCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMapViewsByIDNoTumbCompleted);
            }
            // One-element array holding viewIDs at index 0, matching the cast in
            // OnBeginGetMapViewsByIDNoTumb.
            base.InvokeAsync(this.onBeginGetMapViewsByIDNoTumbDelegate, new object[] {
                        viewIDs}, this.onEndGetMapViewsByIDNoTumbDelegate, this.onGetMapViewsByIDNoTumbCompletedDelegate,
                    userState);
        }
        #endregion
        #region GetMapViewById
        /// <summary>
        /// Blocks until the service returns the single MapView for the id.
        /// </summary>
        public ValroDor.Security.Domain.MapView GetMapViewById(long id) {
            return base.Channel.GetMapViewById(id);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMapViewById(long id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMapViewById(id, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Security.Domain.MapView EndGetMapViewById(System.IAsyncResult result) {
            return base.Channel.EndGetMapViewById(result);
        }

        /// <summary>
        /// Unboxes the id from index 0. Example: GetMapViewByIdAsync(7) stores a boxed 7L, and this
        /// line recovers 7 for BeginGetMapViewById.
        /// </summary>
        private System.IAsyncResult OnBeginGetMapViewById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long id = ((long)(inValues[0]));
            return this.BeginGetMapViewById(id, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned view as element 0 so GetMapViewByIdCompletedEventArgs can expose it.
        /// </summary>
        private object[] OnEndGetMapViewById(System.IAsyncResult result) {
            ValroDor.Security.Domain.MapView retVal = this.EndGetMapViewById(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetMapViewByIdCompleted only when a handler is attached; otherwise the result is
        /// silently dropped.
        /// </summary>
        private void OnGetMapViewByIdCompleted(object state) {
            if ((this.GetMapViewByIdCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMapViewByIdCompleted(this, new GetMapViewByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetMapViewByIdAsync(long id) {
            this.GetMapViewByIdAsync(id, null);
        }

        /// <summary>
        /// Delegates are created once per client instance and then reused for every later
        /// GetMapViewByIdAsync call.
        /// </summary>
        public void GetMapViewByIdAsync(long id, object userState) {
            if ((this.onBeginGetMapViewByIdDelegate == null)) {
                this.onBeginGetMapViewByIdDelegate = new BeginOperationDelegate(this.OnBeginGetMapViewById);
            }
            if ((this.onEndGetMapViewByIdDelegate == null)) {
                this.onEndGetMapViewByIdDelegate = new EndOperationDelegate(this.OnEndGetMapViewById);
            }
            if ((this.onGetMapViewByIdCompletedDelegate == null)) {
                this.onGetMapViewByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMapViewByIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetMapViewByIdDelegate, new object[] {
                        id}, this.onEndGetMapViewByIdDelegate, this.onGetMapViewByIdCompletedDelegate, userState);
        }
        #endregion
        #region GetAllUsers
        /// <summary>
        /// Blocks until the service returns the full list of Users records.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> GetAllUsers() {
            return base.Channel.GetAllUsers();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllUsers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllUsers(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> EndGetAllUsers(System.IAsyncResult result) {
            return base.Channel.EndGetAllUsers(result);
        }

        /// <summary>
        /// No inputs; inValues is null when called through GetAllUsersAsync and is not read.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllUsers(callback, asyncState);
        }

        /// <summary>
        /// Wraps the user list as the single element of the result array.
        /// </summary>
        private object[] OnEndGetAllUsers(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Users> retVal = this.EndGetAllUsers(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Handlers of GetAllUsersCompleted read the list from GetAllUsersCompletedEventArgs built
        /// over e.Results.
        /// </summary>
        private void OnGetAllUsersCompleted(object state) {
            if ((this.GetAllUsersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllUsersCompleted(this, new GetAllUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAllUsersAsync() {
            this.GetAllUsersAsync(null);
        }

        /// <summary>
        /// Starts the user listing without blocking; the outcome is delivered through
        /// GetAllUsersCompleted.
        /// </summary>
        public void GetAllUsersAsync(object userState) {
            if ((this.onBeginGetAllUsersDelegate == null)) {
                this.onBeginGetAllUsersDelegate = new BeginOperationDelegate(this.OnBeginGetAllUsers);
            }
            if ((this.onEndGetAllUsersDelegate == null)) {
                this.onEndGetAllUsersDelegate = new EndOperationDelegate(this.OnEndGetAllUsers);
            }
            if ((this.onGetAllUsersCompletedDelegate == null)) {
                this.onGetAllUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllUsersCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllUsersDelegate, null, this.onEndGetAllUsersDelegate, this.onGetAllUsersCompletedDelegate, userState);
        }
        #endregion
        #region GetAllDistributions
        /// <summary>
        /// Only a blocking form appears for this operation here; it returns the list of
        /// Distributions straight from the channel.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.Distributions> GetAllDistributions() {
            return base.Channel.GetAllDistributions();
        }
        #endregion
    }
}

// The completion event arguments of the ServerServiceProxy client: svcutil generates one per operation that returns
// values; Results holds what OnEnd<Op> returns (the out values in order, the return value last).
namespace ValroDor.Client.Proxy.ServerServiceProxy {
    
    
    public partial class AddWorkSpaceToUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Keeps the caller's array as given. Result reads only element 0, so an empty array makes
        /// Result throw IndexOutOfRangeException once the error and cancel checks pass.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The exception, cancelled flag and user state go to the base class. When exception is not
        /// null, results may be null, because Result throws before it ever indexes the array.
        /// </summary>
        public AddWorkSpaceToUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SavedWorkSpace Result {
            get {
                // This check must stay before the index. It throws TargetInvocationException
                // wrapping Error when the call failed, or InvalidOperationException when it was
                // cancelled, so a failed call never yields a value.
                base.RaiseExceptionIfNecessary();
                // A reference-type cast lets a null element come back as null, while an element of
                // any other type throws InvalidCastException.
                return ((SavedWorkSpace)(this.results[0]));
            }
        }
    }
    
    public partial class AssignWorkSpaceToUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout as above. Only element 0 is read, after the error and cancel checks.
        /// </summary>
        private object[] results;
        
        public AssignWorkSpaceToUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Unboxing to bool has no null case: a null element throws NullReferenceException
                // instead of reading as false. A boxed value of another type, even an int such as
                // 1, throws InvalidCastException.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class DeleteUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DeleteUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Every read repeats the check, so reading Result twice on a failed or cancelled call
        /// throws both times rather than caching anything.
        /// </summary>
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                // A null string element passes through as null, so handlers must not take null for
                // an error, since real errors surface as exceptions from the check above.
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class GetGadgetsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetGadgetsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The getter returns the stored list itself, not a copy. All handlers of one event share
        /// the same args object, so a change one handler makes to the list is seen by the rest.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.GadgetConfiguration> Result {
            get {
                base.RaiseExceptionIfNecessary();
                // If element 0 holds a list of another element type, the cast throws
                // InvalidCastException, since List of one type never converts to List of another.
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.GadgetConfiguration>)(this.results[0]));
            }
        }
    }
    
    public partial class GetPublicWorkspacesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetPublicWorkspacesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Result has the same List of Workspace type as the args for GetUserWorkSpaces,
        /// GetWorkSpacesForUser and GetWorkspaces, so one handler body can read any of them alike.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.Workspace>)(this.results[0]));
            }
        }
    }
    
    public partial class GetServerUTCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetServerUTCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// DateTime is a value type, so a null element throws NullReferenceException on unboxing.
        /// The getter does not change the value's Kind or offset; it hands back the stored value as
        /// is.
        /// </summary>
        public System.DateTime Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
    }
    
    public partial class GetUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// A single Users object rather than a list; a null element is returned as null without an
        /// exception.
        /// </summary>
        public ValroDor.Security.Domain.Users Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.Security.Domain.Users)(this.results[0]));
            }
        }
    }
    
    public partial class GetUserWorkSpacesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetUserWorkSpacesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.Workspace>)(this.results[0]));
            }
        }
    }
    
    public partial class GetUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Both this type and GetUsersWithWorkspacesCompletedEventArgs return a List of Users. How
        /// their contents differ is not settled here, since each only casts element 0.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.Users>)(this.results[0]));
            }
        }
    }
    
    public partial class GetUsersWithWorkspacesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetUsersWithWorkspacesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Same cast rule: a null element returns a null list, not an empty one, so callers that
        /// loop over it need a null check.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.Users>)(this.results[0]));
            }
        }
    }
    
    public partial class GetWorkSpacesForUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetWorkSpacesForUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.Workspace>)(this.results[0]));
            }
        }
    }
    
    public partial class GetWorkspaceByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetWorkspaceByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// One Workspace, cast by reference, so a null element comes back as null after the error
        /// and cancel checks pass.
        /// </summary>
        public ValroDor.Security.Domain.Workspace Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.Security.Domain.Workspace)(this.results[0]));
            }
        }
    }
    
    public partial class GetWorkspacesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetWorkspacesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Like the other Workspace-list args, the list is returned by reference, and repeated
        /// reads give the same instance.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.Workspace>)(this.results[0]));
            }
        }
    }
    
    public partial class SaveOrUpdateUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveOrUpdateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// SaveItemResult is cast by reference, so a null element yields null, and an element of
        /// another type throws InvalidCastException.
        /// </summary>
        public SaveItemResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((SaveItemResult)(this.results[0]));
            }
        }
    }
    
    public partial class SaveOrUpdateWorkspaceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveOrUpdateWorkspaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The result type is SavedWorkSpace, the same as in AddWorkSpaceToUserCompletedEventArgs.
        /// A null element is returned as null, and errors come from the check before the cast.
        /// </summary>
        public SavedWorkSpace Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((SavedWorkSpace)(this.results[0]));
            }
        }
    }
}

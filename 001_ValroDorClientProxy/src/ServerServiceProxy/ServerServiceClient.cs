namespace ValroDor.Client.Proxy.ServerServiceProxy {
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServerServiceClient : System.ServiceModel.ClientBase<IServerService>, IServerService {
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetServerUTCDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetServerUTCDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerUTCCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetUserDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetUsersDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetUsersDelegate;
        
        private System.Threading.SendOrPostCallback onGetUsersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetUsersWithWorkspacesDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetUsersWithWorkspacesDelegate;
        
        private System.Threading.SendOrPostCallback onGetUsersWithWorkspacesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginSaveOrUpdateUserDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndSaveOrUpdateUserDelegate;
        
        private System.Threading.SendOrPostCallback onSaveOrUpdateUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginDeleteUsersDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndDeleteUsersDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteUsersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetWorkspacesDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetWorkspacesDelegate;
        
        private System.Threading.SendOrPostCallback onGetWorkspacesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetPublicWorkspacesDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetPublicWorkspacesDelegate;
        
        private System.Threading.SendOrPostCallback onGetPublicWorkspacesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetWorkspaceByIdDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetWorkspaceByIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetWorkspaceByIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetUserWorkSpacesDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetUserWorkSpacesDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserWorkSpacesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetWorkSpacesForUserDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetWorkSpacesForUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetWorkSpacesForUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginAddWorkSpaceToUserDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndAddWorkSpaceToUserDelegate;
        
        private System.Threading.SendOrPostCallback onAddWorkSpaceToUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginAssignWorkSpaceToUserDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndAssignWorkSpaceToUserDelegate;
        
        private System.Threading.SendOrPostCallback onAssignWorkSpaceToUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginSaveOrUpdateWorkspaceDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndSaveOrUpdateWorkspaceDelegate;
        
        private System.Threading.SendOrPostCallback onSaveOrUpdateWorkspaceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginUpdateWorkspaceDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndUpdateWorkspaceDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateWorkspaceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginRemoveUserWorkspaceDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndRemoveUserWorkspaceDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveUserWorkspaceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginRemoveUserWorkspacesDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndRemoveUserWorkspacesDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveUserWorkspacesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginDeleteWorkspaceDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndDeleteWorkspaceDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteWorkspaceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginGetGadgetsDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndGetGadgetsDelegate;
        
        private System.Threading.SendOrPostCallback onGetGadgetsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginSaveOrUpdateGadgetDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndSaveOrUpdateGadgetDelegate;
        
        private System.Threading.SendOrPostCallback onSaveOrUpdateGadgetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate onBeginDeleteGadgetDelegate;
        
        private System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate onEndDeleteGadgetDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteGadgetCompletedDelegate;
        
        public ServerServiceClient() {
        }
        
        public ServerServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServerServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetServerUTCCompletedEventArgs> GetServerUTCCompleted;

        public event System.EventHandler<GetUserCompletedEventArgs> GetUserCompleted;

        public event System.EventHandler<GetUsersCompletedEventArgs> GetUsersCompleted;

        public event System.EventHandler<GetUsersWithWorkspacesCompletedEventArgs> GetUsersWithWorkspacesCompleted;
        
        public event System.EventHandler<SaveOrUpdateUserCompletedEventArgs> SaveOrUpdateUserCompleted;
        
        public event System.EventHandler<DeleteUsersCompletedEventArgs> DeleteUsersCompleted;

        public event System.EventHandler<GetWorkspacesCompletedEventArgs> GetWorkspacesCompleted;

        public event System.EventHandler<GetPublicWorkspacesCompletedEventArgs> GetPublicWorkspacesCompleted;

        public event System.EventHandler<GetWorkspaceByIdCompletedEventArgs> GetWorkspaceByIdCompleted;

        public event System.EventHandler<GetUserWorkSpacesCompletedEventArgs> GetUserWorkSpacesCompleted;

        public event System.EventHandler<GetWorkSpacesForUserCompletedEventArgs> GetWorkSpacesForUserCompleted;

        public event System.EventHandler<AddWorkSpaceToUserCompletedEventArgs> AddWorkSpaceToUserCompleted;

        public event System.EventHandler<AssignWorkSpaceToUserCompletedEventArgs> AssignWorkSpaceToUserCompleted;
        
        public event System.EventHandler<SaveOrUpdateWorkspaceCompletedEventArgs> SaveOrUpdateWorkspaceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateWorkspaceCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveUserWorkspaceCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveUserWorkspacesCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteWorkspaceCompleted;

        public event System.EventHandler<GetGadgetsCompletedEventArgs> GetGadgetsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveOrUpdateGadgetCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGadgetCompleted;

        public System.DateTime GetServerUTC() {
            return base.Channel.GetServerUTC();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerUTC(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerUTC(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetServerUTC(System.IAsyncResult result) {
            return base.Channel.EndGetServerUTC(result);
        }
        
        private System.IAsyncResult OnBeginGetServerUTC(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetServerUTC(callback, asyncState);
        }
        
        private object[] OnEndGetServerUTC(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetServerUTC(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServerUTCCompleted(object state) {
            if ((this.GetServerUTCCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerUTCCompleted(this, new GetServerUTCCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetServerUTCAsync() {
            this.GetServerUTCAsync(null);
        }
        
        public void GetServerUTCAsync(object userState) {
            if ((this.onBeginGetServerUTCDelegate == null)) {
                this.onBeginGetServerUTCDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetServerUTC);
            }
            if ((this.onEndGetServerUTCDelegate == null)) {
                this.onEndGetServerUTCDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetServerUTC);
            }
            if ((this.onGetServerUTCCompletedDelegate == null)) {
                this.onGetServerUTCCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerUTCCompleted);
            }
            base.InvokeAsync(this.onBeginGetServerUTCDelegate, null, this.onEndGetServerUTCDelegate, this.onGetServerUTCCompletedDelegate, userState);
        }
        
        public ValroDor.Security.Domain.Users GetUser(string userName, string passWord) {
            return base.Channel.GetUser(userName, passWord);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUser(string userName, string passWord, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUser(userName, passWord, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Security.Domain.Users EndGetUser(System.IAsyncResult result) {
            return base.Channel.EndGetUser(result);
        }
        
        private System.IAsyncResult OnBeginGetUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passWord = ((string)(inValues[1]));
            return this.BeginGetUser(userName, passWord, callback, asyncState);
        }
        
        private object[] OnEndGetUser(System.IAsyncResult result) {
            ValroDor.Security.Domain.Users retVal = this.EndGetUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserCompleted(object state) {
            if ((this.GetUserCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserCompleted(this, new GetUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserAsync(string userName, string passWord) {
            this.GetUserAsync(userName, passWord, null);
        }
        
        public void GetUserAsync(string userName, string passWord, object userState) {
            if ((this.onBeginGetUserDelegate == null)) {
                this.onBeginGetUserDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetUser);
            }
            if ((this.onEndGetUserDelegate == null)) {
                this.onEndGetUserDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetUser);
            }
            if ((this.onGetUserCompletedDelegate == null)) {
                this.onGetUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserDelegate, new object[] {
                        userName,
                        passWord}, this.onEndGetUserDelegate, this.onGetUserCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> GetUsers() {
            return base.Channel.GetUsers();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUsers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUsers(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> EndGetUsers(System.IAsyncResult result) {
            return base.Channel.EndGetUsers(result);
        }
        
        private System.IAsyncResult OnBeginGetUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetUsers(callback, asyncState);
        }
        
        private object[] OnEndGetUsers(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Users> retVal = this.EndGetUsers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUsersCompleted(object state) {
            if ((this.GetUsersCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUsersCompleted(this, new GetUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUsersAsync() {
            this.GetUsersAsync(null);
        }
        
        public void GetUsersAsync(object userState) {
            if ((this.onBeginGetUsersDelegate == null)) {
                this.onBeginGetUsersDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetUsers);
            }
            if ((this.onEndGetUsersDelegate == null)) {
                this.onEndGetUsersDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetUsers);
            }
            if ((this.onGetUsersCompletedDelegate == null)) {
                this.onGetUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUsersCompleted);
            }
            base.InvokeAsync(this.onBeginGetUsersDelegate, null, this.onEndGetUsersDelegate, this.onGetUsersCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> GetUsersWithWorkspaces() {
            return base.Channel.GetUsersWithWorkspaces();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUsersWithWorkspaces(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUsersWithWorkspaces(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> EndGetUsersWithWorkspaces(System.IAsyncResult result) {
            return base.Channel.EndGetUsersWithWorkspaces(result);
        }
        
        private System.IAsyncResult OnBeginGetUsersWithWorkspaces(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetUsersWithWorkspaces(callback, asyncState);
        }
        
        private object[] OnEndGetUsersWithWorkspaces(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Users> retVal = this.EndGetUsersWithWorkspaces(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUsersWithWorkspacesCompleted(object state) {
            if ((this.GetUsersWithWorkspacesCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUsersWithWorkspacesCompleted(this, new GetUsersWithWorkspacesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUsersWithWorkspacesAsync() {
            this.GetUsersWithWorkspacesAsync(null);
        }
        
        public void GetUsersWithWorkspacesAsync(object userState) {
            if ((this.onBeginGetUsersWithWorkspacesDelegate == null)) {
                this.onBeginGetUsersWithWorkspacesDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetUsersWithWorkspaces);
            }
            if ((this.onEndGetUsersWithWorkspacesDelegate == null)) {
                this.onEndGetUsersWithWorkspacesDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetUsersWithWorkspaces);
            }
            if ((this.onGetUsersWithWorkspacesCompletedDelegate == null)) {
                this.onGetUsersWithWorkspacesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUsersWithWorkspacesCompleted);
            }
            base.InvokeAsync(this.onBeginGetUsersWithWorkspacesDelegate, null, this.onEndGetUsersWithWorkspacesDelegate, this.onGetUsersWithWorkspacesCompletedDelegate, userState);
        }
        
        public SaveItemResult SaveOrUpdateUser(ValroDor.Security.Domain.Users user, string newPass, string adminID, string adminPass) {
            return base.Channel.SaveOrUpdateUser(user, newPass, adminID, adminPass);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveOrUpdateUser(ValroDor.Security.Domain.Users user, string newPass, string adminID, string adminPass, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveOrUpdateUser(user, newPass, adminID, adminPass, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SaveItemResult EndSaveOrUpdateUser(System.IAsyncResult result) {
            return base.Channel.EndSaveOrUpdateUser(result);
        }
        
        private System.IAsyncResult OnBeginSaveOrUpdateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.Users user = ((ValroDor.Security.Domain.Users)(inValues[0]));
            string newPass = ((string)(inValues[1]));
            string adminID = ((string)(inValues[2]));
            string adminPass = ((string)(inValues[3]));
            return this.BeginSaveOrUpdateUser(user, newPass, adminID, adminPass, callback, asyncState);
        }
        
        private object[] OnEndSaveOrUpdateUser(System.IAsyncResult result) {
            SaveItemResult retVal = this.EndSaveOrUpdateUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveOrUpdateUserCompleted(object state) {
            if ((this.SaveOrUpdateUserCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveOrUpdateUserCompleted(this, new SaveOrUpdateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveOrUpdateUserAsync(ValroDor.Security.Domain.Users user, string newPass, string adminID, string adminPass) {
            this.SaveOrUpdateUserAsync(user, newPass, adminID, adminPass, null);
        }
        
        public void SaveOrUpdateUserAsync(ValroDor.Security.Domain.Users user, string newPass, string adminID, string adminPass, object userState) {
            if ((this.onBeginSaveOrUpdateUserDelegate == null)) {
                this.onBeginSaveOrUpdateUserDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginSaveOrUpdateUser);
            }
            if ((this.onEndSaveOrUpdateUserDelegate == null)) {
                this.onEndSaveOrUpdateUserDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndSaveOrUpdateUser);
            }
            if ((this.onSaveOrUpdateUserCompletedDelegate == null)) {
                this.onSaveOrUpdateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveOrUpdateUserCompleted);
            }
            base.InvokeAsync(this.onBeginSaveOrUpdateUserDelegate, new object[] {
                        user,
                        newPass,
                        adminID,
                        adminPass}, this.onEndSaveOrUpdateUserDelegate, this.onSaveOrUpdateUserCompletedDelegate, userState);
        }
        
        public string DeleteUsers(System.Collections.Generic.List<ValroDor.Security.Domain.Users> users) {
            return base.Channel.DeleteUsers(users);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteUsers(System.Collections.Generic.List<ValroDor.Security.Domain.Users> users, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteUsers(users, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndDeleteUsers(System.IAsyncResult result) {
            return base.Channel.EndDeleteUsers(result);
        }
        
        private System.IAsyncResult OnBeginDeleteUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Users> users = ((System.Collections.Generic.List<ValroDor.Security.Domain.Users>)(inValues[0]));
            return this.BeginDeleteUsers(users, callback, asyncState);
        }
        
        private object[] OnEndDeleteUsers(System.IAsyncResult result) {
            string retVal = this.EndDeleteUsers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteUsersCompleted(object state) {
            if ((this.DeleteUsersCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteUsersCompleted(this, new DeleteUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteUsersAsync(System.Collections.Generic.List<ValroDor.Security.Domain.Users> users) {
            this.DeleteUsersAsync(users, null);
        }
        
        public void DeleteUsersAsync(System.Collections.Generic.List<ValroDor.Security.Domain.Users> users, object userState) {
            if ((this.onBeginDeleteUsersDelegate == null)) {
                this.onBeginDeleteUsersDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginDeleteUsers);
            }
            if ((this.onEndDeleteUsersDelegate == null)) {
                this.onEndDeleteUsersDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndDeleteUsers);
            }
            if ((this.onDeleteUsersCompletedDelegate == null)) {
                this.onDeleteUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUsersCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteUsersDelegate, new object[] {
                        users}, this.onEndDeleteUsersDelegate, this.onDeleteUsersCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> GetWorkspaces() {
            return base.Channel.GetWorkspaces();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWorkspaces(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkspaces(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> EndGetWorkspaces(System.IAsyncResult result) {
            return base.Channel.EndGetWorkspaces(result);
        }
        
        private System.IAsyncResult OnBeginGetWorkspaces(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetWorkspaces(callback, asyncState);
        }
        
        private object[] OnEndGetWorkspaces(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> retVal = this.EndGetWorkspaces(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWorkspacesCompleted(object state) {
            if ((this.GetWorkspacesCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkspacesCompleted(this, new GetWorkspacesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWorkspacesAsync() {
            this.GetWorkspacesAsync(null);
        }
        
        public void GetWorkspacesAsync(object userState) {
            if ((this.onBeginGetWorkspacesDelegate == null)) {
                this.onBeginGetWorkspacesDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetWorkspaces);
            }
            if ((this.onEndGetWorkspacesDelegate == null)) {
                this.onEndGetWorkspacesDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetWorkspaces);
            }
            if ((this.onGetWorkspacesCompletedDelegate == null)) {
                this.onGetWorkspacesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkspacesCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkspacesDelegate, null, this.onEndGetWorkspacesDelegate, this.onGetWorkspacesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> GetPublicWorkspaces() {
            return base.Channel.GetPublicWorkspaces();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPublicWorkspaces(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPublicWorkspaces(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> EndGetPublicWorkspaces(System.IAsyncResult result) {
            return base.Channel.EndGetPublicWorkspaces(result);
        }
        
        private System.IAsyncResult OnBeginGetPublicWorkspaces(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetPublicWorkspaces(callback, asyncState);
        }
        
        private object[] OnEndGetPublicWorkspaces(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> retVal = this.EndGetPublicWorkspaces(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPublicWorkspacesCompleted(object state) {
            if ((this.GetPublicWorkspacesCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPublicWorkspacesCompleted(this, new GetPublicWorkspacesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPublicWorkspacesAsync() {
            this.GetPublicWorkspacesAsync(null);
        }
        
        public void GetPublicWorkspacesAsync(object userState) {
            if ((this.onBeginGetPublicWorkspacesDelegate == null)) {
                this.onBeginGetPublicWorkspacesDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetPublicWorkspaces);
            }
            if ((this.onEndGetPublicWorkspacesDelegate == null)) {
                this.onEndGetPublicWorkspacesDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetPublicWorkspaces);
            }
            if ((this.onGetPublicWorkspacesCompletedDelegate == null)) {
                this.onGetPublicWorkspacesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPublicWorkspacesCompleted);
            }
            base.InvokeAsync(this.onBeginGetPublicWorkspacesDelegate, null, this.onEndGetPublicWorkspacesDelegate, this.onGetPublicWorkspacesCompletedDelegate, userState);
        }
        
        public ValroDor.Security.Domain.Workspace GetWorkspaceById(long wID) {
            return base.Channel.GetWorkspaceById(wID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWorkspaceById(long wID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkspaceById(wID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Security.Domain.Workspace EndGetWorkspaceById(System.IAsyncResult result) {
            return base.Channel.EndGetWorkspaceById(result);
        }
        
        private System.IAsyncResult OnBeginGetWorkspaceById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long wID = ((long)(inValues[0]));
            return this.BeginGetWorkspaceById(wID, callback, asyncState);
        }
        
        private object[] OnEndGetWorkspaceById(System.IAsyncResult result) {
            ValroDor.Security.Domain.Workspace retVal = this.EndGetWorkspaceById(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWorkspaceByIdCompleted(object state) {
            if ((this.GetWorkspaceByIdCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkspaceByIdCompleted(this, new GetWorkspaceByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWorkspaceByIdAsync(long wID) {
            this.GetWorkspaceByIdAsync(wID, null);
        }
        
        public void GetWorkspaceByIdAsync(long wID, object userState) {
            if ((this.onBeginGetWorkspaceByIdDelegate == null)) {
                this.onBeginGetWorkspaceByIdDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetWorkspaceById);
            }
            if ((this.onEndGetWorkspaceByIdDelegate == null)) {
                this.onEndGetWorkspaceByIdDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetWorkspaceById);
            }
            if ((this.onGetWorkspaceByIdCompletedDelegate == null)) {
                this.onGetWorkspaceByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkspaceByIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkspaceByIdDelegate, new object[] {
                        wID}, this.onEndGetWorkspaceByIdDelegate, this.onGetWorkspaceByIdCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> GetUserWorkSpaces(long userID) {
            return base.Channel.GetUserWorkSpaces(userID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserWorkSpaces(long userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserWorkSpaces(userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> EndGetUserWorkSpaces(System.IAsyncResult result) {
            return base.Channel.EndGetUserWorkSpaces(result);
        }
        
        private System.IAsyncResult OnBeginGetUserWorkSpaces(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long userID = ((long)(inValues[0]));
            return this.BeginGetUserWorkSpaces(userID, callback, asyncState);
        }
        
        private object[] OnEndGetUserWorkSpaces(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> retVal = this.EndGetUserWorkSpaces(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserWorkSpacesCompleted(object state) {
            if ((this.GetUserWorkSpacesCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserWorkSpacesCompleted(this, new GetUserWorkSpacesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserWorkSpacesAsync(long userID) {
            this.GetUserWorkSpacesAsync(userID, null);
        }
        
        public void GetUserWorkSpacesAsync(long userID, object userState) {
            if ((this.onBeginGetUserWorkSpacesDelegate == null)) {
                this.onBeginGetUserWorkSpacesDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetUserWorkSpaces);
            }
            if ((this.onEndGetUserWorkSpacesDelegate == null)) {
                this.onEndGetUserWorkSpacesDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetUserWorkSpaces);
            }
            if ((this.onGetUserWorkSpacesCompletedDelegate == null)) {
                this.onGetUserWorkSpacesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserWorkSpacesCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserWorkSpacesDelegate, new object[] {
                        userID}, this.onEndGetUserWorkSpacesDelegate, this.onGetUserWorkSpacesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> GetWorkSpacesForUser(long userID, System.Collections.Generic.List<long> wsID) {
            return base.Channel.GetWorkSpacesForUser(userID, wsID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWorkSpacesForUser(long userID, System.Collections.Generic.List<long> wsID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkSpacesForUser(userID, wsID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> EndGetWorkSpacesForUser(System.IAsyncResult result) {
            return base.Channel.EndGetWorkSpacesForUser(result);
        }
        
        private System.IAsyncResult OnBeginGetWorkSpacesForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long userID = ((long)(inValues[0]));
            System.Collections.Generic.List<long> wsID = ((System.Collections.Generic.List<long>)(inValues[1]));
            return this.BeginGetWorkSpacesForUser(userID, wsID, callback, asyncState);
        }
        
        private object[] OnEndGetWorkSpacesForUser(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> retVal = this.EndGetWorkSpacesForUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWorkSpacesForUserCompleted(object state) {
            if ((this.GetWorkSpacesForUserCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkSpacesForUserCompleted(this, new GetWorkSpacesForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWorkSpacesForUserAsync(long userID, System.Collections.Generic.List<long> wsID) {
            this.GetWorkSpacesForUserAsync(userID, wsID, null);
        }
        
        public void GetWorkSpacesForUserAsync(long userID, System.Collections.Generic.List<long> wsID, object userState) {
            if ((this.onBeginGetWorkSpacesForUserDelegate == null)) {
                this.onBeginGetWorkSpacesForUserDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetWorkSpacesForUser);
            }
            if ((this.onEndGetWorkSpacesForUserDelegate == null)) {
                this.onEndGetWorkSpacesForUserDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetWorkSpacesForUser);
            }
            if ((this.onGetWorkSpacesForUserCompletedDelegate == null)) {
                this.onGetWorkSpacesForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkSpacesForUserCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkSpacesForUserDelegate, new object[] {
                        userID,
                        wsID}, this.onEndGetWorkSpacesForUserDelegate, this.onGetWorkSpacesForUserCompletedDelegate, userState);
        }
        
        public SavedWorkSpace AddWorkSpaceToUser(long userID, ValroDor.Security.Domain.Workspace workspace) {
            return base.Channel.AddWorkSpaceToUser(userID, workspace);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddWorkSpaceToUser(long userID, ValroDor.Security.Domain.Workspace workspace, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddWorkSpaceToUser(userID, workspace, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SavedWorkSpace EndAddWorkSpaceToUser(System.IAsyncResult result) {
            return base.Channel.EndAddWorkSpaceToUser(result);
        }
        
        private System.IAsyncResult OnBeginAddWorkSpaceToUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long userID = ((long)(inValues[0]));
            ValroDor.Security.Domain.Workspace workspace = ((ValroDor.Security.Domain.Workspace)(inValues[1]));
            return this.BeginAddWorkSpaceToUser(userID, workspace, callback, asyncState);
        }
        
        private object[] OnEndAddWorkSpaceToUser(System.IAsyncResult result) {
            SavedWorkSpace retVal = this.EndAddWorkSpaceToUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddWorkSpaceToUserCompleted(object state) {
            if ((this.AddWorkSpaceToUserCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddWorkSpaceToUserCompleted(this, new AddWorkSpaceToUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddWorkSpaceToUserAsync(long userID, ValroDor.Security.Domain.Workspace workspace) {
            this.AddWorkSpaceToUserAsync(userID, workspace, null);
        }
        
        public void AddWorkSpaceToUserAsync(long userID, ValroDor.Security.Domain.Workspace workspace, object userState) {
            if ((this.onBeginAddWorkSpaceToUserDelegate == null)) {
                this.onBeginAddWorkSpaceToUserDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginAddWorkSpaceToUser);
            }
            if ((this.onEndAddWorkSpaceToUserDelegate == null)) {
                this.onEndAddWorkSpaceToUserDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndAddWorkSpaceToUser);
            }
            if ((this.onAddWorkSpaceToUserCompletedDelegate == null)) {
                this.onAddWorkSpaceToUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddWorkSpaceToUserCompleted);
            }
            base.InvokeAsync(this.onBeginAddWorkSpaceToUserDelegate, new object[] {
                        userID,
                        workspace}, this.onEndAddWorkSpaceToUserDelegate, this.onAddWorkSpaceToUserCompletedDelegate, userState);
        }
        
        public bool AssignWorkSpaceToUser(long userID, System.Collections.Generic.List<long> workSpaceIDs) {
            return base.Channel.AssignWorkSpaceToUser(userID, workSpaceIDs);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssignWorkSpaceToUser(long userID, System.Collections.Generic.List<long> workSpaceIDs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignWorkSpaceToUser(userID, workSpaceIDs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAssignWorkSpaceToUser(System.IAsyncResult result) {
            return base.Channel.EndAssignWorkSpaceToUser(result);
        }
        
        private System.IAsyncResult OnBeginAssignWorkSpaceToUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long userID = ((long)(inValues[0]));
            System.Collections.Generic.List<long> workSpaceIDs = ((System.Collections.Generic.List<long>)(inValues[1]));
            return this.BeginAssignWorkSpaceToUser(userID, workSpaceIDs, callback, asyncState);
        }
        
        private object[] OnEndAssignWorkSpaceToUser(System.IAsyncResult result) {
            bool retVal = this.EndAssignWorkSpaceToUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAssignWorkSpaceToUserCompleted(object state) {
            if ((this.AssignWorkSpaceToUserCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.AssignWorkSpaceToUserCompleted(this, new AssignWorkSpaceToUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssignWorkSpaceToUserAsync(long userID, System.Collections.Generic.List<long> workSpaceIDs) {
            this.AssignWorkSpaceToUserAsync(userID, workSpaceIDs, null);
        }
        
        public void AssignWorkSpaceToUserAsync(long userID, System.Collections.Generic.List<long> workSpaceIDs, object userState) {
            if ((this.onBeginAssignWorkSpaceToUserDelegate == null)) {
                this.onBeginAssignWorkSpaceToUserDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginAssignWorkSpaceToUser);
            }
            if ((this.onEndAssignWorkSpaceToUserDelegate == null)) {
                this.onEndAssignWorkSpaceToUserDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndAssignWorkSpaceToUser);
            }
            if ((this.onAssignWorkSpaceToUserCompletedDelegate == null)) {
                this.onAssignWorkSpaceToUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignWorkSpaceToUserCompleted);
            }
            base.InvokeAsync(this.onBeginAssignWorkSpaceToUserDelegate, new object[] {
                        userID,
                        workSpaceIDs}, this.onEndAssignWorkSpaceToUserDelegate, this.onAssignWorkSpaceToUserCompletedDelegate, userState);
        }
        
        public SavedWorkSpace SaveOrUpdateWorkspace(ValroDor.Security.Domain.Workspace wokspace) {
            return base.Channel.SaveOrUpdateWorkspace(wokspace);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveOrUpdateWorkspace(ValroDor.Security.Domain.Workspace wokspace, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveOrUpdateWorkspace(wokspace, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SavedWorkSpace EndSaveOrUpdateWorkspace(System.IAsyncResult result) {
            return base.Channel.EndSaveOrUpdateWorkspace(result);
        }
        
        private System.IAsyncResult OnBeginSaveOrUpdateWorkspace(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.Workspace wokspace = ((ValroDor.Security.Domain.Workspace)(inValues[0]));
            return this.BeginSaveOrUpdateWorkspace(wokspace, callback, asyncState);
        }
        
        private object[] OnEndSaveOrUpdateWorkspace(System.IAsyncResult result) {
            SavedWorkSpace retVal = this.EndSaveOrUpdateWorkspace(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveOrUpdateWorkspaceCompleted(object state) {
            if ((this.SaveOrUpdateWorkspaceCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveOrUpdateWorkspaceCompleted(this, new SaveOrUpdateWorkspaceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveOrUpdateWorkspaceAsync(ValroDor.Security.Domain.Workspace wokspace) {
            this.SaveOrUpdateWorkspaceAsync(wokspace, null);
        }
        
        public void SaveOrUpdateWorkspaceAsync(ValroDor.Security.Domain.Workspace wokspace, object userState) {
            if ((this.onBeginSaveOrUpdateWorkspaceDelegate == null)) {
                this.onBeginSaveOrUpdateWorkspaceDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginSaveOrUpdateWorkspace);
            }
            if ((this.onEndSaveOrUpdateWorkspaceDelegate == null)) {
                this.onEndSaveOrUpdateWorkspaceDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndSaveOrUpdateWorkspace);
            }
            if ((this.onSaveOrUpdateWorkspaceCompletedDelegate == null)) {
                this.onSaveOrUpdateWorkspaceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveOrUpdateWorkspaceCompleted);
            }
            base.InvokeAsync(this.onBeginSaveOrUpdateWorkspaceDelegate, new object[] {
                        wokspace}, this.onEndSaveOrUpdateWorkspaceDelegate, this.onSaveOrUpdateWorkspaceCompletedDelegate, userState);
        }
        
        public void UpdateWorkspace(ValroDor.Security.Domain.Workspace wokspace) {
            base.Channel.UpdateWorkspace(wokspace);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateWorkspace(ValroDor.Security.Domain.Workspace wokspace, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateWorkspace(wokspace, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateWorkspace(System.IAsyncResult result) {
            base.Channel.EndUpdateWorkspace(result);
        }
        
        private System.IAsyncResult OnBeginUpdateWorkspace(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.Workspace wokspace = ((ValroDor.Security.Domain.Workspace)(inValues[0]));
            return this.BeginUpdateWorkspace(wokspace, callback, asyncState);
        }
        
        private object[] OnEndUpdateWorkspace(System.IAsyncResult result) {
            this.EndUpdateWorkspace(result);
            return null;
        }
        
        private void OnUpdateWorkspaceCompleted(object state) {
            if ((this.UpdateWorkspaceCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateWorkspaceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateWorkspaceAsync(ValroDor.Security.Domain.Workspace wokspace) {
            this.UpdateWorkspaceAsync(wokspace, null);
        }
        
        public void UpdateWorkspaceAsync(ValroDor.Security.Domain.Workspace wokspace, object userState) {
            if ((this.onBeginUpdateWorkspaceDelegate == null)) {
                this.onBeginUpdateWorkspaceDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginUpdateWorkspace);
            }
            if ((this.onEndUpdateWorkspaceDelegate == null)) {
                this.onEndUpdateWorkspaceDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndUpdateWorkspace);
            }
            if ((this.onUpdateWorkspaceCompletedDelegate == null)) {
                this.onUpdateWorkspaceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateWorkspaceCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateWorkspaceDelegate, new object[] {
                        wokspace}, this.onEndUpdateWorkspaceDelegate, this.onUpdateWorkspaceCompletedDelegate, userState);
        }
        
        public void RemoveUserWorkspace(long userID, long workspaceID) {
            base.Channel.RemoveUserWorkspace(userID, workspaceID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveUserWorkspace(long userID, long workspaceID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveUserWorkspace(userID, workspaceID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveUserWorkspace(System.IAsyncResult result) {
            base.Channel.EndRemoveUserWorkspace(result);
        }
        
        private System.IAsyncResult OnBeginRemoveUserWorkspace(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long userID = ((long)(inValues[0]));
            long workspaceID = ((long)(inValues[1]));
            return this.BeginRemoveUserWorkspace(userID, workspaceID, callback, asyncState);
        }
        
        private object[] OnEndRemoveUserWorkspace(System.IAsyncResult result) {
            this.EndRemoveUserWorkspace(result);
            return null;
        }
        
        private void OnRemoveUserWorkspaceCompleted(object state) {
            if ((this.RemoveUserWorkspaceCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveUserWorkspaceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveUserWorkspaceAsync(long userID, long workspaceID) {
            this.RemoveUserWorkspaceAsync(userID, workspaceID, null);
        }
        
        public void RemoveUserWorkspaceAsync(long userID, long workspaceID, object userState) {
            if ((this.onBeginRemoveUserWorkspaceDelegate == null)) {
                this.onBeginRemoveUserWorkspaceDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginRemoveUserWorkspace);
            }
            if ((this.onEndRemoveUserWorkspaceDelegate == null)) {
                this.onEndRemoveUserWorkspaceDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndRemoveUserWorkspace);
            }
            if ((this.onRemoveUserWorkspaceCompletedDelegate == null)) {
                this.onRemoveUserWorkspaceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveUserWorkspaceCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveUserWorkspaceDelegate, new object[] {
                        userID,
                        workspaceID}, this.onEndRemoveUserWorkspaceDelegate, this.onRemoveUserWorkspaceCompletedDelegate, userState);
        }
        
        public void RemoveUserWorkspaces(long userID, System.Collections.Generic.List<long> workspaceIDs) {
            base.Channel.RemoveUserWorkspaces(userID, workspaceIDs);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveUserWorkspaces(long userID, System.Collections.Generic.List<long> workspaceIDs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveUserWorkspaces(userID, workspaceIDs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveUserWorkspaces(System.IAsyncResult result) {
            base.Channel.EndRemoveUserWorkspaces(result);
        }
        
        private System.IAsyncResult OnBeginRemoveUserWorkspaces(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long userID = ((long)(inValues[0]));
            System.Collections.Generic.List<long> workspaceIDs = ((System.Collections.Generic.List<long>)(inValues[1]));
            return this.BeginRemoveUserWorkspaces(userID, workspaceIDs, callback, asyncState);
        }
        
        private object[] OnEndRemoveUserWorkspaces(System.IAsyncResult result) {
            this.EndRemoveUserWorkspaces(result);
            return null;
        }
        
        private void OnRemoveUserWorkspacesCompleted(object state) {
            if ((this.RemoveUserWorkspacesCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveUserWorkspacesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveUserWorkspacesAsync(long userID, System.Collections.Generic.List<long> workspaceIDs) {
            this.RemoveUserWorkspacesAsync(userID, workspaceIDs, null);
        }
        
        public void RemoveUserWorkspacesAsync(long userID, System.Collections.Generic.List<long> workspaceIDs, object userState) {
            if ((this.onBeginRemoveUserWorkspacesDelegate == null)) {
                this.onBeginRemoveUserWorkspacesDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginRemoveUserWorkspaces);
            }
            if ((this.onEndRemoveUserWorkspacesDelegate == null)) {
                this.onEndRemoveUserWorkspacesDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndRemoveUserWorkspaces);
            }
            if ((this.onRemoveUserWorkspacesCompletedDelegate == null)) {
                this.onRemoveUserWorkspacesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveUserWorkspacesCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveUserWorkspacesDelegate, new object[] {
                        userID,
                        workspaceIDs}, this.onEndRemoveUserWorkspacesDelegate, this.onRemoveUserWorkspacesCompletedDelegate, userState);
        }
        
        public void DeleteWorkspace(long workspaceId) {
            base.Channel.DeleteWorkspace(workspaceId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteWorkspace(long workspaceId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteWorkspace(workspaceId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteWorkspace(System.IAsyncResult result) {
            base.Channel.EndDeleteWorkspace(result);
        }
        
        private System.IAsyncResult OnBeginDeleteWorkspace(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long workspaceId = ((long)(inValues[0]));
            return this.BeginDeleteWorkspace(workspaceId, callback, asyncState);
        }
        
        private object[] OnEndDeleteWorkspace(System.IAsyncResult result) {
            this.EndDeleteWorkspace(result);
            return null;
        }
        
        private void OnDeleteWorkspaceCompleted(object state) {
            if ((this.DeleteWorkspaceCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteWorkspaceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteWorkspaceAsync(long workspaceId) {
            this.DeleteWorkspaceAsync(workspaceId, null);
        }
        
        public void DeleteWorkspaceAsync(long workspaceId, object userState) {
            if ((this.onBeginDeleteWorkspaceDelegate == null)) {
                this.onBeginDeleteWorkspaceDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginDeleteWorkspace);
            }
            if ((this.onEndDeleteWorkspaceDelegate == null)) {
                this.onEndDeleteWorkspaceDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndDeleteWorkspace);
            }
            if ((this.onDeleteWorkspaceCompletedDelegate == null)) {
                this.onDeleteWorkspaceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteWorkspaceCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteWorkspaceDelegate, new object[] {
                        workspaceId}, this.onEndDeleteWorkspaceDelegate, this.onDeleteWorkspaceCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.GadgetConfiguration> GetGadgets() {
            return base.Channel.GetGadgets();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGadgets(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGadgets(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Security.Domain.GadgetConfiguration> EndGetGadgets(System.IAsyncResult result) {
            return base.Channel.EndGetGadgets(result);
        }
        
        private System.IAsyncResult OnBeginGetGadgets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetGadgets(callback, asyncState);
        }
        
        private object[] OnEndGetGadgets(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Security.Domain.GadgetConfiguration> retVal = this.EndGetGadgets(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetGadgetsCompleted(object state) {
            if ((this.GetGadgetsCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGadgetsCompleted(this, new GetGadgetsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGadgetsAsync() {
            this.GetGadgetsAsync(null);
        }
        
        public void GetGadgetsAsync(object userState) {
            if ((this.onBeginGetGadgetsDelegate == null)) {
                this.onBeginGetGadgetsDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginGetGadgets);
            }
            if ((this.onEndGetGadgetsDelegate == null)) {
                this.onEndGetGadgetsDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndGetGadgets);
            }
            if ((this.onGetGadgetsCompletedDelegate == null)) {
                this.onGetGadgetsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGadgetsCompleted);
            }
            base.InvokeAsync(this.onBeginGetGadgetsDelegate, null, this.onEndGetGadgetsDelegate, this.onGetGadgetsCompletedDelegate, userState);
        }
        
        public void SaveOrUpdateGadget(ValroDor.Security.Domain.GadgetConfiguration gadget) {
            base.Channel.SaveOrUpdateGadget(gadget);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveOrUpdateGadget(ValroDor.Security.Domain.GadgetConfiguration gadget, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveOrUpdateGadget(gadget, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveOrUpdateGadget(System.IAsyncResult result) {
            base.Channel.EndSaveOrUpdateGadget(result);
        }
        
        private System.IAsyncResult OnBeginSaveOrUpdateGadget(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.GadgetConfiguration gadget = ((ValroDor.Security.Domain.GadgetConfiguration)(inValues[0]));
            return this.BeginSaveOrUpdateGadget(gadget, callback, asyncState);
        }
        
        private object[] OnEndSaveOrUpdateGadget(System.IAsyncResult result) {
            this.EndSaveOrUpdateGadget(result);
            return null;
        }
        
        private void OnSaveOrUpdateGadgetCompleted(object state) {
            if ((this.SaveOrUpdateGadgetCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveOrUpdateGadgetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveOrUpdateGadgetAsync(ValroDor.Security.Domain.GadgetConfiguration gadget) {
            this.SaveOrUpdateGadgetAsync(gadget, null);
        }
        
        public void SaveOrUpdateGadgetAsync(ValroDor.Security.Domain.GadgetConfiguration gadget, object userState) {
            if ((this.onBeginSaveOrUpdateGadgetDelegate == null)) {
                this.onBeginSaveOrUpdateGadgetDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginSaveOrUpdateGadget);
            }
            if ((this.onEndSaveOrUpdateGadgetDelegate == null)) {
                this.onEndSaveOrUpdateGadgetDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndSaveOrUpdateGadget);
            }
            if ((this.onSaveOrUpdateGadgetCompletedDelegate == null)) {
                this.onSaveOrUpdateGadgetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveOrUpdateGadgetCompleted);
            }
            base.InvokeAsync(this.onBeginSaveOrUpdateGadgetDelegate, new object[] {
                        gadget}, this.onEndSaveOrUpdateGadgetDelegate, this.onSaveOrUpdateGadgetCompletedDelegate, userState);
        }
        
        public void DeleteGadget(ValroDor.Security.Domain.GadgetConfiguration gadget) {
            base.Channel.DeleteGadget(gadget);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteGadget(ValroDor.Security.Domain.GadgetConfiguration gadget, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteGadget(gadget, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteGadget(System.IAsyncResult result) {
            base.Channel.EndDeleteGadget(result);
        }
        
        private System.IAsyncResult OnBeginDeleteGadget(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.GadgetConfiguration gadget = ((ValroDor.Security.Domain.GadgetConfiguration)(inValues[0]));
            return this.BeginDeleteGadget(gadget, callback, asyncState);
        }
        
        private object[] OnEndDeleteGadget(System.IAsyncResult result) {
            this.EndDeleteGadget(result);
            return null;
        }
        
        private void OnDeleteGadgetCompleted(object state) {
            if ((this.DeleteGadgetCompleted != null)) {
                System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServerService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteGadgetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteGadgetAsync(ValroDor.Security.Domain.GadgetConfiguration gadget) {
            this.DeleteGadgetAsync(gadget, null);
        }
        
        public void DeleteGadgetAsync(ValroDor.Security.Domain.GadgetConfiguration gadget, object userState) {
            if ((this.onBeginDeleteGadgetDelegate == null)) {
                this.onBeginDeleteGadgetDelegate = new System.ServiceModel.ClientBase<IServerService>.BeginOperationDelegate(this.OnBeginDeleteGadget);
            }
            if ((this.onEndDeleteGadgetDelegate == null)) {
                this.onEndDeleteGadgetDelegate = new System.ServiceModel.ClientBase<IServerService>.EndOperationDelegate(this.OnEndDeleteGadget);
            }
            if ((this.onDeleteGadgetCompletedDelegate == null)) {
                this.onDeleteGadgetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteGadgetCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteGadgetDelegate, new object[] {
                        gadget}, this.onEndDeleteGadgetDelegate, this.onDeleteGadgetCompletedDelegate, userState);
        }
    }
}

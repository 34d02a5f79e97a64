namespace ValroDor.Client.Proxy.ServerServiceProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServerServiceProxy.IServerService")]
    public interface IServerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetServerUTC", ReplyAction="http://tempuri.org/IServerService/GetServerUTCResponse")]
        System.DateTime GetServerUTC();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetServerUTC", ReplyAction="http://tempuri.org/IServerService/GetServerUTCResponse")]
        System.IAsyncResult BeginGetServerUTC(System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetServerUTC(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetUser", ReplyAction="http://tempuri.org/IServerService/GetUserResponse")]
        ValroDor.Security.Domain.Users GetUser(string userName, string passWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetUser", ReplyAction="http://tempuri.org/IServerService/GetUserResponse")]
        System.IAsyncResult BeginGetUser(string userName, string passWord, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Security.Domain.Users EndGetUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetUsers", ReplyAction="http://tempuri.org/IServerService/GetUsersResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.Users> GetUsers();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetUsers", ReplyAction="http://tempuri.org/IServerService/GetUsersResponse")]
        System.IAsyncResult BeginGetUsers(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.Users> EndGetUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetUsersWithWorkspaces", ReplyAction="http://tempuri.org/IServerService/GetUsersWithWorkspacesResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.Users> GetUsersWithWorkspaces();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetUsersWithWorkspaces", ReplyAction="http://tempuri.org/IServerService/GetUsersWithWorkspacesResponse")]
        System.IAsyncResult BeginGetUsersWithWorkspaces(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.Users> EndGetUsersWithWorkspaces(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/SaveOrUpdateUser", ReplyAction="http://tempuri.org/IServerService/SaveOrUpdateUserResponse")]
        SaveItemResult SaveOrUpdateUser(ValroDor.Security.Domain.Users user, string newPass, string adminID, string adminPass);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/SaveOrUpdateUser", ReplyAction="http://tempuri.org/IServerService/SaveOrUpdateUserResponse")]
        System.IAsyncResult BeginSaveOrUpdateUser(ValroDor.Security.Domain.Users user, string newPass, string adminID, string adminPass, System.AsyncCallback callback, object asyncState);
        
        SaveItemResult EndSaveOrUpdateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/DeleteUsers", ReplyAction="http://tempuri.org/IServerService/DeleteUsersResponse")]
        string DeleteUsers(System.Collections.Generic.List<ValroDor.Security.Domain.Users> users);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/DeleteUsers", ReplyAction="http://tempuri.org/IServerService/DeleteUsersResponse")]
        System.IAsyncResult BeginDeleteUsers(System.Collections.Generic.List<ValroDor.Security.Domain.Users> users, System.AsyncCallback callback, object asyncState);
        
        string EndDeleteUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetWorkspaces", ReplyAction="http://tempuri.org/IServerService/GetWorkspacesResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> GetWorkspaces();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetWorkspaces", ReplyAction="http://tempuri.org/IServerService/GetWorkspacesResponse")]
        System.IAsyncResult BeginGetWorkspaces(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> EndGetWorkspaces(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetPublicWorkspaces", ReplyAction="http://tempuri.org/IServerService/GetPublicWorkspacesResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> GetPublicWorkspaces();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetPublicWorkspaces", ReplyAction="http://tempuri.org/IServerService/GetPublicWorkspacesResponse")]
        System.IAsyncResult BeginGetPublicWorkspaces(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> EndGetPublicWorkspaces(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetWorkspaceById", ReplyAction="http://tempuri.org/IServerService/GetWorkspaceByIdResponse")]
        ValroDor.Security.Domain.Workspace GetWorkspaceById(long wID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetWorkspaceById", ReplyAction="http://tempuri.org/IServerService/GetWorkspaceByIdResponse")]
        System.IAsyncResult BeginGetWorkspaceById(long wID, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Security.Domain.Workspace EndGetWorkspaceById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetUserWorkSpaces", ReplyAction="http://tempuri.org/IServerService/GetUserWorkSpacesResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> GetUserWorkSpaces(long userID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetUserWorkSpaces", ReplyAction="http://tempuri.org/IServerService/GetUserWorkSpacesResponse")]
        System.IAsyncResult BeginGetUserWorkSpaces(long userID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> EndGetUserWorkSpaces(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetWorkSpacesForUser", ReplyAction="http://tempuri.org/IServerService/GetWorkSpacesForUserResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> GetWorkSpacesForUser(long userID, System.Collections.Generic.List<long> wsID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetWorkSpacesForUser", ReplyAction="http://tempuri.org/IServerService/GetWorkSpacesForUserResponse")]
        System.IAsyncResult BeginGetWorkSpacesForUser(long userID, System.Collections.Generic.List<long> wsID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.Workspace> EndGetWorkSpacesForUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/AddWorkSpaceToUser", ReplyAction="http://tempuri.org/IServerService/AddWorkSpaceToUserResponse")]
        SavedWorkSpace AddWorkSpaceToUser(long userID, ValroDor.Security.Domain.Workspace workspace);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/AddWorkSpaceToUser", ReplyAction="http://tempuri.org/IServerService/AddWorkSpaceToUserResponse")]
        System.IAsyncResult BeginAddWorkSpaceToUser(long userID, ValroDor.Security.Domain.Workspace workspace, System.AsyncCallback callback, object asyncState);
        
        SavedWorkSpace EndAddWorkSpaceToUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/AssignWorkSpaceToUser", ReplyAction="http://tempuri.org/IServerService/AssignWorkSpaceToUserResponse")]
        bool AssignWorkSpaceToUser(long userID, System.Collections.Generic.List<long> workSpaceIDs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/AssignWorkSpaceToUser", ReplyAction="http://tempuri.org/IServerService/AssignWorkSpaceToUserResponse")]
        System.IAsyncResult BeginAssignWorkSpaceToUser(long userID, System.Collections.Generic.List<long> workSpaceIDs, System.AsyncCallback callback, object asyncState);
        
        bool EndAssignWorkSpaceToUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/SaveOrUpdateWorkspace", ReplyAction="http://tempuri.org/IServerService/SaveOrUpdateWorkspaceResponse")]
        SavedWorkSpace SaveOrUpdateWorkspace(ValroDor.Security.Domain.Workspace wokspace);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/SaveOrUpdateWorkspace", ReplyAction="http://tempuri.org/IServerService/SaveOrUpdateWorkspaceResponse")]
        System.IAsyncResult BeginSaveOrUpdateWorkspace(ValroDor.Security.Domain.Workspace wokspace, System.AsyncCallback callback, object asyncState);
        
        SavedWorkSpace EndSaveOrUpdateWorkspace(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/UpdateWorkspace", ReplyAction="http://tempuri.org/IServerService/UpdateWorkspaceResponse")]
        void UpdateWorkspace(ValroDor.Security.Domain.Workspace wokspace);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/UpdateWorkspace", ReplyAction="http://tempuri.org/IServerService/UpdateWorkspaceResponse")]
        System.IAsyncResult BeginUpdateWorkspace(ValroDor.Security.Domain.Workspace wokspace, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateWorkspace(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/RemoveUserWorkspace", ReplyAction="http://tempuri.org/IServerService/RemoveUserWorkspaceResponse")]
        void RemoveUserWorkspace(long userID, long workspaceID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/RemoveUserWorkspace", ReplyAction="http://tempuri.org/IServerService/RemoveUserWorkspaceResponse")]
        System.IAsyncResult BeginRemoveUserWorkspace(long userID, long workspaceID, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveUserWorkspace(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/RemoveUserWorkspaces", ReplyAction="http://tempuri.org/IServerService/RemoveUserWorkspacesResponse")]
        void RemoveUserWorkspaces(long userID, System.Collections.Generic.List<long> workspaceIDs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/RemoveUserWorkspaces", ReplyAction="http://tempuri.org/IServerService/RemoveUserWorkspacesResponse")]
        System.IAsyncResult BeginRemoveUserWorkspaces(long userID, System.Collections.Generic.List<long> workspaceIDs, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveUserWorkspaces(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/DeleteWorkspace", ReplyAction="http://tempuri.org/IServerService/DeleteWorkspaceResponse")]
        void DeleteWorkspace(long workspaceId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/DeleteWorkspace", ReplyAction="http://tempuri.org/IServerService/DeleteWorkspaceResponse")]
        System.IAsyncResult BeginDeleteWorkspace(long workspaceId, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteWorkspace(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/GetGadgets", ReplyAction="http://tempuri.org/IServerService/GetGadgetsResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.GadgetConfiguration> GetGadgets();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/GetGadgets", ReplyAction="http://tempuri.org/IServerService/GetGadgetsResponse")]
        System.IAsyncResult BeginGetGadgets(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.GadgetConfiguration> EndGetGadgets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/SaveOrUpdateGadget", ReplyAction="http://tempuri.org/IServerService/SaveOrUpdateGadgetResponse")]
        void SaveOrUpdateGadget(ValroDor.Security.Domain.GadgetConfiguration gadget);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/SaveOrUpdateGadget", ReplyAction="http://tempuri.org/IServerService/SaveOrUpdateGadgetResponse")]
        System.IAsyncResult BeginSaveOrUpdateGadget(ValroDor.Security.Domain.GadgetConfiguration gadget, System.AsyncCallback callback, object asyncState);
        
        void EndSaveOrUpdateGadget(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerService/DeleteGadget", ReplyAction="http://tempuri.org/IServerService/DeleteGadgetResponse")]
        void DeleteGadget(ValroDor.Security.Domain.GadgetConfiguration gadget);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServerService/DeleteGadget", ReplyAction="http://tempuri.org/IServerService/DeleteGadgetResponse")]
        System.IAsyncResult BeginDeleteGadget(ValroDor.Security.Domain.GadgetConfiguration gadget, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteGadget(System.IAsyncResult result);
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValroDor.Security.Domain
{
    /// <summary>
    /// Represents a Security User
    /// </summary>
    [Serializable]
    [DataContract]
    public class Users
    {

        #region Users Strings Declaration
        /// <summary>
        /// Holds the UserId of the User
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }
        /// <summary>
        /// Holds the UserName of the User
        /// </summary>
        [DataMember]
        public virtual string UserName { get; set; }
        /// <summary>
        /// Holds the Password of the User
        /// </summary>
        public virtual string Password { get; set; }
        /// <summary>
        /// Holds the Email of the User
        /// </summary>
        [DataMember]
        public virtual string Email { get; set; }
        /// <summary>
        /// Holds the NotificationPhone of the User
        /// </summary>
        [DataMember]
        public virtual string NotificationPhone { get; set; }
        /// <summary>
        /// Holds the IsEnable of the User
        /// </summary>
        [DataMember]
        public virtual bool IsEnable { get; set; }
        /// <summary>
        /// Holds the DateTime of the User
        /// </summary>
        [DataMember]
        public virtual System.DateTime LastLoginDate { get; set; }
        /// <summary>
        /// Holds the Comment of the User
        /// </summary>
        [DataMember]
        public virtual string Comment { get; set; }
        /// <summary>
        /// Indicates of whether or not the user is from the domain
        /// </summary>
        [DataMember]
        public virtual bool IsDomainUser { get; set; }

        /// <summary>
        /// List Of Permissions
        /// </summary>
        private IList<PermissonContainer> perms;

        
        [DataMember]
        public virtual IList<PermissonContainer> Permissions { get { return perms; } set { perms = value; } }

        private IList<Workspace> workSpaces;
        /// <summary>
        /// Workspace.WorkSpaceUsers is not a DataMember, so serializing a user writes its
        /// workspaces without looping back to their users.
        /// </summary>
        [DataMember]
        public virtual IList<Workspace> WorkSpaces
        {
            get { return workSpaces; }
            set { workSpaces = value; }
        }
        #endregion

        #region Methods
        
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Users() {
            // Empty lists let callers add items straight away. DataContractSerializer does not run
            // this constructor, so both lists are null after deserializing a payload that omits
            // them.
            Permissions = new List<PermissonContainer>();
            WorkSpaces = new List<Workspace>();
        }

        /// <summary>
        /// Copies only the editable profile fields. Id, Password, LastLoginDate, IsDomainUser,
        /// Permissions and WorkSpaces keep their current values, and a null user throws
        /// NullReferenceException.
        /// </summary>
        public virtual void UpdateUser(Users user)
        {
            this.UserName = user.UserName;
            this.Email = user.Email;
            this.NotificationPhone = user.NotificationPhone;
            this.IsEnable = user.IsEnable;
            this.Comment = user.Comment;
        }

        #endregion



    }
}

using System;
using System.Runtime.Serialization;

namespace ValroDor.Security.Domain
{
    /// <summary>
    /// Represent a class mapping to the PermissionsContainer table
    ///</summary> 
    [Serializable]
    [DataContract]
    public class PermissonContainer
    {
        #region Users Strings Declaration
        /// <summary>
        /// Holds the id of the Permission
        /// </summary>
        public virtual long Id { get; set; }
        /// <summary>
        /// Holds the UserId of the Owner of the Permission
        /// </summary>
        [DataMember]
        public virtual Permissions Permission { get; set; }
        /// <summary>
        /// Holds the object
        /// </summary>
        public virtual Users User { get; set; }
        /// <summary>
        /// Public Property for Gets or Sets numeric PermissionId
        /// This member attiribute is needed for the JSON to OBject serialization
        /// </summary>
        [DataMember]
        public virtual int PermissionID { get { return (int)Permission; } set { if (Enum.IsDefined(typeof(Permissions), value)) Permission = (Permissions)value; } }
        #endregion

        #region Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PermissonContainer()
        {
            // None is 0, so PermissionID reads 0 until something sets it. The PermissionID setter
            // ignores numbers outside Permissions; for example, 9 leaves this value as it is. A
            // deserialized object skips this constructor but still gets None from the zero
            // default.
            Permission = Permissions.None;
        }
        #endregion

    }
}

using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace ValroDor.Security.Domain
{
    /// <summary>
    /// Represented class mapping to the Workspace table
    /// </summary>
    [Serializable]
    [DataContract]
    public class Workspace
    {
        #region Members
        /// <summary>
        /// Unique Id for the Workspace
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }
        /// <summary>
        /// Name of the Workspace
        /// </summary>
        [DataMember]
        public virtual string Workspacename { get; set; }
         /// <summary>
        /// Comment for the Workspace
        /// </summary>
         [DataMember]
        public virtual string Comment { get; set; }

         /// <summary>
         /// Flag for share
         /// </summary>
         [DataMember]
         public virtual bool Shared { get; set; }

         /// <summary>
         /// List of gadgets bound to this Workspace
         /// </summary>
         [DataMember]
         public virtual IList<GadgetConfiguration> Gadgets { get; set; }


        /// <summary>
        /// List of users on the work space
        /// </summary>
         public virtual IList<Users> WorkSpaceUsers { get; set; }

         /// <summary>
         /// Stream containing screenshot
         /// </summary>
         [DataMember]
         public virtual byte[] ScreeShot { get; set; }


         /// <summary>
         /// Number of Columns in this view
         /// </summary>
         [DataMember]
         public virtual int Colunms { get; set; }

         /// <summary>
         /// Number of rows in this view
         /// </summary>
         [DataMember]
         public virtual int Rows { get; set; }



         /// <summary>
         /// MinimizePosition in this view
         /// </summary>
         [DataMember]
         public virtual int MinimizePositionID { get; set; }


        /// <summary>
        /// Indicator in this Workspace if it has changes
        /// </summary>
         [DataMember]
         public virtual bool HasChanges { get; set; }

         


        #endregion
        /// <summary>
        /// Default Constructror
        /// </summary>
        public Workspace()
        {
            //Sentinel value for the html.textboxfor does not accept "short" type
            this.Id = -1;
            // The -1 Id, the empty lists and the Left position hold only for objects built here.
            // DataContractSerializer skips constructors, so fields missing from a payload stay at
            // 0 or null.
            this.Gadgets = new List<GadgetConfiguration>();
            this.WorkSpaceUsers = new List<Users>();
            // Stored as a plain int, 3 here, and nothing checks later values against
            // MinimizePosition.
            this.MinimizePositionID = (int)MinimizePosition.Left;
           
        }

       
        /// <summary>
        /// Update enabled Fields from another workspace
        /// </summary>
        /// <param name="ws">Work Space</param>
        public virtual void UpdateWorkSpace(Workspace ws) {
            // ScreeShot is copied even when it is null, which replaces the current image.
            UpdateWorkSpaceNoImage(ws);                                          
            this.ScreeShot = ws.ScreeShot;

        }

        /// <summary>
        /// Keeps ScreeShot, Id, Gadgets, WorkSpaceUsers and HasChanges as they are. A null ws
        /// throws NullReferenceException.
        /// </summary>
        public virtual void UpdateWorkSpaceNoImage(Workspace ws) {
            
            this.Workspacename = ws.Workspacename;
            this.Comment = ws.Comment;
            this.Shared = ws.Shared;
            // Colunms and Rows are copied unchecked, so zero or negative values pass through.
            this.Colunms = ws.Colunms;
            this.Rows = ws.Rows;
            this.MinimizePositionID = ws.MinimizePositionID;
        }
    }
}

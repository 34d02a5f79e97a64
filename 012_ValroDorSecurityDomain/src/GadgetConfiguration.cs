using System;
using System.Runtime.Serialization;

namespace ValroDor.Security.Domain
{
    /// <summary>
    /// Gadget Configuration
    /// </summary>
    [Serializable]
    [DataContract]
    public class GadgetConfiguration
    {
        #region Members
        /// <summary>
        /// Unique id for the GadgetConfiguration
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }         
        
       
        /// <summary>
        /// AssemblyName of the Gadget
        /// </summary>
        [DataMember]
        public virtual string AssemblyName { get; set; }         
        

        /// <summary>
        /// Name of the AssemblyType
        /// </summary>
        [DataMember]
        public virtual string AssemblyType { get; set; }         
        
        /// <summary>
        /// Gets or sets the Configuration settings
        /// </summary>
        [DataMember]
        public virtual byte[] GadgetConfig { get; set; }


        /// <summary>
        /// Sort Order of Gadgets for Views
        /// </summary>
        [DataMember]
        public virtual int SortOrder { get; set; }


        /// <summary>
        /// Maximized Gadget on View
        /// </summary>
        [DataMember]
        public virtual bool Maximized { get; set; }
        #endregion



        /// <summary>
        /// Reference to the workspace to which this belongs
        /// </summary>
        public virtual Workspace Workspace { get; set; }

        
        

        
        

       
    


    }
}

/*
 * Describes a loadable type with three strings: a display name, an assembly name and a full type
 * name. It carries them through both data-contract and binary serialization. Equality looks only
 * at the assembly and the type, so two descriptions that differ by name alone count as the same
 * type.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    /// <summary>
    /// Any string a constructor does not set stays null. The parameterless constructor serves
    /// serializers and property-by-property setup.
    /// </summary>
    [DataContract, Serializable]
    public class AssemblyDescription
    {

        #region fields

        private string _name;
        private string _assembly;
        private string _type;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        [DataMember]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the Assembly.
        /// </summary>
        [DataMember]
        public virtual string AssemblyName
        {
            get { return _assembly; }
            set { _assembly = value; }
        }

        /// <summary>
        /// Gets or sets the Type.
        /// </summary>
        [DataMember]
        public virtual string AssemblyType
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyDescription"/> class with default values
        /// </summary>
        public AssemblyDescription()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyDescription"/> class with the given values
        /// </summary>
        public AssemblyDescription(string name, string assembly, string type)
        {
            Name = name;
            AssemblyName = assembly;
            AssemblyType = type;
        }
        #endregion

        #region Methods

        /// <summary>
        /// This is an overload, not an override of object.Equals, so hashing collections and the ==
        /// operator never call it. Name is ignored and strings compare ordinally: descriptions with
        /// different Names but equal assembly and type strings match, while "Asm" and "asm" with
        /// the same type do not.
        /// </summary>
        public bool Equals(AssemblyDescription other)
        {
            if (other == null)
                return false;

            return other.AssemblyName == AssemblyName && other.AssemblyType == AssemblyType;
        }

        #endregion
    }
}

/*
 * One step that converts values from one ParameterUnits to another, with its Order, the assembly
 * that performs the transformation, and that transformation's parameters as text.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    [Serializable]
    public class ParameterConversion
    {
        [DataMember]
        public virtual long Id { get; set; }

        public virtual int Order { get; set; }

        public virtual ParameterUnits FromParameter { get; set; }

        public virtual ParameterUnits ToParameter { get; set; }

        public virtual AssemblyDescription TransformationAssembly { get; set; }

        public virtual string TransformationParameters { get; set; }

    }
}

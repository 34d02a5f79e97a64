using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValroDor.DataSources.Base.Domain
{
    /// <summary>
    /// Holds both the quadratic coefficients and the measured points. Nothing here chooses between
    /// them. For example, A=-0.01, B=0, C=50 gives a head of 49 at Q=10.
    /// </summary>
    [Serializable, DataContract]
    public class PumpCurve
    {
        [DataMember]
        public virtual Int64 Id { get; set; }
        [DataMember]
        public virtual String PumpCurveName { get; set; }
        /// <summary>
        /// Head = A*Q^2+B*Q+C
        /// </summary>
        [DataMember]
        public virtual double ACoef { get; set; }
        /// <summary>
        /// Head = A*Q^2+B*Q+C
        /// </summary>
        [DataMember]        
        public virtual double BCoef { get; set; }
        /// <summary>
        /// Head = A*Q^2+B*Q+C
        /// </summary>
        [DataMember]
        public virtual double CCoef { get; set; }
        /// <summary>
        /// If the pump curve is not a quadratic one, measured data can be used instead instead of mathematical equations.
        /// </summary>
        [DataMember]
        public virtual IList<PumpCurveData> Data { get; set; }
        public PumpCurve()
        {
            Data = new List<PumpCurveData>();
        }
    }
}

/*
 * Compares TimeSerie objects by both Source and Parameter.
 */
using System.Collections.Generic;

namespace ValroDor.TimeSeries.Domain
{
    public class ParameterEqualityComparer : IEqualityComparer<TimeSerie>
    {
        public bool Equals(TimeSerie x, TimeSerie y)
        {
            // Each property is compared with y's Equals when y's value is set, and by reference
            // otherwise, so two missing values match.
            if (y.Parameter != null)
            {
                if (y.Source != null)
                    return y.Source.Equals(x.Source) && y.Parameter.Equals(x.Parameter);

                return y.Parameter.Equals(x.Parameter) && x.Source == y.Source;
            }

            if (y.Source != null)
                return y.Source.Equals(x.Source) && x.Parameter == y.Parameter;

            return x.Source == y.Source && x.Parameter == y.Parameter;
        }

        public int GetHashCode(TimeSerie obj)
        {
            // The hash joins the parameter units' Id, its parameter's name, the unit and the
            // source name.
            return (obj.Parameter.Id + obj.Parameter.Parameter.Name + obj.Parameter.Unit + obj.Source.Name).GetHashCode();
        }
    }
}

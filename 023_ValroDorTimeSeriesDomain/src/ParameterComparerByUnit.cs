/*
 * Two comparers for ParameterUnits: one matches the Unit text ignoring case, the other matches Id.
 */
using System;
using System.Collections.Generic;

namespace ValroDor.TimeSeries.Domain
{
    public class ParameterComparerByUnit : IEqualityComparer<ParameterUnits>
    {
        public bool Equals(ParameterUnits x, ParameterUnits y)
        {
            // When x has a null Unit, the result is false, even if y's Unit is also null.
            if (x.Unit != null)
                return x.Unit.Equals(y.Unit, StringComparison.InvariantCultureIgnoreCase);
            else if (y != null) return false;
            return false;
        }

        public int GetHashCode(ParameterUnits obj)
        {
            if (Object.ReferenceEquals(obj, null) || Object.ReferenceEquals(obj.Unit, null)) return 0;
            // Uses the same case-insensitive comparison as Equals, so "m3/s" and "M3/S" hash
            // alike; a null object or unit hashes to 0.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(obj.Unit);
        }
    }

    public class ParameterComparerByID : IEqualityComparer<ParameterUnits>
    {
        public bool Equals(ParameterUnits x, ParameterUnits y)
        {
            // Ids decide only when both objects are non-null and x has a Unit; two nulls are
            // equal, and every other case is unequal.
            if (x != null && x.Unit != null && y != null)
                return x.Id == y.Id;
            else
                if (x == null && y == null)
                    return true;
                else
                    return false;
        }

        public int GetHashCode(ParameterUnits obj)
        {
            if (Object.ReferenceEquals(obj, null)) return 0;
            return obj.Id.GetHashCode();
        }
    }
}

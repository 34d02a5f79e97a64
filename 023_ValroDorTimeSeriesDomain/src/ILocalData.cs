/*
 * A keyed store of ParameterUnits lists, with a count and removal by key or of all keys.
 */
using System.Collections.Generic;

namespace ValroDor.TimeSeries.Domain
{
    public interface ILocalData
    {
        IList<ParameterUnits> this[string key] { get; set; }
        int Count { get; }
        void Clear();
        void ClearKey(string key);
    }
}

/*
 * Exposes one shared ILocalData object whose contents are kept separately for each thread. The
 * backing dictionary is [ThreadStatic], so every thread reads and writes its own key-to-list map
 * through the same Local.Data. ParameterHelper keeps its parameter list here.
 */
using System.Collections.Generic;

namespace ValroDor.TimeSeries.Domain
{
    public static class Local
    {
        private static readonly ILocalData _data = new LocalData();
        public static ILocalData Data { get { return _data; } }

        private class LocalData : ILocalData
        {
            /// <summary>
            /// ThreadStatic gives each thread its own copy of this field, and that copy starts as
            /// null on every thread, hence the lazy creation in LocalHashtable.
            /// </summary>
            [System.ThreadStatic]
            private static Dictionary<string, IList<ParameterUnits>> _localData;
            private static readonly object LocalDataHashtableKey = new object();

            private static Dictionary<string, IList<ParameterUnits>> LocalHashtable
            {
                get
                {
                    if (_localData == null) _localData = new Dictionary<string, IList<ParameterUnits>>();
                    return _localData;
                }
            }

            public IList<ParameterUnits> this[string key]
            {
                get
                {
                    // A missing key gets an empty list stored before it is returned, so callers
                    // can Add to the result and find the items on the next read from the same
                    // thread.
                    if (!LocalHashtable.ContainsKey(key)) LocalHashtable.Add(key, new List<ParameterUnits>());
                    return LocalHashtable[key];
                }
                set { LocalHashtable[key] = value; }
            }

            public int Count { get { return LocalHashtable.Count; } }

            public void Clear() { LocalHashtable.Clear(); }

            public void ClearKey(string key) { LocalHashtable.Remove(key); }
        }
    }
}

/*
 * Keeps a per-thread list of ParameterUnits behind one shared ParameterHelper, and looks entries
 * up by name or by name and unit. Current hands out a single instance, while Parameters reads and
 * writes Local.Data under CurrentHelperKey, so each thread sees only the list it set.
 * SetParameters and CreateParameter fill the list, ClearParameters drops it, and the Get methods
 * search it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValroDor.TimeSeries.Domain
{
    [Serializable]
    public class ParameterHelper
    {
        public const string CurrentHelperKey = "CurrentUnitOfWork.Key";
        private static ParameterHelper current;
        public IList<ParameterUnits> Parameters
        {
            // A thread that has set nothing still gets an empty list, because the Local.Data
            // indexer creates one on first read.
            get { return Local.Data[CurrentHelperKey]; }
            private set { Local.Data[CurrentHelperKey] = value; }
        }
        /// <summary>
        /// Stored on the one shared instance, so unlike Parameters it is seen by all threads.
        /// </summary>
        public Dictionary<string, string> ModelDictionary { get; set; }

        public static ParameterHelper Current
        {
            get
            {
                // Created on first access; the constructor is private, so this is the only
                // instance handed out.
                if (current == null)
                    current = new ParameterHelper();
                return current;
            }
        }

        private ParameterHelper()
        {
        }

        public void SetParameters(IList<ParameterUnits> parameters)
        {
            // Copies the entries into a new list, so later changes to the caller's list do not
            // reach the stored one.
            Parameters = new List<ParameterUnits>(parameters);
        }

        public void ClearParameters()
        {
            // Removes the key; the next read of Parameters yields a fresh empty list.
            Local.Data.ClearKey(CurrentHelperKey);
        }

        public ParameterUnits CreateParameter(string parameterName, string displayName, string unit)
        {
            var p = new Parameter(parameterName, displayName);
            // The new unit gets a conversion factor of 1 and is linked back to its parameter
            // through AddUnits.
            p.AddUnits(new ParameterUnits { Convertion = 1, Unit = unit });
            Parameters.Add(p.Units[0]);
            return p.Units[0];
        }

        public ParameterUnits GetParameter(string modelParameterName, string modelType)
        {
            // The name match ignores case; the first match wins, and no match gives null.
            var found = Parameters.Where(p => p.Parameter.Name.Equals(modelParameterName, StringComparison.InvariantCultureIgnoreCase)).ToList();
            if (found.Count == 0) return null;
            return found.First();
        }

        public ParameterUnits GetParameterUnits(ParameterUnits parUnit)
        {
            if (parUnit == null) return null;
            // Both the parameter name and the unit must match, ignoring case.
            var found = Parameters.Where(p => p.Parameter.Name.Equals(parUnit.Parameter.Name, StringComparison.InvariantCultureIgnoreCase) &&
                                          p.Unit.Equals(parUnit.Unit, StringComparison.InvariantCultureIgnoreCase)).ToList();
            if (found.Count == 0) return null;
            return found.First();
        }
    }
}

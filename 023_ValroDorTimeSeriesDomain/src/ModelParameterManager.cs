/*
 * Loads the model-to-parameter mapping once and answers lookups in both directions between a
 * model's own parameter names and the shared ValroDor names and units. LoadParameters must run
 * before either lookup, because it builds the per-model dictionary and the merged parameter list
 * that both lookups read. All of this lives on the single instance returned by Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValroDor.TimeSeries.Domain
{
    public class ModelParameterManager
    {
        private static ModelParameterManager current;
        private ModelParameterContainer models;
        private Dictionary<string, List<ParameterMaping>> _dictionary;
        private List<Parameter> _existingParameters;

        public static ModelParameterManager Current
        {
            get
            {
                // The instance is created on first read and kept from then on. Its dictionary
                // stays null until LoadParameters runs.
                if (current == null) 
                    current = new ModelParameterManager();
                return current;
            }
        }

        public Dictionary<string, List<ParameterMaping>> ModelDictionary
        {
            get { return _dictionary; }
            private set { _dictionary = value; }
        }

        public List<Parameter> ExistingParameter
        {
            get { return _existingParameters; }
            set { _existingParameters = value; }
        }

        private ModelParameterManager()
        {
        }

        public void LoadParameters(string mapFile)
        {
            this.models = PSerializable<ModelParameterContainer>.Load(mapFile);
            this.ModelDictionary = new Dictionary<string, List<ParameterMaping>>();
            // Dictionary.Add throws on a repeated or null ModelKey, so each model may appear only
            // once in the file. A missing or unreadable file yields an empty container, which
            // leaves both collections empty.
            foreach (var item in models.ModelList)
                this.ModelDictionary.Add(item.ModelKey, item.Parameters);

            var flat = this.ModelDictionary.SelectMany(m => m.Value);

            var pcu = new ParameterComparerByUnit();
            // Builds one Parameter per distinct ValroDorName across all models. Its DisplayName
            // comes from the first mapping's group name. Its units are the unit and conversion
            // pairs of the mappings, with duplicates removed as judged by ParameterComparerByUnit.
            ExistingParameter =
              flat.GroupBy(p => p.ValroDorName).Select(
              g => new Parameter()
              {
                  DisplayName = g.First().ValroDorGroupName,
                  Name = g.Key,
                  Units =
                    g.Select(h => new ParameterUnits() { Unit = h.ValroDorUnit, Convertion = h.ConvertionValue }).Distinct(pcu).
                      ToList(),
              }).ToList<Parameter>();

            // Back-links each unit to its Parameter. The initializer above cannot do this, because
            // the Parameter does not exist yet while its units are being built.
            foreach (var p in ExistingParameter)
                foreach (var unit in p.Units)
                    unit.Parameter = p;
        }

        public ParameterUnits FromModelToValroDor(string model, string modelParameter)
        {
            // An unknown model throws KeyNotFoundException. Model parameter names match ignoring
            // case under the current culture, and the first match wins.
            var par = ModelDictionary[model].Where(p => p.ModelParameterName.Equals(modelParameter, StringComparison.CurrentCultureIgnoreCase));
            if (par.Count() > 0)
            {
                // Finds the merged Parameter by exact name, then its unit matching
                // case-insensitively. The returned object is therefore the shared one from
                // ExistingParameter, with its Parameter link already set.
                var parameter = ExistingParameter.Where(p => p.Name.Equals(par.First().ValroDorName)).First();
                return parameter.Units.Where(p => string.Equals(p.Unit, par.First().ValroDorUnit, StringComparison.InvariantCultureIgnoreCase)).First();
            }
            return null;
        }

        public string FromValroDorToModel(string model, string valroDorParameter)
        {
            // Unlike the reverse lookup, this matches the ValroDor name ordinally and
            // case-sensitively. It returns an empty string, not null, when the model has no
            // mapping for that name.
            var par = ModelDictionary[model].Where(p => p.ValroDorName.Equals(valroDorParameter));
            if (par.Count() > 0)
                return par.First().ModelParameterName;
            return string.Empty;
        }
    }
}

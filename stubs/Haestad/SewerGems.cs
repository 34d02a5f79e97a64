// Plain stand-in of the Haestad SDK (the WaterCAD/WaterGEMS/SewerGEMS host program): the SewerGEMS data source,
// engine and results. No engine is here: running needs a licence, and every licence is refused. Results are an
// in-memory SewerResults that a caller fills and saves as the engine's output file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Haestad.Domain;
using Haestad.LicensingFacade;

namespace Haestad.Delaware.ModelingObjects.Dynamic
{
    /// <summary>Data source of a sewer model file.</summary>
    public class DelawareDataSource : DataSourceBase
    {
    }
}

namespace Haestad.SewerGEMS.Calculations
{
    /// <summary>The sewer engine. Running needs a licence, which is always refused.</summary>
    public class SWGNumericalEngine
    {
        public SWGNumericalEngine(IDomainDataSet dataSet, string numericalEngineTypeName)
        {
            NumericalEngineTypeName = numericalEngineTypeName;
        }

        public event EventHandler ValidationFailed;

        public string NumericalEngineTypeName { get; private set; }
        public Form OwnerWindow { get; set; }
        public bool ComputeHydrologyOverride { get; set; }
        public bool ValidateData { get; set; }

        public void Run(ModelingElementCollection scenarios)
        {
            throw new LicenseException("SewerGEMS engine " + NumericalEngineTypeName);
        }
    }

    /// <summary>
    /// What a sewer run writes: the time steps (seconds from the start) and, per variable name ("Flow", "Depth"...),
    /// one value per step for each node or link id.
    /// </summary>
    [Serializable]
    public class SewerResults
    {
        public SewerResults()
        {
            TimeSteps = new double[0];
            NodeIDs = new List<int>();
            LinkIDs = new List<int>();
            Values = new Dictionary<string, Dictionary<int, double[]>>();
        }

        public double[] TimeSteps { get; set; }
        public List<int> NodeIDs { get; private set; }
        public List<int> LinkIDs { get; private set; }
        public Dictionary<string, Dictionary<int, double[]>> Values { get; private set; }

        public void Set(string variable, int id, params double[] values)
        {
            if (!Values.ContainsKey(variable))
                Values[variable] = new Dictionary<int, double[]>();
            Values[variable][id] = values;
        }

        public void Save(string path)
        {
            using (var stream = File.Create(path))
                new BinaryFormatter().Serialize(stream, this);
        }
    }

    /// <summary>Reads the SewerResults saved in an output file.</summary>
    public class SewerResultsReader
    {
        private SewerResults results;

        public void Open(string outputFile)
        {
            using (var stream = File.OpenRead(outputFile))
                results = (SewerResults)new BinaryFormatter().Deserialize(stream);
        }

        public void Close()
        {
            results = null;
        }

        public double[] TimeSteps { get { return results.TimeSteps; } }
        public IList<int> NodeIDs { get { return results.NodeIDs; } }
        public IList<int> LinkIDs { get { return results.LinkIDs; } }

        public double[] GetValuesForAllTimeSteps(int id, string variable)
        {
            return results.Values[variable][id];
        }
    }
}

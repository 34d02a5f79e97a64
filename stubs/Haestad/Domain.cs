// Plain stand-in of the Haestad SDK (the WaterCAD/WaterGEMS/SewerGEMS host program): the domain data.
// A model file is not read: its data is an in-memory DomainDataSet that a caller fills and registers under
// the file's path (DataSourceBase.Register); data sources opened on that path then read and write it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Haestad.Domain.ModelingObjects;
using Haestad.Support.Support;
using Haestad.Support.Units;

namespace Haestad.Domain
{
    public enum ConnectionProperty
    {
        InputURL, ConnectionMode, PerformElevationCheck, ConnectionString, ConnectionType, ReadOnly, AppReadOnly,
        ProjectName, SupressBackupMessage, eCP_Connection, eCP_ConnectionType, eCP_AllowUpdate
    }

    public enum ConnectionType { ReadWrite, File, MDB, OLEDB, eCT_File }

    public interface IModelingElement
    {
        int Id { get; }
        string Label { get; }
        string Notes { get; }
        int DomainElementTypeID { get; }
    }

    public interface ISupportElement : IModelingElement
    {
    }

    public interface IScenario
    {
        int CalculationOptionsID(string numericalEngineTypeName);
    }

    public class ModelingElementCollection : List<IModelingElement>
    {
    }

    public interface IDomainElementType
    {
        int Id { get; }
        string Name { get; }
    }

    public interface INumericalEngineType
    {
        string Name { get; }
    }

    public interface INumericalEngine
    {
        string NumericalEngineTypeName { get; }
    }

    public interface INumericalEngineInput : IDisposable
    {
        void SetActiveScenario(int scenarioId, object context);
    }

    public interface IDomainDataSetType
    {
        int Id { get; }
        IDomainElementType DomainElementType(string name);
        IDomainElementType DomainElementType(int id);
        IList<INumericalEngineType> NumericalEngineTypes();
    }

    public interface IDomainElementManager
    {
        IField DomainElementField(string name);
        IField DomainElementField(string name, string group);
        IModelingElement Element(int id);
        ModelingElementCollection Elements();
    }

    public interface ISupportElementManager
    {
        int Count { get; }
        ModelingElementCollection Elements();
        FieldCollection SupportedFields();
        IField SupportElementField(string name);
    }

    public interface ICalculationOptionsManager
    {
        IField CalculationOptionsField(string name);
        ModelingElementCollection Elements();
    }

    public interface IScenarioManager
    {
        int ActiveScenarioID { get; }
        IModelingElement Element(int id);
        ModelingElementCollection Elements();
        ICalculationOptionsManager CalculationOptionsManager(string numericalEngineTypeName);
    }

    public interface IDomainDataSet
    {
        IScenarioManager ScenarioManager { get; }
        IDomainElementManager DomainElementManager(int elementTypeId);
        IDomainElementManager DomainElementManager(string elementTypeName);
        int DomainElementTypeID(int elementId);
        INumericalEngine NumericalEngine(string numericalEngineTypeName);
        ISupportElementManager SupportElementManager(int elementTypeId);
        ISupportElementManager SupportElementManager(string elementTypeName);
    }

    /// <summary>
    /// The in-memory model of one file. Element types form a tree (a manager of a type lists the elements of that
    /// type and of the types under it, in the order they were added); support elements (patterns, controls,
    /// studies) are elements too. Scenarios are the elements of type "Scenario"; the calculation options of an
    /// engine are the elements of the type named after the engine; a scenario's options element is its
    /// "CalculationOptionsID" field. Values are kept per field name and element id.
    /// </summary>
    public class DomainDataSet : IDomainDataSet, IDomainDataSetType
    {
        public const string ScenarioTypeName = "Scenario";

        private readonly List<ElementType> types = new List<ElementType>();
        private readonly List<ModelingElement> elements = new List<ModelingElement>();
        private readonly Dictionary<string, Dictionary<int, object>> values = new Dictionary<string, Dictionary<int, object>>();
        private readonly List<INumericalEngineType> engineTypes = new List<INumericalEngineType>();
        private readonly Manager scenarios;

        public DomainDataSet()
        {
            NumericFormatters = new List<NumericFormatter>();
            AddElementType(int.MinValue, ScenarioTypeName);
            scenarios = new Manager(this, types[0]);
        }

        public int Id
        {
            get { return 1; }
        }

        /// <summary>The display units of the file (what WaterCadManageUnits edits).</summary>
        public List<NumericFormatter> NumericFormatters { get; private set; }

        public IScenarioManager ScenarioManager
        {
            get { return scenarios; }
        }

        #region Filling

        public void AddElementType(int id, string name, string baseTypeName = null)
        {
            types.Add(new ElementType(id, name, baseTypeName == null ? null : FindType(baseTypeName)));
        }

        public void AddNumericalEngineType(string name)
        {
            engineTypes.Add(new EngineType(name));
        }

        /// <summary>Adds an element with the next free id, then its field values given as name, value pairs.</summary>
        public int AddElement(string typeName, string label, params object[] fieldValues)
        {
            var element = new ModelingElement(this, elements.Count + 1, label, FindType(typeName).Id);
            elements.Add(element);
            for (int i = 0; i + 1 < fieldValues.Length; i += 2)
                SetValue((string)fieldValues[i], element.Id, fieldValues[i + 1]);
            return element.Id;
        }

        public void SetValue(string fieldName, int elementId, object value)
        {
            Dictionary<int, object> byId;
            if (!values.TryGetValue(fieldName, out byId))
                values[fieldName] = byId = new Dictionary<int, object>();
            byId[elementId] = value;
        }

        public void SetNotes(int elementId, string notes)
        {
            ElementById(elementId).Notes = notes;
        }

        #endregion

        #region IDomainDataSet, IDomainDataSetType

        public IDomainElementManager DomainElementManager(int elementTypeId)
        {
            return new Manager(this, FindType(elementTypeId));
        }

        public IDomainElementManager DomainElementManager(string elementTypeName)
        {
            return new Manager(this, FindType(elementTypeName));
        }

        public ISupportElementManager SupportElementManager(int elementTypeId)
        {
            return new Manager(this, FindType(elementTypeId));
        }

        public ISupportElementManager SupportElementManager(string elementTypeName)
        {
            return new Manager(this, FindType(elementTypeName));
        }

        public int DomainElementTypeID(int elementId)
        {
            return ElementById(elementId).DomainElementTypeID;
        }

        public INumericalEngine NumericalEngine(string numericalEngineTypeName)
        {
            switch (numericalEngineTypeName)
            {
                case "DarwinSchedulerEngine":
                    return new Haestad.Water.Darwin.Scheduler.Engine.SchedulerNumericalEngine();
                case "DarwinCalibratorEngine":
                    return new Haestad.Water.Darwin.Calibrator.Engine.CalibratorNumericalEngine();
                default:
                    return new EngineType(numericalEngineTypeName);
            }
        }

        public IDomainElementType DomainElementType(string name)
        {
            return FindType(name);
        }

        public IDomainElementType DomainElementType(int id)
        {
            return FindType(id);
        }

        public IList<INumericalEngineType> NumericalEngineTypes()
        {
            return engineTypes;
        }

        #endregion

        internal object GetValue(string fieldName, int elementId)
        {
            Dictionary<int, object> byId;
            object value;
            return values.TryGetValue(fieldName, out byId) && byId.TryGetValue(elementId, out value) ? value : null;
        }

        private ModelingElement ElementById(int id)
        {
            var element = elements.FirstOrDefault(e => e.Id == id);
            if (element == null)
                throw new KeyNotFoundException("No element " + id + " in the model.");
            return element;
        }

        private ElementType FindType(string name)
        {
            var type = types.FirstOrDefault(t => t.Name == name);
            if (type == null)
                throw new KeyNotFoundException("No element type " + name + " in the model.");
            return type;
        }

        private ElementType FindType(int id)
        {
            var type = types.FirstOrDefault(t => t.Id == id);
            if (type == null)
                throw new KeyNotFoundException("No element type " + id + " in the model.");
            return type;
        }

        private class ElementType : IDomainElementType
        {
            public ElementType(int id, string name, ElementType baseType)
            {
                Id = id;
                Name = name;
                BaseType = baseType;
            }

            public int Id { get; private set; }
            public string Name { get; private set; }
            public ElementType BaseType { get; private set; }

            public bool IsA(ElementType other)
            {
                for (var t = this; t != null; t = t.BaseType)
                    if (t == other) return true;
                return false;
            }
        }

        private class EngineType : INumericalEngine, INumericalEngineType
        {
            public EngineType(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }

            public string NumericalEngineTypeName
            {
                get { return Name; }
            }
        }

        private class Field : IField
        {
            private readonly DomainDataSet dataSet;

            public Field(DomainDataSet dataSet, string name)
            {
                this.dataSet = dataSet;
                Name = name;
            }

            public string Name { get; private set; }

            public object GetValue(int id)
            {
                return dataSet.GetValue(Name, id);
            }

            public void SetValue(int id, object value)
            {
                dataSet.SetValue(Name, id, value);
            }
        }

        /// <summary>The elements of one type and of the types under it.</summary>
        private class Manager : IDomainElementManager, ISupportElementManager, ICalculationOptionsManager, IScenarioManager
        {
            private readonly DomainDataSet dataSet;
            private readonly ElementType type;

            public Manager(DomainDataSet dataSet, ElementType type)
            {
                this.dataSet = dataSet;
                this.type = type;
            }

            public int ActiveScenarioID { get; set; }

            public int Count
            {
                get { return Elements().Count; }
            }

            public ModelingElementCollection Elements()
            {
                var list = new ModelingElementCollection();
                list.AddRange(dataSet.elements.Where(e => dataSet.FindType(e.DomainElementTypeID).IsA(type)));
                return list;
            }

            public IModelingElement Element(int id)
            {
                var element = dataSet.ElementById(id);
                if (!dataSet.FindType(element.DomainElementTypeID).IsA(type))
                    throw new KeyNotFoundException("Element " + id + " is not a " + type.Name + ".");
                return element;
            }

            public IField DomainElementField(string name)
            {
                return new Field(dataSet, name);
            }

            public IField DomainElementField(string name, string group)
            {
                return new Field(dataSet, name);
            }

            public IField SupportElementField(string name)
            {
                return new Field(dataSet, name);
            }

            public IField CalculationOptionsField(string name)
            {
                return new Field(dataSet, name);
            }

            /// <summary>The fields that hold a value for at least one element of this manager.</summary>
            public FieldCollection SupportedFields()
            {
                var ids = new HashSet<int>(Elements().Select(e => e.Id));
                var fields = new FieldCollection();
                fields.AddRange(dataSet.values.Where(v => v.Value.Keys.Any(ids.Contains)).Select(v => (IField)new Field(dataSet, v.Key)));
                return fields;
            }

            public ICalculationOptionsManager CalculationOptionsManager(string numericalEngineTypeName)
            {
                return new Manager(dataSet, dataSet.FindType(numericalEngineTypeName));
            }
        }

        /// <summary>Sets the active scenario (the scenario manager's ActiveScenarioID).</summary>
        public void SetActiveScenario(int scenarioId)
        {
            scenarios.ActiveScenarioID = scenarioId;
        }
    }

    /// <summary>What Idaho and Delaware data sources share: the connection properties name the file, Open finds its model.</summary>
    public abstract class DataSourceBase : IDisposable
    {
        private static readonly Dictionary<string, DomainDataSet> models = new Dictionary<string, DomainDataSet>();
        private readonly Dictionary<ConnectionProperty, object> properties = new Dictionary<ConnectionProperty, object>();
        private DomainDataSet dataSet;

        /// <summary>Makes dataSet the content of the model file at path.</summary>
        public static void Register(string path, DomainDataSet dataSet)
        {
            lock (models)
                models[Path.GetFullPath(path)] = dataSet;
        }

        public void SetConnectionProperty(ConnectionProperty property, object value)
        {
            properties[property] = value;
        }

        /// <summary>Opens the model of the file the connection names; throws FileNotFoundException when there is none.</summary>
        public void Open()
        {
            object path = null;
            foreach (var p in new[] { ConnectionProperty.InputURL, ConnectionProperty.ProjectName, ConnectionProperty.ConnectionString, ConnectionProperty.eCP_Connection })
                if (path == null) properties.TryGetValue(p, out path);
            dataSet = Model((string)path);
        }

        internal static DomainDataSet Model(string path)
        {
            DomainDataSet model;
            lock (models)
            {
                if (path == null || !models.TryGetValue(Path.GetFullPath(path), out model))
                    throw new FileNotFoundException("No model file at " + path, path);
            }
            return model;
        }

        public void Close()
        {
            dataSet = null;
        }

        public void Dispose()
        {
            Close();
        }

        public int ActiveDataSetTypeID
        {
            get { return OpenDataSet.Id; }
        }

        public DomainDataSetManager DomainDataSetManager
        {
            get { return new DomainDataSetManager(OpenDataSet); }
        }

        public IDomainDataSetType DomainDataSetType(int id)
        {
            return OpenDataSet;
        }

        public IList<IDomainDataSetType> SupportedDataSetTypes()
        {
            return new List<IDomainDataSetType> { OpenDataSet };
        }

        protected DomainDataSet OpenDataSet
        {
            get
            {
                if (dataSet == null)
                    throw new InvalidOperationException("The data source is not open.");
                return dataSet;
            }
        }
    }

    public class DomainDataSetManager
    {
        private readonly DomainDataSet dataSet;

        public DomainDataSetManager(DomainDataSet dataSet)
        {
            this.dataSet = dataSet;
        }

        public IDomainDataSet DomainDataSet(int dataSetTypeId)
        {
            return dataSet;
        }
    }
}

namespace Haestad.Domain.ModelingObjects
{
    /// <summary>An element of the in-memory model: network element, support element or scenario alike.</summary>
    public class ModelingElement : IModelingElement, ISupportElement, IScenario
    {
        private readonly DomainDataSet dataSet;

        public ModelingElement(DomainDataSet dataSet, int id, string label, int domainElementTypeId)
        {
            this.dataSet = dataSet;
            Id = id;
            Label = label;
            DomainElementTypeID = domainElementTypeId;
            Notes = string.Empty;
        }

        public int Id { get; private set; }
        public string Label { get; private set; }
        public string Notes { get; set; }
        public int DomainElementTypeID { get; private set; }

        public int CalculationOptionsID(string numericalEngineTypeName)
        {
            return (int)dataSet.GetValue("CalculationOptionsID", Id);
        }
    }
}

namespace Haestad.Domain.ModelingObjects.Water
{
    /// <summary>Data source of a water model file.</summary>
    public class IdahoDataSource : DataSourceBase
    {
        public IDomainDataSet IdahoDomainDataSet
        {
            get { return OpenDataSet; }
        }
    }
}

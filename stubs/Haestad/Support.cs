// Plain stand-in of the Haestad SDK (the WaterCAD/WaterGEMS/SewerGEMS host program): fields, geometry and units.
using System;
using System.Collections.Generic;
using System.Data;

namespace Haestad.Support.Support
{
    /// <summary>One named value per element id.</summary>
    public interface IField
    {
        string Name { get; }
        object GetValue(int id);
        void SetValue(int id, object value);
    }

    [Serializable]
    public struct GeometryPoint
    {
        public GeometryPoint(double x, double y) : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public class FieldCollection : List<IField>
    {
    }

    /// <summary>A field whose value is a table: row i of column Name is the value for id i.</summary>
    public class CollectionFieldListManagerBase
    {
        public CollectionFieldListManagerBase(DataTable table)
        {
            DataTable = table;
        }

        public DataTable DataTable { get; private set; }

        public int Count
        {
            get { return DataTable.Rows.Count; }
        }

        public IField Field(string name)
        {
            return new ColumnField(this, name);
        }

        private class ColumnField : IField
        {
            private readonly CollectionFieldListManagerBase owner;

            public ColumnField(CollectionFieldListManagerBase owner, string name)
            {
                this.owner = owner;
                Name = name;
            }

            public string Name { get; private set; }

            public object GetValue(int id)
            {
                return owner.DataTable.Rows[id][Name];
            }

            public void SetValue(int id, object value)
            {
                owner.DataTable.Rows[id][Name] = value;
            }
        }
    }

    public class InMemoryCollectionFieldListManagerBase : CollectionFieldListManagerBase
    {
        public InMemoryCollectionFieldListManagerBase(DataTable table) : base(table)
        {
        }
    }
}

namespace Haestad.Support.Units
{
    public enum Dimension { Length, Pressure, Flow, Velocity }

    /// <summary>A unit is its dimension and its size in the SI unit of that dimension.</summary>
    public class Unit
    {
        public static readonly Unit Meters = new Unit("m", Dimension.Length, 1.0);
        public static readonly Unit Feet = new Unit("ft", Dimension.Length, 0.3048);
        public static readonly Unit KiloPascals = new Unit("kPa", Dimension.Pressure, 1000.0);
        public static readonly Unit PSI = new Unit("psi", Dimension.Pressure, 6894.757293168);
        public static readonly Unit MetersOfH2O = new Unit("m H2O", Dimension.Pressure, 9806.65);
        public static readonly Unit LitersPerSecond = new Unit("L/s", Dimension.Flow, 0.001);
        public static readonly Unit GallonsPerMinute = new Unit("gpm", Dimension.Flow, 0.003785411784 / 60.0);
        public static readonly Unit MetersPerSecond = new Unit("m/s", Dimension.Velocity, 1.0);
        public static readonly Unit FeetPerSecond = new Unit("ft/s", Dimension.Velocity, 0.3048);

        private readonly double toSI;

        private Unit(string name, Dimension dimension, double toSI)
        {
            Name = name;
            Dimension = dimension;
            this.toSI = toSI;
        }

        public string Name { get; private set; }
        public Dimension Dimension { get; private set; }

        /// <summary>Converts value, given in unit from, to this unit.</summary>
        public double ConvertFrom(double value, Unit from)
        {
            return value * from.toSI / toSI;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>How numbers of one dimension are shown in a model file.</summary>
    public class NumericFormatter
    {
        public NumericFormatter(Dimension dimension, Unit displayUnit)
        {
            Dimension = dimension;
            DisplayUnit = displayUnit;
        }

        public Dimension Dimension { get; set; }
        public Unit DisplayUnit { get; set; }
    }
}

/*
 * Defines the node types of the hydraulic domain as subclasses of Node. Most subclasses add no
 * members, and the type alone tells one structure kind from another. Some add data: Tank stores
 * elevations and levels, Pump stores a downstream link id and a Pipe, and Valve stores the model's
 * type name as text. Each class carries [Serializable] so that BinaryFormatter can write lists of
 * these objects to temporary files.
 */
using System;
using GeoAPI.Geometries;

namespace ValroDor.HydraulicStructures.Domain
{
    /// <summary>
    /// SerializableAttribute is not inherited, so every subclass must repeat it. A subclass without
    /// it makes BinaryFormatter throw when it writes a list that holds such an object.
    /// </summary>
    [Serializable]
    public class Junction : Node { }

    [Serializable]
    public class Divider : Node { }

    [Serializable]
    public class StorageUnit : Node { }

    [Serializable]
    public class WetWell : Node { }

    [Serializable]
    public class PressureJunction : Node { }

    [Serializable]
    public class CatchBasin : Node { }

    [Serializable]
    public class Hydrant : Node { }

    [Serializable]
    public class Reservoir : Node { }

    [Serializable]
    public class SurgeTank : Node { }

    [Serializable]
    public class HydroTank : Node { }

    [Serializable]
    public class PeriodicHeadFlow : Node { }

    [Serializable]
    public class RuptureDisk : Node { }

    [Serializable]
    public class DischargeToATM : Node { }

    [Serializable]
    public class SpotElevation : Node
    {
        /// <summary>
        /// Declaring the three-argument constructor removes the implicit parameterless one, so it
        /// is declared again here to keep `new SpotElevation()` and object initializers working.
        /// </summary>
        public SpotElevation() { }
        public SpotElevation(int id, string label, IPoint geometry) : base(id, label, geometry) { }
    }

    [Serializable]
    public class OutFall : Node
    {
        /// <summary>
        /// Only the outfall kinds are listed here. OutFall itself has no property of this type.
        /// </summary>
        public enum OutFallTypes { Free, Submerged, Tidal, Timeseries, FixedStage, CriticalDepth, NormalFlow }
    }

    [Serializable]
    public class Manhole : Node
    {
        public enum StructureShapeType { TYPE, SHAFT }
    }

    [Serializable]
    public class Tank : Node
    {
        /// <summary>
        /// Elevation and level values are stored independently of each other. Nothing here keeps
        /// them consistent, for example keeping the minimum at or below the maximum.
        /// </summary>
        public double Diameter { get; set; }
        public double ElevationBase { get; set; }
        public double ElevationInitial { get; set; }
        public double ElevationMaximum { get; set; }
        public double ElevationMinimum { get; set; }
        public double Level_Initial { get; set; }
        public double Level_Maximum { get; set; }
        public double Level_Minimum { get; set; }
    }

    /// <summary>A pump; a SWMM pump is a link and carries it in Pipe.</summary>
    [Serializable]
    public class Pump : Node
    {
        public Pump() { }
        public Pump(int id, string label, IPoint geometry) : base(id, label, geometry) { }

        /// <summary>
        /// This id is separate from Pipe. Setting one does not update the other.
        /// </summary>
        public int DownstreamLinkID { get; set; }
        /// <summary>
        /// SwimImporter fills this with the pump's link, which holds its name and its two end
        /// nodes. The SewerGems importer leaves it null.
        /// </summary>
        public Pipe Pipe { get; set; }
    }

    /// <summary>
    /// This class declares no constructors, so only the parameterless one exists. Unlike Pump, it
    /// cannot be built with an id, label and geometry.
    /// </summary>
    [Serializable]
    public class VaribleSpeedPump : Pump { }

    [Serializable]
    public class Turbine : Pump { }

    /// <summary>A valve; ValveType holds the model's element type name.</summary>
    [Serializable]
    public class Valve : Node
    {
        public Valve() { }
        public Valve(int id, string label, IPoint geometry) : base(id, label, geometry) { }

        /// <summary>
        /// This holds free text rather than an enum value, so nothing checks it against the valve
        /// subclass it sits on.
        /// </summary>
        public string ValveType { get; set; }
    }

    [Serializable]
    public class IsolationValve : Valve
    {
        public IsolationValve() { }
        public IsolationValve(int id, string label, IPoint geometry) : base(id, label, geometry) { }
    }

    [Serializable]
    public class SurgeValve : Valve { }

    [Serializable]
    public class TCV : Valve { }

    [Serializable]
    public class PRV : Valve { }

    [Serializable]
    public class PSV : Valve { }

    [Serializable]
    public class PBV : Valve { }

    [Serializable]
    public class FCV : Valve { }

    [Serializable]
    public class GPV : Valve { }

    [Serializable]
    public class LACValve : Valve { }

    [Serializable]
    public class CheckValve : Valve { }

    [Serializable]
    public class AirValve : Valve { }
}

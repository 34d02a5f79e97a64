using System;

namespace ValroDor.HydraulicStructures.Domain
{
    [Serializable]
    public class PressurePipe : Pipe { }

    [Serializable]
    public class Gutter : Pipe { }

    [Serializable]
    public class Channel : Pipe { }

    /// <summary>A SWMM weir: a link, carried in Pipe.</summary>
    [Serializable]
    public class Weir : WaterStructure
    {
        public Pipe Pipe { get; set; }
    }

    [Serializable]
    public class Outlet : WaterStructure
    {
        public Pipe Pipe { get; set; }
    }

    /// <summary>An orifice: a link in SWMM (carried in Pipe), a point element in WaterGEMS.</summary>
    [Serializable]
    public class Orifice : WaterStructure
    {
        public Pipe Pipe { get; set; }
    }
}

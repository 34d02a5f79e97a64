using System;
using System.Collections.Generic;
using System.Drawing;
using GeoAPI.Geometries;

namespace ValroDor.HydraulicStructures.Domain
{
    /// <summary>
    /// An element of a water or sewer network, read from a WaterGEMS, SewerGEMS or SWMM model and
    /// written with BinaryFormatter, so every structure is serializable.
    /// </summary>
    [Serializable]
    public class WaterStructure
    {
        public int ElementId { get; set; }
        public string Description { get; set; }
        public IPoint Geometry { get; set; }
        public bool ActiveTopologyIsActive { get; set; }
        /// <summary>The colour a map draws the structure with.</summary>
        public Color Color { get; set; }
    }

    /// <summary>A point element; NodeType holds the model's element type name.</summary>
    [Serializable]
    public class Node : WaterStructure
    {
        public Node()
        {
        }

        public Node(int id, string label, IPoint geometry)
        {
            ElementId = id;
            Description = label;
            Geometry = geometry;
        }

        public string NodeType { get; set; }
        public bool IsDirectedNode { get; set; }
        public double Elevation { get; set; }
    }

    /// <summary>A link between two nodes, with the vertices of its line.</summary>
    [Serializable]
    public class Pipe : WaterStructure
    {
        public Pipe()
        {
            GeometryPoints = new List<IPoint>();
        }

        public Pipe(string label, Node start, Node end)
            : this()
        {
            Description = label;
            StartNode = start;
            EndNode = end;
        }

        public Node StartNode { get; set; }
        public Node EndNode { get; set; }
        public List<IPoint> GeometryPoints { get; set; }
    }

    /// <summary>An area element given by its outline.</summary>
    [Serializable]
    public class Catchment : WaterStructure
    {
        public List<IPoint> GeometryPoints { get; set; }
    }

    [Serializable]
    public class Pond : WaterStructure
    {
        public List<IPoint> GeometryPoints { get; set; }
    }
}

/*
 * Reads a text file of coordinate pairs into polylines, one for each run of consecutive lines that
 * start with two numbers; only Lines is filled, while Points and Polygons2D stay empty.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace Galretor.Maps.Base.Providers.TopologyProviders
{
    /// <summary>
    /// Lines from a plain text file of "x y" lines (longitude latitude, space, tab or comma separated). A line that holds
    /// no two numbers (blank, a header, a separator) ends the current line.
    /// </summary>
    public class XYProvider : ITopologyProvider
    {
        public IList<Mesh> Polygons2D { get; private set; }
        public IList<LinearPath> Lines { get; private set; }
        public IList<Point3D> Points { get; private set; }
        public string ProjectionFile { get; private set; }

        public XYProvider()
        {
            Polygons2D = new List<Mesh>();
            Lines = new List<LinearPath>();
            Points = new List<Point3D>();
        }

        public void UpdateProviderSource(string fileName)
        {
            ProjectionFile = fileName;
            // A reload replaces the previous file's lines.
            Lines.Clear();
            var current = new List<Point3D>();
            foreach (string text in File.ReadLines(fileName))
            {
                // Semicolons split too; columns after the second are ignored, so "x y z" still
                // gives a point with z 0.
                string[] parts = text.Split(new[] { ' ', '\t', ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                double x, y;
                if (parts.Length >= 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                {
                    current.Add(new Point3D(x, y, 0));
                    continue;
                }
                endLine(current);
            }
            // Flushes the run still open when the file ends without a break line.
            endLine(current);
        }

        private void endLine(List<Point3D> current)
        {
            // A run of one point cannot form a line and is dropped.
            if (current.Count > 1)
                Lines.Add(new LinearPath(current));
            current.Clear();
        }
    }
}

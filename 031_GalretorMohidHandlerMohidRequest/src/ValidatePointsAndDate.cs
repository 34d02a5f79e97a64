/*
 * Checks request arguments against a service mapping's coverage and returns the accumulated error
 * text, where an empty string means the arguments passed. A point list must be a single point or a
 * closed ring, and each point must lie inside every data area polygon, tested by even-odd ray
 * casting. Start and end dates must fall within the mapping's period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galretor.Utilities.DataStructures;
using Galretor.MohidHandler.MohidObjects;

namespace Galretor.MohidHandler.MohidRequestBuilders
{
    static class ValidatePointsAndDate
    {
        #region Server variables sintax validation
        internal static string ValidatePointsArguments(ServiceMapping serviceMapping, List<Point> points)
        {
            string exception = "";

            if (points == null || points.Count == 0)
                exception += "No points defined \n";
            else
            {
                // A single point passes. Otherwise the first and last points must match exactly,
                // so a triangle needs four entries.
                if (!(points.Count == 1 || (points.First().X == points.Last().X && points.First().Y == points.Last().Y)))
                    exception += "Polygon not closed first point unequal to last point \n";
                else
                {
                    // Returns at the first point outside any area, so at most one such message is
                    // reported.
                    foreach (Point point in points)
                        foreach (Point[] dataArea in serviceMapping.DataAreas)
                            if (!PointInPolygon(point, dataArea))
                                return exception + "Point outside data area Longitude=" + point.X + 
                                    " Latitude=" + point.Y + "\n";
                }
            }

            return exception;
        }
        internal static string ValidateDateArguments(ServiceMapping serviceMapping, DateTime? start, DateTime? end)
        {
            string exception = "";

            // Start and end are checked independently, so both messages can accumulate. Bounds are
            // inclusive, so a start equal to StartDate passes.
            if (!start.HasValue)
                exception += "Invalid Lagrangean start!\n";
            else
                if (start.Value < serviceMapping.StartDate || start.Value > serviceMapping.EndDate)
                    exception += "Lagrangean start outside hdf time period! Period valid between " +
                        serviceMapping.StartDate.ToUniversalTime() + " and " +
                        serviceMapping.EndDate.ToUniversalTime() + "\n";
            if (!end.HasValue)
                exception += "Invalid Lagrangean end!\n";
            else
                if (end.Value < serviceMapping.StartDate || end.Value > serviceMapping.EndDate)
                    exception += "Lagrangean end outside hdf time period! Period valid between " +
                        serviceMapping.StartDate.ToUniversalTime() + " and " +
                        serviceMapping.EndDate.ToUniversalTime() + "\n";

            return exception;
        }
        #endregion

        #region Support methods
        private static bool PointInPolygon(Point point, Point[] poly)
        {
            int i, j;
            bool c = false;
            // j trails i, so each pass tests the edge from poly[j] to poly[i], beginning with the
            // edge from the last vertex to the first.
            for (i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
                if (((poly[i].Y > point.Y) != (poly[j].Y > point.Y)) &&
                    (point.X < (poly[j].X - poly[i].X) * (point.Y - poly[i].Y) /
                    (poly[j].Y - poly[i].Y) + poly[i].X))
                    c = !c;
            return c;
        }
        #endregion
    }
}

/*
 * Writes numbers and point lists as text for a Fortran-style input, formatting every coordinate
 * through getFortranDouble so each one carries a decimal point.
 */
using Galretor.Utilities.DataStructures;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Galretor.MohidHandler.MohidObjects
{
    public static class FortranMethods
    {
        public static string getFortranDouble(double normal)
        {
            string fortranDouble = normal.ToString(CultureInfo.InvariantCulture);
            // Whole values such as 3 print as "3", so appending gives "3.0".
            if (!fortranDouble.Contains("."))
                fortranDouble += ".0";
            return fortranDouble;
        }

        public static string getFortranPolygon(List<Point> points)
        {
            string beginpolygon = "";

            foreach (Point point in points)
            {
                // One line per vertex, written as "X Y"; an empty list leaves only the wrapper
                // tags.
                beginpolygon = beginpolygon + FortranMethods.getFortranDouble((double)point.X) + " " + FortranMethods.getFortranDouble((double)point.Y) + "\n";
            }

            return "<beginpolygon>\nTYPE           :  2\n<<beginvertix>>\n" + beginpolygon + "<<endvertix>>\n<endpolygon>";
        }
    }


}

/*
 * Checks the Fortran text form of MOHID input. Doubles always keep a decimal part, so 12 gives
 * 12.0. A polygon becomes a TYPE 2 block with one x y vertex per line and no trailing newline.
 */
using System.Collections.Generic;
using Galretor.MohidHandler.MohidObjects;
using Galretor.Utilities.DataStructures;
using Xunit;

namespace ValroDor.Tests.MohidObjects
{
    public class FortranMethodsTests
    {
        [Fact]
        public void DoublesAndPolygonsInFortranForm()
        {
            Assert.Equal("12.0", FortranMethods.getFortranDouble(12));
            Assert.Equal("-3.5", FortranMethods.getFortranDouble(-3.5));
            Assert.Equal("<beginpolygon>\nTYPE           :  2\n<<beginvertix>>\n1.0 2.5\n3.0 4.0\n<<endvertix>>\n<endpolygon>",
                FortranMethods.getFortranPolygon(new List<Point> { new Point(1, 2.5), new Point(3, 4) }));
        }
    }
}

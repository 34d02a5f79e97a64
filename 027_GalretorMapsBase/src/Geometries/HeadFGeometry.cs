/*
 * Derives two step lengths from one size: size 12 gives StepX 2 and StepY 6.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class HeadFGeometry
    {
        public double StepX { get; set; }
        public double StepY { get; set; }

        public HeadFGeometry(double size)
        {
            StepX = size / 6;
            StepY = size / 2;
        }
    }
}

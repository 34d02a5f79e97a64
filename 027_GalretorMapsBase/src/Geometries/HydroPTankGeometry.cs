/*
 * Tank sizes for a smaller box: size 10 gives Width 7 and Heigth (20 - 14) / 2 = 3; WaterHeigth2
 * and SurfaceMarkHeigth keep their base values.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class HydroPTankGeometry : TankGeometry
    {
        public HydroPTankGeometry(double size)
            : base(size)
        {
            Width = size * 0.70;
            Heigth = ((size * 2) - (2*Width)) / 2;
            WaterHeigth = size / 2;
            WaterHeigth1 = size / 2.3;
            WaterWidth1 = Width / 2;
            SurfaceMarkWidth = Width / 3;
        }
    }
}

/*
 * Like HydroPTankGeometry but subtracting Width only once: size 10 gives Width 7 and Heigth (20 -
 * 7) / 2 = 6.5.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class SurgeTankGeometry : TankGeometry
    {
        public SurgeTankGeometry(double size)
            : base(size)
        {
            Width = size * 0.70;
            Heigth = ((size * 2) - Width) / 2;
            WaterHeigth = size / 2;
            WaterHeigth1 = size / 2.3;
            WaterWidth1 = Width / 2;
            SurfaceMarkWidth = Width / 3;
        }
    }
}

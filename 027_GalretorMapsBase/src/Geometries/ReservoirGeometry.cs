/*
 * Square reservoir sizes: size 10 gives Heigth and Width 10, BottomWidth 5, WaterHeigth about
 * 5.88, WaterWidth about 9.01, WaterWidth1 2.5 and WaterWidth2 1.25, with SurfaceMarkHeigth
 * recomputed as Heigth / 1.3.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class ReservoirGeometry : TankGeometry
    {
        public double WaterWidth { get; set; }
        public double BottomWidth { get; set; }
        public ReservoirGeometry(double size)
            : base(size)
        {
            Heigth = size;
            Width = size;
            BottomWidth = size * 0.5;
            WaterHeigth = Heigth / 1.7;
            WaterHeigth1 = size / 2;
            WaterHeigth2 = size / 2.2;
            WaterWidth = Width / 1.11;
            WaterWidth1 = Width / 4;
            WaterWidth2 = Width / 8;

            SurfaceMarkWidth = Width / 3;
            SurfaceMarkHeigth = Heigth / 1.3;
        }
    }
}

/*
 * Base tank symbol sizes derived from one size; subclass constructors overwrite some of them after
 * this one runs, and the rest keep these values.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class TankGeometry
    {
        public double Heigth { get; set; }
        public double Width { get; set; }
        public double WaterHeigth { get; set; }
        public double WaterWidth1 { get; set; }
        public double WaterHeigth1 { get; set; }
        public double WaterWidth2 { get; set; }
        public double WaterHeigth2 { get; set; }
        public double SurfaceMarkHeigth { get; set; }
        public double SurfaceMarkWidth { get; set; }

        /// <summary>
        /// Size 10 gives Heigth 10, Width 7, water lines at 5, about 4.35 and 3.85, half-widths 3.5
        /// and 1.75, and SurfaceMarkHeigth 7.5, halfway from WaterHeigth to Heigth.
        /// </summary>
        public TankGeometry(double size)
        {
            Heigth = size;
            Width = size * 0.7;
            WaterHeigth = Heigth / 2;
            WaterHeigth1 = Heigth / 2.3;
            WaterHeigth2 = Heigth / 2.6;
            WaterWidth1 = Width / 2;
            WaterWidth2 = Width / 4;
            SurfaceMarkWidth = Width / 3;
            SurfaceMarkHeigth = WaterHeigth + (Heigth - WaterHeigth) / 2;
        }
    }
}

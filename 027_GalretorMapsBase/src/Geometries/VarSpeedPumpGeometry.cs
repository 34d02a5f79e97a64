/*
 * Same radius-based sizes as PumpGeometry plus ContainerWhidth at twice the radius; radius 10
 * gives widths 15 and 9, head height 5 and container 20.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class VarSpeedPumpGeometry
    {
        public double Radious { get; set; }
        private double radiousPixels;
        public double HeadHeigth { get; set; }
        private double headHeigthPixels;
        public double HeadTopWidth { get; set; }
        private double headTopWidthPixels;
        public double HeadBottomWidth { get; set; }
        private double headBottomWidthPixels;
        public double ContainerWhidth { get; set; }

        public VarSpeedPumpGeometry(double radious)
        {
            Radious = radious;
            radiousPixels = radious;
            HeadTopWidth = radious * 1.5;
            headTopWidthPixels = radious * 1.5;
            HeadBottomWidth = radious * 0.9;
            headBottomWidthPixels = radious * 0.9;
            HeadHeigth = (radious - radious * 0.5);
            headHeigthPixels = radious - radious * 0.5;
            // Unlike the four sizes above it, ContainerWhidth has no private starting copy.
            ContainerWhidth = radious * 2;
        }

    }
}

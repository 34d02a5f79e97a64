/*
 * Pump symbol sizes derived from one radius, with private copies of the starting values so the
 * public sizes can be rescaled later.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class PumpGeometry
    {
        public double Radious { get; set; }
        private double radiousPixels;
        public double HeadHeigth { get; set; }
        private double headHeigthPixels;
        public double HeadTopWidth { get; set; }
        private double headTopWidthPixels;
        public double HeadBottomWidth { get; set; }
        private double headBottomWidthPixels;

        /// <summary>
        /// Radius 10 gives head top width 15, bottom width 9 and head height 5.
        /// </summary>
        public PumpGeometry(double radious)
        {
            Radious = radious;
            radiousPixels = radious;
            HeadTopWidth = radious * 1.5;
            headTopWidthPixels = radious * 1.5;
            HeadBottomWidth = radious * 0.9;
            headBottomWidthPixels = radious * 0.9;
            HeadHeigth = (radious - radious * 0.5);
            headHeigthPixels = radious - radious * 0.5;
        }

        /// <summary>
        /// Each public size becomes its constructor value times ar, so calls don't compound: ar 2
        /// after ar 3 on radius 10 gives Radious 20, not 60. Values set directly on the properties
        /// are lost on the next call.
        /// </summary>
        public void SetAspectRatio(double ar)
        {
            Radious = radiousPixels * ar;
            HeadHeigth = headHeigthPixels * ar;
            HeadTopWidth = headTopWidthPixels * ar;
            HeadBottomWidth = headBottomWidthPixels * ar;
        }

    }
}

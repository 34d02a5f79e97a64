using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using Galretor.Maps.Base.Geometries;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>
    /// The envelope of the particles at the displayed date (the X and Y paths give its ring), filled in the colour
    /// of the mean of the colour property's values.
    /// </summary>
    public class LagrangeanPoliGonLayer : LagrangeanLayer
    {
        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            if (Points.Length < 3)
                return;
            Mesh polygon = PolygonBulder.Current.BuildPolygon(new LinearPath(Points), new List<LinearPath>());
            if (polygon == null)
                return;
            var values = provider.Values;
            polygon.Color = ColorProvider != null && values.Count > 0 ? ColorProvider.GetColor((float)values.Average()) : Color;
            polygon.Draw(screenToWorld, pattern, charDefs);
        }
    }
}

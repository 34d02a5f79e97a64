/*
 * Plain data holders: KMLStyle pairs a style name with a color and type, and KMLStyleMap links a
 * map id to a style name.
 */
using System.Drawing;
namespace Galretor.Maps.Base.Providers.TopologyProviders
{
    public class KMLStyle
    {       
        public string styleName;
        public Color color;
        public KMLStyleType styleType;
    }
    public class KMLStyleMap
    {
       
        public string styleMapId;
        public string styleName;        
    }
}

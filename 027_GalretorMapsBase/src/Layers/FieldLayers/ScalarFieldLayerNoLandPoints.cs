namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>A scalar field layer that leaves out the land cells.</summary>
    public class ScalarFieldLayerNoLandPoints : ScalarFieldLayer
    {
        protected override bool IsDrawn(int i, int j)
        {
            return IsWater(i, j);
        }
    }
}

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>An interpolated scalar field layer that leaves out the land cells (and their values).</summary>
    public class ScalarFieldLayerInterpolatedNoLand : ScalarFieldLayerInterpolated
    {
        protected override bool IsDrawn(int i, int j)
        {
            return IsWater(i, j);
        }
    }
}

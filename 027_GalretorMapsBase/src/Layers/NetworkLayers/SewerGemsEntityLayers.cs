namespace Galretor.Maps.Base.Layers.NetworkLayers
{
    /// <summary>
    /// SewerGEMS data layer: a SWMM layer over a SewerGEMS network file (SewerGemsProviderHDF gives its
    /// structures as SWMM ones).
    /// </summary>
    public class SewerGemsEntityLayers : SWMMLayer
    {
    }
}

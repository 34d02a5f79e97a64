namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>How a vector field layer draws its arrows.</summary>
    public enum ArrowType
    {
        VectorSimple,
        Wind
    }
}

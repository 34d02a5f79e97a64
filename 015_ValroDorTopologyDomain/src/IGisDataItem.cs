namespace ValroDor.Topology.Domain
{
    /// <summary>The kinds of item a map can show.</summary>
    public enum GisDataItemTypes
    {
        DrainageNetwork,
        Polyline,
        GridData
    }

    /// <summary>An item a map can show, telling its kind.</summary>
    public interface IGisDataItem
    {
        GisDataItemTypes GisDataItemType { get; }
    }
}

namespace Galretor.Utilities.DataStructures
{
    /// <summary>
    /// The place a DataInfo covers (a point, area or polygon).
    /// </summary>
    public interface ICoordinatePoint
    {
    }
}

/*
 * Small option sets: equality test, how conditions combine, and stored file format.
 */
namespace Galretor.Utilities.DataStructures
{
    public enum EqualityType
    {
        Equal,
        Unequal
    }

    public enum AggregationType
    {
        And,
        Or
    }

    public enum FileType
    {
        HDF5,
        NETCDF
    }
}

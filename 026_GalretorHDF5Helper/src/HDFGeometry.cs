namespace Galretor.HDF5Helper
{
    /// <summary>
    /// The geometry of an HDF5 file's data (held by HDFFileContainer and DataSetFile).
    /// </summary>
    public class HDFGeometry
    {
    }
}

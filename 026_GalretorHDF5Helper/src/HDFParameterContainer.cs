namespace Galretor.HDF5Helper
{
    /// <summary>
    /// One data set to inject into a target HDF5 file (held by HDFFileContainer.Parameters).
    /// </summary>
    public class HDFParameterContainer
    {
    }
}

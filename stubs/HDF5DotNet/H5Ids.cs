// Id types of the HDF5DotNet replacement (stubs/HDF5DotNet): each wraps a libhdf5 hid_t (64-bit in HDF5 1.10).
namespace HDF5DotNet
{
    public abstract class H5Id
    {
        protected H5Id(long id) { Id = id; }
        public long Id { get; private set; }
    }

    /// <summary>A place that holds links: a file or a group.</summary>
    public abstract class H5LocId : H5Id
    {
        protected H5LocId(long id) : base(id) { }
    }

    public class H5FileId : H5LocId { public H5FileId(long id) : base(id) { } }
    public class H5GroupId : H5LocId { public H5GroupId(long id) : base(id) { } }
    public class H5DataSetId : H5Id { public H5DataSetId(long id) : base(id) { } }
    public class H5DataSpaceId : H5Id { public H5DataSpaceId(long id) : base(id) { } }

    public class H5DataTypeId : H5Id
    {
        public H5DataTypeId(long id) : base(id) { }
        public H5DataTypeId(H5T.H5Type type) : base(H5T.Predefined(type)) { }
    }
}

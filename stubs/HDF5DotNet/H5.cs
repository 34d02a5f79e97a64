// The HDF5DotNet replacement's calls (stubs/HDF5DotNet): files, groups, objects, datasets, dataspaces and types,
// each handing on to the libhdf5 function of the same name.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace HDF5DotNet
{
    public static class H5F
    {
        public enum OpenMode : uint { ACC_RDONLY = 0, ACC_RDWR = 1 }
        public enum CreateMode : uint { ACC_TRUNC = 2, ACC_EXCL = 4 }

        public static H5FileId open(string name, OpenMode mode)
        {
            return new H5FileId(Native.Check(Native.H5Fopen(NativePath(name), (uint)mode, 0), "H5Fopen " + name));
        }

        /// <summary>The Windows library took backslash paths; the native library here needs the platform's separator.</summary>
        private static string NativePath(string name)
        {
            return name.Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }

        public static H5FileId create(string name, CreateMode mode)
        {
            return new H5FileId(Native.Check(Native.H5Fcreate(NativePath(name), (uint)mode, 0, 0), "H5Fcreate " + name));
        }

        public static void close(H5FileId id) { Native.Check(Native.H5Fclose(id.Id), "H5Fclose"); }
    }

    public static class H5G
    {
        public static H5GroupId open(H5LocId loc, string name)
        {
            return new H5GroupId(Native.Check(Native.H5Gopen2(loc.Id, name, 0), "H5Gopen2 " + name));
        }

        /// <summary>sizeHint is kept for the caller's form; libhdf5 1.10 sizes groups itself.</summary>
        public static H5GroupId create(H5LocId loc, string name, long sizeHint)
        {
            return new H5GroupId(Native.Check(Native.H5Gcreate2(loc.Id, name, 0, 0, 0), "H5Gcreate2 " + name));
        }

        public static void close(H5GroupId id) { Native.Check(Native.H5Gclose(id.Id), "H5Gclose"); }

        /// <summary>Number of links in the group (subgroups and datasets).</summary>
        public static ulong getNumObjects(H5GroupId id)
        {
            // H5G_info_t: int storage_type, then hsize_t nlinks at offset 8.
            byte[] info = new byte[64];
            Native.Check(Native.H5Gget_info(id.Id, info), "H5Gget_info");
            return BitConverter.ToUInt64(info, 8);
        }

        /// <summary>Name of the index-th link of the group, in name order.</summary>
        public static string getObjectNameByIndex(H5GroupId id, ulong index)
        {
            byte[] name = new byte[1024];
            long length = Native.Check(Native.H5Lget_name_by_idx(id.Id, ".", 0, 0, index, name, (IntPtr)name.Length, 0), "H5Lget_name_by_idx");
            return Encoding.UTF8.GetString(name, 0, (int)Math.Min(length, name.Length - 1));
        }
    }

    public enum H5ObjectType { UNKNOWN = -1, GROUP = 0, DATASET = 1, NAMED_DATATYPE = 2 }

    public class H5ObjectInfo
    {
        public H5ObjectType objectType;
    }

    public static class H5O
    {
        public static H5ObjectInfo getInfoByName(H5LocId loc, string name)
        {
            // H5O_info_t: unsigned long fileno, haddr_t addr, then H5O_type_t type at offset 16; fields 1 = basic.
            byte[] info = new byte[1024];
            Native.Check(Native.H5Oget_info_by_name2(loc.Id, name, info, 1, 0), "H5Oget_info_by_name " + name);
            return new H5ObjectInfo { objectType = (H5ObjectType)BitConverter.ToInt32(info, 16) };
        }
    }

    public static class H5D
    {
        public static H5DataSetId open(H5LocId loc, string name)
        {
            return new H5DataSetId(Native.Check(Native.H5Dopen2(loc.Id, name, 0), "H5Dopen2 " + name));
        }

        public static H5DataSetId create(H5LocId loc, string name, H5T.H5Type type, H5DataSpaceId space)
        {
            return create(loc, name, new H5DataTypeId(type), space);
        }

        public static H5DataSetId create(H5LocId loc, string name, H5DataTypeId type, H5DataSpaceId space)
        {
            return new H5DataSetId(Native.Check(Native.H5Dcreate2(loc.Id, name, type.Id, space.Id, 0, 0, 0), "H5Dcreate2 " + name));
        }

        public static H5DataTypeId getType(H5DataSetId id) { return new H5DataTypeId(Native.Check(Native.H5Dget_type(id.Id), "H5Dget_type")); }

        public static H5DataSpaceId getSpace(H5DataSetId id) { return new H5DataSpaceId(Native.Check(Native.H5Dget_space(id.Id), "H5Dget_space")); }

        /// <summary>Reads the whole dataset into the array, converting to the memory type.</summary>
        public static void read<T>(H5DataSetId id, H5DataTypeId memType, H5Array<T> data) where T : struct
        {
            GCHandle pin = GCHandle.Alloc(data.Array, GCHandleType.Pinned);
            try { Native.Check(Native.H5Dread(id.Id, memType.Id, 0, 0, 0, pin.AddrOfPinnedObject()), "H5Dread"); }
            finally { pin.Free(); }
        }

        /// <summary>Writes the whole dataset from the array, converting from the memory type.</summary>
        public static void write<T>(H5DataSetId id, H5DataTypeId memType, H5Array<T> data) where T : struct
        {
            GCHandle pin = GCHandle.Alloc(data.Array, GCHandleType.Pinned);
            try { Native.Check(Native.H5Dwrite(id.Id, memType.Id, 0, 0, 0, pin.AddrOfPinnedObject()), "H5Dwrite"); }
            finally { pin.Free(); }
        }

        public static void close(H5DataSetId id) { Native.Check(Native.H5Dclose(id.Id), "H5Dclose"); }
    }

    public static class H5S
    {
        public static H5DataSpaceId create_simple(int rank, ulong[] dims)
        {
            return new H5DataSpaceId(Native.Check(Native.H5Screate_simple(rank, dims, null), "H5Screate_simple"));
        }

        public static int getSimpleExtentNDims(H5DataSpaceId id) { return (int)Native.Check(Native.H5Sget_simple_extent_ndims(id.Id), "H5Sget_simple_extent_ndims"); }

        public static ulong[] getSimpleExtentDims(H5DataSpaceId id)
        {
            ulong[] dims = new ulong[getSimpleExtentNDims(id)];
            Native.Check(Native.H5Sget_simple_extent_dims(id.Id, dims, null), "H5Sget_simple_extent_dims");
            return dims;
        }

        public static void close(H5DataSpaceId id) { Native.Check(Native.H5Sclose(id.Id), "H5Sclose"); }
    }

    public static class H5T
    {
        public enum H5Type { NATIVE_INT, NATIVE_FLOAT, C_S1 }

        public enum H5TClass { NO_CLASS = -1, INTEGER = 0, FLOAT = 1, TIME = 2, STRING = 3, BITFIELD = 4, OPAQUE = 5, COMPOUND = 6, REFERENCE = 7, ENUM = 8, VLEN = 9, ARRAY = 10 }

        internal static long Predefined(H5Type type)
        {
            switch (type)
            {
                case H5Type.NATIVE_INT: return Native.Global("H5T_NATIVE_INT_g");
                case H5Type.NATIVE_FLOAT: return Native.Global("H5T_NATIVE_FLOAT_g");
                default: return Native.Global("H5T_C_S1_g");
            }
        }

        public static H5TClass getClass(H5DataTypeId id) { return (H5TClass)Native.H5Tget_class(id.Id); }

        /// <summary>A modifiable copy of a predefined type (for strings: then setSize).</summary>
        public static H5DataTypeId copy(H5Type type) { return new H5DataTypeId(Native.Check(Native.H5Tcopy(Predefined(type)), "H5Tcopy")); }

        public static void setSize(H5DataTypeId id, int size) { Native.Check(Native.H5Tset_size(id.Id, (IntPtr)size), "H5Tset_size"); }

        public static int getSize(H5DataTypeId id) { return (int)Native.H5Tget_size(id.Id); }

        public static void close(H5DataTypeId id) { Native.Check(Native.H5Tclose(id.Id), "H5Tclose"); }
    }

    /// <summary>An array of any rank handed to libhdf5 as one block of memory (row-major, as HDF5 stores it).</summary>
    public class H5Array<T> where T : struct
    {
        public H5Array(Array array) { Array = array; }
        public Array Array { get; private set; }
    }
}

// A small working replacement of the HDF5DotNet wrapper (not served by NuGet): only the members this program
// calls, each handing on to libhdf5 (HDF5 1.10) through P/Invoke: hdf5.dll on Windows; under Mono the dllmap in
// HDF5DotNet.dll.config maps "hdf5" to Debian's libhdf5_serial.so.103.
using System;
using System.Runtime.InteropServices;

namespace HDF5DotNet
{
    /// <summary>Thrown when a libhdf5 call returns a negative status or id.</summary>
    public class H5Exception : Exception
    {
        public H5Exception(string message) : base(message) { }
    }

    internal static class Native
    {
        const string Lib = "hdf5";

        [DllImport(Lib)] public static extern int H5open();
        [DllImport(Lib)] public static extern int H5Eset_auto2(long estack, IntPtr func, IntPtr data);
        [DllImport(Lib)] public static extern long H5Fopen(string name, uint flags, long fapl);
        [DllImport(Lib)] public static extern long H5Fcreate(string name, uint flags, long fcpl, long fapl);
        [DllImport(Lib)] public static extern int H5Fclose(long id);
        [DllImport(Lib)] public static extern long H5Gopen2(long loc, string name, long gapl);
        [DllImport(Lib)] public static extern long H5Gcreate2(long loc, string name, long lcpl, long gcpl, long gapl);
        [DllImport(Lib)] public static extern int H5Gclose(long id);
        [DllImport(Lib)] public static extern int H5Gget_info(long loc, byte[] info);
        [DllImport(Lib)] public static extern long H5Lget_name_by_idx(long loc, string group, int idxType, int order, ulong n, byte[] name, IntPtr size, long lapl);
        [DllImport(Lib)] public static extern int H5Oget_info_by_name2(long loc, string name, byte[] info, uint fields, long lapl);
        [DllImport(Lib)] public static extern long H5Dopen2(long loc, string name, long dapl);
        [DllImport(Lib)] public static extern long H5Dcreate2(long loc, string name, long type, long space, long lcpl, long dcpl, long dapl);
        [DllImport(Lib)] public static extern long H5Dget_type(long id);
        [DllImport(Lib)] public static extern long H5Dget_space(long id);
        [DllImport(Lib)] public static extern int H5Dread(long id, long memType, long memSpace, long fileSpace, long xfer, IntPtr buf);
        [DllImport(Lib)] public static extern int H5Dwrite(long id, long memType, long memSpace, long fileSpace, long xfer, IntPtr buf);
        [DllImport(Lib)] public static extern int H5Dclose(long id);
        [DllImport(Lib)] public static extern long H5Screate_simple(int rank, ulong[] dims, ulong[] maxDims);
        [DllImport(Lib)] public static extern int H5Sget_simple_extent_ndims(long id);
        [DllImport(Lib)] public static extern int H5Sget_simple_extent_dims(long id, ulong[] dims, ulong[] maxDims);
        [DllImport(Lib)] public static extern int H5Sclose(long id);
        [DllImport(Lib)] public static extern int H5Tget_class(long id);
        [DllImport(Lib)] public static extern long H5Tcopy(long id);
        [DllImport(Lib)] public static extern int H5Tset_size(long id, IntPtr size);
        [DllImport(Lib)] public static extern IntPtr H5Tget_size(long id);
        [DllImport(Lib)] public static extern int H5Tclose(long id);
        [DllImport("libdl.so.2")] static extern IntPtr dlopen(string file, int mode);
        [DllImport("libdl.so.2")] static extern IntPtr dlsym(IntPtr handle, string name);
        [DllImport("kernel32")] static extern IntPtr LoadLibrary(string file);
        [DllImport("kernel32")] static extern IntPtr GetProcAddress(IntPtr module, string name);
        /// <summary>The file HDF5DotNet.dll.config maps Lib to under Mono, which dlopen is given (it knows no dllmap).</summary>
        const string MonoLib = "libhdf5_serial.so.103";

        static Native()
        {
            Check(H5open(), "H5open");
            // Errors come back as exceptions, so the library's own printing to stderr is turned off.
            H5Eset_auto2(0, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// The predefined type ids (H5T_NATIVE_INT etc.) are globals of the library, set by H5open: found through
        /// kernel32 on Windows, through libdl elsewhere.
        /// </summary>
        public static long Global(string name)
        {
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            IntPtr handle = windows ? LoadLibrary(Lib) : dlopen(MonoLib, 2);
            IntPtr address = handle == IntPtr.Zero ? IntPtr.Zero : windows ? GetProcAddress(handle, name) : dlsym(handle, name);
            if (address == IntPtr.Zero) throw new H5Exception("Symbol " + name + " not found in " + Lib);
            return Marshal.ReadInt64(address);
        }

        public static long Check(long status, string call)
        {
            if (status < 0) throw new H5Exception(call + " failed");
            return status;
        }
    }
}

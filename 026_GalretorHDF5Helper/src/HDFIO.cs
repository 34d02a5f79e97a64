using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using HDF5DotNet;
using MOHID.Utils;

namespace Galretor.HDF5Helper
{
    /// <summary>
    /// Reads and writes one HDF5 file: MOHID.Utils' HDFReader and HDFWriter on the same open file, plus double and
    /// string datasets, the file's instants and its group names. An existing file is opened for writing; a missing
    /// one is created only when create is set, otherwise it fails with FileNotFoundException. Dispose closes it.
    /// </summary>
    public class HDFIO : HDFReader
    {
        private readonly HDFWriter writer;

        public HDFIO(string fileName, bool create = false) : base(OpenOrCreate(fileName, create), fileName)
        {
            writer = new HDFWriter(FileId);
        }

        private static H5FileId OpenOrCreate(string fileName, bool create)
        {
            return File.Exists(fileName) ? H5F.open(fileName, H5F.OpenMode.ACC_RDWR) : create ? H5F.create(fileName, H5F.CreateMode.ACC_EXCL)
                : throw new FileNotFoundException("File " + fileName + " not Found", fileName);
        }

        /// <summary>Rank 2 whole, rank 3 the 1-based layer slice (as HDFReader.ReadDataSet).</summary>
        public double[,] ReadDataSetDouble(string path, int slice)
        {
            return ReadDataSet(path, slice);
        }

        /// <summary>The instants of the MOHID "Time/Time_NNNNN" datasets (year, month, day, hour, minute, second), in order.</summary>
        public IList<DateTime> GetInstantsInFile()
        {
            H5GroupId time = H5G.open(FileId, "Time");
            ulong count = H5G.getNumObjects(time);
            H5G.close(time);
            IList<DateTime> instants = new List<DateTime>();
            for (ulong i = 1; i <= count; i++)
            {
                double[] t = LoadDataSetDouble1D("Time/Time_" + i.ToString("00000"));
                instants.Add(new DateTime((int)t[0], (int)t[1], (int)t[2], (int)t[3], (int)t[4], 0).AddSeconds(t[5]));
            }
            return instants;
        }

        /// <summary>Names of the groups directly under group (datasets left out).</summary>
        public IEnumerable<string> GetChildGroupNames(string group)
        {
            return ChildNames(group).Where(name => H5O.getInfoByName(FileId, group + "/" + name).objectType == H5ObjectType.GROUP).ToList();
        }

        /// <summary>The "Grid" children named ...Points...; 3D when one of them is a rank-3 dataset, its first dimension the layers.</summary>
        public GridHDFDescription GetGridMapingElements()
        {
            GridHDFDescription description = new GridHDFDescription { NumberLayers = 1 };
            List<string> mappings = ChildNames("Grid").Where(name => name.Contains("Points")).ToList();
            foreach (string name in mappings)
            {
                if (H5O.getInfoByName(FileId, "Grid/" + name).objectType == H5ObjectType.DATASET && DataSetRank("Grid/" + name) == 3)
                {
                    description.Is3D = true;
                    description.NumberLayers = SurfaceSlice("Grid/" + name);
                }
            }
            description.MapingElemnts = mappings;
            return description;
        }

        /// <summary>Names of the groups and datasets directly under group.</summary>
        public List<string> ChildNames(string group)
        {
            H5GroupId groupId = H5G.open(FileId, group);
            List<string> names = new List<string>();
            for (ulong i = 0; i < H5G.getNumObjects(groupId); i++) names.Add(H5G.getObjectNameByIndex(groupId, i));
            H5G.close(groupId);
            return names;
        }

        public void CreateGroup(string path, string groupName) { writer.CreateGroup(path, groupName); }

        public void WriteDataSet(string groupName, string dataSetName, int[] values) { writer.WriteDataSet(groupName, dataSetName, values); }

        public void WriteDataSet(string groupName, string dataSetName, int[,] values) { writer.WriteDataSet(groupName, dataSetName, values); }

        public void WriteDataSet(string groupName, string dataSetName, float[] values) { writer.WriteDataSet(groupName, dataSetName, values); }

        public void WriteDataSet(string groupName, string dataSetName, float[,] values) { writer.WriteDataSet(groupName, dataSetName, values); }

        public void WriteDataSet(string groupName, string dataSetName, bool[,] values) { writer.WriteDataSet(groupName, dataSetName, values); }

        public void WriteDataSet(string groupName, string dataSetName, double[,] values) { writer.WriteDataSet(groupName, dataSetName, values); }

        /// <summary>Stored as float, as HDFWriter stores double grids.</summary>
        public void WriteDataSet(string groupName, string dataSetName, double[] values)
        {
            writer.WriteDataSet(groupName, dataSetName, Array.ConvertAll(values, v => Convert.ToSingle(v)));
        }

        /// <summary>Fixed-length, null-terminated strings (UTF-8), as long as the longest plus one.</summary>
        public void WriteDataSet(string groupName, string dataSetName, string[] values)
        {
            byte[][] texts = values.Select(v => Encoding.UTF8.GetBytes(v ?? "")).ToArray();
            int size = texts.Select(t => t.Length).DefaultIfEmpty(0).Max() + 1;
            byte[] buffer = new byte[texts.Length * size];
            for (int i = 0; i < texts.Length; i++) Array.Copy(texts[i], 0, buffer, i * size, texts[i].Length);

            H5GroupId group = H5G.open(FileId, groupName);
            H5DataTypeId type = H5T.copy(H5T.H5Type.C_S1);
            H5T.setSize(type, size);
            H5DataSpaceId space = H5S.create_simple(1, new ulong[] { (ulong)texts.Length });
            H5DataSetId dataset = H5D.create(group, dataSetName, type, space);
            H5D.write(dataset, type, new H5Array<byte>(buffer));
            H5D.close(dataset);
            H5S.close(space);
            H5T.close(type);
            H5G.close(group);
        }
    }
}

/*
 * Reads numeric datasets from an HDF5 file through the HDF5DotNet bindings, holding one read-only
 * file handle from construction until Dispose. Each loader splits a slash path into a group and a
 * dataset name and opens both. It then checks the stored type class and rank, reads the whole
 * dataset into a native array and closes the type, space, dataset and group handles. Finally it
 * returns that array, or a copy converted to double or bool, or a single 2D layer of it. Layer
 * numbers passed as slice are 1-based along the first dimension. Subclasses can wrap a file that
 * is already open through the protected constructor, and can use the rank and layer-count helpers.
 */
using System;
using System.Collections.Generic;
using HDF5DotNet;
using System.IO;

namespace MOHID.Utils
{
    public class HDFReader:IDisposable
    {
        /// <summary>
        /// Path given to the constructor; the loaders never reopen it and work through fileId
        /// instead.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Every loader opens its groups from this handle; either constructor sets it and Dispose
        /// closes it.
        /// </summary>
        private H5FileId fileId;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public H5FileId FileId
        {
            get { return fileId; }
            set { fileId = value; }
        }

        /// <summary>
        /// Set once a handle is owned so that Dispose knows there is a file to close; cleared after
        /// closing so the close is not repeated.
        /// </summary>
        private Boolean isOpen = false;
        /// <summary>
        /// Lets the body of Dispose run only once, so later calls do nothing.
        /// </summary>
        private Boolean disposed = false;

        private IList<string> mappings = new List<string>();
        private IList<string> resultGroups = new List<string>();

        public HDFReader(string HDFFileName)
        {
            // Checked before calling HDF5, so a missing path gives a FileNotFoundException that
            // names the file instead of a library error.
            if (!File.Exists(HDFFileName))
            {
                throw new FileNotFoundException("File " + HDFFileName + " not Found");
            }
            this.fileName = HDFFileName;
            // Any exception from H5F.open is rethrown as a plain Exception that carries the
            // original as InnerException.
            try
            {
                if (!isOpen)
                {
                    //open HDF5 File
                    fileId = H5F.open(fileName, H5F.OpenMode.ACC_RDONLY);
                    isOpen = true;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Unable to open HDF File", e);
            }
        }

       
        
        /// <summary>
        /// Takes over a file that the caller has already opened (for writing as well); Dispose closes it.
        /// </summary>
        protected HDFReader(H5FileId openFile, string HDFFileName)
        {
            this.fileName = HDFFileName;
            this.fileId = openFile;
            isOpen = true;
        }

        public double[] LoadDataSetDouble1D(string path)
        {

            // Splits at the last slash: "Grid/WaterPoints2D" gives the group "Grid" and the
            // dataset "WaterPoints2D". A path with no slash makes LastIndexOf return -1, and
            // Substring then throws ArgumentOutOfRangeException. Every loader below splits paths
            // the same way.
            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataTypeId dataTypeId = H5D.getType(dataSetId);

            H5T.H5TClass class_id = H5T.getClass(dataTypeId);
            // Only floating-point datasets are accepted; any other class throws
            // ApplicationException before data is read.
            if (class_id != H5T.H5TClass.FLOAT) throw new ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            if (rank != 1) throw new ApplicationException("Invalid dimension of HDF Data Set");

            ulong[] dims = new ulong[7];
            // The returned array holds one length per dimension, so dims[0] is the element count
            // of this one-dimensional dataset.
            dims = H5S.getSimpleExtentDims(spaceId);
            float[] datasetArray = new float[dims[0]];
            
            // The memory type is native single-precision float, so HDF5 converts the stored
            // floating values to float during the read.
            H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(datasetArray));

            // The handles are released only after the read has filled datasetArray, because the
            // read needs dataSetId to be open.
            H5T.close(dataTypeId);
            H5S.close(spaceId);
            H5D.close(dataSetId);
            H5G.close(groupId);

            double[] outPut = new double[dims[0]];

            // Widens each float to double, keeping the length: a dataset of 5 values gives a
            // double[5].
            for (int i = 0; i <= datasetArray.GetUpperBound(0); i++) outPut[i] = Convert.ToDouble(datasetArray[i]);

            return outPut;

        }

        /// <summary>
        /// Follows the same steps as LoadDataSetDouble1D but requires the integer class, reads as
        /// native int and returns the read buffer itself with no copy.
        /// </summary>
        public int[] LoadDataSetInt1D(string path)
        {

            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataTypeId dataTypeId = H5D.getType(dataSetId);

            H5T.H5TClass class_id = H5T.getClass(dataTypeId);
            if (class_id != H5T.H5TClass.INTEGER) throw new ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            if (rank != 1) throw new ApplicationException("Invalid dimension of HDF Data Set");

            ulong[] dims = new ulong[7];
            dims = H5S.getSimpleExtentDims(spaceId);
            int[] datasetArray = new int[dims[0]];
            
            H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_INT), new H5Array<int>(datasetArray));

            H5T.close(dataTypeId);
            H5S.close(spaceId);
            H5D.close(dataSetId);
            H5G.close(groupId);

            return datasetArray;
        }

        /// <summary>
        /// Returns a 2D double grid. A rank-2 float dataset is returned whole and slice is ignored.
        /// For rank 3, only the layer at slice is taken, counted from 1 along the first dimension.
        /// Any other rank throws NotImplementedException.
        /// </summary>
        public double[,] ReadDataSet(string path, int slice)
        {

            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataTypeId dataTypeId = H5D.getType(dataSetId);

            H5T.H5TClass class_id = H5T.getClass(dataTypeId);
            if (class_id != H5T.H5TClass.FLOAT) throw new ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            if (rank == 2)
            {
                ulong[] dims = new ulong[7];
                dims = H5S.getSimpleExtentDims(spaceId);
                float[,] datasetArray = new float[dims[0], dims[1]];

                if (class_id == H5T.H5TClass.FLOAT)
                    H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(datasetArray));

                H5T.close(dataTypeId);
                H5S.close(spaceId);
                H5D.close(dataSetId);
                H5G.close(groupId);

                // Copies element by element, widening each float to double with the same [i, j]
                // layout.
                double[,] outPut = new double[dims[0], dims[1]];

                for (int i = 0; i <= outPut.GetUpperBound(0); i++)
                {
                    for (int j = 0; j <= outPut.GetUpperBound(1); j++)
                    {
                        outPut[i, j] = datasetArray[i, j];
                    }
                }
                return outPut;
            }
            else if (rank == 3)
            {
                ulong[] dims = new ulong[7];
                dims = H5S.getSimpleExtentDims(spaceId);
                // The whole 3D dataset is read into memory even though only one layer is returned.
                float[, ,] datasetArray = new float[dims[0], dims[1], dims[2]];

                H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(datasetArray));

                H5T.close(dataTypeId);
                H5S.close(spaceId);
                H5D.close(dataSetId);
                H5G.close(groupId);

                // The output keeps the last two dimensions. Example: with dims {10, 50, 40} and
                // slice 10, values come from datasetArray[9, i, j] into a 50 by 40 grid. A slice
                // of 0, or one above 10, throws IndexOutOfRangeException.
                double[,] outPut = new double[dims[1], dims[2]];
                for (int j = 0; j < Convert.ToInt32(dims[2]); j++)
                {
                    for (int i = 0; i < Convert.ToInt32(dims[1]); i++) outPut[i, j] = datasetArray[slice - 1, i, j];
                }
                datasetArray = null;
                return outPut;
            }
            else
            {
                throw new NotImplementedException("Invalid Data Set Rank");
            }

        }

        /// <summary>
        /// Boolean counterpart of ReadDataSet for integer datasets. A cell is true only when its
        /// stored value is exactly 1, so 0, 2 or -1 all become false. A rank other than 2 or 3
        /// throws ApplicationException instead of NotImplementedException.
        /// </summary>
        public bool[,] ReadDataSetB(string path, int slice)
        {
            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataTypeId dataTypeId = H5D.getType(dataSetId);

            H5T.H5TClass class_id = H5T.getClass(dataTypeId);
            if (class_id != H5T.H5TClass.INTEGER) throw new ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            if (rank == 2)
            {
                ulong[] dims = new ulong[7];
                dims = H5S.getSimpleExtentDims(spaceId);
                int[,] datasetArray = new int[dims[0], dims[1]];

                if (class_id == H5T.H5TClass.INTEGER)
                    H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_INT), new H5Array<int>(datasetArray));

                H5T.close(dataTypeId);
                H5S.close(spaceId);
                H5D.close(dataSetId);
                H5G.close(groupId);

                bool[,] outPut = new bool[dims[0], dims[1]];

                for (int i = 0; i <= outPut.GetUpperBound(0); i++)
                {
                    for (int j = 0; j <= outPut.GetUpperBound(1); j++)
                    {
                        if (datasetArray[i, j] == 1) outPut[i, j] = true; else outPut[i, j] = false;
                    }
                }
                return outPut;
            }
            else if (rank == 3)
            {
                ulong[] dims = new ulong[7];
                dims = H5S.getSimpleExtentDims(spaceId);
                int[, ,] datasetArray = new int[dims[0], dims[1], dims[2]];

                H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_INT), new H5Array<int>(datasetArray));

                H5T.close(dataTypeId);
                H5S.close(spaceId);
                H5D.close(dataSetId);
                H5G.close(groupId);

                bool[,] outPut = new bool[dims[1], dims[2]];
                for (int j = 0; j < Convert.ToInt32(dims[2]); j++)
                {
                    // Same 1-based layer selection as ReadDataSet, mapping each value to true only
                    // when it equals 1.
                    for (int i = 0; i < Convert.ToInt32(dims[1]); i++) if (datasetArray[slice - 1, i, j] == 1) outPut[i, j] = true; else outPut[i, j] = false;
                }
                datasetArray = null;
                return outPut;
            }
            else
            {
                throw new ApplicationException("Invalid dimension of HDF Data Set");
            }

        }

        /// <summary>
        /// Returns one layer of a rank-3 floating-point dataset as float, with no widening to
        /// double; slice is 1-based along the first dimension.
        /// </summary>
        public float[,] LoadDataSetReal3D(string path, int slice)
        {

            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataTypeId dataTypeId = H5D.getType(dataSetId);

            H5T.H5TClass class_id = H5T.getClass(dataTypeId);
            if (class_id != H5T.H5TClass.FLOAT) throw new ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            if (rank != 3) throw new ApplicationException("Invalid dimension of HDF Data Set");
            ulong[] dims = new ulong[7];
            dims = H5S.getSimpleExtentDims(spaceId);
            float[, ,] datasetArray = new float[dims[0], dims[1], dims[2]];
            H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(datasetArray));

            float[,] result = new float[dims[1], dims[2]];

            for (int j = 0; j < Convert.ToInt32(dims[2]); j++)
            {
                // Copies layer slice-1 into result before the handles are closed; with slice 1,
                // values come from datasetArray[0, i, j].
                for (int i = 0; i < Convert.ToInt32(dims[1]); i++) result[i, j] = datasetArray[slice - 1, i, j];
            }
            datasetArray = null;

            H5T.close(dataTypeId);
            H5S.close(spaceId);
            H5D.close(dataSetId);
            H5G.close(groupId);

            return result;
        }

        /// <summary>
        /// Reads a whole rank-2 integer dataset and returns the native buffer itself;
        /// LoadMappingMatrix uses it for the 2D mask.
        /// </summary>
        public int[,] LoadDataSetInt2D(string path)
        {

            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataTypeId dataTypeId = H5D.getType(dataSetId);

            H5T.H5TClass class_id = H5T.getClass(dataTypeId);
            if (class_id != H5T.H5TClass.INTEGER) throw new ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            if (rank != 2) throw new ApplicationException("Invalid dimension of HDF Data Set");

            ulong[] dims = new ulong[7];
            dims = H5S.getSimpleExtentDims(spaceId);
            int[,] datasetArray = new int[dims[0], dims[1]];

            H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_INT), new H5Array<int>(datasetArray));

            H5T.close(dataTypeId);
            H5S.close(spaceId);
            H5D.close(dataSetId);
            H5G.close(groupId);

            return datasetArray;
        }

        /// <summary>
        /// Integer counterpart of LoadDataSetReal3D: reads the whole rank-3 dataset and returns the
        /// layer at 1-based slice as an int grid.
        /// </summary>
        public int[,] LoadDataSetInt3D(string path, int slice)
        {

            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataTypeId dataTypeId = H5D.getType(dataSetId);

            H5T.H5TClass class_id = H5T.getClass(dataTypeId);
            if (class_id != H5T.H5TClass.INTEGER) throw new ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            if (rank != 3) throw new ApplicationException("Invalid dimension of HDF Data Set");
            ulong[] dims = new ulong[7];
            dims = H5S.getSimpleExtentDims(spaceId);
            int[, ,] datasetArray = new int[dims[0], dims[1], dims[2]];
            H5D.read(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_INT), new H5Array<int>(datasetArray));

            int[,] result = new int[dims[1], dims[2]];

            for (int j = 0; j < Convert.ToInt32(dims[2]); j++)
            {
                for (int i = 0; i < Convert.ToInt32(dims[1]); i++) result[i, j] = datasetArray[slice - 1, i, j];
            }
            datasetArray = null;

            H5T.close(dataTypeId);
            H5S.close(spaceId);
            H5D.close(dataSetId);
            H5G.close(groupId);

            return result;
        }

        /// <summary>
        /// Probes the path by opening the group and the dataset. Any exception, including one from
        /// a path without a slash, yields false instead of propagating.
        /// </summary>
        private bool CheckIfDataSetExists(string path)
        {
            bool returnBool;
            try
            {
                string pathGroup = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                H5GroupId groupId = H5G.open(fileId, pathGroup);
                H5DataSetId dataSetId = H5D.open(groupId, dataSetName);
                H5D.close(dataSetId);
                H5G.close(groupId);
                returnBool = true;
            }
            catch (Exception) { returnBool = false; }

            return returnBool;


        }

        /// <summary>
        /// Reports the number of dimensions without reading data or checking the type class, so
        /// callers can choose between the rank-2 and rank-3 readers.
        /// </summary>
        protected int DataSetRank(string path)
        {
            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            H5S.close(spaceId);
            H5D.close(dataSetId);
            H5G.close(groupId);

            return rank;

        }

        /// <summary>
        /// Treats the whole path as a group name with no split, and returns the number of objects
        /// HDF5 reports directly inside that group.
        /// </summary>
        private ulong GetNumberOfSubGroups(string path)
        {
            string pathGroup = path;
            H5GroupId groupId = H5G.open(fileId, pathGroup);
            ulong subGroups = H5G.getNumObjects(groupId);
            return subGroups;
        }

        /// <summary>
        /// Returns the size of the first dimension of a rank-3 dataset, which is the number of
        /// layers. Because slice is 1-based, passing this value to the 3D readers selects the last
        /// layer; dims {10, 50, 40} gives 10.
        /// </summary>
        protected int SurfaceSlice(string path)
        {
            string pathGroup = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

            H5GroupId groupId = H5G.open(fileId, pathGroup);
            H5DataSetId dataSetId = H5D.open(groupId, dataSetName);

            H5DataTypeId dataTypeId = H5D.getType(dataSetId);

            H5DataSpaceId spaceId = H5D.getSpace(dataSetId);
            int rank = H5S.getSimpleExtentNDims(spaceId);
            if (rank != 3) throw new ApplicationException("Invalid dimension of HDF Data Set");
            ulong[] dims = new ulong[7];
            dims = H5S.getSimpleExtentDims(spaceId);

            H5T.close(dataTypeId);
            H5S.close(spaceId);
            H5D.close(dataSetId);
            H5G.close(groupId);

            return Convert.ToInt32(dims[0]);
        }


        /// <summary>
        /// Uses Grid/WaterPoints2D when it exists, and slice is then unused. Otherwise it takes
        /// layer slice of Grid/WaterPoints3D. Returns null when neither dataset exists.
        /// </summary>
        private int[,] LoadMappingMatrix(int slice)
        {
            int[,] mappingMatrix = null;
            if (CheckIfDataSetExists("Grid/WaterPoints2D")) mappingMatrix = LoadDataSetInt2D("Grid/WaterPoints2D");
            else
            {
                if (CheckIfDataSetExists("Grid/WaterPoints3D")) mappingMatrix = LoadDataSetInt3D("Grid/WaterPoints3D", slice);
            }

            return mappingMatrix;
        }

        #region IDisposable Membres

        /// <summary>
        /// Closes the file through Dispose(true), then suppresses the finalizer because it has
        /// nothing left to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path closes the HDF5 handle. When called from the finalizer with
        /// disposing false, the object is only marked disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (isOpen)
                    {
                        H5F.close(fileId);
                        isOpen = false;
                    }
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, and passes false so that no HDF5 call is made
        /// during finalization.
        /// </summary>
        ~HDFReader()
        {
            Dispose(false);
        }

        #endregion
    }
}

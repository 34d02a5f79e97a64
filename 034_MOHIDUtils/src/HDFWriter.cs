using System;
using System.IO;
using System.Xml.Serialization;
using HDF5DotNet;

namespace MOHID.Utils
{
	/// <summary>
	/// Class to write data to HDF-5 files.
	/// </summary>
	/// <remarks>
	/// Usage:
	/// <code>
	/// HDFWriter outp = new HDFWriter(outputFilename);
	/// try
	///		{
	///			outp.CreateGroup("/", "Time");
    ///			float[] times = {75361.0f, -10800.0f};
	///			outp.WriteDataSet("Time", "Values", times);
	///		}
	/// finally
	///		{
	///			outp.Close();
	///		}
	///	</code>
	/// </remarks>
	public class HDFWriter
	{
		public string FileName { get; set ; }
        HDF5DotNet.H5FileId fileId;
		bool isOpen = false;

		/// <summary>
		/// Constructor. Opens the file.
		/// </summary>
		public HDFWriter(string fileName)
		{
			this.FileName = fileName;
			try
			{
				// isOpen is always false in a new instance, so this check always passes. The flag
				// matters only to Close.
				if (!isOpen) 
				{
					// ACC_TRUNC replaces any existing file of that name with an empty one.
					this.fileId = H5F.create(fileName, H5F.CreateMode.ACC_TRUNC);
					isOpen = true;
				}
			}
			catch (Exception e)
			{
				// Any creation failure is rethrown with the HDF5 error kept as the inner
				// exception.
				throw(new Exception("Unable to open HDF File", e));
			}
		}
		
		/// <summary>
		/// Writes into a file that the caller has opened and closes; Close leaves it open.
		/// </summary>
		public HDFWriter(H5FileId openFile)
		{
			this.fileId = openFile;
		}

		/// <summary>
		/// Close the file.
		/// </summary>
		public void Close()
		{
			// Close may be called more than once; only the first call releases the file. The class
			// has no finalizer, so callers must call Close, as the usage example shows.
			if (isOpen)
			{
                H5F.close(fileId);
				isOpen = false;
			}
		}

        /// <summary>
        /// Will create a new group
        /// </summary>
        /// <param name="path">Path to group where to create</param>
        /// <param name="groupName">Name of the new group</param>
        public void CreateGroup(string path, string groupName)
        {
			// path must name an existing group. The child is closed before the parent, in reverse
			// order of opening.
			H5GroupId first = H5G.open(fileId,path);
            H5GroupId second = H5G.create(first, groupName, 0);
			H5G.close(second);
            H5G.close(first);

        }

		/// <summary>
		/// Write an array of integers to a dataset
		/// </summary>
		/// <param name="groupName">Group to which the dataset belows</param>
		/// <param name="dataSetName">Name of the dataset</param>
		/// <param name="values">Simple array of integers</param>
		public void WriteDataSet(string groupName, string dataSetName, int[] values)
		{
            H5GroupId group = H5G.open(fileId,groupName);
			// GetUpperBound(0) + 1 is the array length, so an empty array gives a dataset of size
			// 0.
			ulong[]dims = {(ulong)values.GetUpperBound(0)+1};
            H5DataSpaceId space = H5S.create_simple(1, dims);
            H5DataSetId dataset = H5D.create(group, dataSetName, H5T.H5Type.NATIVE_INT, space);
			H5Array<int> data = new H5Array<int>(values);
            // The memory type matches the dataset type, so the values are written without
            // conversion.
            H5D.write<int>(dataset, new H5DataTypeId(H5T.H5Type.NATIVE_INT), data);
            H5D.close(dataset);
            H5S.close(space);
			H5G.close(group);
		}

        /// <summary>
        /// Write a 2d array of integers to a dataset
        /// </summary>
        /// <param name="groupName">Group to which the dataset belows</param>
        /// <param name="dataSetName">Name of the dataset</param>
        /// <param name="values">2D array of integers</param>
        public void WriteDataSet(string groupName, string dataSetName, int[,] values)
        {
            // The 2D writers transpose: input [j, i] is stored at [i, j], so a 3 x 5 array becomes
            // a 5 x 3 dataset. Readers must swap the indices back.
            int[,] tempValues = new int[values.GetUpperBound(1) + 1, values.GetUpperBound(0) + 1];
            for (int j = 0; j <= values.GetUpperBound(0); j++)
            {
                for (int i = 0; i <= values.GetUpperBound(1); i++)
                {
                    tempValues[i, j] = values[j, i];
                }
            }
            H5GroupId group = H5G.open(fileId, groupName);
            ulong[] dims = { (ulong)tempValues.GetUpperBound(0) + 1, (ulong)tempValues.GetUpperBound(1) + 1 };
            H5DataSpaceId space = H5S.create_simple(2, dims);
            H5DataSetId dataset = H5D.create(group, dataSetName, H5T.H5Type.NATIVE_INT, space);
            H5Array<int> data = new H5Array<int>(tempValues);
            H5D.write<int>(dataset, new H5DataTypeId(H5T.H5Type.NATIVE_INT), data);
            H5D.close(dataset);
            H5S.close(space);
            H5G.close(group);
        }

        /// <summary>
        /// Write an array of floats to a dataset
        /// </summary>
        /// <param name="groupName">Group to which the dataset belows</param>
        /// <param name="dataSetName">Name of the dataset</param>
        /// <param name="values">Simple array of floats</param>
        public void WriteDataSet(string groupName, string dataSetName, float[] values)
        {
            H5GroupId group = H5G.open(fileId, groupName);
            ulong[] dims = { (ulong)values.GetUpperBound(0) + 1 };
            H5DataSpaceId space = H5S.create_simple(1, dims);
            H5DataSetId dataset = H5D.create(group, dataSetName, H5T.H5Type.NATIVE_FLOAT, space);
            H5Array<float> data = new H5Array<float>(values);
            H5D.write<float>(dataset, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), data);
            H5D.close(dataset);
            H5S.close(space);
            H5G.close(group);
        }
        
        /// <summary>
        /// Write a 2d array of float to a dataset
        /// </summary>
        /// <param name="groupName">Group to which the dataset belows</param>
        /// <param name="dataSetName">Name of the dataset</param>
        /// <param name="values">2D array of float</param>
        public void WriteDataSet(string groupName, string dataSetName, float[,] values)
        {
            float[,] tempValues = new float[values.GetUpperBound(1) + 1, values.GetUpperBound(0) + 1];
            for (int j = 0; j <= values.GetUpperBound(0); j++)
            {
                for (int i = 0; i <= values.GetUpperBound(1); i++)
                {
                    tempValues[i, j] = values[j, i];
                }
            }
            H5GroupId group = H5G.open(fileId, groupName);
            ulong[] dims = { (ulong)tempValues.GetUpperBound(0) + 1, (ulong)tempValues.GetUpperBound(1) + 1 };
            H5DataSpaceId space = H5S.create_simple(2, dims);
            H5DataSetId dataset = H5D.create(group, dataSetName, H5T.H5Type.NATIVE_FLOAT, space);
            H5Array<float> data = new H5Array<float>(tempValues);
            H5D.write<float>(dataset, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), data);
            H5D.close(dataset);
            H5S.close(space);
            H5G.close(group);
        }

        /// <summary>
        /// Write a 2d array of boolean to a dataset
        /// </summary>
        /// <param name="groupName">Group to which the dataset belows</param>
        /// <param name="dataSetName">Name of the dataset</param>
        /// <param name="values">2D array of booleans</param>
        public void WriteDataSet(string groupName, string dataSetName, bool[,] values)
        {
            // There is no transpose here, but the int[,] overload does it. Bool grids are
            // therefore stored transposed as well, with true as 1 and false as 0.
            int[,] tempValues = new int[values.GetUpperBound(0) + 1, values.GetUpperBound(1) + 1];
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= values.GetUpperBound(1); j++)
                {
                    if (values[i, j])
                        tempValues[i, j] = 1;
                    else
                        tempValues[i, j] = 0;
                }
            }
            WriteDataSet(groupName, dataSetName, tempValues);
        }

        /// <summary>
        /// Write a 2d array of double to a dataset
        /// </summary>
        /// <param name="groupName">Group to which the dataset belows</param>
        /// <param name="dataSetName">Name of the dataset</param>
        /// <param name="values">2D array of doubles</param>
        public void WriteDataSet(string groupName, string dataSetName, double[,] values)
        {
            // Each value is narrowed to float, keeping about seven significant digits, and values
            // beyond float range become infinity. The float[,] overload then transposes the grid.
            float[,] tempValues = new float[values.GetUpperBound(0) + 1, values.GetUpperBound(1) + 1];
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= values.GetUpperBound(1); j++)
                {
                    tempValues[i, j] = Convert.ToSingle(values[i, j]);
                }
            }
            WriteDataSet(groupName, dataSetName, tempValues);
        }


	}
}

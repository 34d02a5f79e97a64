/*
 * Finds every .hdf5 file under a directory tree, and opens one such file to list the names of the
 * child groups under its "Results" group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Galretor.HDF5Helper;

namespace ValroDor.ModelFiles.DAL.Models.Mohid
{
    public class MohidHDFExplorer
    {
        public IList<String> FindHDfFiles(String workingDirectory)
        {
            String[] files = System.IO.Directory.GetFiles(workingDirectory,"*.hdf5",SearchOption.AllDirectories);

            return files.ToList<String>();
        }

        public List<string> GetTimeSeriesProperties(String pathHDF)
        {
            // Locking on the HDFIO type object lets only one thread at a time through this block
            // open an HDF file here.
            lock (typeof(HDFIO))
            {
                using (HDFIO file = new HDFIO(pathHDF))
                {
                    return file.GetChildGroupNames("Results").ToList();
                }
            }
        }
    }
}

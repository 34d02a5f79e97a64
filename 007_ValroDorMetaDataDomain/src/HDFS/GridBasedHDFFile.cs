/*
 * Extends the HDF file metadata with grid details: the Grid the data belongs to, a flag for
 * three-dimensional data and a layer count. Is3D starts false and NumberOfLayers starts at zero.
 */
using ValroDor.Topology.Domain;

namespace ValroDor.MetaData.Domain.HDFS
{
    public class GridBasedHDFFile : HDFFile
    {
        /// <summary>
        /// NumberOfLayers is not set here, and nothing in this class keeps it consistent with Is3D.
        /// </summary>
        public GridBasedHDFFile()
        {
            this.Is3D = false;
        }
        private Grid grid;
        public virtual Grid Grid
        {
            get { return grid; }
            set { grid = value; }
        } 
        private bool is3D;
        public virtual bool Is3D
        {
            get { return is3D; }
            set { is3D = value; }
        }

        private int numberOfLayers;
        public virtual int NumberOfLayers
        {
            get { return numberOfLayers; }
            set { numberOfLayers = value; }
        }

    }
}

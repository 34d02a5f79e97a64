using Galretor.Maps.Base.Providers.TimeProviders.Networks.SWMM;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Providers.TimeProviders.Networks.SewerGems
{
    /// <summary>
    /// A SewerGEMS network HDF file (008 HDFFileHandler.CreateNetworkBasedHDFFile_SewerGems): the layout of
    /// SWMMProviderHdf, with the SewerGEMS node types (0 pump, 1-6 catch basin, manhole, cross section, junction
    /// chamber, pressure junction, pond outlet, 7 outfall, 8 wet well, 9 catchment, 10 pond). Pumps are nodes here.
    /// </summary>
    public class SewerGemsProviderHDF : SWMMProviderHdf
    {
        protected override Node CreateNode(int type)
        {
            switch (type)
            {
                case 0: return new Pump();
                case 7: return new OutFall();
                case 8:
                case 10: return new StorageUnit();
                case 9: return new Node();
                default: return new Junction();
            }
        }

        protected override bool NodePumps
        {
            get { return true; }
        }
    }
}

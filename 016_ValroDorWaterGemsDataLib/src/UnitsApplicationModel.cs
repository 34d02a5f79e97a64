/*
 * Application model that only forwards the license platform, version and arguments to its base.
 */
using Haestad.Idaho.Application;
using Haestad.LicensingFacade;

namespace ValroDor.WaterGems.DataLib
{
    public class UnitsApplicationModel : IdahoApplicationModel{
    public UnitsApplicationModel(LicensePlatformType lpt,string vers, object[] args) :base (lpt, vers,  args)
    {
    }
    }
}

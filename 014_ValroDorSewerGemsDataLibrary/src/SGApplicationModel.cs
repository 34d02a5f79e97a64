/*
 * Provides a concrete DelawareApplicationModel that adds nothing of its own and passes the license
 * platform type, version and arguments straight to the base constructor.
 */
using Haestad.Delaware.Application;
using Haestad.LicensingFacade;
namespace ValroDor.SewerGems.DataLibrary
{
    public class SGApplicationModel : DelawareApplicationModel
    {
        public SGApplicationModel(LicensePlatformType platformType, string platformVersion, object[] args)
            : base(platformType, platformVersion, args)
        {
        }
    }
}

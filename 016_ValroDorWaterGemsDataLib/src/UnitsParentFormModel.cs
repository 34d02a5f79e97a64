/*
 * Parent form model that only passes the application model to its base constructor.
 */
using Haestad.Idaho.Application;
using Haestad.Framework.Application;

namespace ValroDor.WaterGems.DataLib
{
    public class UnitsParentFormModel : IdahoParentFormModel
    {
        public UnitsParentFormModel(IApplicationModel appModel)
            : base(appModel)
        {
        }
    }
}

/*
 * Parent form UI model that only wraps the given parent form model by passing it to its base.
 */
using Haestad.Idaho.Application;
using Haestad.Framework.Application;

namespace ValroDor.WaterGems.DataLib
{
    public class UnitsParentFormUIModel : IdahoParentFormUIModel
    {
        public UnitsParentFormUIModel(HaestadParentFormModel hpfm)
            : base(hpfm as HaestadParentFormModel)
        {
        }
    }
}

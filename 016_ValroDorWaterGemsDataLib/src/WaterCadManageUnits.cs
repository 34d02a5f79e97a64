/*
 * Builds the application model, parent form model and UI model once per file path. Each ChangeUnit
 * call creates a new hidden UnitsParentForm over the same UI model and starts the application.
 * That form then opens the file, sets the display unit for the dimension, saves and closes.
 */
namespace ValroDor.WaterGems.DataLib
{
    using Haestad.Calculations.Pressure.Domain;
    using Haestad.LicensingFacade;
    using Haestad.Framework.Application;
    using Haestad.Support.Units;
    using System.Windows.Forms;

    public class WaterCadManageUnits
    {
        #region "members"

        private string filePath;
        private UnitsApplicationModel appModel;
        private UnitsParentFormModel parentModel;
        private UnitsParentFormUIModel parentUIModel;

        #endregion

        public WaterCadManageUnits(string filePath)
        {
            this.filePath = filePath;
            // Desktop platform with an empty version string and no arguments.
            appModel = new UnitsApplicationModel(LicensePlatformType.Desktop, "", new object[0]);
            parentModel = new UnitsParentFormModel(appModel);
            parentUIModel = new UnitsParentFormUIModel(parentModel);
        }

        public void ChangeUnit(Dimension dimension, Unit unit)
        {
            UnitsParentForm form = new UnitsParentForm(parentUIModel, filePath, dimension, unit);
            // Starting the application raises ApplicationStarted, which hands the form its
            // application model before its Load handler edits the file.
            form.StartApplication(new Haestad.Framework.Application.ApplicationContextBase(ApplicationMode.Normal, false));
        }
    }
}

// Plain stand-in of the Haestad SDK (the WaterCAD/WaterGEMS/SewerGEMS host program): application models and the
// host's parent form. Opening a file opens the in-memory model registered under its path (DataSourceBase.Register).
using System;
using System.Collections;
using System.Windows.Forms;
using Haestad.Domain;
using Haestad.LicensingFacade;

namespace Haestad.Framework.Application
{
    public enum ApplicationMode { Normal }

    public class ApplicationContextBase
    {
        public ApplicationContextBase(ApplicationMode mode, bool showSplash)
        {
            Mode = mode;
        }

        public ApplicationMode Mode { get; private set; }
    }

    public interface IApplicationModel
    {
        ProjectManager ProjectManager { get; }
    }

    public class ApplicationModelBase : IApplicationModel
    {
        public ApplicationModelBase(LicensePlatformType platformType, string platformVersion, object[] args)
        {
            ProjectManager = new ProjectManager();
        }

        /// <summary>Raised with the application model as sender when a parent form starts the application.</summary>
        public static event EventHandler ApplicationStarted;

        public ProjectManager ProjectManager { get; private set; }

        internal static void OnApplicationStarted(IApplicationModel model)
        {
            var handler = ApplicationStarted;
            if (handler != null) handler(model, EventArgs.Empty);
        }
    }

    public class ProjectManager
    {
        public Project CurrentProject { get; internal set; }
    }

    public class Project
    {
        internal Project(DomainDataSet dataSet)
        {
            NumericPresentationManager = new NumericPresentationManager(dataSet);
        }

        public NumericPresentationManager NumericPresentationManager { get; private set; }
    }

    public class NumericPresentationManager
    {
        private readonly DomainDataSet dataSet;

        internal NumericPresentationManager(DomainDataSet dataSet)
        {
            this.dataSet = dataSet;
        }

        /// <summary>The file's numeric formatters (Haestad.Support.Units.NumericFormatter).</summary>
        public IList Elements()
        {
            return dataSet.NumericFormatters;
        }
    }

    public class HaestadParentFormModel
    {
        public HaestadParentFormModel(IApplicationModel applicationModel)
        {
            ApplicationModel = applicationModel;
        }

        public IApplicationModel ApplicationModel { get; private set; }
    }
}

namespace Haestad.Framework.Windows.Forms.Application
{
    using Haestad.Framework.Application;

    public class HaestadParentFormUIModel
    {
        public HaestadParentFormUIModel(HaestadParentFormModel parentFormModel)
        {
            HaestadParentFormModel = parentFormModel;
        }

        public HaestadParentFormModel HaestadParentFormModel { get; private set; }
    }
}

namespace Haestad.Framework.Windows.Forms.Forms
{
    using Haestad.Framework.Application;

    /// <summary>The host's main window: it opens, saves and closes one model file.</summary>
    public class HaestadParentForm : Form
    {
        protected HelpProvider helpProviderHaestadForm = new HelpProvider();
        private readonly HaestadParentFormModel model;

        public HaestadParentForm(HaestadParentFormModel model)
        {
            this.model = model;
        }

        /// <summary>Announces the application model, then runs this form until it closes.</summary>
        public void StartApplication(ApplicationContextBase context)
        {
            ApplicationModelBase.OnApplicationStarted(model.ApplicationModel);
            System.Windows.Forms.Application.Run(this);
        }

        public void OpenFile(string path)
        {
            model.ApplicationModel.ProjectManager.CurrentProject = new Project(DataSourceBase.Model(path));
        }

        /// <summary>The model is edited in place, so there is nothing left to write.</summary>
        public void SaveCurrentFile()
        {
        }

        public void SaveFormSettings()
        {
        }

        public void HaestadForm_Closed(object sender, FormClosedEventArgs e)
        {
            model.ApplicationModel.ProjectManager.CurrentProject = null;
        }
    }
}

namespace Haestad.Idaho.Application
{
    using Haestad.Framework.Application;
    using Haestad.Framework.Windows.Forms.Application;

    public class IdahoApplicationModel : ApplicationModelBase
    {
        public IdahoApplicationModel(LicensePlatformType platformType, string platformVersion, object[] args)
            : base(platformType, platformVersion, args)
        {
        }
    }

    public class IdahoParentFormModel : HaestadParentFormModel
    {
        public IdahoParentFormModel(IApplicationModel applicationModel) : base(applicationModel)
        {
        }
    }

    public class IdahoParentFormUIModel : HaestadParentFormUIModel
    {
        public IdahoParentFormUIModel(HaestadParentFormModel parentFormModel) : base(parentFormModel)
        {
        }
    }
}

namespace Haestad.Delaware.Application
{
    using Haestad.Framework.Application;

    public class DelawareApplicationModel : ApplicationModelBase
    {
        public DelawareApplicationModel(LicensePlatformType platformType, string platformVersion, object[] args)
            : base(platformType, platformVersion, args)
        {
        }
    }
}

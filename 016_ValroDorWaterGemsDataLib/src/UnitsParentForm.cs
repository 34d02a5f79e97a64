/*
 * Hidden, zero-size parent form that changes one display unit in a model file. On Load it opens
 * the file, sets the display unit on the first numeric formatter whose dimension matches, saves
 * and closes itself. Load reads the application model captured by the static ApplicationStarted
 * handler, so that event must fire before Load. The handler is removed again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Haestad.Domain;
using Haestad.Domain.ModelingObjects;
using Haestad.Domain.ModelingObjects.Water;
using Haestad.Framework.Application;
using Haestad.Support.Support;
using Haestad.Framework.Windows.Forms.Forms;
using Haestad.Framework.Windows.Forms.Application;
using Haestad.LicensingFacade;
using Haestad.Support.Units;
using System.Collections;

namespace ValroDor.WaterGems.DataLib
{
    public class UnitsParentForm : HaestadParentForm
    {
        private UnitsApplicationModel m_appModel;
        public UnitsApplicationModel appModel
        {
            get { return m_appModel; }
            set { m_appModel = value; }
        }

        private string m_filePath;
        private string filePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        private Dimension m_dimension;

        private Dimension dimension
        {
            get { return m_dimension; }
            set { m_dimension = value; }
        }

        private Unit m_unit;

        private Unit unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        /// <summary>
        /// Stores the file, dimension and unit for the Load handler and wires the three event
        /// handlers.
        /// </summary>
        public UnitsParentForm(UnitsParentFormUIModel pfuimb, string filePath, Dimension dimension, Unit unit)
            : base(pfuimb.HaestadParentFormModel)
        {

            InitializeComponent();

            //Form doesn't show - disable it's visibility
            this.Opacity = 0;
            // Together with zero opacity, keeps the form from appearing anywhere while it works.
            this.ShowInTaskbar = false;

            this.filePath = filePath;
            this.dimension = dimension;
            this.unit = unit;

            // A static event keeps a reference to this form until the handler is removed in
            // UnitsParentForm_FormClosed.
            ApplicationModelBase.ApplicationStarted += new EventHandler(DomainApplicationModel_ApplicationStarted);
            this.Load += new EventHandler(UnitsParentForm_Load);
            this.FormClosed += new FormClosedEventHandler(UnitsParentForm_FormClosed);
        }

        #region Form Events

        private void UnitsParentForm_Load(object sender, EventArgs e)
        {
            // Opens the file through the base form; the presentation manager read below belongs to
            // the project it makes current.
            base.OpenFile(filePath);

            IList dimensions = appModel.ProjectManager.CurrentProject.NumericPresentationManager.Elements();
            // Each element is cast to NumericFormatter, so any element of another type throws
            // InvalidCastException.
            foreach (NumericFormatter d in dimensions)
            {
                if (d.Dimension == dimension)
                {
                    // Only the first formatter with an equal dimension is changed. If none
                    // matches, the file is still saved unchanged.
                    d.DisplayUnit = unit;
                    break;
                }
            }            

            // Saving must precede Close, because the form exits right after.
            base.SaveCurrentFile();

            //Close The Form
            this.Close();

        }

        private void UnitsParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // force the save of the normal sized primary windows size/position
            base.SaveFormSettings();

            // Removal works with a new delegate instance because delegates compare equal by target
            // and method.
            ApplicationModelBase.ApplicationStarted -= new EventHandler(DomainApplicationModel_ApplicationStarted);
            base.HaestadForm_Closed(sender, e);
        }

        private void DomainApplicationModel_ApplicationStarted(object sender, EventArgs e)
        {
            // save the application model
            appModel = sender as UnitsApplicationModel;
        }

        #endregion

        #region generated code

        /// <summary>
        /// Gives the form no client area and turns off help display.
        /// </summary>
        private void InitializeComponent()
        {
            this.ClientSize = new Size(0, 0);
            this.Name = "UnitsParentForm";

            helpProviderHaestadForm.SetShowHelp(this, false);

            this.ResumeLayout(false);
        }

        #endregion
    }
}

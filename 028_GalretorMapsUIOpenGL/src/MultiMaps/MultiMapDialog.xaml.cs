/*
 * Lets the user change a multi-map configuration without touching it until OK. EditConfiguration
 * copies five fields into a new object that the bindings edit. Return copies them back only on a
 * true result, then raises DialogResult for the host. EditConfiguration must run before Return for
 * a true result to write anything back.
 */
using System;
using System.Windows.Controls;
using Galretor.Controls.Utilities;

namespace Galretor.Maps.UI.OpenGL.MultiMaps
{
    /// <summary>
    /// Edits a multi-map configuration on a copy; OK writes the copy back into the given configuration.
    /// </summary>
    public partial class MultiMapDialog : UserControl, IDialog
    {
        private MultiMapConfig config;
        private MultiMapConfig edited;

        public MultiMapDialog()
        {
            InitializeComponent();
        }

        public void EditConfiguration(MultiMapConfig config)
        {
            this.config = config;
            // The bindings work on this copy, so cancelling leaves the caller's configuration as
            // it was.
            edited = new MultiMapConfig
            {
                RealTime = config.RealTime,
                Hindcast = config.Hindcast,
                StartDate = config.StartDate,
                NumberOfImages = config.NumberOfImages,
                Step = config.Step
            };
            DataContext = edited;
        }

        public event Action<bool> DialogResult;

        public void Return(bool result)
        {
            // A false result, or Return before EditConfiguration, writes nothing back; the event
            // is still raised.
            if (result && config != null)
            {
                config.RealTime = edited.RealTime;
                config.Hindcast = edited.Hindcast;
                config.StartDate = edited.StartDate;
                config.NumberOfImages = edited.NumberOfImages;
                config.Step = edited.Step;
            }
            if (DialogResult != null)
                DialogResult(result);
        }
    }
}

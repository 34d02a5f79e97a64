/*
 * Code-behind for a toolbar that passes UI events to the IViewModel held in its DataContext.
 * Releasing the time slider refreshes and runs the view model's time update command, picking a
 * background hands the chosen item to the background selector and confirms it, and Help opens an
 * about window bound to the same view model. Each handler reads DataContext with an "as" cast, so
 * it relies on the DataContext being an IViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Galretor.Maps.Base;
using Galretor.Maps.Base.Layers;

using ValroDor.Controls.WPF.EmissionSimulation.PopUps;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// Interaction logic for MainToolBar.xaml
    /// </summary>
    public partial class MainToolBar : UserControl
    {
        public MainToolBar()
        {
            InitializeComponent();
        }

        private void TimeSlider_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            IViewModel vm = this.DataContext as IViewModel;
            // Hooked to mouse-up rather than to value changes, so the update runs once when the
            // drag ends; the can-execute state is refreshed before Execute.
            vm.TimeSliderUpdateCommand.RaiseCanExecuteChanged();
            vm.TimeSliderUpdateCommand.Execute(null);
        }

        /// <summary>
        /// A background chosen in the drop-down is accepted in the view model's background selector, whose
        /// result handler changes the map's background.
        /// </summary>
        private void OnBackgroundClick(object sender, RoutedEventArgs e)
        {
            IViewModel vm = this.DataContext as IViewModel;
            // The clicked menu item's DataContext is taken to be a MapBackGroundTypeContainer; any
            // other type makes this cast throw.
            vm.BackgroundSelector.SelectedBackGround = (ValroDor.Controls.WPF.Maps.MapBackGroundTypeContainer)((FrameworkElement)e.OriginalSource).DataContext;
            vm.BackgroundSelector.Ok.Execute(null);
        }

        private void OnHelpClick(object sender, RoutedEventArgs e)
        {

            IViewModel vm = this.DataContext as IViewModel;

            PopUps.HelpAbout hpg = new PopUps.HelpAbout();
            hpg.DataContext = vm;
            // Show opens the window modelessly, so the toolbar stays usable while help is open.
            hpg.Show();
        }
    }


}

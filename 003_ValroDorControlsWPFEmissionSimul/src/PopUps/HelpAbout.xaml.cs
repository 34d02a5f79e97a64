/*
 * When the About pop-up loads, reads Product from the view model in DataContext, shows only the
 * tab for that product and selects it, collapsing the other two tabs.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ValroDor.Controls.WPF.EmissionSimulation.PopUps
{
    /// <summary>
    /// Interaction logic for HelpAbout.xaml
    /// </summary>
    public partial class HelpAbout
    {
        public HelpAbout()
        {
            InitializeComponent();
            this.Loaded += HelpAbout_Loaded;

        }

        void HelpAbout_Loaded(object sender, RoutedEventArgs e)
        {
            // DataContext must hold an IViewModel by the time the pop-up loads; otherwise model is
            // null when Product is read.
            IViewModel model = this.DataContext as IViewModel;
            // The match is exact and case-sensitive; any other Product, including null, falls
            // through to ValrodorTab.
            if ("Garsaza".Equals(model.Product))
            {
                // Collapsed, unlike Hidden, gives up the header's space, so only one header
                // appears. Setting IsSelected makes that tab's content the one displayed.
                GarsazaTab.Visibility = Visibility.Visible;
                IxtelorTab.Visibility = Visibility.Collapsed;
                ValrodorTab.Visibility = Visibility.Collapsed;
                GarsazaTab.IsSelected = true;
            }
            else
                if ("Ixtelor".Equals(model.Product))
                {
                    GarsazaTab.Visibility = Visibility.Collapsed;
                    IxtelorTab.Visibility = Visibility.Visible;
                    ValrodorTab.Visibility = Visibility.Collapsed;
                    IxtelorTab.IsSelected = true;
                }
                else
                {
                    GarsazaTab.Visibility = Visibility.Collapsed;
                    IxtelorTab.Visibility = Visibility.Collapsed;
                    ValrodorTab.Visibility = Visibility.Visible;
                    ValrodorTab.IsSelected = true;
                }
        }

    }
}

/*
 * Hosts the ColorDialog XAML layout; the code-behind only loads that markup and adds no logic of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// Interaction logic for ColorDialog.xaml
    /// </summary>
    public partial class ColorDialog : UserControl
    {
        public ColorDialog()
        {
            InitializeComponent();
        }
    }
}

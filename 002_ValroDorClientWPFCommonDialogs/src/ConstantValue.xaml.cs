/*
 * WPF user control code-behind whose only logic is loading its XAML layout at construction.
 */
using System.Windows.Controls;
using ValroDor.RiskManagement.Domain;
using System.Windows;
using ValroDor.Client.WPF;

namespace ValroDor.Client.WPF.CommonDialogs
{
    /// <summary>
    /// Interaction logic for ConstantValue.xaml
    /// </summary>
    public partial class ConstantValue : UserControl
    {
        public ConstantValue()
        {
            // Named XAML elements stay null until this call runs.
            InitializeComponent();
        }
    }
}

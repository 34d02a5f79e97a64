/*
 * Only loads the TimeStepEditor XAML layout, adding no handlers or state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ValroDor.Controls.WPF.Maps
{
    public partial class TimeStepEditor : UserControl
    {
        public TimeStepEditor()
        {
            InitializeComponent();
        }


    }
}

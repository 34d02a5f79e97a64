/*
 * Window deriving from AnimatedWindow; its constructor only loads the XAML-defined content and
 * adds no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace Galretor.Controls.WPF {
    /// <summary>
    /// Interaction logic for AnimatedWindpowTest.xaml
    /// </summary>
    public partial class AnimatedWindpowTest : AnimatedWindow {
        public AnimatedWindpowTest() {
            InitializeComponent();   
        }
    }
}

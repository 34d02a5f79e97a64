/*
 * Code-behind for a clock overlay user control that takes part in canvas placement through
 * IHaveCanvasPosition, with its start position fixed in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
namespace Galretor.Maps.UI.OpenGL
{
    /// <summary>
    /// Interaction logic for DisplayClock.xaml
    /// </summary>
    public partial class DisplayClock : UserControl, IHaveCanvasPosition
    {
        public DisplayClock()
        {
            // InitializeComponent runs first so that the markup elements exist. The control then
            // starts at canvas position (1, 90), and its canvas width and height stay 0 until set.
            InitializeComponent();
            InitialcanvasPositionX = 1;
            InitialcanvasPositionY = 90;
        }
        #region give canvas position implementation
        public double CanvasWidth { get; set; }
        public double CanvasHeight { get; set; }
        public double InitialcanvasPositionX { get; set; }
        public double InitialcanvasPositionY { get; set; }
        #endregion

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
        }
    }
}

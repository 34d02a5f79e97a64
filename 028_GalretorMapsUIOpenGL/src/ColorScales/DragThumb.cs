/*
 * A thumb that moves the nearest enclosing UserControl on its Canvas by each drag step, so a
 * legend can be dragged around the overlay.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Galretor.Maps.UI.OpenGL.ColorScales
{
    /// <summary>
    /// A grip on a legend: dragging it moves the UserControl that holds it across the overlay canvas.
    /// </summary>
    public class DragThumb : Thumb
    {
        public DragThumb()
        {
            Height = 8;
            Cursor = System.Windows.Input.Cursors.SizeAll;
            DragDelta += dragDelta;
        }

        void dragDelta(object sender, DragDeltaEventArgs e)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(this);
            // Walks up the visual tree to the first UserControl; if there is none, the drag does
            // nothing.
            while (parent != null && !(parent is UserControl))
                parent = VisualTreeHelper.GetParent(parent);
            UserControl owner = parent as UserControl;
            if (owner == null)
                return;
            // Canvas.GetLeft and GetTop return NaN when the position was never set, so that case
            // starts from 0.
            double left = Canvas.GetLeft(owner), top = Canvas.GetTop(owner);
            Canvas.SetLeft(owner, (double.IsNaN(left) ? 0 : left) + e.HorizontalChange);
            Canvas.SetTop(owner, (double.IsNaN(top) ? 0 : top) + e.VerticalChange);
        }
    }
}

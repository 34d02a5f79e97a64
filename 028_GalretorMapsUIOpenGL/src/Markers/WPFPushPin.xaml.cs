/*
 * A WPF push-pin marker that carries a real X/Y position and a layer id and name, and binds to
 * itself as DataContext so SelectionColor changes reach its bindings. The color starts orange and
 * turns red on mouse up. Hovering shows a delete button, and pressing it raises RemoveMe with the
 * pin, leaving removal to whoever listens. Mouse down raises ShowRunPopup with true before the
 * base handling.
 */
using System;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using Galretor.Controls.Utilities;
using System.ComponentModel;

namespace Galretor.Maps.UI.OpenGL.Markers
{
    /// <summary>
    /// Interaction logic for WPFPushPin.xaml
    /// </summary>
    public partial class WPFPushPin : UserControl, IHaveCanvasCoordinate, INotifyPropertyChanged, IRemoveFromCanvas
    {
        public event Action<bool> ShowRunPopup;
        /// <summary>
        /// Plain stored coordinates with no change notification; nothing in this control reads
        /// them.
        /// </summary>
        double realX, realY;
        public double RealX
        {
            get { return realX; }
            set { realX = value; }
        }
        public double RealY
        {
            get { return realY; }
            set { realY = value; }
        }
        int layerid;
        public int LayerID
        {
            get { return layerid; }
            set { layerid = value; }
        }
        string layerName;
        public string LayerName
        {
            get { return layerName; }
            set { layerName = value; }
        }

        Color selectionColor;
        public Color SelectionColor
        {
            get { return selectionColor; }
            set { 
                if (selectionColor != value)
                {
                    selectionColor = value;
                    OnPropertyChanged("SelectionColor");
                }
            }
        }
        public WPFPushPin()
            : base()
        {
            InitializeComponent();
            // Orange is the starting color; SelectionColor raises PropertyChanged only when the
            // value actually changes.
            SelectionColor = Colors.Orange;
            this.DataContext = this;
        }
        protected override void OnMouseUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            // Sets red without calling the base handler, and nothing in this control sets it back
            // to orange.
            SelectionColor = Colors.Red;
        }
        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            DeleteBtn.Visibility = System.Windows.Visibility.Visible;

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            // Hidden rather than Collapsed keeps the button's layout space, so the pin does not
            // shift on hover.
            DeleteBtn.Visibility = System.Windows.Visibility.Hidden;

            base.OnMouseLeave(e);
        }

        private void DeleteMe(object sender, RoutedEventArgs e)
        {
            // With no RemoveMe subscriber, the click does nothing.
            if (RemoveMe != null)
                RemoveMe(this);
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            // Always passes true; with no subscriber there is no effect.
            if (ShowRunPopup != null)
                ShowRunPopup(true);

            base.OnMouseDown(e);
        }
        public event Action<UserControl> RemoveMe;
    }
}

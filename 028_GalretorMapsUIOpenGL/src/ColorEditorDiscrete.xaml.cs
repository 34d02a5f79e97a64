/*
 * Lets the user edit a discrete color scale. EditScale loads the value and color pairs of a
 * ColorScales into an observable list of ColorIntervalEditor rows, plus a separate above-max
 * entry, and the control is its own binding source. Clicking a row's swatch or the above-max
 * swatch toggles one shared color popup, and the flag set by that click decides which entry
 * receives the picked color. OK copies the rows into Values, Colors and AboveMaxColors and raises
 * DialogResult(true), Cancel raises false, and GetFinalScale builds a new ColorScales from the
 * current rows. EditScale has to run first, because these read AboveMax.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using Microsoft.Practices.Composite.Wpf.Commands;
using Galretor.Controls.Utilities;
using System.ComponentModel;
using Galretor.Maps.Base.Colors;
using System.Windows.Media.Effects;

namespace Galretor.Maps.UI.OpenGL
{
    /// <summary>
    /// Interaction logic for ColorEditorDiscrete.xaml
    /// </summary>
    public partial class ColorEditorDiscrete : UserControl, IDialog, INotifyPropertyChanged
    {
        #region Private fields
        /// <summary>
        /// Set by whichever swatch click opened the popup: true sends the next picked color to
        /// AboveMax, false sends it to the grid's selected row.
        /// </summary>
        bool editingAboveMax;
        #endregion

        #region Public properties
        public ObservableCollection<ColorIntervalEditor> Intervals { get; set; }
        public double[] Values { get; private set; }
        public System.Drawing.Color[] Colors { get; private set; }
        public System.Drawing.Color AboveMaxColors { get; private set; }
        public ColorIntervalEditor AboveMax { get; set; }
        public bool Loading { get; private set; }
        public DelegateCommand<object> RemoveInterval { get; private set; }
        #endregion

        #region Construtors
        public ColorEditorDiscrete()
        {
            InitializeComponent();
            this.Intervals = new ObservableCollection<ColorIntervalEditor>();
            this.RemoveInterval = new DelegateCommand<object>(this.removeInterval);
            // Makes the control itself the binding source, so Intervals, AboveMax and
            // RemoveInterval can be bound by path.
            this.DataContext = this;
        }
        #endregion

        #region Public methods
        public void EditScale(Galretor.Maps.Base.Colors.ColorScales colorScales)
        {
            this.Intervals.Clear();
            // Pairs colorScales.Values[i] with Colors[i] by index, giving one row per value in the
            // same order.
            for (int i = 0; i < colorScales.Values.Count(); i++)
                this.Intervals.Add(new ColorIntervalEditor(colorScales.Values[i], colorScales.Colors[i]));
            // The above-max entry has no threshold of its own, so its Value is 0 and only its
            // color is read later.
            this.AboveMax = new ColorIntervalEditor(0, colorScales.AboveMaxColor);
            // AboveMax is replaced by a new object, so bindings must be told; Intervals needs no
            // notice because the same collection is cleared and refilled.
            this.OnPropertyChanged("AboveMax");
        }

        void removeInterval(object obj)
        {
            // Command parameters that are not rows, null included, are ignored.
            if (obj is ColorIntervalEditor)
                this.Intervals.Remove((ColorIntervalEditor)obj);
        }

        public Galretor.Maps.Base.Colors.ColorScales GetFinalScale()
        {
            // Both arrays keep row order, so index i of Values and Colors still belongs to the
            // same interval.
            this.Values = this.Intervals.Select(p => p.Value).ToArray();
            this.Colors = this.Intervals.Select(p => p.GdiColor).ToArray();
            this.AboveMaxColors = this.AboveMax.GdiColor;

            return new Galretor.Maps.Base.Colors.ColorScales(this.Colors, this.Values) { AboveMaxColor = this.AboveMaxColors };
        }
        #endregion

        #region Events
        public event Action<bool> DialogResult;
        public void Return(bool result)
        {
            
        }
        private void Rectangle_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.editingAboveMax = false;
            // Walks up from the clicked Border to its enclosing DataGridCell so the popup is
            // anchored beside that cell.
            DataGridCell parent = (DataGridCell)this.findAncestor(typeof(DataGridCell), (Border)e.OriginalSource);
            this.ColorPopup.PlacementTarget = parent;
            this.ColorPopup.StaysOpen = false;
            // Toggling lets a second click on the same swatch close the popup, and StaysOpen false
            // closes it on a click elsewhere.
            this.ColorPopup.IsOpen = !this.ColorPopup.IsOpen;
        }

        private void RectangleAbove_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.editingAboveMax = true;
            this.ColorPopup.PlacementTarget = this.AboveMaxRect;
            this.ColorPopup.StaysOpen = false;
            this.ColorPopup.IsOpen = !this.ColorPopup.IsOpen;
        }

        private void ColorPicker_SelectedColorChanged(System.Windows.Media.Color obj)
        {
            if (this.editingAboveMax)
                this.AboveMax.Color = obj;
            else
                ((ColorIntervalEditor)this.datagrid.SelectedItem).Color = obj;
            this.ColorPopup.IsOpen = false;
        }

        #endregion

        #region INotifyPropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns the nearest element of ancestorType, starting with visual itself, or null once
        /// the top of the visual tree is passed without a match.
        /// </summary>
        private FrameworkElement findAncestor(Type ancestorType, Visual visual)
        {
            while (visual != null && !ancestorType.IsInstanceOfType(visual))
            {
                visual = (Visual)VisualTreeHelper.GetParent(visual);
            }
            return visual as FrameworkElement;
        }
        #endregion
        #region Events

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Same snapshot as GetFinalScale, left in the public properties for the DialogResult
            // handler to read.
            this.Values = this.Intervals.Select(p => p.Value).ToArray();
            this.Colors = this.Intervals.Select(p => p.GdiColor).ToArray();
            this.AboveMaxColors = this.AboveMax.GdiColor;

            if (this.DialogResult != null)
                this.DialogResult(true);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel leaves Values, Colors and AboveMaxColors as they were.
            if (this.DialogResult != null)
                this.DialogResult(false);
        }
        #endregion



    }
}

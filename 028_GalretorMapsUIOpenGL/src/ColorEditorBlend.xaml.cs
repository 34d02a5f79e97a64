/*
 * A WPF control that edits a ColorBlend: it mirrors the blend's below-min and above-max colors
 * into bindable properties, lets the user pick one of the dispenser's existing blends, and opens
 * one shared color popup for either out-of-range color. The control is its own DataContext, and
 * changes to the blend, the selection and both colors are reported through PropertyChanged.
 * Callers hand a blend in through EditBlend; after that, the two color properties and the selected
 * blend write their changes straight into that blend object. The popup handlers record which of
 * the two colors the picker's next choice goes to.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using Galretor.Controls.WPF;
using Galretor.Maps.Base.Colors;

using System.Collections.ObjectModel;
using System.Linq;
using ColorPicker = Galretor.Controls.WPF.ColorPicker;

namespace Galretor.Maps.UI.OpenGL
{
    /// <summary>
    /// Interaction logic for ColorEditorBlend.xaml
    /// </summary>
    public partial class ColorEditorBlend : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Blend being edited; it stays null until Blend or EditBlend assigns it, and the color
        /// setters check for that.
        /// </summary>
        ColorBlend blend;
        public ColorBlend Blend
        {
            get
            {
                return blend;
            }
            set
            {
                if (blend != value)
                {
                    blend = value;
                    // Pushing the blend's colors through the properties refreshes the bound
                    // swatches, and the setters find equal values in Blend so they do not write
                    // them back.
                    BelowMinColor = blend.BelowMinColor;
                    AboveMaxColor = blend.AboveMaxColor;
                    OnPropertyChanged("Blend");
                }
            }
        }
        /// <summary>
        /// Set once in the constructor from ColorBlendDispenser.Current; the setter raises no
        /// change notification.
        /// </summary>
        private ObservableCollection<ColorBlend> existingBlends;
        public ObservableCollection<ColorBlend> ExistingBlends
        {
            get { return existingBlends; }
            set { existingBlends = value; }
        }

        ColorBlend selectedBlend;
        public ColorBlend SelectedBlend
        {
            get { return selectedBlend; }
            set
            {
                if (selectedBlend != value)
                {
                    selectedBlend = value;

                    // Choosing a preset overwrites the edited blend's name, colors and positions
                    // with the preset's, while the edited blend's own out-of-range colors are
                    // kept.
                    Blend.Name = selectedBlend.Name;
                    Blend.Colors = selectedBlend.Colors;
                    Blend.Positions = selectedBlend.Positions;

                    OnPropertyChanged("SelectedBlend");
                }
            }
        }
        bool editingAboveMax;
        bool editingBelowMin;
        System.Drawing.Color belowMinColor;
        public System.Drawing.Color BelowMinColor
        {
            get { return belowMinColor; }
            set
            {
                if (belowMinColor != value)
                {
                    // Writes into the edited blend only when one is set and differs, so values
                    // arriving from the Blend setter are not written back.
                    if (Blend != null && Blend.BelowMinColor != value)
                        Blend.BelowMinColor = value;

                    belowMinColor = value;
                    OnPropertyChanged("BelowMinColor");
                }
            }
        }
        System.Drawing.Color aboveMaxColor;
        public System.Drawing.Color AboveMaxColor
        {
            get { return aboveMaxColor; }
            set
            {
                if (aboveMaxColor != value)
                {
                    if (Blend != null && Blend.AboveMaxColor != value)
                        Blend.AboveMaxColor = value;

                    aboveMaxColor = value;
                    OnPropertyChanged("AboveMaxColor");
                }
            }
        }
        public ColorEditorBlend()
        {
            InitializeComponent();
            this.DataContext = this;
            ExistingBlends = ColorBlendDispenser.Current.Blends;
        }
        public void EditBlend(ColorBlend blend)
        {
            Blend = blend;

            // Matching is by name: the first existing blend with the same name becomes the
            // selection, and with no match the previous selection is left as it was.
            var currentBlends = ExistingBlends.Where(p => p.Name == blend.Name);
            if (currentBlends.Count() > 0)
            {
                // Setting the field instead of SelectedBlend updates the shown selection without
                // copying the preset's name, colors and positions over the blend just handed in.
                selectedBlend = currentBlends.First();
                OnPropertyChanged("SelectedBlend");
            }
        }
        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        private void AboveMaxClick(object sender, MouseButtonEventArgs e)
        {
            // Clicking the same swatch while the popup is open closes it and clears the flag;
            // StaysOpen false lets a click outside close it too.
            ColorPopup.PlacementTarget = AbomeMaxBorderBorder;
            ColorPopup.StaysOpen = false;
            ColorPopup.IsOpen = !ColorPopup.IsOpen;
            editingAboveMax = ColorPopup.IsOpen;
            editingBelowMin = false;
        }

        private void BelowMinClick(object sender, MouseButtonEventArgs e)
        {
            ColorPopup.PlacementTarget = BelowMinColorBorder;
            ColorPopup.StaysOpen = false;
            ColorPopup.IsOpen = !ColorPopup.IsOpen;
            editingBelowMin = ColorPopup.IsOpen;
            editingAboveMax = false;
        }

        /// <summary>
        /// The picked WPF color is converted channel for channel into a System.Drawing.Color for
        /// whichever swatch opened the popup, and with neither flag set the choice is dropped. The
        /// popup then closes and both flags reset.
        /// </summary>
        private void ColorPicker_SelectedColorChanged(Color obj)
        {
            if (editingAboveMax)
                AboveMaxColor = System.Drawing.Color.FromArgb(obj.A, obj.R, obj.G, obj.B);
            else if (editingBelowMin)
                BelowMinColor = System.Drawing.Color.FromArgb(obj.A, obj.R, obj.G, obj.B);

            ColorPopup.IsOpen = false;
            editingAboveMax = false;
            editingBelowMin = false;
        }
    }
}

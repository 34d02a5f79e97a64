/*
 * Holds one row of a discrete color scale: a threshold Value and its color, stored both as a
 * System.Drawing color and as a WPF color. Each color setter stores its input and rebuilds the
 * other form from the same four ARGB channels, so the two forms stay equal. Only the Color setter
 * raises PropertyChanged; setting GdiColor or Value raises nothing.
 */
using System.ComponentModel;
using System.Windows.Media;
using Galretor.Maps.Base.Colors;
using System.Windows;

namespace Galretor.Maps.UI.OpenGL
{
    public class ColorIntervalEditor : INotifyPropertyChanged
    {
        #region Private fields
        private System.Drawing.Color gdiColor;
        private System.Windows.Media.Color color;
        #endregion

        #region Public properties
        public System.Drawing.Color GdiColor
        {
            get
            {
                return gdiColor;
            }

            set
            {
                gdiColor = value;
                // Copies A, R, G and B unchanged, so opaque red (255, 255, 0, 0) becomes the same
                // WPF color.
                this.color = System.Windows.Media.Color.FromArgb(this.gdiColor.A, this.gdiColor.R, this.gdiColor.G, this.gdiColor.B);
            }
        }

        public System.Windows.Media.Color Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
                // The WPF channels are bytes, so each int passed here is within 0 to 255.
                this.gdiColor = System.Drawing.Color.FromArgb((int)this.color.A, (int)this.color.R, (int)this.color.G, (int)this.color.B);
                this.OnPropertyChanged("Color");
            }
        }

        public double Value { get; set; }

        #endregion

        #region Construtors
        public ColorIntervalEditor()
        {

        }

        public ColorIntervalEditor(double value, System.Drawing.Color color)
        {
            this.Value = value;
            // Going through the GdiColor setter fills both color forms without raising a change
            // event.
            this.GdiColor = color;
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

    }
}

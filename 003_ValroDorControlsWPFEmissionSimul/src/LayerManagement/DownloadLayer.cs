/*
 * Holds bindable state for one downloadable map layer: its identifying strings, the ILayer itself
 * and a category, plus progress, visibility, loading and availability values that raise
 * PropertyChanged so bound WPF views refresh. ProgressBarValue, DownloadVisibility and Loading
 * notify only when the value really changes, while IsAvailable notifies on every assignment. Name,
 * LayerID, Key, Layer and Category raise no notification, so a view bound to them will not see
 * later changes.
 */
using Galretor.Maps.Base.Layers;
using System;
using System.ComponentModel;
using System.Windows;

namespace ValroDor.Controls.WPF.EmissionSimulation.LayerManagement
{
    public class DownloadLayer : INotifyPropertyChanged
    {
        #region Properties

        public string Name { get; set; }
        public string LayerID { get; set; }
        public string Key { get; set; }

        private ILayer _Layer;

        /// <summary>
        /// Plain wrapper over the backing field, with no change notification.
        /// </summary>
        public ILayer Layer
        {
            get { return _Layer; }
            set { _Layer = value; }
        }

        /// <summary>
        /// Starts at 0.0 until a download reports progress.
        /// </summary>
        private double progressBarValue = 0.0;

        public double ProgressBarValue
        {
            get { return progressBarValue; }
            set
            {
                if (progressBarValue != value)
                {
                    progressBarValue = value;
                    this.OnPropertyChanged("ProgressBarValue");
                }
            }
        }

        /// <summary>
        /// Starts Hidden, so the download indicator is not shown until something sets it visible.
        /// </summary>
        [field: NonSerialized]
        private Visibility downloadVisibility = Visibility.Hidden;

        public Visibility DownloadVisibility
        {
            get { return downloadVisibility; }
            set
            {
                if (downloadVisibility != value)
                {
                    downloadVisibility = value;
                    this.OnPropertyChanged("DownloadVisibility");
                }
            }
        }

        private bool loading = false;

        public bool Loading
        {
            get { return loading; }
            set
            {
                if (loading != value)
                {
                    loading = value;
                    this.OnPropertyChanged("Loading");
                }
            }
        }

        private bool isAvailable;
        /// <summary>
        /// Unlike the other notifying properties, this one has no equality check, so assigning the
        /// same value still raises PropertyChanged.
        /// </summary>
        public bool IsAvailable
        {
            get { return isAvailable; }
            set
            {
                isAvailable = value;
                OnPropertyChanged("IsAvailable");
            }
        }

        private string _category;
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        #endregion

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// PropertyChanged starts as an empty delegate, so it is never null here and needs no null
        /// check before being invoked.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Edits the name, description and shared flag of a map view shown with a thumbnail, and reports
 * the outcome through DialogResult. A SetView overload must be called first. It fills CurrentView,
 * either empty or copied from an existing view, and raises change notices so the bindings refresh.
 * Save stays disabled while ViewName is empty; running it raises DialogResult(true), and Cancel
 * raises DialogResult(false).
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;
using ValroDor.Security.Domain;
using Galretor.Controls.Utilities;
using Microsoft.Practices.Composite.Wpf.Commands;

namespace ValroDor.Controls.WPF.Maps
{
    public partial class CreateView : IDialog, INotifyPropertyChanged
    {
        #region fields
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged; 
        bool shared;
        ValroDor.Security.Domain.MapView currentView;
        BitmapSource imageTumb;
        DelegateCommand<object> _save;
        #endregion

        #region commands
        public ValroDor.Security.Domain.MapView CurrentView { get { return currentView; } set { currentView = value; } }
        /// <summary>
        /// Writes straight into CurrentView, so SetView must have run. Each change re-queries
        /// canSave, so Save's enabled state follows the typed text.
        /// </summary>
        public string ViewName { get { return CurrentView == null ? string.Empty : CurrentView.Name; } set { if (value != CurrentView.Name) { CurrentView.Name = value; Save.RaiseCanExecuteChanged(); } } }
        public string ViewDescription { get { return CurrentView == null ? string.Empty : CurrentView.Description; } set { if (value != CurrentView.Description) { CurrentView.Description = value; } } }
        /// <summary>
        /// Held in this field only; it is never copied into CurrentView.
        /// </summary>
        public bool Shared { get { return shared; } set { shared = value; } }
        public BitmapSource ImageTumb { get { return imageTumb; } set { imageTumb = value; } }
        public DelegateCommand<Object> Save { get { return _save; } private set { _save = value; } }
    
        #endregion

        public CreateView()
        {
            InitializeComponent();
            // Save can run only when canSave says so; the ViewName setter asks it to re-check.
            Save = new DelegateCommand<object>(save, canSave);
            DataContext = this;
        }

        public void SetView(BitmapSource tumb)
        {
            ImageTumb = tumb;
            CurrentView = new ValroDor.Security.Domain.MapView();
            OnPropertyChanged("CurrentView");
            OnPropertyChanged("ImageTumb");
        }
        /// <summary>
        /// Builds a new MapView from the Id, Name and Description of oldView. Edits made in the
        /// dialog therefore change the copy, and oldView keeps its values.
        /// </summary>
        public void SetView(ValroDor.Security.Domain.MapView oldView, BitmapSource tumb)
        {
            ImageTumb = tumb;
            CurrentView = new ValroDor.Security.Domain.MapView();
            CurrentView.Id = oldView.Id;
            CurrentView.Name = oldView.Name;
            CurrentView.Description = oldView.Description;
            Shared = oldView.Shared;            
            OnPropertyChanged("ImageTumb");
            OnPropertyChanged("ViewName");
            OnPropertyChanged("ViewDescription");
            OnPropertyChanged("Shared");            
        }
        private void save(object obj)
        {
            dialogResults(true); 
        }

        /// <summary>
        /// A null or empty name gives false, so a fresh view from the single-argument SetView
        /// cannot be saved until a name is typed.
        /// </summary>
        private bool canSave(object obj)
        {
            return !String.IsNullOrEmpty(ViewName);
        }
        
        
     
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            dialogResults(false);
        }
        
        private void dialogResults(bool value)
        {
            if (DialogResult != null)
                DialogResult(value);
        }

        #region IDialog implementation

        public event Action<bool> DialogResult;


        public void Return(bool result)
        {
            
        }

        #endregion     
             

        #region PropertyChanged
        
       
        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}

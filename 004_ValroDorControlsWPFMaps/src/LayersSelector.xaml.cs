/*
 * Switches its content between a multiple-structure selector and a single-structure selector
 * whenever the bound LayerSelectorModel raises SwitchContent. It subscribes each time the
 * DataContext changes to such a model, and Dispose removes that handler from the current model. OK
 * and Cancel report true or false through DialogResult.
 */
using System;
using System.Windows;
using Galretor.Controls.Utilities;

namespace ValroDor.Controls.WPF.Maps
{
    public partial class LayersSelector : IDialog,IDisposable
    {
        public LayersSelector()
        {
           
            InitializeComponent();
            DataContextChanged += new DependencyPropertyChangedEventHandler(LayersSelector_DataContextChanged);
        }

        void LayersSelector_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(DataContext is LayerSelectorModel )
                ((LayerSelectorModel)DataContext).SwitchContent += new Action<int>(LayersSelector_SwitchContent);
        }

        /// <summary>
        /// A value of 0 shows the multiple selector and 1 shows the single one; any other value
        /// leaves the content as it is. The check skips reassigning content that is already shown.
        /// </summary>
        void LayersSelector_SwitchContent(int obj)
        {
            if(obj == 0)
            {
                if (mainTransition.Content != multipleStructureSelector)
                    mainTransition.Content = multipleStructureSelector;
            }
            else if(obj == 1)
            {
                if (mainTransition.Content != singleStructureSelector)
                    mainTransition.Content = singleStructureSelector;
            }
        }

        public event Action<bool> DialogResult;

        public void Return(bool result)
        {
            
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            returnDialog(true);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            returnDialog(false);
        }

        private void returnDialog(bool result)
        {
            if (DialogResult != null)
                DialogResult(result);
        }

        public void Dispose()
        {
            // A new delegate for the same method and target compares equal to the one added on
            // DataContext change, so this removes that handler.
            if (DataContext is LayerSelectorModel)
                ((LayerSelectorModel)DataContext).SwitchContent -= new Action<int>(LayersSelector_SwitchContent);
        }
    }
}

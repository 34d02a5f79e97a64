/*
 * Declares a delegate type, nested in IViewModel, for methods taking no arguments and returning
 * nothing.
 */
using System.ComponentModel;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public partial class IViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Outside code must name it IViewModel.MethodInvoker because it is nested.
        /// </summary>
        public delegate void MethodInvoker();
    }
}

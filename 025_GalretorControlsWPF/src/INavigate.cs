using System;
using Microsoft.Practices.Composite.Wpf.Commands;
using System.Windows;

namespace Galretor.Controls.WPF
{
    /// <summary>
    /// Interface to implement navigation views state and actions
    /// uin a container
    /// </summary>
    public interface INavigate : Galretor.Controls.Utilities.IDialog
    {
        /// <summary>
        /// Gets a value indicating if PreviousButton should be displayed
        /// </summary>
        Visibility PreviousVisibility { get; }

        /// <summary>
        /// Gets a value indicating if NextButton should be displayed
        /// </summary>
        Visibility NextVisibility { get; }

        /// <summary>
        /// Gets a value indicating if FinishButton should be displayed
        /// </summary>
        Visibility FinishVisibility { get; }

        /// <summary>
        /// This contract sets no range for the int argument. The commands below are Composite
        /// Application Library DelegateCommands, so their enabled state refreshes only when the
        /// implementer calls RaiseCanExecuteChanged.
        /// </summary>
        event Action<int> SwitchGadget;

        /// <summary>
        /// Gets a command for NextButton
        /// </summary>
        DelegateCommand<object> MoveNext { get; }

        /// <summary>
        /// Gets a command for PreviousButton
        /// </summary>
        DelegateCommand<object> MoveBack { get; }

        /// <summary>
        /// Gets a command for FinishButton
        /// </summary>
        DelegateCommand<object> Finish { get; }

        /// <summary>
        /// Gets a command for CancelButton
        /// </summary>
        DelegateCommand<object> Cancel { get; }
    }
}

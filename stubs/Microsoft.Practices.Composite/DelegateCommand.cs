// Small working replacement of the Composite Application Library's DelegateCommand<T>:
// Execute runs the given action, CanExecute asks the optional predicate (true without one),
// RaiseCanExecuteChanged tells the bound controls to ask again.
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Composite.Wpf.Commands
{
    public class DelegateCommand<T> : ICommand
    {
        readonly Action<T> executeMethod;
        readonly Func<T, bool> canExecuteMethod;

        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, null)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            if (executeMethod == null)
                throw new ArgumentNullException("executeMethod");
            this.executeMethod = executeMethod;
            this.canExecuteMethod = canExecuteMethod;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(T parameter)
        {
            return canExecuteMethod == null || canExecuteMethod(parameter);
        }

        public void Execute(T parameter)
        {
            executeMethod(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            EventHandler handler = CanExecuteChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute((T)parameter);
        }

        void ICommand.Execute(object parameter)
        {
            Execute((T)parameter);
        }
    }
}

namespace Microsoft.Practices.Composite.Presentation.Commands
{
    /// <summary>
    /// The later home of the CAL commands; the code only imports this namespace, so it holds the
    /// one type a namespace needs to exist for the compiler.
    /// </summary>
    public static class CommandsNamespace
    {
    }
}

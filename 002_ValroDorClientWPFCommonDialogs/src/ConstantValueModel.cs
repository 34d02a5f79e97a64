/*
 * Dialog model that holds one numeric value and exposes OK and Cancel commands for a view to bind
 * to. OK raises DialogResult with true and Cancel raises it with false, and neither command does
 * anything else. Changing ConstantValue makes the OK command check again whether it can run,
 * because that depends on the value.
 */
using System;
using Microsoft.Practices.Composite.Wpf.Commands;
using Galretor.Controls.Utilities;

namespace ValroDor.Client.WPF.CommonDialogs
{
    public class ConstantValueModel : IDialog
    {
        #region variables

        double constantValue;
        #endregion

        #region properties

        public double ConstantValue
        {
            get { return constantValue; }
            set
            {
                constantValue = value;
                // Without this notification, a bound OK button would keep the enabled state it
                // computed for the previous value.
                OkCommand.RaiseCanExecuteChanged();
            }
        }
        event Action<bool> dialogResultHandler;
        public event Action<bool> DialogResult
        {
            add { dialogResultHandler += value; }
            remove { dialogResultHandler -= value; }
        }

        bool loading;
        public bool Loading
        {
            get { return loading; }
            private set { loading = value; }
        }

        DelegateCommand<object> okDelegateCommand;
        public DelegateCommand<object> OkCommand
        {
            get { return okDelegateCommand; }
            private set { okDelegateCommand = value; }
        }

        DelegateCommand<object> cancelDelegateCommand;
        public DelegateCommand<object> CancelCommand
        {
            get { return cancelDelegateCommand; }
            private set { cancelDelegateCommand = value; }
        }

        #endregion

        #region methods

        public ConstantValueModel()
        {
            OkCommand = new DelegateCommand<object>(okCommand, canOKcommand);
            CancelCommand = new DelegateCommand<object>(cancelCommand);
        }

        void cancelCommand(object obj)
        {
            dialogResult(false);
        }

        void dialogResult(bool result)
        {
            if (dialogResultHandler != null)
                dialogResultHandler(result);
        }

        void okCommand(object obj)
        {
            dialogResult(true);
        }

        bool canOKcommand(object obj)
        {
            // OK is disabled only when the value is exactly 100. For example, 100.0 gives false,
            // while 99.5 or 100.1 give true, because the double comparison is exact.
            return !(constantValue == 100);
        }

        #endregion

        #region IDialog

        /// <summary>
        /// Return does nothing here, so results leave this model only through DialogResult.
        /// </summary>
        public void Return(bool result)
        {
        }

        #endregion
    }
}

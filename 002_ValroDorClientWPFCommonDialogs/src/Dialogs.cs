using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Galretor.Controls.Utilities;
using Galretor.Controls.WPF;

namespace ValroDor.Client.WPF.CommonDialogs
{
    /// <summary>
    /// Shows the program's dialogs: a UserControl in a modal window over the main window (closed
    /// by the IDialog result of the control or its DataContext), and message boxes. Also holds the
    /// folder where downloaded data is kept.
    /// </summary>
    public class Dialogs
    {
        private static Dialogs current;
        public static Dialogs Current
        {
            get
            {
                if (current == null)
                    current = Create();
                return current;
            }
        }

        public static Dialogs Create()
        {
            return new Dialogs();
        }

        public Dialogs()
        {
            WorkingDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ValroDor");
            // FileDownloadManager lists its records here before any download has made the folder.
            Directory.CreateDirectory(WorkingDirectory);
        }

        /// <summary>Where downloaded data files and their records are kept.</summary>
        public string WorkingDirectory { get; set; }

        public bool? ShowLockedScreenDialog(UserControl content)
        {
            return show(new AnimatedWindow(), content);
        }

        /// <summary>The same, in a window with OK and Cancel buttons that call IDialog.Return.</summary>
        public bool? ShowLockedScreenDialogWithBtns(UserControl content)
        {
            return show(new AnimatedWindowWithBtns(), content);
        }

        private bool? show(AnimatedWindow window, UserControl content)
        {
            if (Application.Current != null && Application.Current.MainWindow != window)
            {
                window.Owner = Application.Current.MainWindow;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            window.SetContent(content);
            // AnimatedWindowWithBtns closes itself with its content's result (its SetContent), so only
            // the plain window is closed here: a second DialogResult set on the closed window throws.
            IDialog dialog = window is AnimatedWindowWithBtns ? null : content as IDialog ?? content.DataContext as IDialog;
            Action<bool> close = result => window.DialogResult = result;
            if (dialog != null)
                dialog.DialogResult += close;
            try
            {
                return window.ShowDialog();
            }
            finally
            {
                if (dialog != null)
                    dialog.DialogResult -= close;
                window.Content = null;
            }
        }

        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public void ShowMessage(string message, string title)
        {
            MessageBox.Show(message, title);
        }

        /// <summary>True for Yes, false for No.</summary>
        public bool? AskQuestion(string question, string title)
        {
            return MessageBox.Show(question, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
    }
}

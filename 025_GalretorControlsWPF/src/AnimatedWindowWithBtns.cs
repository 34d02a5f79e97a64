/*
 * Hosts a user control inside an animated window whose template adds OK and Cancel buttons.
 * SetContent looks for an IDialog on the content or on its DataContext. The OK button calls that
 * dialog's Return with true and the Cancel button calls it with false. The window sizes itself to
 * the content plus fixed margins and animates to a new size when the content resizes.
 */
#region Using directive

using System.Windows;
using System.Windows.Controls;
using Galretor.Controls.Utilities;

#endregion

namespace Galretor.Controls.WPF
{
    public class AnimatedWindowWithBtns : AnimatedWindow
    {
        private Button ok;
        private Button cancel;

        /// <summary>
        /// Set only by SetContent. It stays null when neither the content nor its DataContext
        /// implements IDialog, and then both buttons do nothing.
        /// </summary>
        private IDialog contentDialog;

        #region Class constructors

        static AnimatedWindowWithBtns()
        {
            // Points the default style at this type, so its own template, with okButton and
            // cancelButton, is used instead of the base window's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AnimatedWindowWithBtns),
                                                     new FrameworkPropertyMetadata(typeof(AnimatedWindowWithBtns)));
        }
        #endregion

        #region Overrides

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _contentGrid = GetChildControl<Grid>("PART_WindowContent");
            innerContentGrid = GetChildControl<Grid>("ContentGrid");

            ok = GetChildControl<Button>("okButton");
            cancel = GetChildControl<Button>("cancelButton");

            // Assumes the template defines both buttons, and adds the handlers again each time the
            // template is applied.
            ok.Click += ok_Click;
            cancel.Click += cancel_Click;
            SetHeader(ShowHeader);
        }

        public override void SetContent(UserControl content)
        {
            Content = content;

            if (content is IDialog)
                contentDialog = (IDialog)content;
            else if (content.DataContext is IDialog)
                contentDialog = (IDialog)content.DataContext;

            if (contentDialog != null)
            {
                contentDialog.DialogResult += AnimatedWindow_DialogResult;
                // Removing the handler on Closed stops the dialog from keeping a reference to this
                // window after it closes.
                Closed += delegate { contentDialog.DialogResult -= AnimatedWindow_DialogResult; };
            }

            // Adds room for the chrome and buttons, so a 300 by 200 control gives a 330 by 340
            // window.
            Width = ((UserControl)Content).Width + 30;
            Height = ((UserControl)Content).Height + 140;

            content.SizeChanged += content_SizeChanged;
        }

        #endregion

        #region Protected methods

        protected override void content_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Size newSize = e.NewSize;
            newSize.Width += 30;
            // Resizes add 120 to the height instead of the 140 used in SetContent, so a 300 by 200
            // control animates to 330 by 320.
            newSize.Height += 120;
            NewSize = newSize;
            ApplyResizeAnimation();
        }
        #endregion

        #region Event handling

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            if (contentDialog != null)
                contentDialog.Return(false);
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            if (contentDialog != null)
                contentDialog.Return(true);
        }
        #endregion
    }
}

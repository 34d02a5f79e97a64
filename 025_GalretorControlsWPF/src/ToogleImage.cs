/*
 * An Image whose Source follows a Checked flag, showing ChekedImage when true and UnChekedImage
 * when false. Only a change to Checked, or setting UnChekedImage while Source is still null,
 * pushes a picture into Source.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
namespace Galretor.Controls.WPF
{
    public class ToogleImage : Image
    {
        public static readonly DependencyProperty ChekedImageProperty =
           DependencyProperty.Register("ChekedImage", typeof(ImageSource),
               typeof(ToogleImage));

        public ImageSource ChekedImage
        {
            get { return (ImageSource)GetValue(ChekedImageProperty); }
            set { SetValue(ChekedImageProperty, value); }
        }


        public static readonly DependencyProperty UnChekedImageProperty =
           DependencyProperty.Register("UnChekedImage", typeof(ImageSource),
               typeof(ToogleImage), new FrameworkPropertyMetadata(Initializer));

        public ImageSource UnChekedImage
        {
            get { return (ImageSource)GetValue(UnChekedImageProperty); }
            set { SetValue(UnChekedImageProperty, value); }
        }


        /// <summary>
        /// Checked defaults to false and its callback fires only on a change, so an unchecked
        /// control would otherwise show nothing; this fills Source only while it is empty.
        /// </summary>
        private static void Initializer(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if ((source as ToogleImage).Source == null)
                (source as ToogleImage).Source = (source as ToogleImage).UnChekedImage;
        }

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }


        public static readonly DependencyProperty CheckedProperty =
            DependencyProperty.Register("Checked", typeof(bool), typeof(ToogleImage), new FrameworkPropertyMetadata(ChangeCheckedState));

        /// <summary>
        /// Source is reassigned here only when Checked flips, so replacing ChekedImage while
        /// checked leaves the old picture shown until the next toggle.
        /// </summary>
        private static void ChangeCheckedState(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
                (source as ToogleImage).Source = (source as ToogleImage).ChekedImage;
            else
                (source as ToogleImage).Source = (source as ToogleImage).UnChekedImage;
        }
    }
}

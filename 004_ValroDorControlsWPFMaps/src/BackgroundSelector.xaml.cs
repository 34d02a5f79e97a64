namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// Interaction logic for BackgroundSelector.xaml
    /// </summary>
    public partial class BackGroundSelector 
    {
        public BackGroundSelector()
        {
            // Builds the XAML content; it does not exist before this call.
            InitializeComponent();
        }
    }
}

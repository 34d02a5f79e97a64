using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Galretor.Maps.Base.Colors;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using Galretor.Controls.Utilities;

namespace Galretor.Maps.UI.OpenGL.ColorScales
{
	/// <summary>
	/// This modal dialog is used to edit both colorscales and colorblends, it also enables the user to choose  using a solid color
	/// for all cells in a canvas.
	/// </summary>
    public partial class ColorEditorSelector : UserControl, INotifyPropertyChanged, IDialog
    {
        public ObservableCollection<ColorTypes> ExistingColorTypes { get; set; }
        private ColorTypes selectedType;
        public ColorTypes SelectedType
        {
            get { return selectedType; }
            set
            {
                if (selectedType != value)
                {
                    selectedType = value;
                    OnPropertyChanged("SelectedType");
                    changeSelectedType();
                }
            }
        }
        private ColorScaleGenerator scaleGenerator;
        private ColorBlend currentBlend;
        private Galretor.Maps.Base.Colors.ColorScales currentScale;
        private ConstantColors currentConstant;

        public IGiveColor FinalColor { get; set; }

        public ColorEditorSelector()
        {
            this.InitializeComponent();

            ExistingColorTypes = new ObservableCollection<ColorTypes>() 
			{
				new ColorTypes(0, "Continous scale", "Smooth transition between colors"),
				new ColorTypes(1, "Discrete scale", "Constant color for various intervals"),
				new ColorTypes(2, "Constant Color", "Single Color for all structures")
			};
			
            ColorTypeCombo.ItemsSource = ExistingColorTypes;
            // SelectedItem binds two-way by default, so picking in the combo writes SelectedType
            // and loads the matching editor.
            ColorTypeCombo.SetBinding(Selector.SelectedItemProperty, new Binding("SelectedType") { Source = this });
            
        }

		/// <summary>
		/// Current method to initially load a type into this dialog and hence choose the first active layer.
		/// </summary>
		/// <param name="colorProvider"></param>
        public void SetColorProvider(IGiveColor colorProvider)
        {
            // Created on first use and reused by later calls.
            if (scaleGenerator == null)
                scaleGenerator = new ColorScaleGenerator();
            
            //clears the current selection. The user should be able to choose anotherone
            selectedType = null;

            if (colorProvider is ColorBlend)
            {
                currentBlend = (ColorBlend)colorProvider;
                // Turns the blend into a stepped scale with one interval per colour. Example: min
                // 0, max 100, 5 colours gives intervals 20 wide starting at 0. Colors[0] requires
                // at least one colour.
                currentScale = scaleGenerator.CreateColorScale(currentBlend.Colors[0], currentBlend.Colors.Last(), currentBlend.Colors.Count(), currentBlend.MinValue,
                                                               (currentBlend.MaxValue - currentBlend.MinValue) / currentBlend.Colors.Count());
                SelectedType = ExistingColorTypes[0];
            }
            else if (colorProvider is Galretor.Maps.Base.Colors.ColorScales)
            {
                currentScale = (Galretor.Maps.Base.Colors.ColorScales)colorProvider;
                // A scale has no blend form, so a named blend is fetched and stretched over the
                // scale's first to last value.
                currentBlend = ColorBlendDispenser.Current.GetScaleByName("MOHID Rainbow");
                currentBlend.MinValue = currentScale.Values[0];
                currentBlend.MaxValue = currentScale.Values.Last();
                SelectedType = ExistingColorTypes[1];
            }

            // Starts as the given provider, so a cancelled dialog or the constant type returns it
            // unchanged.
            FinalColor = colorProvider;
        }

        //This is the main method that will load the sub dialog that the user chose.
        private void changeSelectedType()
        {
            // Null while SetColorProvider resets the selection. ID 2 (constant colour) loads no
            // editor.
            if (selectedType != null)
                switch (selectedType.ID)
                {
                    //continous scale
                    case 0:
                        // Content is only replaced when it differs, so a control is never swapped
                        // for itself.
                        if (mainTransition.Content != colorEditorBlend) mainTransition.Content = colorEditorBlend;
                        colorEditorBlend.EditBlend(currentBlend);
                        break;
                    //Discrete scale
                    case 1:
                        if (mainTransition.Content != colorEditorDiscrete) mainTransition.Content = colorEditorDiscrete;
                        colorEditorDiscrete.EditScale(currentScale);
                        break;
                    default:
                        break;
                }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public event Action<bool> DialogResult;

        public void Return(bool result)
        {
            //this is hardcoded but since is working... until the sun fades or a user complains lets leave it.
            if (result)
            {
                // Compares references. This works because the combo only ever selects items from
                // ExistingColorTypes.
                if (SelectedType == ExistingColorTypes[1])
                    FinalColor = colorEditorDiscrete.GetFinalScale();
                else if (SelectedType == ExistingColorTypes[0])
                    FinalColor = colorEditorBlend.Blend;
            }

            if (DialogResult != null)
                DialogResult(result);
        }

        

    }
}

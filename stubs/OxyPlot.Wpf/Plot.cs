// Small working replacement of the OxyPlot.Wpf Plot control: it shows its Model (an
// OxyPlot.Core PlotModel) by rendering it into the WPF drawing context on every redraw.
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    public class Plot : FrameworkElement
    {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            "Model", typeof(PlotModel), typeof(Plot),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public PlotModel Model
        {
            get { return (PlotModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        /// <summary>Invalidates the model (updating its data when asked) and redraws it.</summary>
        public void RefreshPlot(bool updateData)
        {
            if (Model != null)
            {
                Model.InvalidatePlot(updateData);
                ((IPlotModel)Model).Update(updateData);
            }
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            PlotModel plotModel = Model;
            IPlotModel model = plotModel;
            if (model == null || ActualWidth <= 0 || ActualHeight <= 0)
                return;
            lock (plotModel.SyncRoot)
            {
                model.Update(false);
                model.Render(new WpfRenderContext(drawingContext), new OxyRect(0, 0, ActualWidth, ActualHeight));
            }
        }
    }
}

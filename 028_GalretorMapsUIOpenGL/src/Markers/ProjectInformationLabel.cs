/*
 * A marker control that draws one text message itself rather than through child elements. The
 * message is stored at construction and painted in OnRender at the control's top-left corner. Its
 * start position on the canvas comes from the constructor or stays at zero.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Galretor.Maps.UI.OpenGL.Markers
{
    public class ProjectInformationLabel : UserControl, IHaveCanvasPosition
    {
        
        /// <summary>
        /// With this constructor, both initial canvas coordinates keep their default of 0.
        /// </summary>
        public ProjectInformationLabel(string Message)
        {
           message = Message;
              
        }
        public ProjectInformationLabel(string Message, double initialX, double initialY)
        {
            message = Message;
            InitialcanvasPositionX = initialX;
            InitialcanvasPositionY = initialY;
        }
        private string message { get; set; }
        /// <summary>
        /// Builds the text anew on every render, always with en-US culture, left-to-right flow,
        /// Verdana at size 12 and a dark blue brush.
        /// </summary>
        private FormattedText formatMessage()
        {
            System.Windows.Media.FormattedText ft = new FormattedText(message
                , System.Globalization.CultureInfo.GetCultureInfo("en-us")
                , System.Windows.FlowDirection.LeftToRight
                , new Typeface("Verdana"), 12, System.Windows.Media.Brushes.DarkBlue);
            return ft;
        }
        protected override void OnRender(DrawingContext drawingContext)
        {
                // The text is drawn before the base render and is given no maximum width, so it is
                // not wrapped to the control's size.
                drawingContext.DrawText(formatMessage(), new System.Windows.Point(0,0));
            base.OnRender(drawingContext);
        }

        #region give canvas position implementation
        public double CanvasWidth { get; set; }
        public double CanvasHeight { get; set; }
        public double InitialcanvasPositionX { get; set; }
        public double InitialcanvasPositionY { get; set; }
        #endregion
    }

}

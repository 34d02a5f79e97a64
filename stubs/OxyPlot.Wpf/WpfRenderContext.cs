// Small working replacement of the OxyPlot.Wpf renderer: draws OxyPlot's lines, polygons and
// texts onto a WPF DrawingContext.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    public class WpfRenderContext : RenderContextBase
    {
        readonly DrawingContext dc;
        int clips;

        public WpfRenderContext(DrawingContext dc)
        {
            this.dc = dc;
        }

        public override int ClipCount { get { return clips; } }

        /// <summary>
        /// edgeRenderingMode and lineJoin are ignored in this stub, so every pen keeps WPF's
        /// default miter joins and anti-aliasing, where OxyPlot's own WPF renderer applies both.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray = null, LineJoin lineJoin = LineJoin.Miter)
        {
            if (points.Count > 1)
                dc.DrawGeometry(null, Pen(stroke, thickness, dashArray), Path(points, false));
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray = null, LineJoin lineJoin = LineJoin.Miter)
        {
            if (points.Count > 1)
                dc.DrawGeometry(fill.IsVisible() ? new SolidColorBrush(ToColor(fill)) : null, Pen(stroke, thickness, dashArray), Path(points, true));
        }

        /// <summary>
        /// maxSize is ignored in this stub, so long text is drawn whole, where OxyPlot's WPF
        /// renderer clips it to that size.
        /// </summary>
        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            FormattedText ft = Format(text, fill, fontFamily, fontSize, fontWeight);
            double dx = halign == HorizontalAlignment.Center ? -ft.Width / 2 : halign == HorizontalAlignment.Right ? -ft.Width : 0;
            double dy = valign == VerticalAlignment.Middle ? -ft.Height / 2 : valign == VerticalAlignment.Bottom ? -ft.Height : 0;
            dc.PushTransform(new TranslateTransform(p.X, p.Y));
            dc.PushTransform(new RotateTransform(rotation));
            dc.DrawText(ft, new Point(dx, dy));
            dc.Pop();
            dc.Pop();
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            FormattedText ft = Format(text ?? string.Empty, OxyColors.Black, fontFamily, fontSize, fontWeight);
            return new OxySize(ft.Width, ft.Height);
        }

        public override void PushClip(OxyRect clippingRectangle)
        {
            dc.PushClip(new RectangleGeometry(new Rect(clippingRectangle.Left, clippingRectangle.Top, clippingRectangle.Width, clippingRectangle.Height)));
            clips++;
        }

        public override void PopClip()
        {
            dc.Pop();
            clips--;
        }

        static Color ToColor(OxyColor c)
        {
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        static Pen Pen(OxyColor stroke, double thickness, double[] dashArray)
        {
            if (!stroke.IsVisible() || thickness <= 0)
                return null;
            var pen = new Pen(new SolidColorBrush(ToColor(stroke)), thickness);
            if (dashArray != null)
                pen.DashStyle = new DashStyle(dashArray.Select(d => d / thickness), 0);
            return pen;
        }

        static StreamGeometry Path(IList<ScreenPoint> points, bool closed)
        {
            var geometry = new StreamGeometry();
            using (StreamGeometryContext ctx = geometry.Open())
            {
                ctx.BeginFigure(new Point(points[0].X, points[0].Y), closed, closed);
                ctx.PolyLineTo(points.Skip(1).Select(p => new Point(p.X, p.Y)).ToList(), true, false);
            }
            return geometry;
        }

        static FormattedText Format(string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight)
        {
            var typeface = new Typeface(new FontFamily(fontFamily ?? "Segoe UI"), FontStyles.Normal,
                FontWeight.FromOpenTypeWeight((int)(fontWeight <= 0 ? 400 : fontWeight)), FontStretches.Normal);
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface,
                fontSize <= 0 ? 12 : fontSize, new SolidColorBrush(ToColor(fill)));
        }
    }
}

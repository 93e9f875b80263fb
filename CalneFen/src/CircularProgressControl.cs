/*
 * Draws a progress ring as a single arc path and redraws it whenever Progress changes or the view
 * is resized. The arc starts at the top and sweeps clockwise by Progress of a full turn, clamped
 * to 0..0.9999.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace CalneFen
{
    /// <summary>
    /// A progress ring: an arc from the top, clockwise, covering Progress (0..1) of the circle.
    /// </summary>
    public class CircularProgressControl : ContentView
    {
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create(nameof(Progress), typeof(double), typeof(CircularProgressControl), 0.0,
                propertyChanged: (bindable, oldValue, newValue) => ((CircularProgressControl)bindable).DrawArc());

        public double Progress
        {
            get { return (double)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }

        const double StrokeWidth = 4;
        readonly Path _arc = new Path { Stroke = new SolidColorBrush(ExportedColors.AccentColor), StrokeThickness = StrokeWidth };

        public CircularProgressControl()
        {
            Content = _arc;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            DrawArc();
        }

        void DrawArc()
        {
            // Taking the stroke width off keeps the stroke inside the view. Before layout, Width
            // and Height are -1, so the radius is negative and nothing is drawn.
            var radius = (Math.Min(Width, Height) - StrokeWidth) / 2;
            if (radius <= 0)
                return;

            // A full circle cannot be one arc segment, so the ring stops just short of it.
            var angle = Math.Max(0, Math.Min(Progress, 0.9999)) * 2 * Math.PI;
            var center = new Point(Width / 2, Height / 2);
            var start = new Point(center.X, center.Y - radius);
            // The angle is measured from the top, so sin gives x and -cos gives y. Progress 0.25
            // gives angle π/2, and the end lands at (center.X + radius, center.Y), the right edge.
            var end = new Point(center.X + radius * Math.Sin(angle), center.Y - radius * Math.Cos(angle));

            var figure = new PathFigure { StartPoint = start };
            // Past half a turn the arc must take the long way round; otherwise the two end points
            // would be joined by the shorter arc.
            figure.Segments.Add(new ArcSegment
            {
                Point = end,
                Size = new Size(radius, radius),
                SweepDirection = SweepDirection.Clockwise,
                IsLargeArc = angle > Math.PI
            });
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            _arc.Data = geometry;
        }
    }
}

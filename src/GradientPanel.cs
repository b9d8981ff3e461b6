/*
 * Draws the stops of a gradient list as a colour bar with a triangle marker under each stop, and
 * turns mouse input into events. The panel never edits Items itself: a drag raises the stop's
 * index and a clone with its new Z, a double-click raises a clone with the new colour, and a click
 * on the bar raises only a Z value. Whatever handles the events decides whether the list changes;
 * it then passes the list back through DrawGradient to repaint. Pixel positions and Z map linearly
 * between the first stop's Z at the bar's left end and the last stop's Z at its right end.
 */
using System.ComponentModel;
using EltaVik.SigmaDrawerUtil;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// The colour ruler: the stops painted across a bar, with a marker under each stop. A click on
    /// the bar asks for a new stop at that Z, dragging a marker asks to move its stop, and a
    /// double-click on a marker picks the stop's colour.
    /// </summary>
    public class GradientPanel : Panel
    {
        /// <summary>
        /// Markers are triangles 10 px high and 9 px wide; the bar is inset 4 px on each side so
        /// the end markers are not clipped.
        /// </summary>
        private const int MarkerHeight = 10;
        private const int MarkerHalfWidth = 4;

        /// <summary>
        /// -1 means no drag is in progress.
        /// </summary>
        private int dragIndex = -1;
        /// <summary>
        /// Set on each press and cleared only by the next press, so a click that began on a marker
        /// does not also insert a stop.
        /// </summary>
        private bool pressedOnMarker;

        public event InsertNewColorItemEventHandler InsertNewColorEvent;
        public event ResetColorItemEventHandler ResetColorItemEvent;
        public event ItemColorChangedEventHandler ItemColorChangedEvent;
        public event ItemColorChangedEventHandler ItemColorEditFinishedEvent;

        public GradientPanel()
        {
            // Double buffering stops flicker while dragging, and ResizeRedraw repaints on resize
            // because every x position depends on the width.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<GradientColorItem> Items { get; set; }

        public void DrawGradient(List<GradientColorItem> items)
        {
            Items = items;
            Invalidate();
        }

        /// <summary>
        /// Width is at least 2 so bar.Width - 1 in ZAt is never 0. For example, a 200x40 client
        /// area gives the bar (4, 0, 192, 30), with markers in rows 30–39.
        /// </summary>
        private Rectangle BarBounds => new Rectangle(MarkerHalfWidth, 0, Math.Max(2, ClientSize.Width - 2 * MarkerHalfWidth), Math.Max(1, ClientSize.Height - MarkerHeight));

        /// <summary>
        /// Needs a non-empty Items. For example, with that bar and stops from Z 0 to 100, x = 100
        /// gives ratio 96/191 ≈ 0.503, so Z ≈ 50.3; x outside the bar clamps to 0 or 100.
        /// </summary>
        private double ZAt(int x)
        {
            var bar = BarBounds;
            double z0 = Items[0].Z, span = Items[Items.Count - 1].Z - z0;
            var ratio = Math.Max(0, Math.Min(1, (x - bar.X) / (double)(bar.Width - 1)));
            return z0 + span * ratio;
        }

        /// <summary>
        /// The inverse of ZAt: Z 50 gives 50/100 × 191 = 95.5, which Math.Round takes to 96, so x =
        /// 100. When all stops share one Z, every marker sits at the bar's left edge.
        /// </summary>
        private int XAt(double z)
        {
            var bar = BarBounds;
            double z0 = Items[0].Z, span = Items[Items.Count - 1].Z - z0;
            return bar.X + (span == 0 ? 0 : (int)Math.Round((z - z0) / span * (bar.Width - 1)));
        }

        /// <summary>
        /// The index of the stop whose marker is under the point, or -1.
        /// </summary>
        private int MarkerAt(Point point)
        {
            // Only points in the marker strip below the bar can hit a marker.
            if (Items == null || point.Y < BarBounds.Bottom)
            {
                return -1;
            }
            // Starting at 5 means only a marker within 4 px counts; with the strict < below, the
            // earlier index wins a tie.
            int found = -1, nearest = MarkerHalfWidth + 1;
            for (int i = 0; i < Items.Count; i++)
            {
                var distance = Math.Abs(XAt(Items[i].Z) - point.X);
                if (distance < nearest)
                {
                    found = i;
                    nearest = distance;
                }
            }
            return found;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Items == null || Items.Count == 0)
            {
                return;
            }
            var bar = BarBounds;
            // The bar is painted first and the markers after it, in the strip below.
            PaintGradientValue(e.Graphics, bar, Items);
            foreach (var item in Items)
            {
                var x = XAt(item.Z);
                // Tip at the bar's bottom edge, base on the strip's last row.
                var marker = new[] { new Point(x, bar.Bottom), new Point(x - MarkerHalfWidth, bar.Bottom + MarkerHeight - 1), new Point(x + MarkerHalfWidth, bar.Bottom + MarkerHeight - 1) };
                using (var brush = new SolidBrush(item.ColorValue))
                {
                    e.Graphics.FillPolygon(brush, marker);
                }
                e.Graphics.DrawPolygon(Pens.Black, marker);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button can start a drag; any other button clears one.
            dragIndex = e.Button == MouseButtons.Left ? MarkerAt(e.Location) : -1;
            pressedOnMarker = dragIndex >= 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragIndex < 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            // Items[dragIndex] is left as it is; the marker moves on screen only if a handler
            // changes the list.
            var item = Items[dragIndex].Clone();
            item.Z = ZAt(e.X);
            ResetColorItemEvent?.Invoke(dragIndex, item);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Ends the drag but keeps pressedOnMarker until the next press.
            dragIndex = -1;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The bar is needed because a click there must map to a Z; presses that began on a
            // marker are ignored.
            if (!pressedOnMarker && Items != null && Items.Count > 0 && BarBounds.Contains(e.Location))
            {
                InsertNewColorEvent?.Invoke(ZAt(e.X));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // The double-click is hit-tested again at its own position, separately from any drag.
            var index = MarkerAt(e.Location);
            if (index < 0)
            {
                return;
            }
            // The dialog opens on the stop's current colour; Cancel leaves everything unchanged.
            using (var dialog = new FrmSigmaColor { SelectedColor = Items[index].ColorValue })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                var item = Items[index].Clone();
                item.ColorValue = dialog.SelectedColor;
                // Both events get the same clone, the change event first and the finish event
                // second.
                ItemColorChangedEvent?.Invoke(item);
                ItemColorEditFinishedEvent?.Invoke(item);
            }
            Invalidate();
        }

        /// <summary>
        /// Paints the stops across rect, Z growing to the right from the first stop to the last. A
        /// smooth stop (C 1) blends linearly into the next one; a step stop (C 0) keeps its colour
        /// up to the next.
        /// </summary>
        public static void PaintGradientValue(Graphics graphics, Rectangle rect, List<GradientColorItem> stops)
        {
            // Nothing is painted for a missing or empty list or a rect with no width.
            if (stops == null || stops.Count == 0 || rect.Width <= 0)
            {
                return;
            }
            double z0 = stops[0].Z, span = stops[stops.Count - 1].Z - z0;
            int segment = 0;
            for (int x = 0; x < rect.Width; x++)
            {
                // Column 0 maps to the first stop's Z and the last column to the last stop's Z; a
                // one-pixel rect uses only the first.
                var z = z0 + (rect.Width == 1 ? 0 : span * x / (rect.Width - 1));
                // Z only grows across the columns, so the segment only moves forward and stops at
                // Count - 2 so segment + 1 stays valid. For example, with stops at Z 0, 50 and 100
                // and width 101, column 50 gives Z 50 and segment 1.
                while (segment < stops.Count - 2 && z >= stops[segment + 1].Z)
                {
                    segment++;
                }
                // Each one-pixel column is filled with a new brush.
                using (var brush = new SolidBrush(ColorAt(stops, segment, z)))
                {
                    graphics.FillRectangle(brush, rect.X + x, rect.Top, 1, rect.Height);
                }
            }
        }

        /// <summary>
        /// With one stop, segment + 1 is past the end, so its colour fills the bar. At or past the
        /// next stop's Z, that stop's colour is used. A stop whose C is anything but 1, or one
        /// whose next Z is not greater, holds its colour. Otherwise each channel is blended: black
        /// at Z 0 (C 1) to red at Z 100, at Z 25, gives R 63.75, rounded to 64.
        /// </summary>
        private static Color ColorAt(List<GradientColorItem> stops, int segment, double z)
        {
            var item0 = stops[segment];
            if (segment + 1 >= stops.Count)
            {
                return item0.ColorValue;
            }
            var item1 = stops[segment + 1];
            if (z >= item1.Z)
            {
                return item1.ColorValue;
            }
            if (item0.C != 1 || item1.Z <= item0.Z)
            {
                return item0.ColorValue;
            }
            // The ratio is clamped at 0 for a Z below the segment's start.
            var ratio = Math.Max(0, (z - item0.Z) / (item1.Z - item0.Z));
            return Color.FromArgb(
                (int)Math.Round(item0.R + (item1.R - item0.R) * ratio),
                (int)Math.Round(item0.G + (item1.G - item0.G) * ratio),
                (int)Math.Round(item0.B + (item1.B - item0.B) * ratio));
        }
    }
}

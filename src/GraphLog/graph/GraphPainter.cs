using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GraphLog.graph
{
    /// <summary>
    /// Draws numbered series of GraphPoints into its form's PictureBox. Points may be added from a
    /// reader thread; drawing runs on the UI thread when Refresh is called.
    /// </summary>
    public class GraphPainter
    {
        private static readonly Color[] seriesColors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Magenta, Color.Black };

        private PictureBox pictureBox;
        private GraphFormInterface graphForm;
        private SortedDictionary<int, List<GraphPoint>> series = new SortedDictionary<int, List<GraphPoint>>();
        private object lockObject = new object();
        private bool bRangeY = false;

        public float MinX { get; private set; }
        public float MaxX { get; private set; }
        public float MinY { get; private set; }
        public float MaxY { get; private set; }

        public GraphPainter(PictureBox pictureBox, GraphFormInterface graphForm)
        {
            this.pictureBox = pictureBox;
            this.graphForm = graphForm;
            Clear();
        }

        /// <summary>
        /// A point with a NaN value is not drawn; its series' line joins the valid points either
        /// side. The X range always spans all points; bAdjustRangeY widens the Y range to take the
        /// point in, false leaves the Y range as it was set.
        /// </summary>
        public void AddPoint(GraphPoint point, int nSeries, bool bAdjustRangeY)
        {
            lock (lockObject)
            {
                if (!series.ContainsKey(nSeries))
                    series[nSeries] = new List<GraphPoint>();
                series[nSeries].Add(point);
                if (!float.IsNaN(point.x))
                {
                    MinX = float.IsNaN(MinX) ? point.x : Math.Min(MinX, point.x);
                    MaxX = float.IsNaN(MaxX) ? point.x : Math.Max(MaxX, point.x);
                }
                if (bAdjustRangeY && !float.IsNaN(point.y))
                {
                    MinY = bRangeY ? Math.Min(MinY, point.y) : point.y;
                    MaxY = bRangeY ? Math.Max(MaxY, point.y) : point.y;
                    bRangeY = true;
                }
            }
        }

        public void SetRangeY(float min, float max)
        {
            lock (lockObject)
            {
                MinY = min;
                MaxY = max;
                bRangeY = true;
            }
        }

        public void Clear()
        {
            lock (lockObject)
            {
                series.Clear();
                MinX = MaxX = float.NaN;
                MinY = 0;
                MaxY = 1;
                bRangeY = false;
            }
        }

        /// <summary>
        /// A copy of the points of one series, empty when it has none.
        /// </summary>
        public List<GraphPoint> GetPoints(int nSeries)
        {
            lock (lockObject)
            {
                return series.ContainsKey(nSeries) ? new List<GraphPoint>(series[nSeries]) : new List<GraphPoint>();
            }
        }

        /// <summary>
        /// Redraws the graph, then lets the form redraw its position panel.
        /// </summary>
        public void Refresh()
        {
            if (pictureBox.InvokeRequired)
            {
                pictureBox.BeginInvoke((MethodInvoker)Refresh);
                return;
            }
            int width = Math.Max(1, pictureBox.Width);
            int height = Math.Max(1, pictureBox.Height);
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                lock (lockObject)
                {
                    float minX = MinX, maxX = MaxX, minY = MinY, maxY = MaxY;
                    if (!(maxX > minX))
                    {
                        minX -= 1;
                        maxX += 1;
                    }
                    if (!(maxY > minY))
                    {
                        minY -= 1;
                        maxY += 1;
                    }
                    foreach (KeyValuePair<int, List<GraphPoint>> pair in series)
                    {
                        Pen pen = new Pen(seriesColors[pair.Key % seriesColors.Length]);
                        List<PointF> segment = new List<PointF>();
                        foreach (GraphPoint point in pair.Value)
                        {
                            if (float.IsNaN(point.x) || float.IsNaN(point.y))
                                continue;
                            segment.Add(new PointF((point.x - minX) * (width - 1) / (maxX - minX),
                                (maxY - point.y) * (height - 1) / (maxY - minY)));
                        }
                        DrawSegment(g, pen, segment);
                        pen.Dispose();
                    }
                    g.DrawString(maxY.ToString(), SystemFonts.DefaultFont, Brushes.Black, 2, 2);
                    g.DrawString(minY.ToString(), SystemFonts.DefaultFont, Brushes.Black, 2, height - 16);
                }
            }
            Image oldImage = pictureBox.Image;
            pictureBox.Image = bitmap;
            if (oldImage != null)
                oldImage.Dispose();
            graphForm.positionPanel_Refresh();
        }

        private static void DrawSegment(Graphics g, Pen pen, List<PointF> segment)
        {
            if (segment.Count > 1)
                g.DrawLines(pen, segment.ToArray());
            else if (segment.Count == 1)
                g.DrawRectangle(pen, segment[0].X, segment[0].Y, 1, 1);
        }
    }
}

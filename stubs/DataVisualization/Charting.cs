// Stand-in for System.Windows.Forms.DataVisualization.Charting (the .NET Framework's chart control):
// Mono ships that assembly only as placeholders that throw NotImplementedException, and no package
// serves it. This holds the members the program calls (Statistics, FileIO_SQLite, ReportExportForm)
// and draws what they build with GDI+: titles, a legend, line series on value or date axes, and pies,
// on screen and into SaveImage.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Keeps titles, legends, chart areas and series as plain collections and paints them in one
    /// pass, Draw, which runs both from OnPaint and from SaveImage into an offscreen bitmap. Draw
    /// stacks the titles off the top or bottom and keeps a legend column on the right. It then
    /// draws either the first pie series that has points or, when there is none, every series that
    /// has points in ChartAreas[0]. AddXY turns a DateTime x into an OLE date and marks the series'
    /// XValueType, so that DrawLines formats the x labels back as dates.
    /// </summary>
    public enum SeriesChartType { Column, Line, FastLine, Pie }
    public enum MarkerStyle { None, Circle }
    public enum Docking { Top, Right, Bottom, Left }
    public enum ChartValueType { Auto, Double, DateTime, Date }
    public enum DateTimeIntervalType { Auto, Days }
    public enum ChartImageFormat { Jpeg, Png, Bmp }

    public class Title
    {
        public string Text = "";
        public Docking Docking = Docking.Top;
        public Font Font = new Font("Arial", 8f);
        public Color ForeColor = Color.Black;
        public Title() { }
        public Title(string text) { Text = text; }
        public Title(string text, Docking docking, Font font, Color color) { Text = text; Docking = docking; Font = font; ForeColor = color; }
    }

    public class Legend
    {
        public string Name { get; set; } = "Legend1";
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
        public int Angle { get; set; }
    }

    public class Axis
    {
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public string Title { get; set; } = "";
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public bool IsStartedFromZero { get; set; } = true;
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Inclination { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; } = "ChartArea1";
        public Axis AxisX { get; set; } = new Axis();
        public Axis AxisY { get; set; } = new Axis();
        public ChartArea3DStyle Area3DStyle { get; set; } = new ChartArea3DStyle();
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        public ChartArea Add(string name) { ChartArea a = new ChartArea(name); Add(a); return a; }
    }

    public class DataPoint
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[] { 0 };
        public string AxisLabel { get; set; } = "";
        public Color Color { get; set; } = Color.Empty;
        public DataPoint() { }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new double[] { yValue }; }
        public string this[string name] { get { string v; return properties.TryGetValue(name, out v) ? v : null; } set { properties[name] = value; } }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        /// <summary>Adds a point; a DateTime x is stored as an OLE date, any other non-number x as the point's label.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint p = new DataPoint();
            if (xValue is DateTime)
            {
                p.XValue = ((DateTime)xValue).ToOADate();
                if (series.XValueType == ChartValueType.Auto)
                    series.XValueType = ChartValueType.DateTime;
            }
            else if (xValue is IConvertible && !(xValue is string))
                p.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            else
            {
                p.XValue = Count + 1;
                p.AxisLabel = Convert.ToString(xValue, CultureInfo.CurrentCulture);
            }
            p.YValues = yValue.Select(y => Convert.ToDouble(y, CultureInfo.InvariantCulture)).ToArray();
            Add(p);
            return Count - 1;
        }

        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            List<object> xs = xValue.Cast<object>().ToList();
            List<List<object>> ys = yValues.Select(y => y.Cast<object>().ToList()).ToList();
            for (int i = 0; i < xs.Count; i++)
                AddXY(xs[i], ys.Select(y => y[i]).ToArray());
        }
    }

    public class Series
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public string LegendText { get; set; } = "";
        /// <summary>
        /// ToolTip is only stored; this stub shows no tooltip, unlike the real control.
        /// </summary>
        public string ToolTip { get; set; } = "";
        public string Label { get; set; } = "";
        public bool IsValueShownAsLabel { get; set; }
        public ChartValueType XValueType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public DataPointCollection Points { get; }
        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }
        public string this[string name] { get { string v; return properties.TryGetValue(name, out v) ? v : null; } set { properties[name] = value; } }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Sienna, Color.DeepPink, Color.Gray };
        public Collection<Series> Series { get; } = new Collection<Series>();
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public Collection<Title> Titles { get; } = new Collection<Title>();

        public Chart()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(imageStream, format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : format == ChartImageFormat.Bmp ? ImageFormat.Bmp : ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>The series' colour, else one from the palette by the series' (or, in a pie, the point's) place.</summary>
        private static Color ColorOf(Color own, int index)
        {
            return own.IsEmpty ? Palette[index % Palette.Length] : own;
        }

        /// <summary>Replaces the chart keywords #VALX, #VALY and #PERCENT (each with an optional {format}).</summary>
        private static string Keywords(string text, DataPoint p, double total)
        {
            // Only these three keywords are replaced. Others that the real control knows, such as
            // #SERIESNAME or #TOTAL, stay in the text as written.
            return Regex.Replace(text ?? "", @"#(VALX|VALY|PERCENT)(\{([^}]*)\})?", m =>
            {
                string format = m.Groups[3].Success ? m.Groups[3].Value : null;
                switch (m.Groups[1].Value)
                {
                    case "VALX": return p.AxisLabel != "" ? p.AxisLabel : p.XValue.ToString(format, CultureInfo.CurrentCulture);
                    case "VALY": return p.YValues[0].ToString(format, CultureInfo.CurrentCulture);
                    default: return (total == 0 ? 0 : p.YValues[0] / total).ToString(format ?? "P2", CultureInfo.CurrentCulture);
                }
            });
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Rectangle area = Rectangle.Inflate(bounds, -8, -8);
            foreach (Title t in Titles)
            {
                int h = (int)Math.Ceiling(g.MeasureString(t.Text, t.Font).Height);
                Rectangle r = t.Docking == Docking.Bottom ? new Rectangle(area.X, area.Bottom - h, area.Width, h) : new Rectangle(area.X, area.Y, area.Width, h);
                using (Brush b = new SolidBrush(t.ForeColor))
                    g.DrawString(t.Text, t.Font, b, r, new StringFormat { Alignment = StringAlignment.Center });
                if (t.Docking == Docking.Bottom) area.Height -= h; else { area.Y += h; area.Height -= h; }
            }
            // Legend: one entry a series, or one a point for a pie.
            List<KeyValuePair<string, Color>> entries = new List<KeyValuePair<string, Color>>();
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                if (s.ChartType == SeriesChartType.Pie)
                    for (int j = 0; j < s.Points.Count; j++)
                        entries.Add(new KeyValuePair<string, Color>(Keywords(s.LegendText == "" ? "#VALX" : s.LegendText, s.Points[j], 0), ColorOf(s.Points[j].Color, j)));
                else if (s.Points.Count > 0)
                    entries.Add(new KeyValuePair<string, Color>(s.LegendText == "" ? s.Name : s.LegendText, ColorOf(s.Color, i)));
            }
            // The legend is drawn whenever any Legend exists. Series.Legend and the legends' names
            // are never matched, whereas the real control puts each series into the legend it
            // names.
            if (Legends.Count > 0 && entries.Count > 0)
            {
                int w = (int)entries.Max(x => g.MeasureString(x.Key, Font).Width) + 20;
                for (int i = 0; i < entries.Count; i++)
                {
                    int y = area.Y + i * (Font.Height + 2);
                    using (Brush b = new SolidBrush(entries[i].Value))
                        g.FillRectangle(b, area.Right - w, y + 2, 12, Font.Height - 4);
                    g.DrawString(entries[i].Key, Font, Brushes.Black, area.Right - w + 16, y);
                }
                area.Width -= w + 8;
            }
            if (area.Width <= 20 || area.Height <= 20)
                return;
            // A pie hides every other series, and Area3DStyle is never read, so nothing is drawn
            // in 3D, unlike the real control.
            Series pie = Series.FirstOrDefault(s => s.ChartType == SeriesChartType.Pie && s.Points.Count > 0);
            if (pie != null)
                DrawPie(g, area, pie);
            else if (ChartAreas.Count > 0)
                DrawLines(g, area, ChartAreas[0]);
        }

        private void DrawPie(Graphics g, Rectangle area, Series s)
        {
            int d = Math.Min(area.Width, area.Height) - 10;
            Rectangle pie = new Rectangle(area.X + (area.Width - d) / 2, area.Y + (area.Height - d) / 2, d, d);
            double total = s.Points.Sum(p => Math.Abs(p.YValues[0]));
            float start = -90;
            for (int i = 0; i < s.Points.Count; i++)
            {
                DataPoint p = s.Points[i];
                float sweep = total == 0 ? 0 : (float)(Math.Abs(p.YValues[0]) / total * 360);
                using (Brush b = new SolidBrush(ColorOf(p.Color, i)))
                    g.FillPie(b, pie, start, sweep);
                if (s.IsValueShownAsLabel || s.Label != "")
                {
                    double mid = (start + sweep / 2) * Math.PI / 180;
                    string text = Keywords(s.Label == "" ? "#VALY" : s.Label, p, total);
                    SizeF size = g.MeasureString(text, Font);
                    g.DrawString(text, Font, Brushes.Black, (float)(pie.X + d / 2 + Math.Cos(mid) * d / 3 - size.Width / 2), (float)(pie.Y + d / 2 + Math.Sin(mid) * d / 3 - size.Height / 2));
                }
                start += sweep;
            }
        }

        /// <summary>
        /// Every series with points is drawn as a line in this one area, whatever its ChartType or
        /// ChartArea; the real control draws Column series as bars and places each series in the
        /// area it names.
        /// </summary>
        private void DrawLines(Graphics g, Rectangle area, ChartArea ca)
        {
            List<Series> lines = Series.Where(s => s.Points.Count > 0).ToList();
            bool dates = lines.Any(s => s.XValueType != ChartValueType.Auto && s.XValueType != ChartValueType.Double);
            Rectangle plot = new Rectangle(area.X + 60, area.Y + Font.Height + 8, area.Width - 70, area.Height - Font.Height - 64);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            g.DrawString(ca.AxisY.Title, Font, Brushes.Black, area.X, area.Y - 2);
            g.DrawString(ca.AxisX.Title, Font, Brushes.Black, plot.Right - g.MeasureString(ca.AxisX.Title, Font).Width, area.Bottom - Font.Height);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (lines.Count == 0)
                return;
            IEnumerable<DataPoint> all = lines.SelectMany(s => s.Points);
            double minX = all.Min(p => p.XValue), maxX = all.Max(p => p.XValue);
            double minY = all.Min(p => p.YValues[0]), maxY = all.Max(p => p.YValues[0]);
            if (ca.AxisY.IsStartedFromZero)
                minY = Math.Min(0, minY);
            if (maxX == minX) { minX -= 1; maxX += 1; }
            if (maxY == minY) { minY -= 1; maxY += 1; }
            Func<DataPoint, PointF> at = p => new PointF((float)(plot.Left + (p.XValue - minX) / (maxX - minX) * plot.Width), (float)(plot.Bottom - (p.YValues[0] - minY) / (maxY - minY) * plot.Height));
            // There are always five evenly spaced ticks. Axis.Interval, IntervalType and
            // LabelStyle.Angle are never read here, whereas the real control spaces and rotates
            // its labels by them.
            for (int i = 0; i <= 4; i++)
            {
                double y = minY + (maxY - minY) * i / 4, x = minX + (maxX - minX) * i / 4;
                float py = plot.Bottom - plot.Height * i / 4f, px = plot.Left + plot.Width * i / 4f;
                string yText = y.ToString(ca.AxisY.LabelStyle.Format, CultureInfo.CurrentCulture);
                g.DrawString(yText, Font, Brushes.Black, plot.Left - g.MeasureString(yText, Font).Width - 2, py - Font.Height / 2);
                g.DrawString(dates ? DateTime.FromOADate(x).ToString(ca.AxisX.LabelStyle.Format == "" ? "d" : ca.AxisX.LabelStyle.Format, CultureInfo.CurrentCulture) : x.ToString(ca.AxisX.LabelStyle.Format, CultureInfo.CurrentCulture), Font, Brushes.Black, px - 20, plot.Bottom + 4);
            }
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                if (s.Points.Count == 0)
                    continue;
                PointF[] pts = s.Points.OrderBy(p => p.XValue).Select(at).ToArray();
                using (Pen pen = new Pen(ColorOf(s.Color, i), 2))
                using (Brush b = new SolidBrush(pen.Color))
                {
                    if (pts.Length > 1)
                        g.DrawLines(pen, pts);
                    if (s.MarkerStyle == MarkerStyle.Circle)
                        foreach (PointF p in pts)
                            g.FillEllipse(b, p.X - s.MarkerSize / 2f, p.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                }
            }
        }
    }
}

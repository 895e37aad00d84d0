// Stand-in for the MapX ActiveX control as the program hosts it (AxMapXLib.AxMap and its event
// types). MapX is a map renderer: this control keeps the layers, features and styles the program
// creates through the MapXLib interfaces in memory and draws them on a plain degree grid (no base
// map data is read from the geoset), with the view, coordinate conversion, distances, tools and
// mouse events the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MapXLib;

namespace AxMapXLib
{
    public delegate void CMapXEvents_MouseDownEventHandler(object sender, CMapXEvents_MouseDownEvent e);
    public delegate void CMapXEvents_MouseMoveEventHandler(object sender, CMapXEvents_MouseMoveEvent e);
    public delegate void CMapXEvents_MouseUpEventHandler(object sender, CMapXEvents_MouseUpEvent e);
    public delegate void CMapXEvents_ToolUsedEventHandler(object sender, CMapXEvents_ToolUsedEvent e);

    /// <summary>A press on the map: button 1 left, 2 right, 4 middle; x and y in pixels.</summary>
    public class CMapXEvents_MouseDownEvent
    {
        public short button;
        public float x;
        public float y;

        public CMapXEvents_MouseDownEvent(short button, float x, float y)
        {
            this.button = button;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>A release on the map, with the same fields as a press.</summary>
    public class CMapXEvents_MouseUpEvent : CMapXEvents_MouseDownEvent
    {
        public CMapXEvents_MouseUpEvent(short button, float x, float y) : base(button, x, y)
        {
        }
    }

    public class CMapXEvents_MouseMoveEvent
    {
        public float x;
        public float y;

        public CMapXEvents_MouseMoveEvent(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>Raised after a tool acted; toolNum is a ToolConstants value.</summary>
    public class CMapXEvents_ToolUsedEvent
    {
        public short toolNum;

        public CMapXEvents_ToolUsedEvent(short toolNum)
        {
            this.toolNum = toolNum;
        }
    }

    public class AxMap : Control, ISupportInitialize
    {
        private const double MetresPerDegree = 111319.49;

        private readonly MapLayers layers;
        private double centerX = 113, centerY = 22, viewMetres = 10000;
        private ToolConstants tool = ToolConstants.miPanTool;
        private CursorConstants pointer = CursorConstants.miPanCursor;
        private System.Drawing.Point dragFrom;
        private bool dragging;
        // The path measured by the ruler tool, in degrees, and whether it is still growing.
        private readonly List<PointF> ruler = new List<PointF>();
        private bool measuring;
        private PointF rulerEnd;

        public AxMap()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(242, 239, 233);
            layers = new MapLayers(this);
            FeatureFactory = new MapFeatureFactory();
            NumericCoordSys = new CoordSysClass();
            MapUnit = MapUnitConstants.miUnitMeter;
            Cursor = Cursors.Hand;
        }

        public event EventHandler DblClick;
        public event CMapXEvents_MouseDownEventHandler MouseDownEvent;
        public event CMapXEvents_MouseMoveEventHandler MouseMoveEvent;
        public event CMapXEvents_MouseUpEventHandler MouseUpEvent;
        public event CMapXEvents_ToolUsedEventHandler ToolUsed;

        /// <summary>The saved state of the real control; nothing is kept in it here.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>The map file; its name is kept, its tables are not read.</summary>
        public string Geoset { get; set; }

        public Layers Layers { get { return layers; } }
        public FeatureFactory FeatureFactory { get; private set; }
        public CoordSys NumericCoordSys { get; private set; }

        /// <summary>The unit of Zoom and Distance.</summary>
        public MapUnitConstants MapUnit { get; set; }

        public double CenterX
        {
            get { return centerX; }
            set { centerX = value; Invalidate(); }
        }

        public double CenterY
        {
            get { return centerY; }
            set { centerY = value; Invalidate(); }
        }

        /// <summary>The width of the view, in MapUnit.</summary>
        public double Zoom
        {
            get { return viewMetres / UnitMetres(MapUnit); }
            set
            {
                if (value > 0)
                {
                    viewMetres = value * UnitMetres(MapUnit);
                    Invalidate();
                }
            }
        }

        /// <summary>The view in degrees.</summary>
        public MapXLib.Rectangle CtlBounds
        {
            get
            {
                PointF tl = ToMap(0, 0), br = ToMap(Width, Height);
                MapRectangle r = new MapRectangle();
                r.Set(tl.X, br.Y, br.X, tl.Y);
                return r;
            }
        }

        public CursorConstants MousePointer
        {
            get { return pointer; }
            set
            {
                pointer = value;
                // Each cursor constant other than pan, select-plus and rectangle-select shows a
                // plain cross in this stub, while MapX shows the cursor that the constant names,
                // such as a magnifier for zooming.
                Cursor = value == CursorConstants.miPanCursor ? Cursors.Hand
                    : value == CursorConstants.miSelectPlusCursor || value == CursorConstants.miRectSelectCursor ? Cursors.Arrow
                    : Cursors.Cross;
            }
        }

        public ToolConstants CurrentTool
        {
            get { return tool; }
            set
            {
                if (value != tool && tool == ToolConstants.miRulerTool)
                {
                    ruler.Clear();
                    measuring = false;
                    Invalidate();
                }
                tool = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Direction is a ConversionConstants value: map to screen or screen to map.</summary>
        public void ConvertCoord(ref float ScreenX, ref float ScreenY, ref double MapX, ref double MapY, short Direction)
        {
            if (Direction == (short)ConversionConstants.miScreenToMap)
            {
                PointF p = ToMap(ScreenX, ScreenY);
                MapX = p.X;
                MapY = p.Y;
            }
            else
            {
                PointF p = ToScreen(MapX, MapY);
                ScreenX = p.X;
                ScreenY = p.Y;
            }
        }

        /// <summary>The great-circle distance between two points, in MapUnit.</summary>
        public double Distance(double X1, double Y1, double X2, double Y2)
        {
            return Metres(X1, Y1, X2, Y2) / UnitMetres(MapUnit);
        }

        internal static double Metres(double lng1, double lat1, double lng2, double lat2)
        {
            double r = Math.PI / 180, dLat = (lat2 - lat1) * r, dLng = (lng2 - lng1) * r;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 2 * 6371008.8 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        internal static double UnitMetres(object unit)
        {
            // Only kilometres and miles are converted in this stub; any other unit, such as feet,
            // is taken as metres, while MapX converts each of its units.
            switch ((MapUnitConstants)Convert.ToInt32(unit))
            {
                case MapUnitConstants.miUnitKilometer:
                    return 1000;
                case MapUnitConstants.miUnitMile:
                    return 1609.344;
                default:
                    return 1;
            }
        }

        // Pixels per metre, and metres per degree of longitude at the centre.
        private double Scale { get { return Math.Max(Width, 1) / viewMetres; } }
        private double LngMetres { get { return MetresPerDegree * Math.Cos(centerY * Math.PI / 180); } }

        internal PointF ToScreen(double lng, double lat)
        {
            return new PointF((float)(Width / 2.0 + (lng - centerX) * LngMetres * Scale),
                (float)(Height / 2.0 - (lat - centerY) * MetresPerDegree * Scale));
        }

        internal PointF ToMap(double x, double y)
        {
            return new PointF((float)(centerX + (x - Width / 2.0) / Scale / LngMetres),
                (float)(centerY - (y - Height / 2.0) / Scale / MetresPerDegree));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawGrid(g);
            for (int i = layers.Count; i >= 1; i--)
            {
                if (layers.Item(i) != layers.AnimationLayer)
                    ((MapLayer)layers.Item(i)).Draw(g);
            }
            if (layers.AnimationLayer != null)
                ((MapLayer)layers.AnimationLayer).Draw(g);
            DrawRuler(g);
        }

        // Lines of equal longitude and latitude at a round step, labelled at the edges.
        private void DrawGrid(Graphics g)
        {
            PointF tl = ToMap(0, 0), br = ToMap(Width, Height);
            double span = Math.Max(br.X - tl.X, 1e-9) / 5, step = Math.Pow(10, Math.Floor(Math.Log10(span)));
            step *= span / step >= 5 ? 5 : span / step >= 2 ? 2 : 1;
            using (Pen pen = new Pen(Color.FromArgb(210, 205, 195)))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7))
            {
                for (double lng = Math.Ceiling(tl.X / step) * step; lng <= br.X; lng += step)
                {
                    float x = ToScreen(lng, centerY).X;
                    g.DrawLine(pen, x, 0, x, Height);
                    g.DrawString(lng.ToString("0.####"), font, Brushes.Gray, x + 2, Height - 12);
                }
                for (double lat = Math.Ceiling(br.Y / step) * step; lat <= tl.Y; lat += step)
                {
                    float y = ToScreen(centerX, lat).Y;
                    g.DrawLine(pen, 0, y, Width, y);
                    g.DrawString(lat.ToString("0.####"), font, Brushes.Gray, 2, y + 1);
                }
            }
        }

        // The measured path with the length of each leg and the total at its end.
        private void DrawRuler(Graphics g)
        {
            if (ruler.Count == 0)
                return;
            List<PointF> path = new List<PointF>(ruler);
            if (measuring)
                path.Add(rulerEnd);
            double total = 0;
            using (Pen pen = new Pen(Color.DarkRed, 2))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold))
            {
                PointF last = ToScreen(path[0].X, path[0].Y);
                g.FillRectangle(Brushes.DarkRed, last.X - 3, last.Y - 3, 6, 6);
                for (int i = 1; i < path.Count; i++)
                {
                    PointF p = ToScreen(path[i].X, path[i].Y);
                    g.DrawLine(pen, last, p);
                    g.FillRectangle(Brushes.DarkRed, p.X - 3, p.Y - 3, 6, 6);
                    total += Metres(path[i - 1].X, path[i - 1].Y, path[i].X, path[i].Y);
                    string text = total >= 1000 ? (total / 1000).ToString("0.00") + " km" : total.ToString("0") + " m";
                    SizeF size = g.MeasureString(text, font);
                    g.FillRectangle(Brushes.White, p.X + 6, p.Y - 8, size.Width, size.Height);
                    g.DrawString(text, font, Brushes.DarkRed, p.X + 6, p.Y - 8);
                    last = p;
                }
            }
        }

        private static short Button(MouseButtons button)
        {
            return (short)(button == MouseButtons.Left ? 1 : button == MouseButtons.Right ? 2 : 4);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            short button = Button(e.Button);
            if (MouseDownEvent != null)
                MouseDownEvent(this, new CMapXEvents_MouseDownEvent(button, e.X, e.Y));
            if (button == 2 && tool == ToolConstants.miRulerTool)
            {
                measuring = false;
                Invalidate();
                return;
            }
            if (button != 1)
                return;
            PointF at = ToMap(e.X, e.Y);
            // Tools other than pan, zoom in, zoom out and ruler change nothing in this stub and
            // only repaint and raise ToolUsed; in MapX the selection tools select features under
            // the click.
            switch (tool)
            {
                case ToolConstants.miPanTool:
                    dragFrom = e.Location;
                    dragging = true;
                    return;
                case ToolConstants.miZoomInTool:
                case ToolConstants.miZoomOutTool:
                    centerX = at.X;
                    centerY = at.Y;
                    viewMetres *= tool == ToolConstants.miZoomInTool ? 0.5 : 2;
                    break;
                case ToolConstants.miRulerTool:
                    if (!measuring)
                        ruler.Clear();
                    measuring = true;
                    ruler.Add(at);
                    rulerEnd = at;
                    break;
            }
            Invalidate();
            if (ToolUsed != null)
                ToolUsed(this, new CMapXEvents_ToolUsedEvent((short)tool));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseMoveEvent != null)
                MouseMoveEvent(this, new CMapXEvents_MouseMoveEvent(e.X, e.Y));
            if (dragging)
            {
                PointF from = ToMap(dragFrom.X, dragFrom.Y), to = ToMap(e.X, e.Y);
                centerX += from.X - to.X;
                centerY += from.Y - to.Y;
                dragFrom = e.Location;
                Invalidate();
            }
            else if (measuring)
            {
                rulerEnd = ToMap(e.X, e.Y);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MouseUpEvent != null)
                MouseUpEvent(this, new CMapXEvents_MouseUpEvent(Button(e.Button), e.X, e.Y));
            if (dragging)
            {
                dragging = false;
                if (ToolUsed != null)
                    ToolUsed(this, new CMapXEvents_ToolUsedEvent((short)tool));
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (DblClick != null)
                DblClick(this, e);
        }
    }
}

// Stand-in for the MapX objects the map control hands out (part of the MapX ActiveX stand-in, see
// AxMap.cs): its layers, their features, the feature factory, label properties and the view
// rectangle, kept in memory and drawn by AxMap. Members the program never calls throw
// NotSupportedException.
using System;
using System.Collections.Generic;
using System.Drawing;
using MapXLib;

namespace AxMapXLib
{
    /// <summary>
    /// Keeps layers and features in plain lists and repaints through AxMap.Invalidate after each
    /// change, with hit tests and searches done on screen positions and feature centres; MapX
    /// itself backs layers with tables and works on full feature geometry.
    /// </summary>
    internal class MapLayers : Layers
    {
        private readonly AxMap map;
        private readonly List<MapLayer> layers = new List<MapLayer>();

        public MapLayers(AxMap map)
        {
            this.map = map;
        }

        public int Count { get { return layers.Count; } }
        public Layer AnimationLayer { get; set; }

        /// <summary>Position 1 is the top layer; the new layer goes on top when none is given.</summary>
        public Layer CreateLayer(string Name, object Filespec, object Position, object KeyLength, object CoordSys)
        {
            // Filespec, KeyLength and CoordSys are ignored, so the layer lives only in memory,
            // whereas MapX creates a table for the new layer.
            MapLayer layer = new MapLayer(map, Name);
            int pos = Position == null || Position == Type.Missing ? 1 : Convert.ToInt32(Position);
            layers.Insert(pos < 1 || pos > layers.Count ? 0 : pos - 1, layer);
            return layer;
        }

        /// <summary>By position (from 1) or by name.</summary>
        public Layer Item(object Index)
        {
            string name = Index as string;
            return name != null ? layers.Find(l => l.Name == name) : layers[Convert.ToInt32(Index) - 1];
        }

        public void Remove(object Index)
        {
            layers.Remove((MapLayer)Item(Index));
            map.Invalidate();
        }

        public void RemoveAll()
        {
            layers.Clear();
            AnimationLayer = null;
            map.Invalidate();
        }

        /// <summary>
        /// These throw in this stub; in MapX they are working members of the Layers collection.
        /// </summary>
        public void ClearSelection() { throw new NotSupportedException(); }
        public bool Move(short From, short To) { throw new NotSupportedException(); }
        public Layer Add(object LayerInfo, object Position) { throw new NotSupportedException(); }
        public void AddGeoSetLayers(string GeoSetName) { throw new NotSupportedException(); }
        public Layer AddUserDrawLayer(string Name, short Position) { throw new NotSupportedException(); }
        public bool LayersDlg(object HelpFile, object HelpID) { throw new NotSupportedException(); }
        public Layer AddServerLayer(string Name, string ConnectString, string Query, object Position, object Options) { throw new NotSupportedException(); }
    }

    internal class MapLayer : Layer
    {
        internal readonly AxMap Map;
        private readonly List<MapFeature> features = new List<MapFeature>();
        private int lastID;

        public MapLayer(AxMap map, string name)
        {
            Map = map;
            Name = name;
            Style = new StyleClass();
            LabelProperties = new MapLabelProperties();
        }

        public string Name { get; private set; }
        public Style Style { get; private set; }
        public LabelProperties LabelProperties { get; private set; }
        public bool ZoomLayer { get; set; }
        public bool Editable { get; set; }
        public bool AutoLabel { get; set; }
        public bool DrawLabelsAfter { get; set; }

        /// <summary>Places a feature from the factory on this layer and numbers it (1, 2, ...).</summary>
        public Feature AddFeature(object SourceFeature, object RowValues)
        {
            // RowValues is ignored and the object passed in becomes the layer's feature with no
            // row data behind it, whereas MapX writes RowValues into the new feature's columns.
            MapFeature f = (MapFeature)SourceFeature;
            f.Layer = this;
            f.ID = ++lastID;
            features.Add(f);
            Map.Invalidate();
            return f;
        }

        /// <summary>Target is a feature id or a feature.</summary>
        public void DeleteFeature(object Target)
        {
            MapFeature f = Target as MapFeature ?? (MapFeature)GetFeatureByID(Convert.ToInt32(Target));
            if (f != null && features.Remove(f))
            {
                f.Layer = null;
                Map.Invalidate();
            }
        }

        /// <summary>Null when no feature has this id.</summary>
        public Feature GetFeatureByID(int FeatureID)
        {
            return features.Find(f => f.ID == FeatureID);
        }

        public Features AllFeatures()
        {
            return new MapFeatures(features.ConvertAll(f => (Feature)f));
        }

        /// <summary>The symbols drawn under the point (within their size on screen).</summary>
        public Features SearchAtPoint(object Point, object SearchResultFlags)
        {
            // Only symbols match, within max(8, half the bitmap size) pixels on both axes (size 24
            // gives 12), and SearchResultFlags is ignored; MapX also finds lines and regions at
            // the point.
            MapXLib.Point p = (MapXLib.Point)Point;
            PointF at = Map.ToScreen(p.X, p.Y);
            return new MapFeatures(features.FindAll(f =>
            {
                if (f.Kind != FeatureTypeConstants.miFeatureTypeSymbol)
                    return false;
                PointF s = Map.ToScreen(f.CenterX, f.CenterY);
                return Math.Abs(s.X - at.X) <= Math.Max(8, f.Style.SymbolBitmapSize / 2) && Math.Abs(s.Y - at.Y) <= Math.Max(8, f.Style.SymbolBitmapSize / 2);
            }).ConvertAll(f => (Feature)f));
        }

        /// <summary>The features whose centre lies within Distance (in Units) of the point.</summary>
        public Features SearchWithinDistance(object Source, double Distance, short Units, short SearchType)
        {
            MapXLib.Point p = (MapXLib.Point)Source;
            // SearchType is ignored and only each feature's centre is tested, whereas in MapX the
            // search type chooses between centroid, partial and entire containment.
            double metres = Distance * AxMap.UnitMetres(Units);
            return new MapFeatures(features.FindAll(f => AxMap.Metres(p.X, p.Y, f.CenterX, f.CenterY) <= metres).ConvertAll(f => (Feature)f));
        }

        /// <summary>
        /// Empty here, since every edit already invalidates the map; MapX uses the BeginAccess and
        /// EndAccess pair to batch edits.
        /// </summary>
        public void BeginAccess(LayerBeginAccessConstants BeginAccessType)
        {
        }

        public void EndAccess(object EndAccessType)
        {
            Map.Invalidate();
        }

        public void Refresh()
        {
            Map.Invalidate();
        }

        public void Invalidate(object InvalidRect)
        {
            Map.Invalidate();
        }

        // Regions, then lines, then symbols with their labels.
        internal void Draw(Graphics g)
        {
            foreach (MapFeature f in features)
            {
                if (f.Kind == FeatureTypeConstants.miFeatureTypeRegion)
                    f.Draw(g, Map);
            }
            foreach (MapFeature f in features)
            {
                if (f.Kind == FeatureTypeConstants.miFeatureTypeLine)
                    f.Draw(g, Map);
            }
            foreach (MapFeature f in features)
            {
                if (f.Kind == FeatureTypeConstants.miFeatureTypeSymbol)
                {
                    f.Draw(g, Map);
                    // LabelProperties.Position and Overlap are not used, so the label is always
                    // centred below the symbol by Offset pixels, while MapX places it by Position
                    // and can keep labels from overlapping.
                    if (AutoLabel && !string.IsNullOrEmpty(f.KeyValue))
                        DrawLabel(g, f);
                }
            }
        }

        private void DrawLabel(Graphics g, MapFeature f)
        {
            PointF s = Map.ToScreen(f.CenterX, f.CenterY);
            Style style = LabelProperties.Style;
            using (Font font = new Font(style.TextFont.Name, (float)Math.Max(style.TextFont.Size, 6), style.TextFont.Bold ? FontStyle.Bold : FontStyle.Regular))
            using (Brush brush = new SolidBrush(ColorTranslator.FromOle((int)style.TextFontColor)))
            {
                SizeF size = g.MeasureString(f.KeyValue, font);
                g.DrawString(f.KeyValue, font, brush, s.X - size.Width / 2, s.Y + LabelProperties.Offset);
            }
        }

        /// <summary>
        /// These throw in this stub, unlike MapX, where they work.
        /// </summary>
        public void LabelAtPoint(double X, double Y) { throw new NotSupportedException(); }
        public void ClearCustomLabels() { throw new NotSupportedException(); }
        public void UpdateFeature(object Target, object Source, object RowValues) { throw new NotSupportedException(); }
        public Features SearchWithinRectangle(object Rectangle, short SearchType) { throw new NotSupportedException(); }
        public Features NoFeatures() { throw new NotSupportedException(); }
        public Features SearchWithinFeature(object Feature, short SearchType) { throw new NotSupportedException(); }
        public void DrillDownRemoveFeatures(string Level, object FeatureKeys) { throw new NotSupportedException(); }
        public void DrillDownAddFeatures(string Level, object FeatureKeys) { throw new NotSupportedException(); }
        public Features GetDrilldownFeaturesByID(string strLevel, object FeatureID) { throw new NotSupportedException(); }
        public void DrilldownReset(string strLevel) { throw new NotSupportedException(); }
        public int FeatureIDFromFeatureName(string strKeyValue) { throw new NotSupportedException(); }
        public Features Search(string strWhere, object Variables) { throw new NotSupportedException(); }
        public Feature GetFeatureByKey(string FeatureKey) { throw new NotSupportedException(); }
        public string FeatureKeyFromFeatureName(string strKeyValue) { throw new NotSupportedException(); }
    }

    /// <summary>A symbol (Point), a line (Nodes) or a circular region (Point and Radius in metres).</summary>
    internal class MapFeature : Feature
    {
        internal FeatureTypeConstants Kind;
        internal MapLayer Layer;
        internal int ID;
        internal List<PointF> Nodes = new List<PointF>();
        internal double Radius;
        private MapXLib.Point point;

        public int FeatureID { get { return ID; } }
        public string KeyValue { get; set; }
        public string Name { get { return KeyValue ?? ""; } }
        public string FeatureKey { get { return ID.ToString(); } }
        public short Type { get { return (short)Kind; } }
        public Style Style { get; set; }

        public MapXLib.Point Point
        {
            get { return point; }
            set
            {
                point = new PointClass();
                point.Set(value.X, value.Y);
            }
        }

        public double CenterX
        {
            // For a line, this is the midpoint of the first and last nodes, not a centroid as in
            // MapX; nodes (0,0), (2,5), (4,0) give X 2.
            get { return Kind == FeatureTypeConstants.miFeatureTypeLine ? (Nodes[0].X + Nodes[Nodes.Count - 1].X) / 2 : point.X; }
        }

        public double CenterY
        {
            get { return Kind == FeatureTypeConstants.miFeatureTypeLine ? (Nodes[0].Y + Nodes[Nodes.Count - 1].Y) / 2 : point.Y; }
        }

        /// <summary>Shows the changes made to Point and Style.</summary>
        public void Update(object UpdateFeature, object RowValues)
        {
            if (Layer != null)
                Layer.Map.Invalidate();
        }

        private static readonly Dictionary<string, Image> icons = new Dictionary<string, Image>();

        // The image of a symbol bitmap given as a file (loaded once), or null.
        private static Image Icon(string file)
        {
            Image icon;
            if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file))
                return null;
            if (!icons.TryGetValue(file, out icon))
            {
                try
                {
                    icon = Image.FromFile(file);
                }
                catch (Exception)
                {
                    icon = null;
                }
                icons[file] = icon;
            }
            return icon;
        }

        internal void Draw(Graphics g, AxMap map)
        {
            if (Kind == FeatureTypeConstants.miFeatureTypeLine)
            {
                using (Pen pen = new Pen(ColorTranslator.FromOle((int)Style.LineColor), Math.Max(1, (int)Style.LineWidth)))
                {
                    for (int i = 1; i < Nodes.Count; i++)
                        g.DrawLine(pen, map.ToScreen(Nodes[i - 1].X, Nodes[i - 1].Y), map.ToScreen(Nodes[i].X, Nodes[i].Y));
                }
                return;
            }
            PointF c = map.ToScreen(point.X, point.Y);
            if (Kind == FeatureTypeConstants.miFeatureTypeRegion)
            {
                float r = map.ToScreen(point.X, point.Y + Radius / 111319.49).Y - c.Y;
                using (Pen pen = new Pen(ColorTranslator.FromOle((int)Style.RegionBorderColor), Math.Max(1, (int)Style.RegionBorderWidth)))
                    g.DrawEllipse(pen, c.X - Math.Abs(r), c.Y - Math.Abs(r), 2 * Math.Abs(r), 2 * Math.Abs(r));
                return;
            }
            // A symbol: its bitmap when the name is an image file, else a disc in the symbol
            // colour, a pin for the route and fence start markers.
            Image icon = Icon(Style.SymbolBitmapName);
            if (icon != null)
            {
                g.DrawImage(icon, c.X - Style.SymbolBitmapSize / 2f, c.Y - Style.SymbolBitmapSize / 2f, Style.SymbolBitmapSize, Style.SymbolBitmapSize);
                return;
            }
            float half = Math.Max(4, Style.SymbolBitmapSize / 3f);
            using (Brush brush = new SolidBrush(ColorTranslator.FromOle((int)Style.SymbolFontColor)))
            {
                bool pin = (Style.SymbolBitmapName ?? "").StartsWith("PIN", StringComparison.OrdinalIgnoreCase);
                if (pin)
                    g.DrawLine(Pens.Black, c.X, c.Y, c.X, c.Y - 2 * half);
                RectangleF disc = new RectangleF(c.X - half, (pin ? c.Y - 3 * half : c.Y - half), 2 * half, 2 * half);
                g.FillEllipse(brush, disc);
                g.DrawEllipse(Pens.Black, disc);
            }
        }
    }

    internal class MapFeatures : Features
    {
        private readonly List<Feature> items;

        public MapFeatures(List<Feature> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        /// <summary>Indexes count from 1.</summary>
        public Feature Item(object Index)
        {
            return items[Convert.ToInt32(Index) - 1];
        }
    }

    /// <summary>Makes features with a copy of the style given, so later changes to it do not
    /// reach them.</summary>
    internal class MapFeatureFactory : FeatureFactory
    {
        public Feature CreateSymbol(object Point, object Style)
        {
            return Make(FeatureTypeConstants.miFeatureTypeSymbol, Point, Style);
        }

        public Feature CreateLine(object Points, object Style)
        {
            MapFeature f = Make(FeatureTypeConstants.miFeatureTypeLine, null, Style);
            MapXLib.Points pts = (MapXLib.Points)Points;
            for (int i = 1; i <= pts.Count; i++)
                f.Nodes.Add(new PointF((float)pts.Item(i).X, (float)pts.Item(i).Y));
            return f;
        }

        public Feature CreateCircularRegion(short Type, object Point, double Distance, object DistanceUnits, object Resolution, object Style)
        {
            // Type and Resolution are ignored, and the region is kept as a centre and radius drawn
            // as an ellipse, whereas MapX builds a polygon with Resolution points.
            MapFeature f = Make(FeatureTypeConstants.miFeatureTypeRegion, Point, Style);
            f.Radius = Distance * AxMap.UnitMetres(DistanceUnits);
            return f;
        }

        private static MapFeature Make(FeatureTypeConstants kind, object point, object style)
        {
            MapFeature f = new MapFeature();
            f.Kind = kind;
            f.Style = ((Style)style).Clone();
            if (point != null)
                f.Point = (MapXLib.Point)point;
            return f;
        }
    }

    internal class MapLabelProperties : LabelProperties
    {
        public MapLabelProperties()
        {
            Style = new StyleClass();
        }

        public bool Overlap { get; set; }
        public short Position { get; set; }
        public short Offset { get; set; }
        public Style Style { get; private set; }
    }

    internal class MapRectangle : MapXLib.Rectangle
    {
        public double XMin { get; private set; }
        public double YMin { get; private set; }
        public double XMax { get; private set; }
        public double YMax { get; private set; }

        public void Set(double X1, double Y1, double X2, double Y2)
        {
            XMin = Math.Min(X1, X2);
            XMax = Math.Max(X1, X2);
            YMin = Math.Min(Y1, Y2);
            YMax = Math.Max(Y1, Y2);
        }

        public void Offset(double deltaX, double deltaY)
        {
            Set(XMin + deltaX, YMin + deltaY, XMax + deltaX, YMax + deltaY);
        }
    }
}

namespace MapXLib
{
    using System;
    using System.Collections.Generic;

    // The declarations the three slices name but lack: the short interface names of the classes
    // and collections, the element interfaces the collections return, the interfaces and enums the
    // program uses beyond the slices, and the two classes the program creates itself (StyleClass,
    // RowValuesClass; see PointClass). They are written from the program's calls, with the members
    // it uses, so they carry no type library ids.

    public interface AffineTransform : CMapXAffineTransform { }
    public interface Annotations : CMapXAnnotations { }
    public interface BitmapSymbols : CMapXBitmapSymbolsCollection { }
    public interface CoordSys : CMapXCoordSys { }
    public interface Fields : CMapXFields { }
    public interface Find : CMapXLayerFind { }
    public interface FindFeature : CMapXFindFeature { }
    public interface FindMatches : CMapXFindMatches { }
    public interface Geosets : CMapXGeosets { }
    public interface IndividualValueCategories : CMapXIndividualValueCategoriesCollection { }
    public interface Layer : CMapXLayer { }
    public interface LayerInfo : CMapXLayerInfo { }
    public interface Layers : CMapXLayers { }
    public interface Legend : CMapXLegend { }
    public interface LegendTexts : CMapXLegendTexts { }
    public interface Map : CMapX { }
    public interface MultivarCategories : CMapXMultivarCategoriesCollection { }
    public interface Parts : CMapXParts { }
    public interface Point : CMapXPoint { }
    public interface Points : CMapXPoints { }
    public interface RangeCategories : CMapXRangeCategoriesCollection { }
    public interface Rectangle : CMapXRectangle { }
    public interface RowValues : CMapXRowValues { }
    public interface SourceRows : CMapXSourceRows { }
    public interface Style : CMapXStyle { }
    public interface Theme : CMapXTheme { }
    public interface Variables : CMapXVariables { }
    public interface Feature : CMapXFeature { }
    public interface Features : CMapXFeatures { }
    public interface FeatureFactory : CMapXFeatureFactory { }
    public interface LabelProperties : CMapXLabelProperties { }

    // Elements returned by the collections; the program reads none of their members.
    public interface Annotation { }
    public interface BitmapSymbol { }
    public interface Field { }
    public interface FindMatch { }
    public interface FindResult { }
    public interface Geoset { }
    public interface IndividualValueCategory { }
    public interface LegendText { }
    public interface MultiVarCategory { }
    public interface RangeCategory { }
    public interface ResolveObject { }
    public interface RowValue { }
    public interface SourceRow { }
    public interface Variable { }

    // Collections and the event source the slices' classes implement; no member is called.
    public interface CMapXFields { }
    public interface CMapXFindFeature { }
    public interface CMapXFindMatches { }
    public interface CMapXGeosets { }
    public interface CMapXIndividualValueCategoriesCollection { }
    public interface CMapXEvents_Event { }

    /// <summary>
    /// A map feature: a symbol, a line or a region on a layer. FeatureID is given when the feature
    /// is added to a layer. Changes to Point and Style show after Update.
    /// </summary>
    public interface CMapXFeature
    {
        int FeatureID { get; }
        /// <summary>The value of the layer's key field, shown as the feature's label.</summary>
        string KeyValue { get; set; }
        string Name { get; }
        string FeatureKey { get; }
        /// <summary>A FeatureTypeConstants value.</summary>
        short Type { get; }
        double CenterX { get; }
        double CenterY { get; }
        Style Style { get; set; }
        Point Point { get; set; }
        void Update(object UpdateFeature, object RowValues);
    }

    /// <summary>Features found by a search; indexes count from 1.</summary>
    public interface CMapXFeatures
    {
        int Count { get; }
        Feature Item(object Index);
    }

    /// <summary>Makes features not yet on a layer (Layer.AddFeature places them).</summary>
    public interface CMapXFeatureFactory
    {
        Feature CreateSymbol(object Point, object Style);
        Feature CreateLine(object Points, object Style);
        Feature CreateCircularRegion(short Type, object Point, double Distance, object DistanceUnits, object Resolution, object Style);
    }

    /// <summary>How a layer labels its features: Position is a PositionConstants value, Offset is
    /// in pixels, Style gives the text font and colour.</summary>
    public interface CMapXLabelProperties
    {
        bool Overlap { get; set; }
        short Position { get; set; }
        short Offset { get; set; }
        Style Style { get; }
    }

    /// <summary>
    /// A style the program fills in and hands to the map (FeatureFactory copies it into the new
    /// feature). The drawing samples and the style dialogs of the map are not here.
    /// </summary>
    public class StyleClass : Style
    {
        public StyleClass()
        {
            TextFont = new stdole.StdFont();
            SymbolFont = new stdole.StdFont();
            SymbolBitmapSize = 24;
            LineWidth = 1;
        }

        public stdole.IFontDisp TextFont { get; private set; }
        public uint TextFontColor { get; set; }
        public short SymbolType { get; set; }
        public string SymbolBitmapName { get; set; }
        public int SymbolBitmapSize { get; set; }
        public bool SymbolBitmapTransparent { get; set; }
        public uint SymbolFontColor { get; set; }
        public short SymbolFontRotation { get; set; }
        public stdole.IFontDisp SymbolFont { get; private set; }
        public short SymbolCharacter { get; set; }
        public uint LineColor { get; set; }
        public short LineWidth { get; set; }
        public StyleUnitConstants LineWidthUnit { get; set; }
        public short LineStyle { get; set; }
        public uint RegionBorderColor { get; set; }
        public short RegionBorderWidth { get; set; }
        public FillPatternConstants RegionPattern { get; set; }

        public Style Clone()
        {
            StyleClass copy = (StyleClass)MemberwiseClone();
            copy.TextFont = CopyFont(TextFont);
            copy.SymbolFont = CopyFont(SymbolFont);
            return copy;
        }

        private static stdole.IFontDisp CopyFont(stdole.IFontDisp font)
        {
            stdole.StdFont copy = new stdole.StdFont();
            copy.Name = font.Name;
            copy.Size = font.Size;
            copy.Bold = font.Bold;
            return copy;
        }

        public bool PickRegion() { throw new NotSupportedException(); }
        public bool PickLine() { throw new NotSupportedException(); }
        public bool PickText() { throw new NotSupportedException(); }
        public bool PickSymbol() { throw new NotSupportedException(); }
        public void DrawTextSample(int hDC, object Rectangle, string SampleText) { throw new NotSupportedException(); }
        public void DrawSymbolSample(int hDC, object Rectangle) { throw new NotSupportedException(); }
        public void DrawRegionSample(int hDC, object Rectangle) { throw new NotSupportedException(); }
        public void DrawLineSample(int hDC, object Rectangle) { throw new NotSupportedException(); }
        public void ExportSymbolSample(string Destination, short Format, double Width, double Height, object BackgroundColor) { throw new NotSupportedException(); }
        public void ExportRegionSample(string Destination, short Format, double Width, double Height, object BackgroundColor) { throw new NotSupportedException(); }
        public void ExportLineSample(string Destination, short Format, double Width, double Height, object BackgroundColor) { throw new NotSupportedException(); }
        public void ExportTextSample(string Destination, short Format, double Width, double Height, string SampleText, object BackgroundColor) { throw new NotSupportedException(); }
    }

    /// <summary>The attribute values of a new feature; the program always passes an empty one.
    /// Indexes count from 1.</summary>
    public class RowValuesClass : RowValues
    {
        private readonly List<RowValue> values = new List<RowValue>();

        public RowValue Item(object Index) { return values[Convert.ToInt32(Index) - 1]; }
        public void Remove(object Index) { values.RemoveAt(Convert.ToInt32(Index) - 1); }
        public RowValue Add(object RowValue) { values.Add((RowValue)RowValue); return (RowValue)RowValue; }
        public void RemoveAll() { values.Clear(); }

        public RowValues Clone()
        {
            RowValuesClass copy = new RowValuesClass();
            copy.values.AddRange(values);
            return copy;
        }
    }

    public enum CursorConstants
    {
        miPanCursor,
        miCrossCursor,
        miZoomInCursor,
        miZoomOutCursor,
        miSelectPlusCursor,
        miRectSelectCursor
    }

    /// <summary>What a press on the map does; ToolUsed reports the tool after it acted.</summary>
    public enum ToolConstants
    {
        miPanTool,
        miZoomInTool,
        miZoomOutTool,
        miSelectTool,
        /// <summary>Each click adds a point of a measured path; a right click ends it.</summary>
        miRulerTool
    }

    /// <summary>The button values of the mouse events (1 left, 2 right).</summary>
    public enum MouseButtonConstants
    {
        miLeftButton = 1,
        miRightButton = 2
    }

    public enum SymbolTypeConstants
    {
        miSymbolTypeTrueTypeFont,
        miSymbolTypeBitmap
    }

    public enum StyleUnitConstants
    {
        miStyleUnitPixel
    }

    /// <summary>SearchAtPoint finds the symbol (point) features under the point.</summary>
    public enum SearchResultTypeConstants
    {
        miSearchResultPoint
    }

    /// <summary>SearchWithinDistance finds features lying wholly within the distance.</summary>
    public enum SearchTypeConstants
    {
        miSearchTypeEntirelyWithin
    }

    /// <summary>Feature.Type values; line 1 and region 18 as View.TeltaTroCtrl reads them.</summary>
    public enum FeatureTypeConstants
    {
        miFeatureTypeSymbol = 0,
        miFeatureTypeLine = 1,
        miFeatureTypeRegion = 18
    }
}

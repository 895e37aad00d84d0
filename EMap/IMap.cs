using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EMap
{
    /// <summary>
    /// One map engine as Common.UCEMap drives it: Google (UCGMap), Baidu (UCBDMap) or the MapX
    /// control (UCTeltaTro). Coordinates travel as text, longitude before latitude. Marker events
    /// carry the marker id, its type (a MapMarkerType name), longitude and latitude.
    /// </summary>
    public interface IMap
    {
        event EventHandler MapLoaded;
        event MarkerClickEventHandle MarkerRemoved;
        event MarkerClickEventHandle MarkerClick;
        event MarkerClickEventHandle MarkerRightClick;
        event MarkerClickEventHandle MarkerDragEnd;
        event MapClickEventHandle MapClick;
        event MapClickEventHandle MapRightClick;
        event MapClickEventHandle MapDoubleClick;
        event MapUserDefineEventHandle MapUserDefineEvent;

        /// <summary>The control that shows the map; the host docks it.</summary>
        Control MapControl { get; }

        void MarkerAdd(string markerID, string markerType, string lng, string lat, string img, string lblText, string toolTip, bool withTrackline, bool canDrag);
        void MarkerAdd(string markerID, string markerType, string lng, string lat, bool withImg, string img, int sizeX, int sizeY, string toolTip, bool withLabel, string lblText, string textColor, string lblBorderColor, string lblBackgroundColor, bool withTrackline, string tracklineColor, string trackOpacity, int trackWidth, bool canClick, bool canDrag, bool canEdit);
        void MarkerRemove(string markerID);
        void MarkerVisible(string markerID, bool visible);
        void MarkerTextVisible(string markerID, bool visible);
        void MarkerFlash(string markerID, bool bFlash);
        void MarkerMove(string markerID, string lng, string lat, int direction, bool center);
        void MarkerSetImg(string markerID, string imgFile);
        void MarkerSetText(string markerID, string text);
        void MarkerSetToolTip(string markerID, string toolTip);
        void MarkerCenter(string markerID);
        void MarkerTrackClear(string markerID);
        void MarkerClear();
        void MarkerStartDraw();

        /// <summary>Loads the page or map file and sets the first view.</summary>
        void MapLoad(string file, double lng, double lat, int zoomPercent);
        void MapRefresh();
        void MapMove(string lng, string lat);
        int MapZoom { get; set; }
        /// <summary>True when the map shows original GPS coordinates (no offset).</summary>
        bool MapLngLatOriginal { get; }
        /// <summary>Whether original GPS coordinates are corrected before they are shown.</summary>
        bool MapLngLatRedress { get; set; }
        void MapPositionInfo(string lng, string lat, ref string result);
        void MapPositionInfo(string key, string lng, string lat, MapGetPositionEventHandle callback);
        void MapGetCenter(ref double lng, ref double lat);
        void MapSetCenter(double lng, double lat);

        void LineStartDraw(string id, bool withStartMarker, string startMarkerType);
        void LangeStartDraw(string id, bool withStartMarker, string startMarkerType);
        void LineDrawEnd();
        void SideLineDrawEnd();
        void LineLangeClear();
        void LineShow(string id, string lineName, List<MapPoint> nodes, bool originalGPSData, bool showPointIcon, bool withStartMarker, string startMarkerType);
        void SideLineShow(string id, string sidelineName, List<MapPoint> nodes, bool originalGPSData, bool showPointIcon, bool withStartMarker, string startMarkerType);
        void LineRemove(string id);
        void SidelineRemove(string id);

        void ShowInfoWindow(string winID, string str, string lng, string lat, bool originalLnglat);

        /// <summary>Map tools: zoom in or out, pan, select, and the distance ruler.</summary>
        void MapXZoom(bool bZoomIn);
        void MapDrag(bool bLeft, bool bUp);
        void MapXSelect();
        void MapDistanceScale(bool enable);
    }
}

// The script functions EMap.UCGMap calls on the Google map page, on the page's MiniMap, and the
// page's callbacks to UCGMap (window.external). Coordinates come as numbers or text; map_panTo,
// line_addNode and sideline_addNode take the latitude first, the others the longitude.
var map, ext = window.external;

function s(v) { return '' + v; }

window.onload = function () {
    map = new MiniMap(document.getElementById('map'), {
        markerClick: function (m) { ext.Marker_click(m.id, m.type, s(m.lng), s(m.lat)); },
        markerRightClick: function (m) { ext.Marker_RightClick(m.id, m.type, s(m.lng), s(m.lat)); },
        markerDragEnd: function (m) { ext.Marker_Dragend(m.id, m.type, s(m.lng), s(m.lat)); },
        markerRemoved: function (m) { ext.Marker_Removed(m.id, m.type); },
        markerEdited: function (m, text) { ext.Map_UserDefineEvent('markerEditText', m.id, text); },
        mapClick: function (kind, lng, lat) { ext.Map_Click(kind, s(lng), s(lat)); },
        mapRightClick: function (kind, lng, lat) { ext.Map_RightClick(kind, s(lng), s(lat)); },
        mapDoubleClick: function (kind, lng, lat) { ext.Map_DoubleClick(kind, s(lng), s(lat)); }
    });
    map.draw();
    // The page shows original GPS coordinates: no offset correction is needed.
    ext.mapType_changed('roadmap', false);
    ext.Map_Loaded();
};
window.onunload = function () { ext.Map_Exiting(); };

// The buttons of a device's info window.
function LocationWeb(lng, lat) { ext.Map_UserDefineEvent('LocationWeb', s(lng), s(lat)); }
function CHClick(devID, channel) { ext.Map_UserDefineEvent('OpenVideo', s(devID), s(channel)); }

function map_showInfoWindow(id, html, lng, lat) { map.showInfo(id, html, lng, lat); }
function map_panTo(lat, lng) { map.center(lng, lat); }
function map_setCenter(lng, lat) { map.center(lng, lat); }
function map_getCenter() { return map.lng + ',' + map.lat; }
function map_getZoom() { return map.zoom; }
function map_setZoom(z) { map.setZoom(z); }

function marker_add(id, type, lng, lat, w, h, ax, ay, img, tip, label, lblOffX, lblOffY, textColor, lblBg, lblBorder,
        trackColor, trackOpacity, trackWidth, canClick, withTrack, withLabel, canDrag, canEdit, withImg) {
    map.addMarker({ id: id, type: type, lng: lng, lat: lat, w: w, h: h, ax: ax, ay: ay, img: img, tip: tip, label: label,
        textColor: textColor, lblBg: lblBg, lblBorder: lblBorder, trackColor: trackColor, trackOpacity: trackOpacity,
        trackWidth: trackWidth, canClick: canClick, withTrack: withTrack, withLabel: withLabel, canDrag: canDrag,
        canEdit: canEdit, withImg: withImg });
}
function marker_remove(id) { map.removeMarker(id); }
function marker_clear() { while (map.order.length > 0) map.removeMarker(map.order[0]); }
function marker_moveTo(id, lng, lat, center) { map.moveMarker(id, lng, lat, center); }
function marker_visible(id, visible) { map.setMarker(id, 'visible', visible); }
function showDevice(id) { map.setMarker(id, 'visible', true); }
function marker_textVisible(id, visible) { map.setMarker(id, 'textVisible', visible); }
function marker_setImg(id, img) { map.setMarker(id, 'img', img); }
function marker_setText(id, text) { map.setMarker(id, 'label', text); }
function marker_setToolTip(id, tip) { map.setMarker(id, 'tip', tip); }
function marker_center(id) { map.centerMarker(id); }
function marker_clearTrack(id) { map.clearTrack(id); }

// Drawing: each click is reported as Map_Click(drawLine | drawSideline | drawMarker, lng, lat), a
// right click takes the last point back (Map_RightClick).
function line_startDraw(id, color, opacity, width, withStartMarker, startMarkerType) {
    map.startDraw('drawLine', { id: id, color: color, opacity: opacity, width: width });
}
function sideline_startDraw(id, fillColor, fillOpacity, color, opacity, width, withStartMarker, startMarkerType) {
    map.startDraw('drawSideline', { id: id, color: color, opacity: opacity, width: width, closed: true, fillColor: fillColor, fillOpacity: fillOpacity });
}
function marker_startDraw() { map.startDraw('drawMarker'); }
function line_stopDrawAndSave() { map.stopDraw(); }
function sideline_stopDrawAndSave() { map.stopDraw(); }
function map_clearLineLange() {
    map.stopDraw();
    for (var id in map.lines) removeWithMarkers(id);
}

// Lines and fences shown from data. The first node carries the start marker (id = line id);
// nodes with an icon are markers "lineID|index" of type LineNode.
function line_add(id, color, opacity, width, name, withStartMarker, startMarkerType) {
    return map.addLine({ id: id, name: name, color: color, opacity: opacity, width: width, start: withStartMarker ? startMarkerType : null });
}
function sideline_add(id, fillColor, fillOpacity, color, opacity, width, name, withStartMarker, startMarkerType) {
    return map.addLine({ id: id, name: name, color: color, opacity: opacity, width: width, closed: true,
        fillColor: fillColor, fillOpacity: fillOpacity, start: withStartMarker ? startMarkerType : null });
}
function line_addNode(id, lat, lng, index, showIcon) { addNode(id, lat, lng, index, showIcon); }
function sideline_addNode(id, lat, lng, showIcon) { addNode(id, lat, lng, map.lines[id] ? map.lines[id].pts.length : 0, showIcon); }
function addNode(id, lat, lng, index, showIcon) {
    var l = map.lines[id];
    if (!l) return;
    if (l.pts.length == 0 && l.start) map.addMarker({ id: id, type: l.start, lng: lng, lat: lat, label: l.name, w: 16, h: 16 });
    else if (showIcon) map.addMarker({ id: id + '|' + index, type: 'LineNode', lng: lng, lat: lat, w: 10, h: 10 });
    map.addNode(id, lng, lat);
}
function line_remove(id) { removeWithMarkers(id); }
function sideline_remove(id) { removeWithMarkers(id); }
function removeWithMarkers(id) {
    map.removeLine(id);
    for (var i = map.order.length - 1; i >= 0; i--) {
        if (map.order[i] == id || map.order[i].indexOf(id + '|') == 0) map.removeMarker(map.order[i]);
    }
}

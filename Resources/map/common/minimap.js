// A small map drawn by the page itself, for the map pages of the client (gmap, bdmap): a degree
// grid with markers (image, label, track), lines, polygons, an info window, drawing modes and a
// ruler, in a plain longitude/latitude view. Each page puts its own script functions and its
// callbacks to the program (window.external) on top of it. ES5, for the browser control.
//
// events: markerClick(m), markerRightClick(m), markerDragEnd(m), markerRemoved(m),
// markerEdited(m, text), mapClick(kind, lng, lat), mapRightClick(kind, lng, lat),
// mapDoubleClick(kind, lng, lat). kind is the drawing mode (drawLine, drawSideline, drawMarker)
// or click / rightclick / dblclick.
function MiniMap(div, events) {
    var self = this;
    this.div = div;
    this.ev = events;
    this.canvas = document.createElement('canvas');
    this.div.appendChild(this.canvas);
    this.info = document.createElement('div');
    this.info.style.cssText = 'position:absolute;display:none;background:#fff;border:1px solid #888;padding:4px;max-width:280px;font:12px sans-serif';
    this.div.appendChild(this.info);
    this.lng = 113; this.lat = 22; this.zoom = 12;
    this.markers = {}; this.order = []; this.lines = {}; this.images = {};
    this.mode = null;      // drawLine, drawSideline, drawMarker, ruler
    this.drawn = null;     // the line being drawn
    this.ruler = [];
    var down = null, moved = false, dragged = null;
    this.canvas.onmousedown = function (e) {
        down = [e.clientX, e.clientY]; moved = false;
        var m = self.hit(e.offsetX, e.offsetY);
        dragged = m && m.canDrag && !self.mode ? m : null;
    };
    this.canvas.onmousemove = function (e) {
        if (!down) return;
        var dx = e.clientX - down[0], dy = e.clientY - down[1];
        if (!moved && Math.abs(dx) + Math.abs(dy) < 3) return;
        moved = true;
        down = [e.clientX, e.clientY];
        if (dragged) { dragged.lng += dx / self.scale(); dragged.lat -= dy / self.scale(); }
        else { self.lng -= dx / self.scale(); self.lat += dy / self.scale(); }
        self.draw();
    };
    this.canvas.onmouseup = function (e) {
        if (moved && dragged) self.ev.markerDragEnd(dragged);
        else if (!moved && e.button != 2) self.click(e, false);
        down = null; dragged = null;
    };
    this.canvas.oncontextmenu = function (e) { self.click(e, true); return false; };
    this.canvas.ondblclick = function (e) {
        var p = self.toMap(e.offsetX, e.offsetY), m = self.hit(e.offsetX, e.offsetY);
        if (m && m.canEdit) {
            var text = window.prompt('', m.label || '');
            if (text !== null) { m.label = text; self.draw(); self.ev.markerEdited(m, text); }
            return;
        }
        self.ev.mapDoubleClick(self.mode || 'dblclick', p[0], p[1]);
        if (!self.mode) { self.lng = p[0]; self.lat = p[1]; self.setZoom(self.zoom + 1); }
    };
    this.canvas.onmousewheel = function (e) { self.setZoom(self.zoom + (e.wheelDelta > 0 ? 1 : -1)); return false; };
    window.onresize = function () { self.draw(); };
}

MiniMap.prototype.scale = function () { return 256 * Math.pow(2, this.zoom) / 360; };
MiniMap.prototype.toScreen = function (lng, lat) {
    return [this.canvas.width / 2 + (lng - this.lng) * this.scale(), this.canvas.height / 2 - (lat - this.lat) * this.scale()];
};
MiniMap.prototype.toMap = function (x, y) {
    return [this.lng + (x - this.canvas.width / 2) / this.scale(), this.lat - (y - this.canvas.height / 2) / this.scale()];
};
MiniMap.prototype.setZoom = function (z) { this.zoom = Math.max(1, Math.min(21, +z)); this.draw(); };
MiniMap.prototype.center = function (lng, lat) { this.lng = +lng; this.lat = +lat; this.draw(); };

// m: id, type, lng, lat, img, w, h, ax, ay, label, tip, textColor, lblBg, lblBorder, trackColor,
// trackOpacity, trackWidth, canClick, withTrack, withLabel, canDrag, canEdit, withImg.
MiniMap.prototype.addMarker = function (m) {
    if (this.markers[m.id]) return;
    m.lng = +m.lng; m.lat = +m.lat; m.track = [[m.lng, m.lat]]; m.visible = true; m.textVisible = true;
    this.markers[m.id] = m;
    this.order.push(m.id);
    this.draw();
};
MiniMap.prototype.removeMarker = function (id) {
    var m = this.markers[id];
    if (!m) return;
    delete this.markers[id];
    for (var i = 0; i < this.order.length; i++) if (this.order[i] == id) this.order.splice(i, 1);
    this.draw();
    this.ev.markerRemoved(m);
};
MiniMap.prototype.moveMarker = function (id, lng, lat, center) {
    var m = this.markers[id];
    if (!m) return;
    m.lng = +lng; m.lat = +lat;
    if (m.withTrack) m.track.push([m.lng, m.lat]); else m.track = [[m.lng, m.lat]];
    if (center) { this.lng = m.lng; this.lat = m.lat; }
    this.draw();
};
MiniMap.prototype.setMarker = function (id, key, value) {
    var m = this.markers[id];
    if (!m) return;
    m[key] = value;
    this.draw();
};
MiniMap.prototype.clearTrack = function (id) {
    var m = this.markers[id];
    if (m) { m.track = [[m.lng, m.lat]]; this.draw(); }
};
MiniMap.prototype.centerMarker = function (id) {
    var m = this.markers[id];
    if (m) this.center(m.lng, m.lat);
};

// l: id, name, color, opacity, width, closed, fillColor, fillOpacity; nodes are added after.
MiniMap.prototype.addLine = function (l) {
    if (this.lines[l.id]) return false;
    l.pts = [];
    this.lines[l.id] = l;
    return true;
};
MiniMap.prototype.addNode = function (id, lng, lat) {
    if (this.lines[id]) { this.lines[id].pts.push([+lng, +lat]); this.draw(); }
};
MiniMap.prototype.removeLine = function (id) { delete this.lines[id]; this.draw(); };

// Starts a drawing mode; a line or polygon being drawn gets clicked nodes until stopDraw.
MiniMap.prototype.startDraw = function (mode, line) {
    this.mode = mode;
    this.drawn = line && this.addLine(line) ? line : null;
    this.ruler = [];
    this.canvas.style.cursor = 'crosshair';
    this.draw();
};
MiniMap.prototype.stopDraw = function () {
    var line = this.drawn;
    this.mode = null; this.drawn = null; this.ruler = [];
    this.canvas.style.cursor = '';
    this.draw();
    return line;
};

MiniMap.prototype.showInfo = function (id, html, lng, lat) {
    var p = this.toScreen(+lng, +lat);
    this.info.innerHTML = '<div style="text-align:right;cursor:pointer" onclick="this.parentNode.style.display=\'none\'">x</div>' + html;
    this.info.style.left = Math.round(p[0]) + 'px';
    this.info.style.top = Math.round(p[1]) + 'px';
    this.info.style.display = 'block';
};

MiniMap.prototype.box = function (m) {
    var p = this.toScreen(m.lng, m.lat), w = +m.w || 24, h = +m.h || 24;
    var ax = m.ax === undefined ? w / 2 : +m.ax, ay = m.ay === undefined ? h / 2 : +m.ay;
    return [p[0] - ax, p[1] - ay, w, h];
};
MiniMap.prototype.hit = function (x, y) {
    for (var i = this.order.length - 1; i >= 0; i--) {
        var m = this.markers[this.order[i]], b = this.box(m);
        if (m.visible && x >= b[0] && x <= b[0] + b[2] && y >= b[1] && y <= b[1] + b[3]) return m;
    }
    return null;
};

MiniMap.prototype.click = function (e, right) {
    var p = this.toMap(e.offsetX, e.offsetY), m = this.hit(e.offsetX, e.offsetY);
    if (this.mode == 'ruler') {
        if (right) this.stopDraw(); else { this.ruler.push(p); this.draw(); }
    } else if (this.mode) {
        if (this.drawn) {
            if (!right) this.drawn.pts.push(p); else this.drawn.pts.pop();
            this.draw();
        }
        if (right) this.ev.mapRightClick(this.mode, p[0], p[1]); else this.ev.mapClick(this.mode, p[0], p[1]);
        if (this.mode == 'drawMarker') this.stopDraw();
    } else if (m && m.canClick !== false) {
        if (right) this.ev.markerRightClick(m); else this.ev.markerClick(m);
    } else if (right) this.ev.mapRightClick('rightclick', p[0], p[1]);
    else { this.info.style.display = 'none'; this.ev.mapClick('click', p[0], p[1]); }
};

// The length of a path in metres (great circle).
MiniMap.metres = function (a, b) {
    var r = Math.PI / 180, s1 = Math.sin((b[1] - a[1]) * r / 2), s2 = Math.sin((b[0] - a[0]) * r / 2);
    var h = s1 * s1 + Math.cos(a[1] * r) * Math.cos(b[1] * r) * s2 * s2;
    return 2 * 6371008.8 * Math.asin(Math.min(1, Math.sqrt(h)));
};

MiniMap.prototype.path = function (g, pts, closed) {
    g.beginPath();
    for (var i = 0; i < pts.length; i++) {
        var p = this.toScreen(pts[i][0], pts[i][1]);
        if (i == 0) g.moveTo(p[0], p[1]); else g.lineTo(p[0], p[1]);
    }
    if (closed) g.closePath();
};

MiniMap.prototype.draw = function () {
    var c = this.canvas, g = c.getContext('2d'), i, id, p;
    c.width = this.div.clientWidth; c.height = this.div.clientHeight;
    g.fillStyle = '#f2efe9'; g.fillRect(0, 0, c.width, c.height);
    var tl = this.toMap(0, 0), br = this.toMap(c.width, c.height);
    var step = Math.pow(10, Math.floor(Math.log((br[0] - tl[0]) / 5) / Math.LN10));
    g.strokeStyle = '#d2cdc3'; g.fillStyle = '#888'; g.font = '10px sans-serif'; g.lineWidth = 1;
    for (var x = Math.ceil(tl[0] / step) * step; x <= br[0]; x += step) {
        p = this.toScreen(x, 0);
        g.beginPath(); g.moveTo(p[0], 0); g.lineTo(p[0], c.height); g.stroke(); g.fillText(x.toFixed(4), p[0] + 2, c.height - 3);
    }
    for (var y = Math.ceil(br[1] / step) * step; y <= tl[1]; y += step) {
        p = this.toScreen(0, y);
        g.beginPath(); g.moveTo(0, p[1]); g.lineTo(c.width, p[1]); g.stroke(); g.fillText(y.toFixed(4), 2, p[1] - 2);
    }
    for (id in this.lines) {
        var l = this.lines[id];
        this.path(g, l.pts, l.closed);
        if (l.closed) { g.globalAlpha = +l.fillOpacity; g.fillStyle = l.fillColor; g.fill(); }
        g.globalAlpha = +l.opacity; g.strokeStyle = l.color; g.lineWidth = +l.width; g.stroke();
        g.globalAlpha = 1;
    }
    for (i = 0; i < this.order.length; i++) this.drawMarker(g, this.markers[this.order[i]]);
    if (this.ruler.length > 0) {
        this.path(g, this.ruler, false);
        g.strokeStyle = '#8b0000'; g.lineWidth = 2; g.stroke();
        for (var total = 0, k = 1; k < this.ruler.length; k++) {
            total += MiniMap.metres(this.ruler[k - 1], this.ruler[k]);
            p = this.toScreen(this.ruler[k][0], this.ruler[k][1]);
            g.fillStyle = '#8b0000'; g.fillText(total >= 1000 ? (total / 1000).toFixed(2) + ' km' : Math.round(total) + ' m', p[0] + 6, p[1] - 4);
        }
    }
};

MiniMap.prototype.drawMarker = function (g, m) {
    if (!m.visible) return;
    if (m.withTrack && m.track.length > 1) {
        this.path(g, m.track, false);
        g.globalAlpha = +m.trackOpacity || 1; g.strokeStyle = m.trackColor || 'blue'; g.lineWidth = +m.trackWidth || 3; g.stroke(); g.globalAlpha = 1;
    }
    var b = this.box(m), img = m.withImg !== false && m.img ? this.image(m.img) : null;
    if (img && img.complete && img.width > 1) g.drawImage(img, b[0], b[1], b[2], b[3]);
    else {
        g.fillStyle = '#2a7'; g.beginPath(); g.arc(b[0] + b[2] / 2, b[1] + b[3] / 2, 6, 0, 2 * Math.PI); g.fill();
        g.strokeStyle = '#000'; g.lineWidth = 1; g.stroke();
    }
    if (m.withLabel !== false && m.label && m.textVisible) {
        var tw = g.measureText(m.label).width, x = b[0] + b[2] / 2 - tw / 2 - 2, y = b[1] + b[3];
        g.fillStyle = m.lblBg || '#fff'; g.fillRect(x, y, tw + 4, 14);
        g.strokeStyle = m.lblBorder || '#000'; g.strokeRect(x, y, tw + 4, 14);
        g.fillStyle = m.textColor || '#000'; g.fillText(m.label, x + 2, y + 11);
    }
};

MiniMap.prototype.image = function (src) {
    var self = this, img = this.images[src];
    if (!img) {
        img = this.images[src] = new Image();
        img.onload = function () { self.draw(); };
        img.src = src;
    }
    return img;
};

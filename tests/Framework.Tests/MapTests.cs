/*
 * Drives the map control UCEMap on a real form and checks what it draws and which events it
 * raises. Host sets the configuration the control reads, adds the control to an 800 by 600 form
 * and loads the TeltaTro map at 113.9, 22.5. The helpers register devices, find toolbar buttons by
 * tooltip, list the features on the GPS layer, and send mouse events to the AxMap at map
 * coordinates turned into screen pixels. Each test then asserts on features, the current tool,
 * open forms or captured event arguments. The tests share static settings, so they run in a
 * non-parallel collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AxMapXLib;
using Common;
using GpsTrackAnalyser;
using MapXLib;
using Xunit;
using static Framework.Tests.Ui;

namespace Framework.Tests
{
    // Windows Forms under Mono shares one display connection: these tests run alone.
    [CollectionDefinition("Map tests", DisableParallelization = true)]
    public class MapTestsCollection
    {
    }

    // The map control (Common.UCEMap) with the MapX engine, whose ActiveX is the in-memory stand-in.
    [Collection("Map tests")]
    public class MapTests
    {
        /// <summary>
        /// Sets the configuration before the UCEMap is created. The form is shown before LoadMap,
        /// so the control is laid out at 800 by 600 when the map is centred.
        /// </summary>
        static UCEMap Host(Form form)
        {
            // The language files are read below the program folder.
            Common.Data.ConstDefine.AppPath = Path.GetDirectoryName(typeof(MapTests).Assembly.Location);
            // An empty geoset file is written to the temp folder so that the configured map data
            // path exists.
            string geoset = Path.Combine(Program.Tmp, "maptests.gst");
            File.WriteAllText(geoset, "");
            Common.SysConfig.ConfigMng.FunConfig.TeltaTro.MapDataFile = geoset;
            AppConfig.ConfigMng.FunConfig.GPS = true;
            // Enables both engines, so the type list offers Google as well as TeltaTro.
            AppConfig.ConfigMng.FunConfig.MapType.TeltaTro = AppConfig.ConfigMng.FunConfig.MapType.Google = true;
            UCEMap map = new UCEMap();
            map.Dock = DockStyle.Fill;
            form.Width = 800;
            form.Height = 600;
            form.Controls.Add(map);
            form.Show();
            map.LoadMap(EMap.MapType.TeltaTro, 113.9, 22.5, 5000);
            map.MapSetZoom(5000);
            return map;
        }

        /// <summary>
        /// Builds an online device with a valid fix and stores it in DeviceManage.DictAllDev under
        /// its ID, replacing any earlier device with that ID. Its marker is labelled "car " + id,
        /// which Marker looks up.
        /// </summary>
        static Device Dev(string id, double lng, double lat)
        {
            Device d = new Device();
            d.ID = id;
            d.Name = "car " + id;
            d.DeviceState = DeviceState.online_normal;
            d.GrpPath.Add("group");
            d.GPSInfo.Lng = lng.ToString();
            d.GPSInfo.Lat = lat.ToString();
            d.GPSInfo.Direction = "90";
            d.GPSInfo.EffectLng = d.GPSInfo.EffectLat = true;
            DeviceManage.DictAllDev[id] = d;
            return d;
        }

        /// <summary>
        /// Returns the first ToolStrip item whose tooltip matches exactly. An unknown tooltip
        /// throws ArgumentException carrying the text, so a renamed button fails the test at that
        /// line.
        /// </summary>
        static ToolStripItem Tool(Control map, string tooltip)
        {
            foreach (ToolStripItem i in Find<ToolStrip>(map).Items)
            {
                if (i.ToolTipText == tooltip)
                    return i;
            }
            throw new ArgumentException(tooltip);
        }

        // The features of the map's GPS layer of one kind (FeatureTypeConstants).
        static List<Feature> Features(UCEMap map, FeatureTypeConstants kind)
        {
            // MapX collections are 1-based, so the loop runs from 1 to Count inclusive.
            Features all = Find<AxMap>(map).Layers.Item("MVS_GPSDataLayer").AllFeatures();
            List<Feature> list = new List<Feature>();
            for (int i = 1; i <= all.Count; i++)
            {
                if (all.Item(i).Type == (short)kind)
                    list.Add(all.Item(i));
            }
            return list;
        }

        /// <summary>
        /// Returns null when no symbol has that KeyValue, because List.Find returns the default
        /// value; tests use this to check removal.
        /// </summary>
        static Feature Marker(UCEMap map, string label)
        {
            return Features(map, FeatureTypeConstants.miFeatureTypeSymbol).Find(f => f.KeyValue == label);
        }


        static void LeftClick(AxMap map, double lng, double lat)
        {
            Mouse(map, "OnMouseDown", MouseButtons.Left, lng, lat);
        }

        // What is OnMouseDown, OnMouseMove or OnMouseUp.
        static void Mouse(AxMap map, string what, MouseButtons button, double lng, double lat)
        {
            float x = 0, y = 0;
            // With miMapToScreen, ConvertCoord fills x and y from lng and lat. The pixels are
            // truncated to int below, which is why positions read back are checked with Near.
            map.ConvertCoord(ref x, ref y, ref lng, ref lat, (short)ConversionConstants.miMapToScreen);
            // The protected Control handler is called by reflection, and virtual dispatch reaches
            // AxMap's override, as a real mouse event would.
            typeof(Control).GetMethod(what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(map, new object[] { new MouseEventArgs(button, 1, (int)x, (int)y, 0) });
        }

        /// <summary>
        /// Press and release at the same pixel with no move in between.
        /// </summary>
        static void Click(AxMap map, MouseButtons button, double lng, double lat)
        {
            Mouse(map, "OnMouseDown", button, lng, lat);
            Mouse(map, "OnMouseUp", button, lng, lat);
        }

        // A user marker as the device-control module adds it: labelled, draggable and editable.
        static void UserMarker(UCEMap map, string id, string lng, string lat, string text)
        {
            map.NormalMarkerAdd(id, MapMarkerType.UserMarker, lng, lat, 24, 24, false, "", true, text, "", true, true, true);
        }

        /// <summary>
        /// Accepts ±0.0005 degrees, e.g. "113.9203" passes for 113.92. double.Parse uses the
        /// current culture, the same one ToString used.
        /// </summary>
        static void Near(double expected, string actual)
        {
            Assert.InRange(double.Parse(actual), expected - 0.0005, expected + 0.0005);
        }

        [Fact]
        public void DevicesShowAsMarkersWithInfoWindowFollowGpsFlashAndCentre()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                AxMap ax = Find<AxMap>(map);
                Device car = Dev("M1", 113.90, 22.50);
                map.DevAdd(car);
                Feature marker = Marker(map, "car M1");
                Assert.Equal(113.90, marker.CenterX, 6);

                // Only the device's GPSInfo strings change and the map is not called, so the test
                // waits with Program.Until for the marker to follow.
                car.GPSInfo.Lng = "113.91";
                car.GPSInfo.Lat = "22.51";
                Program.Until(() => Math.Abs(marker.CenterX - 113.91) < 1e-6, "the marker at the new position");
                Assert.Equal(113.91, marker.CenterX, 6);
                Assert.Equal(22.51, marker.CenterY, 6);

                map.DevFlash("M1", true);
                // The flash bitmap appears asynchronously, but switching flashing off restores
                // Normal.BMP immediately, as the next assertion shows.
                Program.Until(() => marker.Style.SymbolBitmapName == "AlarmCar.BMP", "the flashing");
                Assert.Equal("AlarmCar.BMP", marker.Style.SymbolBitmapName);
                map.DevFlash("M1", false);
                Assert.Equal("Normal.BMP", marker.Style.SymbolBitmapName);

                // A left click on the marker opens an FrmInfoWin; the loop keeps the last one
                // found among the open forms.
                LeftClick(ax, 113.91, 22.51);
                EMap.FrmInfoWin info = null;
                foreach (Form f in Application.OpenForms)
                    info = f as EMap.FrmInfoWin ?? info;
                Assert.Equal("M1", info.ID);
                info.Close();

                // The centre is moved away first, so DevFocus has to re-centre on M1's new
                // longitude 113.91.
                map.MapSetCenter(113.0, 22.0);
                map.DevFocus("M1");
                Assert.Equal(113.91, ax.CenterX, 6);
            }
        }

        [Fact]
        public void TracksLinesAndFencesAreDrawnAndRemoved()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                string track = Path.Combine(Program.Tmp, "maptests.gpx");
                // The track file is a zeroed header the size of GPSTrackInfo, then three GPSNode
                // records at 113.90, 113.91 and 113.92, lat 22.50, one second apart.
                using (FileStream fs = File.Create(track))
                {
                    byte[] head = new byte[Marshal.SizeOf(typeof(GPSTrackInfo))];
                    fs.Write(head, 0, head.Length);
                    for (int i = 0; i < 3; i++)
                    {
                        GPSNode n = new GPSNode();
                        n.BaseInfo.Valid = 1;
                        n.BaseInfo.Lng = 113.90 + i * 0.01;
                        n.BaseInfo.Lat = 22.50;
                        n.Time = "2026-01-01 08:00:0" + i;
                        byte[] buf = new byte[Marshal.SizeOf(typeof(GPSNode))];
                        // The buffer is pinned so StructureToPtr can write the struct into it; the
                        // handle is freed once the bytes are filled.
                        GCHandle h = GCHandle.Alloc(buf, GCHandleType.Pinned);
                        Marshal.StructureToPtr(n, h.AddrOfPinnedObject(), false);
                        h.Free();
                        fs.Write(buf, 0, buf.Length);
                    }
                }
                // Three points give two line segments, plus a symbol keyed by the file path.
                map.ShowGPSTrack(track);
                Assert.NotNull(Marker(map, track));
                Assert.Equal(2, Features(map, FeatureTypeConstants.miFeatureTypeLine).Count);

                List<GPSInfo> fence = new List<GPSInfo>();
                foreach (double lng in new[] { 113.90, 113.92, 113.91 })
                    fence.Add(new GPSInfo { Lng = lng.ToString(), Lat = (lng == 113.91 ? 22.52 : 22.49).ToString() });
                // The three fence points (113.90/22.49, 113.92/22.49, 113.91/22.52) add three
                // edges, taking the line count from 2 to 5, plus a "fence" symbol.
                map.SideLineShow("fence", "fence", fence, false, false);
                Assert.NotNull(Marker(map, "fence"));
                Assert.Equal(5, Features(map, FeatureTypeConstants.miFeatureTypeLine).Count);

                // Removing the track takes away its symbol and its 2 segments, leaving the fence's
                // 3.
                map.LineRemove(track);
                Assert.Null(Marker(map, track));
                Assert.Equal(3, Features(map, FeatureTypeConstants.miFeatureTypeLine).Count);
            }
        }

        [Fact]
        public void ToolbarRulerClearFullScreenAndVehicleListWork()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                AxMap ax = Find<AxMap>(map);
                map.DevAdd(Dev("M2", 113.90, 22.50));

                // The first button selects the ruler and the second selects zoom-in, as the
                // assertions after each click show.
                Tool(map, "测距").PerformClick();
                Assert.Equal(ToolConstants.miRulerTool, ax.CurrentTool);
                Tool(map, "放大").PerformClick();
                Assert.Equal(ToolConstants.miZoomInTool, ax.CurrentTool);

                // This button opens FrmDevsOnMap, whose ListView lists M2 in its first row.
                Tool(map, "车辆列表").PerformClick();
                Form list = null;
                foreach (Form f in Application.OpenForms)
                    list = f is Common.map.FrmDevsOnMap ? f : list;
                Assert.Equal("M2", Find<ListView>(list).Items[0].Text);
                list.Close();

                // Full screen re-parents the control into an FrmMap; the next button puts it back
                // on the test form.
                Tool(map, "全屏").PerformClick();
                Assert.IsType<Common.map.FrmMap>(map.Parent);
                Tool(map, "还原").PerformClick();
                Assert.Same(form, map.Parent);

                // Clearing vehicles removes the marker and also empties DevsOnMap.
                Tool(map, "清空车辆").PerformClick();
                Assert.Null(Marker(map, "car M2"));
                Assert.Empty(map.DevsOnMap);
            }
        }

        [Fact]
        public void RefreshLeavesNothingDrawnAndTheDevicesMoveWhenAddedAgain()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                Device car = Dev("M8", 113.90, 22.50);
                map.DevAdd(car);
                List<GPSInfo> fence = new List<GPSInfo>();
                foreach (double lng in new[] { 113.90, 113.92, 113.91 })
                    fence.Add(new GPSInfo { Lng = lng.ToString(), Lat = "22.49" });
                map.SideLineShow("area", "area", fence, false, false);

                // Refresh leaves the GPS layer with zero features, removing the device marker and
                // the area outline alike.
                Tool(map, "刷新地图").PerformClick();
                Assert.Equal(0, Find<AxMap>(map).Layers.Item("MVS_GPSDataLayer").AllFeatures().Count);

                map.SideLineShow("area", "area", fence, false, false);
                Assert.NotNull(Marker(map, "area"));
                map.DevAdd(car);
                Feature marker = Marker(map, "car M8");
                car.GPSInfo.Lng = "113.91";
                // Pumps messages with DoEvents every 10 ms until the marker is exactly at 113.91
                // or 10 seconds pass, then asserts to 6 digits.
                for (DateTime end = DateTime.Now.AddSeconds(10); marker.CenterX != 113.91 && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
                Assert.Equal(113.91, marker.CenterX, 6);
            }
        }

        [Fact]
        public void RightClickEndsTheRulerSoOneClickOnItMeasuresAgain()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                AxMap ax = Find<AxMap>(map);
                Tool(map, "测距").PerformClick();
                // The left click starts a measurement and the right click ends it, returning the
                // pan tool. A single click on the ruler button then selects the ruler again.
                Click(ax, MouseButtons.Left, 113.90, 22.50);
                Click(ax, MouseButtons.Right, 113.91, 22.50);
                Assert.Equal(ToolConstants.miPanTool, ax.CurrentTool);
                Tool(map, "测距").PerformClick();
                Assert.Equal(ToolConstants.miRulerTool, ax.CurrentTool);
            }
        }

        [Fact]
        public void MapEngineIsChosenFromTheSettingsAndTheTypeList()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                // The configured engine name is parsed into EMap.MapType; Enum.Parse throws if the
                // name is not a member.
                EMap.MapType configured = (EMap.MapType)Enum.Parse(typeof(EMap.MapType), new Common.SysConfig.ModuleCfgMap().MapType);
                map.LoadMap(configured, 113.9, 22.5, 5000);
                Assert.Equal(EMap.MapType.TeltaTro, map.MapType);
                Assert.NotNull(Find<AxMap>(map));

                // The first toolbar item is the engine list; choosing the Google entry swaps in a
                // UCGMap and sets MapType to Google.
                ToolStripComboBox types = (ToolStripComboBox)Find<ToolStrip>(map).Items[0];
                foreach (object item in types.Items)
                {
                    if (item.ToString() == "谷歌地图")
                        types.SelectedItem = item;
                }
                Assert.Equal(EMap.MapType.Google, map.MapType);
                Assert.NotNull(Find<EMap.UCGMap>(map));
            }
        }

        [Fact]
        public void UserMarkerIsAddedWhereTheMapIsClickedInMarkerDrawing()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                AxMap ax = Find<AxMap>(map);
                List<string> kinds = new List<string>();
                // Coordinates arrive as strings. In drawing mode the kind is "drawMarker", and the
                // handler adds marker U1 labelled "shop" at the clicked point.
                map.MapClick += (kind, lng, lat) =>
                {
                    kinds.Add(kind);
                    if (kind == "drawMarker")
                        UserMarker(map, "U1", lng, lat, "shop");
                };
                map.NormalMarkerStartDraw();
                Click(ax, MouseButtons.Left, 113.91, 22.51);
                Feature shop = Marker(map, "shop");
                Near(113.91, shop.CenterX.ToString());
                Near(22.51, shop.CenterY.ToString());
                // The drawing click ends the mode; a press that pans is no click.
                Click(ax, MouseButtons.Left, 113.89, 22.49);
                Mouse(ax, "OnMouseDown", MouseButtons.Left, 113.89, 22.49);
                Mouse(ax, "OnMouseMove", MouseButtons.Left, 113.88, 22.49);
                Mouse(ax, "OnMouseUp", MouseButtons.Left, 113.88, 22.49);
                Assert.Equal(new[] { "drawMarker", "click" }, kinds);
                // The named place nearest to a position is the user's marker.
                Assert.Equal("shop  \n", map.GetPositionInfo("", "113.912", "22.51"));
            }
        }

        [Fact]
        public void UserMarkerIsDraggedAndClickedForItsDescription()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                AxMap ax = Find<AxMap>(map);
                // The marker list is added to the static LineManager.MarkerListItems and removed
                // in finally, so other tests never see U2.
                MapMarkerList list = new MapMarkerList { ID = "maptests", FileName = "maptests.xml" };
                list.Items.Add(new MapMarker { ID = "U2", Text = "gate", Description = "north gate" });
                LineManager.MarkerListItems.Add(list);
                try
                {
                    string[] end = null;
                    map.MarkerDragEnd += (id, type, lng, lat) => end = new[] { id, type, lng, lat };
                    UserMarker(map, "U2", "113.91", "22.51", "gate");
                    double centre = ax.CenterX;
                    // The drag runs from the marker through 113.915, 22.505 to 113.92, 22.50.
                    // MarkerDragEnd carries the id, the type name and the end point as strings.
                    Mouse(ax, "OnMouseDown", MouseButtons.Left, 113.91, 22.51);
                    Mouse(ax, "OnMouseMove", MouseButtons.Left, 113.915, 22.505);
                    Mouse(ax, "OnMouseMove", MouseButtons.Left, 113.92, 22.50);
                    Mouse(ax, "OnMouseUp", MouseButtons.Left, 113.92, 22.50);
                    Assert.Equal("U2", end[0]);
                    Assert.Equal("UserMarker", end[1]);
                    Near(113.92, end[2]);
                    Near(22.50, end[3]);
                    Near(113.92, Marker(map, "gate").CenterX.ToString());
                    // The map stayed while the marker moved.
                    Assert.Equal(centre, ax.CenterX);
                    Assert.Equal(ToolConstants.miPanTool, ax.CurrentTool);

                    // A click at the marker's new place opens the info window for U2.
                    Click(ax, MouseButtons.Left, 113.92, 22.50);
                    EMap.FrmInfoWin info = null;
                    foreach (Form f in Application.OpenForms)
                        info = f as EMap.FrmInfoWin ?? info;
                    Assert.Equal("U2", info.ID);
                    info.Close();
                }
                finally
                {
                    LineManager.MarkerListItems.Remove(list);
                }
            }
        }

        [Fact]
        public void EditableMarkerMenuAsksForItsTextAndDeletesIt()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                AxMap ax = Find<AxMap>(map);
                List<string> events = new List<string>();
                map.MarkerEditTextRequest += (id, text) => events.Add("edit " + id + " " + text);
                map.MarkerRemove += (id, type, lng, lat) => events.Add("removed " + id + " " + type);
                map.MapRightClick += (kind, lng, lat) => events.Add(kind);
                UserMarker(map, "U3", "113.91", "22.51", "depot");
                // The marker menu is private to UCTeltaTro and is read by reflection from its
                // _markerMenu field.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(EMap.UCTeltaTro).GetField("_markerMenu", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(Find<EMap.UCTeltaTro>(map));

                // A right click on the editable marker shows the menu. Item 0 raises
                // MarkerEditTextRequest with the current text, and item 1 deletes the marker and
                // raises MarkerRemove.
                Click(ax, MouseButtons.Right, 113.91, 22.51);
                Assert.True(menu.Visible);
                menu.Items[0].PerformClick();
                menu.Items[1].PerformClick();
                menu.Close();
                Assert.Null(Marker(map, "depot"));
                // The same right click with the marker gone raises MapRightClick with "rightclick"
                // instead; the list pins down the order of all three events.
                Click(ax, MouseButtons.Right, 113.91, 22.51);
                Assert.Equal(new[] { "edit U3 depot", "removed U3 UserMarker", "rightclick" }, events);
            }
        }

        [Fact]
        public void MarkersMoveWithoutTrackTakeNewImagesAndVehicleLabelsFollow()
        {
            using (Form form = new Form())
            {
                UCEMap map = Host(form);
                // A 40 by 40 GPSTrackCar marker is added; after the move and the image change it
                // is found by its new bitmap name, and no line has been drawn.
                map.NormalMarkerAdd("T1", MapMarkerType.GPSTrackCar, "113.90", "22.50", 40, 40, true, "car.gif", false, "", "", true, false, true);
                map.NormalMarkerMove("T1", "113.91", "22.51", 90, true);
                map.NormalMarkerSetImage("T1", "car6.gif");
                Feature car = Features(map, FeatureTypeConstants.miFeatureTypeSymbol).Find(f => f.Style.SymbolBitmapName == "car6.gif");
                Assert.Equal(113.91, car.CenterX, 6);
                Assert.Empty(Features(map, FeatureTypeConstants.miFeatureTypeLine));

                map.DevAdd(Dev("M5", 113.90, 22.50));
                // DevMove relabels the device marker with the given text, so the marker is found
                // by "car M5 moving".
                map.DevMove("M5", "113.905", "22.505", 90, "car M5 moving", false);
                Assert.NotNull(Marker(map, "car M5 moving"));

                // Of the two symbols present, T1 and M5's marker, NormalMarkerClear leaves one.
                map.NormalMarkerClear();
                Assert.Single(Features(map, FeatureTypeConstants.miFeatureTypeSymbol));
            }
        }
    }
}

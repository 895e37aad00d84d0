/*
 * Shows live bus positions along route lines and lists bus SMS reports. UCBusLive builds a
 * drop-down of checkbox items from VehicleMng.Core.DictLine. Checking an item creates a UCBusLine
 * the first time, docks it in pnlLine and sends a station subscription. Later station reports
 * reach that view by line ID. UCBusLine lays out an up strip and a down strip of station controls,
 * with title lists under the stations and road-point markers between neighbouring stations, then
 * moves a vehicle's plate among these markers as arrival and departure reports come in.
 * UCBusSMSReport appends one list row per SMS report and relabels its columns when the language
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common.Data;
using Common;
using Common.View;
using Communicate;

namespace Bus
{
    /// <summary>
    /// Hosts the line selector button and the panel of line views. Station reports are routed
    /// through this control to the matching UCBusLine.
    /// </summary>
    public class UCBusLive : VMS_Ctrl
    {
        /// <summary>
        /// Holds every line view built since the last rebuild, visible or hidden. It is emptied
        /// together with pnlLine.Controls, so the list and the panel stay in step.
        /// </summary>
        private List<UCBusLine> ucLines;  
        private IContainer components;
        private SuperTooltip superTooltip1;
        private Panel pnlLine;
        private ButtonX btnLineShow;

        public UCBusLive() 
        {
            InitializeComponent();
            ucLines = new List<UCBusLine>();
            CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);
            CommonEvent.VehicleLineGot += new EventHandler(CommonEvent_VehicleLineGot);
        }  

        /// <summary>
        /// The rebuild drops every existing line view. Lines that were checked must be checked
        /// again, and a fresh UCBusLine is then built for each.
        /// </summary>
        private void CommonEvent_VehicleLineGot(object sender, EventArgs e)
        {
            InitVehicleLine();
        }

        /// <summary>
        /// Logout removes every line view and disables the selector until InitVehicleLine runs
        /// again.
        /// </summary>
        private void CommonEvent_UserLogout(object sender, EventArgs e)
        {
            ucLines.Clear();
            pnlLine.Controls.Clear();
            btnLineShow.SubItems.Clear();
            btnLineShow.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the selector with one unchecked CheckBoxItem per line, in the order DictLine
        /// yields its keys. The panel and ucLines are emptied first, so after a rebuild no view
        /// remains that a menu item no longer controls. Exceptions are shown through MsgBox.Exp
        /// instead of reaching the event raiser.
        /// </summary>
        internal void InitVehicleLine()
        {
            try
            {
                btnLineShow.SubItems.Clear();
                // Re-enables the selector disabled on logout. With no lines the menu stays empty.
                btnLineShow.Enabled = true;
                pnlLine.Controls.Clear();
                ucLines.Clear();
                if (VehicleMng.Core.DictLine.Count == 0)
                {
                    return;
                }

                // Keys are copied so the loop reads a fixed snapshot of DictLine.
                string[] strKeys = new string[VehicleMng.Core.DictLine.Count];
                VehicleMng.Core.DictLine.Keys.CopyTo(strKeys, 0);

                for (int i = 0; i < strKeys.Length; i++)
                {
                    CheckBoxItem chbki = new CheckBoxItem();
                    chbki.Text = VehicleMng.Core.DictLine[strKeys[i]].Name;
                    chbki.CheckedChanged += new CheckBoxChangeEventHandler(chbki_CheckedChanged);
                    // The Tag holds the DictLine key that chbki_CheckedChanged looks up.
                    chbki.Tag = strKeys[i];
                    btnLineShow.SubItems.Add(chbki);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }

        /// <summary>
        /// The line view is built once on first check. Unchecking only hides it, so its vehicle
        /// markers survive.
        /// </summary>
        private void chbki_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            CheckBoxItem chbki = (CheckBoxItem)sender;
            string lineID = chbki.Tag.ToString();
            // The Tag key is compared with LineID, which is set from line.ID below. The DictLine
            // key and the line's ID must therefore match as strings, or every check builds another
            // view.
            UCBusLine ucSel = ucLines.Find(new Predicate<UCBusLine>(l => l.LineID == lineID));
            if (chbki.Checked)
            {
                if (ucSel == null)
                {                   
                    // The line is read from DictLine when the item is checked, not when the menu
                    // was built. A key no longer present throws here, and this handler has no
                    // catch.
                    VehicleLine line = VehicleMng.Core.DictLine[lineID];
                    List<string> stationNames = new List<string>();
                    for (int i = 0; i < line.Stations.Count; i++)
                    {
                        stationNames.Add(line.Stations[i].Name);
                    }
                    //初始化UCBusLine
                    ucSel = new UCBusLine();
                    ucSel.BorderStyle = BorderStyle.Fixed3D;
                    ucSel.LineID = line.ID;
                    // LastUpRunStationIndex splits the station list. Indices up to it form the up
                    // strip and the rest form the down strip.
                    ucSel.InitLine(line, stationNames, line.LastUpRunStationIndex);
                    pnlLine.Controls.Add(ucSel);
                    ucSel.Dock = DockStyle.Top;
                    ucLines.Add(ucSel);
                    //发送订阅消息
                    ConstDefine.DataTransceiver.BusBookStationMsg(true);
                }
                else
                {
                    // A hidden view is shown as it is and no new subscription is sent. Its markers
                    // reflect reports that arrived while it was hidden.
                    ucSel.Visible = true;
                }
            }
            else
            {
                if (ucSel != null)
                {
                    ucSel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Checks the device before routing, so an unknown device only produces a status message.
        /// StationReport repeats the same check on its own.
        /// </summary>
        internal void OnStationReport(Bus_ReportStation data)
        {
            try
            {
                // Device keys are five-digit strings, as in OnSMSReport: 42 becomes "00042".
                string devID = data.nDeviceID.ToString("00000");
                if (!DeviceManage.DictAllDev.ContainsKey(devID))
                {
                    CommonEvent.ShowStateMsgTrigger("公交报站异常：不存在设备" + devID);
                    return;
                }
                // Only line views in ucLines receive reports. Hidden views stay in the list, so
                // they keep tracking vehicles.
                UCBusLine ucbl = ucLines.Find(l => l.LineID == data.nLineID.ToString());
                // A report for a line that has not been checked since the last rebuild finds no
                // view and is dropped.
                if (ucbl != null)
                {
                    // nInOutFlag 0 is treated as arrival and any other value as departure.
                    ucbl.StationReport(data.nInOutFlag == 0, data.nLineStationIndex, devID);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }

        //处理线路信息数据库查询返回
        internal void OnDBQueryDone(Bus_TranDbQueryAnswer data)
        {
            // Query type 3 rebuilds the line menu, then the message-type query is sent.
            if (data.nQueryType == 3)
            {
                InitVehicleLine();
                //再读取短信类型信息
                ConstDefine.DataTransceiver.BusQueryBaseInfo(Bus_DBQueryType.SMS);
            }
        }

        #region 语言
        /// <summary>
        /// Only delegates to the base class. The menu item texts are line names and are not
        /// translated here.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
        }
        #endregion

        /// <summary>
        /// Builds the menu from whatever DictLine holds when the control first loads.
        /// VehicleLineGot and query type 3 rebuild it later.
        /// </summary>
        private void UCBusLive_Load(object sender, EventArgs e)
        {
            InitVehicleLine();
            // Applies the current language once after the menu is built.
            Lang_Changing(null, null);
        }       

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnLineShow sits above pnlLine, which is anchored on all sides and
        /// scrolls, so line views stacked beyond its height can be scrolled into view.
        /// AutoExpandOnClick opens the checkbox menu on a plain click.
        /// </summary>
        private void InitializeComponent()
        {
            this.superTooltip1 = new SuperTooltip();
            this.pnlLine = new Panel();
            this.btnLineShow = new ButtonX();
            this.SuspendLayout();
            // 
            // pnlLine
            // 
            this.pnlLine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlLine.AutoScroll = true;
            this.pnlLine.BackColor = Color.FromArgb(79, 87, 109);
            this.pnlLine.BorderStyle = BorderStyle.FixedSingle;
            this.pnlLine.Location = new Point(12, 51);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new Size(712, 409);
            this.pnlLine.TabIndex = 10;
            // 
            // btnLineShow
            // 
            this.btnLineShow.AccessibleRole = AccessibleRole.PushButton;
            this.btnLineShow.AutoExpandOnClick = true;
            this.btnLineShow.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnLineShow.Location = new Point(12, 22);
            this.btnLineShow.Name = "btnLineShow";
            this.btnLineShow.Size = new Size(97, 23);
            this.btnLineShow.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnLineShow.TabIndex = 11;
            this.btnLineShow.Text = "线路选择";
            // 
            // UCBusLive
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.btnLineShow);
            this.Controls.Add(this.pnlLine);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "UCBusLive";
            this.Size = new Size(735, 479);
            this.Load += new EventHandler(this.UCBusLive_Load);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Draws one route as two horizontal strips and tracks vehicles by plate number. Only InitLine
    /// fills the four marker lists, and reports and device events update them. Markers match plates
    /// as strings, so two devices with the same plate share markers.
    /// </summary>
    public class UCBusLine: UserControl
    {
        private IContainer components;
        /// <summary>
        /// Set by UCBusLive from line.ID. It is the key that station reports use to find this view.
        /// </summary>
        public string LineID = "";
        private List<UCBusTitle> StationReal = new List<UCBusTitle>();
        private List<UCBusTitle> BusRoadPoints = new List<UCBusTitle>();
        /// <summary>
        /// The full station list passed to InitLine. StationReport uses its count to recognise the
        /// last down station.
        /// </summary>
        public List<string> StationNames;
        /// <summary>
        /// Global index of the last up station. Any report index above it belongs to the down
        /// strip.
        /// </summary>
        private int lastIndexUpRun;
        private List<UCBusStation> StationUp;
        private List<UCBusStation> StationDown;
        

        public UCBusLine()
        {
            InitializeComponent();
            this.StationUp = new List<UCBusStation>();
            this.StationDown = new List<UCBusStation>();
            CommonEvent.DeviceOffline += new EventHandler(CommonEvent_DeviceOffline);
            CommonEvent.DeviceOnline += new EventHandler(CommonEvent_DeviceOnline);
            CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);
        }

        /// <summary>
        /// Only empties the markers. The station layout stays so the line can be reused.
        /// </summary>
        private void CommonEvent_UserLogout(object sender, EventArgs e)
        {
            for (int i = 0; i < StationDown.Count; i++)
            {
                StationDown[i].Clear();
            }
            for (int i = 0; i < StationUp.Count; i++)
            {
                StationUp[i].Clear();
            }
            for (int i = 0; i < StationReal.Count; i++)
            {
                StationReal[i].Clear();
            }
            for (int i = 0; i < BusRoadPoints.Count; i++)
            {
                BusRoadPoints[i].Clear();
            }
        }

        //设备上线处理
        private void CommonEvent_DeviceOnline(object sender, EventArgs e)
        {
        }

        //设备下线处理
        private void CommonEvent_DeviceOffline(object sender, EventArgs e)
        {
            // The sender's string form is used as the DictAllDev key for the device that went
            // offline.
            string devID = sender.ToString();
            string plate = DeviceManage.DictAllDev[devID].DBVehicleInfo.PlateNum;
            // An empty plate leaves all markers untouched.
            if (plate != "")
            {
                //list
                List<UCBusTitle> rts = StationReal.FindAll(item => item.Vehicles.Contains(plate));
                for (int i = 0; i < rts.Count; i++)
                {
                    rts[i].Out(plate);
                }
                //up
                List<UCBusStation> ups = StationUp.FindAll(item => item.Vehicles.Contains(plate));
                for (int i = 0; i < ups.Count; i++)
                {
                    ups[i].VehicleOut(plate);
                }
                //down
                List<UCBusStation> downs = StationDown.FindAll(item => item.Vehicles.Contains(plate));
                for (int i = 0; i < downs.Count; i++)
                {
                    downs[i].VehicleOut(plate);
                }
                //RoadPoint
                List<UCBusTitle> rps = BusRoadPoints.FindAll(item => item.Vehicles.Contains(plate));
                for (int i = 0; i < rps.Count; i++)
                {
                    rps[i].Out(plate);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole control. Every child control and marker list is cleared first, so an
        /// invalid station list leaves the view empty rather than keeping the previous layout. The
        /// early return comes before StationNames and lastIndexUpRun are assigned, so those keep
        /// their earlier values.
        /// </summary>
        public void InitLine(VehicleLine line, List<string> stations, int lastUpRunIndex)
        {
            StationDown.Clear();
            StationUp.Clear();
            this.Controls.Clear();
            StationReal.Clear();
            BusRoadPoints.Clear();
            // At least one station must fall after lastUpRunIndex, or the down strip would be
            // empty and StationDown[0] below would throw. Example: 10 stations with lastUpRunIndex
            // 4 gives up 0..4 and down 5..9.
            if (stations == null || stations.Count < 1 || stations.Count - 1 <= lastUpRunIndex)
            {
                return;
            }
            // absolutePosition is the horizontal gap between stations, and locationY is the top of
            // the up strip, below the up label.
            int absolutePosition = 60, locationY = 20;
            List<string> up = new List<string>();
            List<string> down = new List<string>();
            for (int i = 0; i <= lastUpRunIndex; i++)
            {
                up.Add(stations[i]);
            }
            for (int i = lastUpRunIndex + 1; i < stations.Count; i++)
            {
                down.Add(stations[i]);
            }
            //上行线
            UCBusStation bus = new UCBusStation();
            Label labUp = new Label();
            labUp.Text = "上行（" + line.Name + "）";
            labUp.AutoSize = true;
            labUp.ForeColor = Color.White;
            this.Controls.Add(labUp);
            labUp.Location = new Point(0, 0);
            labUp.Font = new Font("Arial", 15, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            UCBusTitle ucBusTitle;
            for (int i = 0; i < up.Count; i++)
            {
                bus = new UCBusStation();
                bus.StationName = up[i];
                bus.TextColor = Color.White;
                this.Controls.Add(bus);
                // Stations are spaced bus.Width + 60 apart. Example: with width 80, x = 0, 140,
                // 280.
                bus.Location = new Point(i * bus.Width + i * absolutePosition, locationY);
                StationUp.Add(bus);
                //list
                ucBusTitle = new UCBusTitle();
                this.Controls.Add(ucBusTitle);
                ucBusTitle.BringToFront();
                // Each title list sits 5 px below its station at the same x. Example: a station of
                // height 50 at y 20 puts its title at y 75.
                ucBusTitle.Location = new Point(bus.Location.X, locationY + bus.Height + 5);
                StationReal.Add(ucBusTitle);
                //RoadPoints
                if (i > 0)
                {
                    // The road point sits halfway between two neighbouring stations. Example:
                    // stations at 0 and 140 give x = 70.
                    BusRoadPoints.Add(CreateBusPoint(new Point(StationUp[i - 1].Location.X + (StationUp[i].Location.X - StationUp[i - 1].Location.X) / 2, StationUp[i].Location.Y + StationUp[i].Height - 15), false));
                }
            }
            Panel panelUpRoad = new Panel();
            this.Controls.Add(panelUpRoad);
            // The road image runs from the first to the last up station's x. It starts 14 px above
            // the bottom edge of the station row and is 10 px tall.
            panelUpRoad.Location = new Point(StationUp[0].Location.X, StationUp[0].Location.Y + StationUp[0].Height - 14);
            // With a single up station this width is 0, so no road image shows.
            panelUpRoad.Size = new Size(StationUp[StationUp.Count - 1].Location.X - StationUp[0].Location.X, 10);
            // Sent to back so the station controls draw over the road image.
            panelUpRoad.SendToBack();
            panelUpRoad.BackgroundImage = Properties.Resources.line;
            Label labDown = new Label();
            labDown.Text = "下行（" + line.Name + "）";
            labDown.AutoSize = true;
            labDown.ForeColor = Color.White;
            this.Controls.Add(labDown);
            labDown.Location = new Point(0, StationUp[0].Location.Y + bus.Height + 60);
            labDown.Font = new Font("Arial", 15, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            //下行线
            var pos = StationUp[0].Location;
            // The down strip starts 80 px below the top of the up strip: the label is 60 px below
            // and the strip 20 px below the label. Example: height 50 gives label y 130 and strip
            // y 150.
            int absDownY = pos.Y + bus.Height + 60 + 20 ;                
            for (int i = 0; i < down.Count; i++)
            {
                bus = new UCBusStation();
                bus.StationName = down[i];
                bus.TextColor = Color.White;
                this.Controls.Add(bus);
                // Down stations use the same x formula from x 0, so down position j lines up under
                // up station j.
                bus.Location = new Point(i * bus.Width + i * absolutePosition, absDownY);    
                StationDown.Add(bus);
                //list
                ucBusTitle = new UCBusTitle();
                this.Controls.Add(ucBusTitle);
                ucBusTitle.BringToFront();
                ucBusTitle.Location = new Point(bus.Location.X, absDownY + bus.Height + 5);
                StationReal.Add(ucBusTitle);
                //RoadPoints
                if (i > 0)
                {
                    // Down road points sit 14 px above the station bottom, one pixel lower than up
                    // road points.
                    BusRoadPoints.Add(CreateBusPoint(new Point(StationDown[i - 1].Location.X + (StationDown[i].Location.X - StationDown[i - 1].Location.X) / 2, StationDown[i].Location.Y + bus.Height - 14), false));
                }
            }

            Panel panelDownRoad = new Panel();
            this.Controls.Add(panelDownRoad);
            panelDownRoad.Location = new Point(StationDown[0].Location.X, StationDown[0].Location.Y + bus.Height - 14);
            panelDownRoad.Size = new Size(StationDown[StationDown.Count - 1].Location.X - StationDown[0].Location.X, 10);
            panelDownRoad.SendToBack();
            panelDownRoad.BackgroundImage = Properties.Resources.line;

            // Stored only after a full layout, so StationReport reads values that match the marker
            // lists built above.
            StationNames = stations;
            lastIndexUpRun = lastUpRunIndex;
            // The empty label sits below the last down station so the auto-sized control keeps
            // space beneath the strip.
            Label labBlank = new Label();
            labBlank.Text = "";
            labBlank.Location = new Point(StationDown[StationDown.Count - 1].Location.X, StationDown[0].Location.Y + bus.Height + 50);
            this.Controls.Add(labBlank);
            labBlank.SendToBack();
        }

        //公交报站
        public void StationReport(bool inOut, int stationIndex, string devID)
        {
            // Moves one vehicle's plate to the marker for the reported station, or to the road
            // segment after it. Every branch first clears the plate everywhere on this line, then
            // sets the new marker and records the global station index on the Device. An
            // out-of-range index returns without changes, and any exception is shown through
            // MsgBox.Exp.
            try
            {
                Device dev = null;
                string plateNum = "";
                if (DeviceManage.DictAllDev.ContainsKey(devID))
                {
                    dev = DeviceManage.DictAllDev[devID];
                    plateNum = dev.DBVehicleInfo.PlateNum;
                }
                else
                {
                    CommonEvent.ShowStateMsgTrigger("公交报站异常：不存在设备" + devID);
                    return;
                }
                
                // StationReal holds the up titles followed by the down titles, so its index equals
                // the global station index. StationUp and StationDown are indexed per strip, and
                // BusRoadPoints holds up.Count - 1 up segments followed by the down segments.
                if (stationIndex <= lastIndexUpRun)
                {
                    // StationUp is empty only when InitLine returned early. In that case the
                    // report is ignored.
                    if (stationIndex > StationUp.Count - 1)
                    {
                        return;
                    }
                    if (inOut)
                    {
                        // Removes the plate from every marker first, so after any report the
                        // vehicle shows in exactly one place on this line.
                        ClearLastMarker(dev);
                        //车辆进站
                        StationUp[stationIndex].VehicleIn(plateNum);
                        StationReal[stationIndex].In(plateNum);
                        //绘制车辆到站线路
                        if (stationIndex != 0)
                        {
                            // Station 0 has no incoming up segment, so arrival there clears no
                            // road point. Example: arrival at station 3 clears road point 2, the
                            // segment from up station 2 to 3.
                            BusArrived(plateNum, stationIndex);
                        }
                        //更新状态
                        dev.LastStationPos = stationIndex;
                    }
                    else
                    {
                        ClearLastMarker(dev);
                        //车辆出站
                        StationUp[stationIndex].VehicleOut(plateNum);
                        StationReal[stationIndex].Out(plateNum);
                        //道路
                        if (stationIndex != lastIndexUpRun)
                        {
                            // The last up station has no outgoing up segment. Example: leaving
                            // station 2 enters road point 2, between up stations 2 and 3.
                            BusInRoad(plateNum, stationIndex);
                        }
                        if (stationIndex == 0)//在上行的转弯处折返,获得站点位置信息是出站信息
                        {
                            // The last entry of StationReal is the title under the last down
                            // station, the far end of the down strip.
                            StationDown[StationDown.Count - 1].VehicleOut(plateNum);
                            StationReal[StationReal.Count - 1].Out(plateNum);
                        }
                        dev.LastRoadPointPos = stationIndex;
                    }
                }
                else
                {
                    // Converts the global index to a down-strip position. Example: lastIndexUpRun
                    // 4, station 7 is StationDown[2].
                    if (stationIndex - lastIndexUpRun - 1 > StationDown.Count - 1)
                    {
                        return;
                    }
                    if (inOut)
                    {
                        ClearLastMarker(dev);
                        //车辆进站
                        StationDown[stationIndex - lastIndexUpRun - 1].VehicleIn(plateNum);
                        // StationReal is indexed by the global station index directly, unlike
                        // StationDown.
                        StationReal[stationIndex].In(plateNum);
                        //绘制车辆到站线路
                        if (stationIndex != lastIndexUpRun + 1)
                        {
                            // A down segment sits at BusRoadPoints index stationIndex - 2
                            // (lastIndexUpRun + j - 1 for down position j). BusArrived subtracts
                            // one more, so pass stationIndex - 1. Example: lastIndexUpRun 4,
                            // arrival at station 6 clears road point 4.
                            BusArrived(plateNum, stationIndex - 1);
                        }
                        //更新状态
                        dev.LastStationPos = stationIndex;
                    }
                    else
                    {
                        ClearLastMarker(dev);
                        //车辆出站
                        StationDown[stationIndex - lastIndexUpRun - 1].VehicleOut(plateNum);
                        StationReal[stationIndex].Out(plateNum);
                        //道路
                        if (stationIndex != StationNames.Count - 1)
                        {
                            // Leaving down station s enters the segment at BusRoadPoints index s -
                            // 1. The last station has no outgoing segment.
                            BusInRoad(plateNum, stationIndex - 1);
                        }
                        if (stationIndex == lastIndexUpRun + 1)//回到终点站,获得站点位置信息是出站信息
                        {
                            // stationIndex - 1 equals lastIndexUpRun here, so these calls address
                            // the last up station and its title.
                            StationUp[stationIndex - 1].VehicleOut(plateNum);
                            StationReal[stationIndex - 1].Out(plateNum);
                        }
                        dev.LastRoadPointPos = stationIndex;
                    }
                }             
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }

        private void UCBusLine_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The head button starts hidden and the title list sits 20 px below it. Both strips pass
        /// false, so the right-facing image is used.
        /// </summary>
        private UCBusTitle CreateBusPoint(Point location, bool dirLeft)
        {
            ButtonX btnx = new ButtonX();
            btnx.Text = "";
            btnx.Size = new Size(20, 16);
            btnx.Image = (dirLeft == true ? Properties.Resources.busLeft : Properties.Resources.busRight);
            btnx.ColorTable = default(eButtonColor);
            btnx.FocusCuesEnabled = false;
            this.Controls.Add(btnx);
            // BringToFront keeps the head button above the road panels, which InitLine sends to
            // the back.
            btnx.BringToFront();
            btnx.Location = location;
            btnx.Visible = false;
            UCBusTitle ucbt = new UCBusTitle();
            ucbt.HeadBtn = btnx;
            this.Controls.Add(ucbt);
            ucbt.Location = new Point(location.X, location.Y + 20);
            ucbt.BringToFront();
            return ucbt;
        }

        /// <summary>
        /// Catches its own exceptions. A bad segment index shows a message, and StationReport still
        /// records LastRoadPointPos afterwards.
        /// </summary>
        private void BusInRoad(string str, int fromStationIndex)
        {
            try
            {
                BusRoadPoints[fromStationIndex].In(str);
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }

        /// <summary>
        /// Takes the plate off the segment that ends at toStationIndex, so the argument must be at
        /// least 1. StationReport skips the first station of each strip.
        /// </summary>
        private void BusArrived(string str, int toStationIndex)
        {
            try
            {
                BusRoadPoints[toStationIndex - 1].Out(str);
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }

        /// <summary>
        /// Sweeps all four lists instead of using a stored position, so it clears the vehicle
        /// whichever strip or segment it was last seen on. FindAll collects the matches before any
        /// removal, so no list is changed while it is searched.
        /// </summary>
        private void ClearLastMarker(Device dev)
        {
            //up
            List<UCBusStation> ups = StationUp.FindAll(ucs => ucs.Vehicles.Contains(dev.DBVehicleInfo.PlateNum));
            for (int i = 0; i < ups.Count; i++)
            {
                ups[i].VehicleOut(dev.DBVehicleInfo.PlateNum);
            }
            //down
            List<UCBusStation> downs = StationDown.FindAll(ucs => ucs.Vehicles.Contains(dev.DBVehicleInfo.PlateNum));
            for (int i = 0; i < downs.Count; i++)
            {
                downs[i].VehicleOut(dev.DBVehicleInfo.PlateNum);
            }
            List<UCBusTitle> rts = StationReal.FindAll(uct => uct.Vehicles.Contains(dev.DBVehicleInfo.PlateNum));
            for (int i = 0; i < rts.Count; i++)
            {
                rts[i].Out(dev.DBVehicleInfo.PlateNum);
            }
            //RoadPoint
            List<UCBusTitle> rps = BusRoadPoints.FindAll(uctt => uctt.Vehicles.Contains(dev.DBVehicleInfo.PlateNum));
            for (int i = 0; i < rps.Count; i++)
            {
                rps[i].Out(dev.DBVehicleInfo.PlateNum);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoSize lets the control grow to fit the strips that InitLine lays out. The blank label
        /// below the down strip adds space to that size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCBusLine
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = Color.FromArgb(79, 87, 109);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "UCBusLine";
            this.Size = new Size(616, 357);
            this.Load += new EventHandler(this.UCBusLine_Load);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Keeps a running list of SMS reports, with new rows added at the end, until the context
    /// menu's clear item empties it.
    /// </summary>
    public class UCBusSMSReport : VMS_Ctrl
    {
        private IContainer components;
        private ListViewEx lvSMSList;
        private ColumnHeader colTime;
        private ColumnHeader colVehicle;
        private ColumnHeader colLine;
        private ColumnHeader colDriver;
        private ColumnHeader colDevice;
        private ColumnHeader colSMSType;
        private ColumnHeader colSMSNo;
        private ColumnHeader colTriggerMode;
        private ColumnHeader colSMSContent;
        private ContextMenuStrip menuSMSReport;
        private ToolStripMenuItem menuiClear;

        public UCBusSMSReport()
        {
            InitializeComponent();          
        }

        #region 语言
        /// <summary>
        /// Column captions are looked up by each column's Name, so designer names such as colTime
        /// act as the language keys.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);            
            //ListView列表标题
            for (int iCol = 0; iCol < lvSMSList.Columns.Count; iCol++)
            {
                // Columns without an entry in DictStrForLang keep their designer text.
                if (DictStrForLang.ContainsKey(lvSMSList.Columns[iCol].Name))
                {
                    lvSMSList.Columns[iCol].Text = DictStrForLang[lvSMSList.Columns[iCol].Name];
                }
            }           
        }
        #endregion

        private void menuiClear_Click(object sender, EventArgs e)
        {
            lvSMSList.Items.Clear();
        }

        /// <summary>
        /// Builds one row of nine values in column order: time, plate, line name, driver name,
        /// device number, type, code, trigger and text. The device column shows the unpadded
        /// number, for example 42 rather than "00042". Line and driver fall back to their raw IDs
        /// when VehicleMng.Core does not know them. An unknown device throws on DictAllDev, and the
        /// empty catch drops that report with no row and no message.
        /// </summary>
        internal void OnSMSReport(Bus_TranMsg data)//显示短信报告 
        {
            try
            {
                // Device keys are looked up as five-digit strings. Example: 42 becomes "00042".
                string id = data.nDeviceID.ToString("00000");
                ListViewItem item = new ListViewItem();
                item.SubItems.AddRange(new string[]{
                    data.szReportTime,
                    DeviceManage.DictAllDev[id].DBVehicleInfo.PlateNum,
                    VehicleMng.Core.DictLine.ContainsKey(data.nLineID.ToString()) ? VehicleMng.Core.DictLine[data.nLineID.ToString()].Name : data.nLineID.ToString(),
                    VehicleMng.Core.DictDriver.ContainsKey(data.szDriverID) ? VehicleMng.Core.DictDriver[data.szDriverID].Name : data.szDriverID,
                    data.nDeviceID.ToString(), 
                    data.nMsgType.ToString(),
                    data.nMsgCode.ToString(),
                    data.nTriggerType.ToString(),
                    data.szCommandText
                });
                // A new ListViewItem already has one empty subitem. Removing it makes the report
                // time the item text under colTime.
                item.SubItems.RemoveAt(0);
                lvSMSList.Items.Add(item);
            }
            catch (Exception)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// menuSMSReport is created in the components container, so Dispose releases it together
        /// with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lvSMSList = new ListViewEx();
            this.colTime = new ColumnHeader();
            this.colVehicle = new ColumnHeader();
            this.colLine = new ColumnHeader();
            this.colDriver = new ColumnHeader();
            this.colDevice = new ColumnHeader();
            this.colSMSType = new ColumnHeader();
            this.colSMSNo = new ColumnHeader();
            this.colTriggerMode = new ColumnHeader();
            this.colSMSContent = new ColumnHeader();
            this.menuSMSReport = new ContextMenuStrip(this.components);
            this.menuiClear = new ToolStripMenuItem();
            this.menuSMSReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvSMSList
            // 
            this.lvSMSList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvSMSList.Border.Class = "ListViewBorder";
            this.lvSMSList.Columns.AddRange(new ColumnHeader[] {
                this.colTime,
                this.colVehicle,
                this.colLine,
                this.colDriver,
                this.colDevice,
                this.colSMSType,
                this.colSMSNo,
                this.colTriggerMode,
                this.colSMSContent});
            this.lvSMSList.ContextMenuStrip = this.menuSMSReport;
            this.lvSMSList.ForeColor = Color.Black;
            this.lvSMSList.FullRowSelect = true;
            this.lvSMSList.Location = new Point(13, 15);
            this.lvSMSList.Name = "lvSMSList";
            this.lvSMSList.Size = new Size(662, 239);
            this.lvSMSList.TabIndex = 10;
            this.lvSMSList.UseCompatibleStateImageBehavior = false;
            this.lvSMSList.View = View.Details;
            // 
            // colTime
            // 
            this.colTime.Name = "colTime";
            this.colTime.Text = "时间";
            this.colTime.Width = 118;
            // 
            // colVehicle
            // 
            this.colVehicle.Name = "colVehicle";
            this.colVehicle.Text = "车辆";
            // 
            // colLine
            // 
            this.colLine.Name = "colLine";
            this.colLine.Text = "线路";
            // 
            // colDriver
            // 
            this.colDriver.Name = "colDriver";
            this.colDriver.Text = "司机";
            // 
            // colDevice
            // 
            this.colDevice.Name = "colDevice";
            this.colDevice.Text = "设备";
            // 
            // colSMSType
            // 
            this.colSMSType.Name = "colSMSType";
            this.colSMSType.Text = "短信类型";
            this.colSMSType.Width = 82;
            // 
            // colSMSNo
            // 
            this.colSMSNo.Name = "colSMSNo";
            this.colSMSNo.Text = "短信编号";
            this.colSMSNo.Width = 85;
            // 
            // colTriggerMode
            // 
            this.colTriggerMode.Name = "colTriggerMode";
            this.colTriggerMode.Text = "触发方式";
            this.colTriggerMode.Width = 79;
            // 
            // colSMSContent
            // 
            this.colSMSContent.Name = "colSMSContent";
            this.colSMSContent.Text = "短信内容";
            this.colSMSContent.Width = 75;
            // 
            // menuSMSReport
            // 
            this.menuSMSReport.Items.AddRange(new ToolStripItem[] {
                this.menuiClear});
            this.menuSMSReport.Name = "menuSMSReport";
            this.menuSMSReport.Size = new Size(153, 48);
            // 
            // menuiClear
            // 
            this.menuiClear.Name = "menuiClear";
            this.menuiClear.Size = new Size(152, 22);
            this.menuiClear.Text = "清空";
            this.menuiClear.Click += new EventHandler(this.menuiClear_Click);
            // 
            // UCBusSMSReport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.lvSMSList);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "UCBusSMSReport";
            this.Size = new Size(689, 267);
            this.menuSMSReport.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

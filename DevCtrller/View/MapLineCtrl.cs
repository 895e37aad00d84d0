using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.SysConfig;
using Common.Data;
using Common.View;
using Common.Localizable;

namespace DevCtrller.View
{
    public partial class MapLineCtrl : VMS_Ctrl
    {
        #region 字串
        /// <summary>
        /// Builds the file name for a line or sideline from the type prefix, the typed name and
        /// .xml. For example, name road1 with chkbLine checked gives Line_road1.xml. Any mode other
        /// than line, markers included, gets the Sideline prefix. A blank or whitespace-only name
        /// yields an empty string, which ValidateParam rejects. The name itself is used untrimmed.
        /// </summary>
        private string _fileName
        {
            get
            {
                if (this.txbLineFileName.Text.Trim() == string.Empty)
                {
                    return string.Empty;
                }
                else
                {
                    if (!chkbLine.Checked)
                    {
                        return LineType.Sideline.ToString() + "_" + txbLineFileName.Text + ".xml";
                    }
                    else
                    {
                        return LineType.Line.ToString() + "_" + txbLineFileName.Text + ".xml";
                    }
                }
            }
        }

        /// <summary>
        /// The markers file name is Markers_ plus the typed name and .xml. When no name is typed, a
        /// number taken from the current time string is used instead, so the file still gets a
        /// name.
        /// </summary>
        private string _markerFileName
        {
            get
            {
                if (this.txbLineFileName.Text.Trim() == string.Empty)
                {
                    return "Markers_" + CommonHelper.GetNumFromStr(DateTime.Now.ToString()) + ".xml";
                }
                else
                {
                    return "Markers_" + txbLineFileName.Text + ".xml";
                }
            }
        }
        #endregion

        #region 事件
        internal event CmdExecute CmdFire;
        #endregion

        #region 属性
        public Dictionary<string, string> DictLangStr
        {
            get { return this.DictStrForLang; }
        }
        #endregion
        #region 变量
        //标准图标文件
        private string _markerLastIconFile = string.Empty;
        //标准图标大小
        private int _sizeX = 32, _sizeY = 32;
        //本次创建的标注点
        private Dictionary<string, MapMarker> _dictMarkersCreate;
        //正在编辑的标注
        private Dictionary<string, MapMarker> _dictMarkersEdit;
        //正在编辑的标注列表
        private MapMarkerList _markerListEditing;
        //当前ID
        private string _curID = string.Empty;
        private Line curLine;
        private int _nCurSelectRowIndexLocal;
        private int _nCurSelectRowIndexDev;
        private int _nCurSelectRowIndexMarker;

        private bool _markerEditing;
        private bool _markerHaveChanged;
        private bool _localLineEditing;
        #endregion

        #region 函数
        public MapLineCtrl()
        {
            InitializeComponent();
            _dictMarkersCreate = new Dictionary<string, MapMarker>();
            _dictMarkersEdit = new Dictionary<string, MapMarker>();
        }
        #endregion

        #region 线路编辑
        private void teltaTroCtrl_OnSidelineSave(object sender, EventArgs e)
        {
            List<MapXTrackPoint> lstTrk = (List<MapXTrackPoint>)sender;
            // A sideline needs at least 3 points. A null list or fewer points is rejected.
            if (lstTrk == null || lstTrk.Count < 3)
            {
                MsgBox.Error(DictStrForLang.ContainsKey("msgLineInvalid") ? DictStrForLang["msgLineInvalid"] : "围界无效！");
                return;
            }
            List<LatLng> lstLat = new List<LatLng>();
            for (int i = 0; i < lstTrk.Count; i++)
            {
                LatLng p = new LatLng();
                p.Lat = lstTrk[i].Lat;
                p.Lng = lstTrk[i].Lng;
                lstLat.Add(p);
            }
            Line line = new Line
            {
                ID = _curID,
                Type = LineType.Sideline,
                Items = lstLat,
                FileName = _fileName,
                Radius = (int)this.intInputRadius.Value,
                Enable = true,
                IndexOnDev = int.Parse(cbNo.Text),
                TriggerMode = cbTriggerMode.SelectedIndex == 0 ? (int)TriggerMode.TriggerModeInside : (int)TriggerMode.TriggerModeOutside,
                OriginalGPSData = ucEMap.MapLngLatOriginal
            };
            // The new line is appended before saving because SaveLine writes the whole LineItems
            // list. The catch below removes it again if the write fails.
            LineManager.LineItems.Add(line);
            try
            {
                LineManager.SaveLine();
            }
            catch (Exception ex)
            {
                // Rollback removes the entry appended above, so LineItems again matches what is on
                // disk. The exception still reaches the caller, and no grid row is added for a
                // line that was not saved.
                LineManager.LineItems.RemoveAt(LineManager.LineItems.Count - 1);
                throw ex;
            }
            List<Line> ls = new List<Line>();
            ls.Add(line);
            AddLocalLineToList(ls);
        }

        private void teltaTroCtrl_OnLineSave(object sender, EventArgs e)
        {
            List<MapXTrackPoint> lstTrk = (List<MapXTrackPoint>)sender;
            // A line needs at least 2 points.
            if (lstTrk == null || lstTrk.Count < 2)
            {
                MsgBox.Error(DictStrForLang.ContainsKey("msgLineInvalid") ? DictStrForLang["msgLineInvalid"] : "线路无效！");
                return;
            }
            List<LatLng> lstLat = new List<LatLng>();
            for (int i = 0; i < lstTrk.Count; i++)
            {
                LatLng p = new LatLng();
                p.Lat = lstTrk[i].Lat;
                p.Lng = lstTrk[i].Lng;
                lstLat.Add(p);
            }
            Line line = new Line
            { 
                ID = _curID, 
                Type = LineType.Line, 
                Items = lstLat, 
                FileName = _fileName, 
                Radius = (int)this.intInputRadius.Value, 
                Enable = true, 
                IndexOnDev = int.Parse(cbNo.Text),
                TriggerMode = this.cbTriggerMode.SelectedIndex==0?(int)TriggerMode.TriggerModeInside:(int)TriggerMode.TriggerModeOutside,
                OriginalGPSData = true
            };
            // The add, save and rollback order is the same as in teltaTroCtrl_OnSidelineSave.
            LineManager.LineItems.Add(line);
            try
            {
                LineManager.SaveLine();
            }
            catch (Exception ex)
            {
                LineManager.LineItems.RemoveAt(LineManager.LineItems.Count-1);
                throw ex;
            }
            List<Line> ls = new List<Line>();
            ls.Add(line);
            AddLocalLineToList(ls);
        }

        private void ucEMap_MarkerDragEnd(string markerID, string markerType, string lng, string lat)
        {
            if (markerType == MapMarkerType.UserMarker.ToString())
            {
                // A marker may be tracked in either dictionary, so both are checked.
                if (_dictMarkersCreate.ContainsKey(markerID))
                {
                    _dictMarkersCreate[markerID].Lat = double.Parse(lat);
                    _dictMarkersCreate[markerID].Lng = double.Parse(lng);
                }
                if (_dictMarkersEdit.ContainsKey(markerID))
                {
                    _dictMarkersEdit[markerID].Lat = double.Parse(lat);
                    _dictMarkersEdit[markerID].Lng = double.Parse(lng);
                    // Only edits to an existing list set the changed flag. New markers are saved
                    // through SaveNewMarkers regardless.
                    _markerHaveChanged = true;
                }
            }
        }

        private void ucEMap_MapClick(string eventType, string lng, string lat)
        {
            if (eventType == "drawMarker")
            {
                FormMarkerEdit frmMarker = new FormMarkerEdit();
                frmMarker.IconFile = _markerLastIconFile;
                frmMarker.SizeX = _sizeX;
                frmMarker.SizeY = _sizeY;
                if (frmMarker.ShowDialog() == DialogResult.OK)
                {
                    // The chosen icon and size become the defaults for the next marker.
                    _markerLastIconFile = frmMarker.IconFile;
                    _sizeX = frmMarker.SizeX;
                    _sizeY = frmMarker.SizeY;
                    // The time-based ID is shared by the map marker and the MapMarker object
                    // below.
                    string markerId = CommonHelper.GetNumFromStr(DateTime.Now.ToString());
                    ucEMap.NormalMarkerAdd(markerId, MapMarkerType.UserMarker, lng, lat,
                        frmMarker.Marker.SizeX, frmMarker.Marker.SizeY, frmMarker.IconFile != string.Empty, frmMarker.IconFile, true, frmMarker.Marker.Text, frmMarker.Marker.Description, true, true, true);
                    //创建
                    MapMarker marker = new MapMarker();
                    marker.ID = markerId;
                    marker.IconFile = frmMarker.Marker.IconFile;
                    marker.Lat = double.Parse(lat);
                    marker.Lng = double.Parse(lng);
                    marker.Text = frmMarker.Marker.Text;
                    marker.SizeX = frmMarker.Marker.SizeX;
                    marker.SizeY = frmMarker.Marker.SizeY;
                    marker.Description = frmMarker.Marker.Description;

                    if (_markerEditing)//编辑
                    {
                        // The dictionary keeps the marker findable by ID for later drag, rename
                        // and remove events.
                        _dictMarkersEdit.Add(marker.ID, marker);
                        // In edit mode the marker also joins the list being edited. That list is
                        // the same object held in LineManager.MarkerListItems, because grid row
                        // Tags are set from those items. SaveMarkers in btnSave_Click therefore
                        // persists it without any copying.
                        _markerListEditing.Items.Add(marker);
                        _markerHaveChanged = true;
                    }
                    else//新建
                    {
                        // New markers stay only in this dictionary until SaveNewMarkers turns them
                        // into a new list. AfterStart and AfterSaveLine clear it.
                        _dictMarkersCreate.Add(marker.ID, marker);
                    }
                }
            }
            else if (eventType == "drawLine")
            {
                LatLng latlng = new LatLng();
                latlng.Lng = double.Parse(lng);
                latlng.Lat = double.Parse(lat);
                // Requires btnStart_Click to have created curLine for line mode. Each click adds
                // one point to the end.
                curLine.Items.Add(latlng);
            }
            else if (eventType == "drawSideline")
            {
                LatLng latlng = new LatLng();
                latlng.Lng = double.Parse(lng);
                latlng.Lat = double.Parse(lat);
                // Requires btnStart_Click to have created curLine for sideline mode.
                curLine.Items.Add(latlng);
            }
        }

        private void ucEMap_MapRightClick(string eventType, string lng, string lat)
        {
            if (eventType == "drawLine")
            {
                // Right-click removes the last point. Nothing happens on an empty line.
                if (this.curLine.Items.Count > 0)
                {
                    this.curLine.Items.RemoveAt(curLine.Items.Count - 1);
                }
            }
            else if (eventType == "drawSideline")
            {
                if (this.curLine.Items.Count > 0)
                {
                    this.curLine.Items.RemoveAt(curLine.Items.Count - 1);
                }
            }
        }

        private void ucEMap_MarkerClick(string markerID, string markerType, string lng, string lat)
        {
            // Clicking a line marker removes that line. A label marker removes the sideline with
            // that ID.
            if (markerType == MapMarkerType.LineStartMarker.ToString())
            {
                ucEMap.LineRemove(markerID);
            }
            else if (markerType == MapMarkerType.SidelineStartMarker.ToString())
            {
                ucEMap.SidelineRemove(markerID);
            }

        }

        private void ucEMap_MarkerRemove(string markerID, string markerType, string lng, string lat)
        {
            if (markerType == MapMarkerType.UserMarker.ToString())
            {
                if (_dictMarkersCreate.ContainsKey(markerID))
                {
                    _dictMarkersCreate.Remove(markerID);
                }
                if (_dictMarkersEdit.ContainsKey(markerID))
                {
                    _dictMarkersEdit.Remove(markerID);
                    // Removes from the edited list by ID, first match only.
                    for (int i = 0; i < _markerListEditing.Items.Count; i++)
                    {
                        if (_markerListEditing.Items[i].ID == markerID)
                        {
                            _markerListEditing.Items.RemoveAt(i);
                            break;
                        }
                    }
                    _markerHaveChanged = true;
                }
            }
        }

        private void ucEMap_OnMapLoaded(object sender, EventArgs e)
        {
            // Enum.Parse throws if the configured map type is not an EMap.MapType name. An
            // unmatched type keeps zoom 1.
            EMap.MapType type = (EMap.MapType)Enum.Parse(typeof(EMap.MapType), ConfigMng.FunConfig.ModuleDevCtrl.MapType);
            int zoom = 1;
            switch (type)
            {
                case EMap.MapType.Google:
                    zoom = (int)ConfigMng.FunConfig.ModuleDevCtrl.ZoomGMap;
                    break;
                case EMap.MapType.BaiDu:
                    zoom = (int)ConfigMng.FunConfig.ModuleDevCtrl.ZoomBDMap;
                    break;
                case EMap.MapType.TeltaTro:
                case EMap.MapType.ESRI:
                    zoom = (int)ConfigMng.FunConfig.ModuleDevCtrl.ZoomTeltaTro;
                    break;
            }
            ucEMap.MapSetZoom(zoom);
            ucEMap.MapSetCenter(ConfigMng.FunConfig.ModuleDevCtrl.Lng, ConfigMng.FunConfig.ModuleDevCtrl.Lat);
        }

        private void ucEMap_MarkerEditTextRequest(string id, string s2)
        {
            FormMarkerText frmText = new FormMarkerText();
            // For an ID in neither dictionary, a confirmed dialog updates nothing.
            if (_dictMarkersCreate.ContainsKey(id))
            {
                frmText.Desc = _dictMarkersCreate[id].Description;
                frmText.MarkerText = _dictMarkersCreate[id].Text;
            }
            else if (_dictMarkersEdit.ContainsKey(id))
            {
                frmText.Desc = _dictMarkersEdit[id].Description;
                frmText.MarkerText = _dictMarkersEdit[id].Text;
            }
            if (frmText.ShowDialog() == DialogResult.OK)
            {
                if (_dictMarkersCreate.ContainsKey(id))
                {
                    _dictMarkersCreate[id].Text = frmText.MarkerText;
                    _dictMarkersCreate[id].Description = frmText.Desc;
                }
                if (_dictMarkersEdit.ContainsKey(id))
                {
                    _dictMarkersEdit[id].Text = frmText.MarkerText;
                    _dictMarkersEdit[id].Description = frmText.Desc;
                    _markerHaveChanged = true;
                }
                // The marker on the map shows the new text too.
                EMap.IMap map = FindMap<EMap.IMap>(ucEMap);
                if (map != null)
                {
                    map.MarkerSetText(id, frmText.MarkerText);
                }
            }
        }

        private void ucEMap_MapTypeChanged(EMap.MapType curMapType)
        {
            // The left panel is usable only on the GMap map type and on the MapX engine, which
            // hands a drawn line or fence to the save handlers when drawing stops.
            if (curMapType != EMap.MapType.Google && curMapType != EMap.MapType.TeltaTro)
            {
                pnlLeft.Enabled = false;
            }
            else
            {
                pnlLeft.Enabled = true;
            }
            EMap.UCTeltaTro teltaTroCtrl = FindMap<EMap.UCTeltaTro>(ucEMap);
            if (teltaTroCtrl != null)
            {
                teltaTroCtrl.OnLineSave += new EventHandler(teltaTroCtrl_OnLineSave);
                teltaTroCtrl.OnSidelineSave += new EventHandler(teltaTroCtrl_OnSidelineSave);
            }
        }

        private static T FindMap<T>(Control parent) where T : class
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? FindMap<T>(c);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private List<LatLng> ProcessLatlngData(string latlngs)
        {
            string str = latlngs.ToString();
            str = str.Replace("(", "");
            str = str.Replace(")", "");
            string[] arr = str.Split(',');
            List<LatLng> lstLat = new List<LatLng>();
            for (int i = 0; i < arr.Length; i++)
            {
                LatLng latlng = new LatLng();
                latlng.Lat = double.Parse(arr[i]);
                // Expects alternating latitude and longitude values. For example,
                // "(30.1,120.2),(30.3,120.4)" becomes 30.1,120.2,30.3,120.4 and yields two points.
                // The ++i consumes the second value of each pair, so an odd count of values throws
                // IndexOutOfRangeException, and any non-number throws FormatException.
                latlng.Lng = double.Parse(arr[++i]);
                lstLat.Add(latlng);
            }
            return lstLat;
        }

        private void AfterStart()
        {
            btnStart.Enabled = false;
            chkbLange.Enabled = false;
            chkbLine.Enabled = false;
            btnSave.Enabled = true;
            if (txbLineFileName.Text.Trim() == string.Empty)
            {
                // An empty name defaults to the session ID.
                txbLineFileName.Text = _curID;
            }
            _dictMarkersCreate.Clear();
        }

        private void AfterSaveLine()
        {
            btnStart.Enabled = true;
            chkbLange.Enabled = true;
            chkbLine.Enabled = true;
            btnSave.Enabled = false;
            txbLineFileName.Text = "";
            txbLineFileName.ReadOnly = false;
            txbLineFileName.BackColor = Color.White;
            _dictMarkersCreate.Clear();
        }

        private void AfterStartModify()
        {
            chkbLange.Enabled = false;
            chkbLine.Enabled = false;
            btnSave.Enabled = true;
            btnStart.Enabled = true;
            btnClear.Enabled = true;
            cbNo.Enabled = true;
            // Only radius, number and trigger mode stay editable in modify mode. The name field is
            // locked.
            txbLineFileName.ReadOnly = true;
            txbLineFileName.BackColor = Color.LightGray;
        }

        private void AfterEditMarker()
        {
            btnSave.Enabled = true;
            btnStart.Enabled = false;
            _markerEditing = true;
        }

        private void MarkerEditDone()
        {
            // Clears the markers from the map and leaves edit mode. Callers save first when
            // needed.
            ucEMap.NormalMarkerClear();
            _markerHaveChanged = false;
            _markerEditing = false;
            btnSave.Enabled = false;
            btnStart.Enabled = true;
        }

        private void Init()
        {
            // Language strings are loaded first so the trigger mode texts below come out
            // localized. AfterSaveLine then puts the buttons into the idle state.
            Lang_Changing(null, null);

            AfterSaveLine();
            chkbLange.Checked = false;
            chkbLine.Checked = true;

            // Numbers 1 to 8 match the range that menuiSendToDevice_Click, btnSetAll_Click and
            // btnSaveNo_Click accept. int.Parse(cbNo.Text) reads one of these items.
            cbNo.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            cbNo.SelectedIndex = 0;

            string strTriggerModeOutside = DictLangStr.ContainsKey("TriggerModeOutside") ? DictLangStr["TriggerModeOutside"] : "界外";
            string strTriggerModeInside = DictLangStr.ContainsKey("TriggerModeInside") ? DictLangStr["TriggerModeInside"] : "界内";
            // Index 0 is inside and index 1 is outside. Every save, ShowLineInfo and
            // chkbLine_CheckedChanged depend on this order.
            this.cbTriggerMode.Items.AddRange(new object[] { strTriggerModeInside, strTriggerModeOutside});
            this.cbTriggerMode.SelectedIndex = 0;
        }

        private delegate void DAddLineToList(List<Line> lines);

        public void AddLocalLineToList(List<Line> lines)
        {
            // Callable from any thread. BeginInvoke queues the call onto the UI thread and returns
            // at once, so rows may appear after the caller has moved on.
            if (InvokeRequired)
            {
                DAddLineToList d = new DAddLineToList(AddLocalLineToList);
                BeginInvoke(d, lines);
                return;
            }

            try
            {
                if (lines == null)
                {
                    return;
                }
                if (lines.Count < 1)
                {
                    return;
                }

                // Rows are appended in one block. index is the first new row, and i - index maps
                // each new row back to lines, so existing rows are left untouched.
                int index = this.dgvLocalLineList.Rows.Count;
                dgvLocalLineList.Rows.Add(lines.Count);

                for (int i = index; i < this.dgvLocalLineList.Rows.Count; i++)
                {
                    Line line = lines[i - index];
                    this.dgvLocalLineList[colLocalLineName.Index, i].Value = line.FileName;
                    this.dgvLocalLineList[colLocalLineIndex.Index, i].Value = line.IndexOnDev;
                    this.dgvLocalLineList[colLocalLineEnable.Index, i].Value = line.Enable;
                    this.dgvLocalLineList[colLocalLineType.Index, i].Value = line.Type == LineType.Line ? (DictStrForLang.ContainsKey("msgLine") ? DictStrForLang["msgLine"] : "线路") : (DictStrForLang.ContainsKey("msgSideline") ? DictStrForLang["msgSideline"] : "围界");
                    this.dgvLocalLineList[colLocalLineTriggerMode.Index, i].Value = GetTriggerModeDesc(line.TriggerMode);
                    this.dgvLocalLineList[colLocalLinePointCount.Index, i].Value = line.Items.Count.ToString();
                    this.dgvLocalLineList[colLocalLineLength.Index, i].Value = line.Length.ToString("N");
                    // Width is shown only for lines. Sidelines leave the cell empty.
                    this.dgvLocalLineList[colLocalLineWidth.Index, i].Value = line.Type == LineType.Line ? line.Radius.ToString("N") : "";
                    // The Line object is kept in the row Tag. Context menu, modify, send and
                    // relabel code all read it from here rather than from LineManager.
                    dgvLocalLineList.Rows[i].Tag = line;
                    this.dgvLocalLineList.Rows[i].ContextMenuStrip = menuLineList;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        private string GetTriggerModeDesc(int triggerMode)
        {
            if (triggerMode == (int)TriggerMode.TriggerModeOutside)
            {
                return DictLangStr.ContainsKey("TriggerModeOutside") ? DictLangStr["TriggerModeOutside"] : "界外";
            }
            else if (triggerMode == (int)TriggerMode.TriggerModeInside)
            {
                return DictLangStr.ContainsKey("TriggerModeInside") ? DictLangStr["TriggerModeInside"] : "界内";
            }
            // Any other trigger value shows as an empty cell.
            return string.Empty;
        }

        private delegate void DAddDevLineToList(string devID, List<Line> lines);

        public void AddDevLineToList(string devID, List<Line> lines)
        {
            if (InvokeRequired)
            {
                DAddDevLineToList d = new DAddDevLineToList(AddDevLineToList);
                BeginInvoke(d, devID, lines);
                return;
            }

            try
            {
                if (lines == null)
                {
                    return;
                }
                if (lines.Count < 1)
                {
                    return;
                }

                // Uses the same block-append scheme as AddLocalLineToList. Rows are tagged with
                // the Line read from the device.
                int index = this.dgvDevLineList.Rows.Count;
                dgvDevLineList.Rows.Add(lines.Count);

                for (int i = index; i < this.dgvDevLineList.Rows.Count; i++)
                {
                    Line line = lines[i - index];
                    this.dgvDevLineList[colDevLineIndex.Index, i].Value = line.FileName;
                    this.dgvDevLineList[colDevID.Index, i].Value = devID;
                    this.dgvDevLineList[colDevLineType.Index, i].Value = line.Type == LineType.Line ? (DictStrForLang.ContainsKey("msgLine") ? DictStrForLang["msgLine"] : "线路") : (DictStrForLang.ContainsKey("msgSideline") ? DictStrForLang["msgSideline"] : "围界");
                    this.dgvDevLineList[colDevLineTriggerMode.Index, i].Value = GetTriggerModeDesc(line.TriggerMode);
                    this.dgvDevLineList[colDevLinePointCount.Index, i].Value = line.Items.Count.ToString();
                    this.dgvDevLineList[colDevLineEnable.Index, i].Value = line.Enable;
                    this.dgvDevLineList[colDevLineWidth.Index, i].Value = line.Type == LineType.Line ? line.Radius.ToString("N") : "";
                    dgvDevLineList.Rows[i].Tag = line;
                    this.dgvDevLineList.Rows[i].ContextMenuStrip = cmenuDevlineList;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        public void ClearDevLineList()
        {
            if (InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(ClearDevLineList);
                BeginInvoke(d);
                return;
            }

            this.dgvDevLineList.Rows.Clear();
        }

        private bool ValidateParam()
        {
            //检查名称是否为空
            if (_fileName.Trim() == string.Empty)
            {
                string msg = DictStrForLang.ContainsKey("msgNoName") ? DictStrForLang["msgNoName"] : "名称不能为空。";
                MsgBox.Warning(msg);
                return false;
            }
            //检查名称是否重复
            if (chkbMarker.Checked ? System.IO.File.Exists(CommonHelper.sMarkerDataPath + "\\" + _markerFileName) : System.IO.File.Exists(CommonHelper.sLineDataPath + "\\" + _fileName))
            {
                string msg = DictStrForLang.ContainsKey("msgFileExist") ? DictStrForLang["msgFileExist"] : "同名文件已存在，请重命名。";
                MsgBox.Warning(msg);
                return false;
            }
            //检查文件名是否合法
            if (!CommonHelper.IsFileNameValid(this.txbLineFileName.Text))
            {
                string msg = DictStrForLang.ContainsKey("msgInvalidFileName") ? DictStrForLang["msgInvalidFileName"] : "文件名不合法，请检查是否包含非法字符！";
                MsgBox.Warning(msg);
                return false;
            }
            return true;
        }

        internal void AddStateMsg(string msg)
        {
            if (InvokeRequired)
            {
                DVoidStr d = new DVoidStr(AddStateMsg);
                BeginInvoke(d, msg);
                return;
            }

            if (msg == null)
            {
                return;
            }

            if (msg.Trim() == string.Empty)
            {
                return;
            }

            // A newline is added only between messages, never before the first.
            if (rhbState.Text.Trim() != string.Empty)
            {
                rhbState.Text += "\n" + msg;
            }
            else
            {
                rhbState.Text += msg;
            }

            // Moving the caret to the end and focusing scrolls the box to the newest line.
            rhbState.SelectionStart = rhbState.TextLength;
            rhbState.Focus();
            // DoEvents lets the message paint before a following blocking device call.
            Application.DoEvents();
        }
        #endregion

        #region 地图
        private void LoadMap()
        {
            // A new map control replaces whatever pnlmap held. Handlers are attached before
            // loading starts.
            ucEMap = new UCEMap();
            ucEMap.Dock = DockStyle.Fill;
            ucEMap.OnMapLoaded += new EventHandler(ucEMap_OnMapLoaded);
            ucEMap.MarkerClick += new EMap.MarkerClickEventHandle(ucEMap_MarkerClick);
            ucEMap.MapClick += new DVoidSSS(ucEMap_MapClick);
            ucEMap.MapRightClick += new DVoidSSS(ucEMap_MapRightClick);
            ucEMap.MarkerRemove += new EMap.MarkerClickEventHandle(ucEMap_MarkerRemove);
            ucEMap.MarkerDragEnd += new EMap.MarkerClickEventHandle(ucEMap_MarkerDragEnd);
            ucEMap.MarkerEditTextRequest += new DVoidSS(ucEMap_MarkerEditTextRequest);
            ucEMap.MapTypeChanged += new MapTypeChangedHandle(ucEMap_MapTypeChanged);

            double Lng = ConfigMng.FunConfig.ModuleDevCtrl.Lng;
            double Lat = ConfigMng.FunConfig.ModuleDevCtrl.Lat;
            EMap.MapType type = (EMap.MapType)Enum.Parse(typeof(EMap.MapType), ConfigMng.FunConfig.ModuleDevCtrl.MapType);
            int zoom = 1;
            switch (type)
            {
                case EMap.MapType.Google:
                    zoom = (int)ConfigMng.FunConfig.ModuleDevCtrl.ZoomGMap;
                    break;
                case EMap.MapType.BaiDu:
                    zoom = (int)ConfigMng.FunConfig.ModuleDevCtrl.ZoomBDMap;
                    break;
                case EMap.MapType.TeltaTro:
                case EMap.MapType.ESRI:
                    zoom = (int)ConfigMng.FunConfig.ModuleDevCtrl.ZoomTeltaTro;
                    break;
            }
            pnlmap.Controls.Clear();
            pnlmap.Controls.Add(ucEMap);
            // The map is loaded as the configured type, at that type's zoom.
            // ucEMap_OnMapLoaded sets zoom and center from the configuration again once loading
            // finishes.
            ucEMap.LoadMap(type, Lng, Lat, zoom);
        }

        private void ShowLineOnMap(Line line)
        {
            // Lines without points are not drawn.
            if (line.Items == null || line.Items.Count < 1)
            {
                return;
            }
            List<GPSInfo> lstGPS = new List<GPSInfo>();
            for (int i = 0; i < line.Items.Count; i++)
            {
                GPSInfo gpsInfo = new GPSInfo();
                gpsInfo.Lng = line.Items[i].Lng.ToString();
                gpsInfo.Lat = line.Items[i].Lat.ToString();
                // Point IDs are the positions 0, 1, 2 and so on within the line.
                gpsInfo.ID = i.ToString();
                lstGPS.Add(gpsInfo);
            }
            if (line.Type == LineType.Line)
            {
                // FullName is the map key. RemoveLineFromMap uses the same key to take the shape
                // off.
                ucEMap.LineShow(line.FullName, line.FileName, lstGPS, line.OriginalGPSData, true);
            }
            else if (line.Type == LineType.Sideline)
            {
                ucEMap.SideLineShow(line.FullName, line.FileName, lstGPS, line.OriginalGPSData, true);
            }
        }

        private void RemoveLineFromMap(Line line)
        {
            if (line.Type == LineType.Line)
            {
                ucEMap.LineRemove(line.FullName);
            }
            else if (line.Type == LineType.Sideline)
            {
                ucEMap.SidelineRemove(line.FullName);
            }
        }
        #endregion

        #region 线路状态
        private void InitLineStateTable()
        {
            this.dgvLineState.Rows.Clear();
            // The table always has 16 rows. Rows 0 to 7 are lines numbered 1 to 8, and rows 8 to
            // 15 are sidelines numbered 1 to 8 with a silver background. Lang_Changing,
            // btnGetState_Click and btnSetState_Click all rely on this layout.
            this.dgvLineState.Rows.Add(16);
            for (int i = 0; i < 8; i++)
            {
                this.dgvLineState[colLineStateIndex.Index, i].Value = i + 1;
                this.dgvLineState[colLineStateType.Index, i].Value = DictStrForLang.ContainsKey("msgLine") ? DictStrForLang["msgLine"] : "线路";

                this.dgvLineState[colLineStateIndex.Index, i + 8].Value = i + 1;
                this.dgvLineState[colLineStateType.Index, i + 8].Value = DictStrForLang.ContainsKey("msgSideline") ? DictStrForLang["msgSideline"] : "围界";
                this.dgvLineState.Rows[i + 8].DefaultCellStyle.BackColor = Color.Silver;
            }
        }
        #endregion

        #region 本地线路
        private void ShowLineInfo(Line line)
        {
            this.txbLineFileName.Text = line.FileName;
            chkbLine.Checked = line.Type == LineType.Line ? true : false;
            chkbLange.Checked = line.Type == LineType.Sideline ? true : false;
            intInputRadius.Enabled = line.Type == LineType.Line;
            intInputRadius.Value = line.Radius;
            cbNo.Text = line.IndexOnDev.ToString();
            this.cbTriggerMode.SelectedIndex = line.TriggerMode == (int)TriggerMode.TriggerModeOutside ? 1 : 0;
        }
        #endregion

        #region 标注
        private void SaveNewMarkers()
        {
            //检查标注是否为空
            if (_dictMarkersCreate.Count < 1)
            {
                string msg = DictStrForLang.ContainsKey("msgNoMarker") ? DictStrForLang["msgNoMarker"] : "未添加标注！";
                MsgBox.Warning(msg);
                return;
            }
            MapMarkerList markerList = new MapMarkerList();
            // The list takes the session ID set in btnStart_Click.
            markerList.ID = _curID;
            markerList.FileName = _markerFileName;
            markerList.Enable = true;
            MapMarker[] marArr = new MapMarker[_dictMarkersCreate.Count];
            // Markers are copied in the dictionary's enumeration order.
            _dictMarkersCreate.Values.CopyTo(marArr, 0);
            markerList.Items.AddRange(marArr);
            LineManager.MarkerListItems.Add(markerList);
            LineManager.SaveMarkers();
            List<MapMarkerList> ls = new List<MapMarkerList>();
            ls.Add(markerList);
            AddMarkerToDgv(ls);
        }

        private void AddMarkerToDgv(List<MapMarkerList> ms)
        {
            if (ms == null || ms.Count < 1)
            {
                return;
            }
            int index = this.dgvMarker.Rows.Count;
            dgvMarker.Rows.Add(ms.Count);
            for (int i = 0; i < ms.Count; i++)
            {
                this.dgvMarker[colMarkerIndex.Index, index + i].Value = index + i + 1;
                this.dgvMarker[colMarkerFile.Index, index + i].Value = ms[i].FileName;
                this.dgvMarker[colMarkerNum.Index, index + i].Value = ms[i].Items.Count;
                this.dgvMarker[colMarkerEnable.Index, index + i].Value = ms[i].Enable;
                dgvMarker.Rows[index + i].Tag = ms[i];
                this.dgvMarker.Rows[index + i].ContextMenuStrip = cmenuMarkerList;
            }
        }
        #endregion

        #region 保存线路
        private void SaveNewLine()
        {
            // The MapX engine keeps the points itself and saves through teltaTroCtrl_OnLineSave
            // or teltaTroCtrl_OnSidelineSave when drawing stops.
            if (ucEMap.MapType == EMap.MapType.TeltaTro)
            {
                return;
            }
            curLine.FileName = _fileName;
            curLine.Radius = (int)intInputRadius.Value;
            curLine.Length = 0;
            curLine.Enable = true;
            curLine.IndexOnDev = int.Parse(cbNo.Text);
            curLine.TriggerMode = cbTriggerMode.SelectedIndex == 0 ? (int)TriggerMode.TriggerModeInside : (int)TriggerMode.TriggerModeOutside;
            curLine.OriginalGPSData = ucEMap.MapLngLatOriginal;
            // The add, save and rollback order is the same as in teltaTroCtrl_OnSidelineSave.
            // Nothing reaches the grid unless SaveLine succeeds.
            LineManager.LineItems.Add(curLine);
            
            try
            {
                LineManager.SaveLine();
            }
            catch (Exception ex)
            {
                LineManager.LineItems.RemoveAt(LineManager.LineItems.Count - 1);
                throw ex;
            }
            
            List<Line> ls = new List<Line>();
            ls.Add(curLine);
            AddLocalLineToList(ls);

            // A fresh Line is needed here. The saved object now lives in LineItems and in the grid
            // row Tag, and map clicks in ucEMap_MapClick append to curLine, so without this swap
            // later clicks would change the line that was just saved.
            curLine = new Line();
        }
        #endregion

        #region 控件事件

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_markerEditing)
                {
                    if (_markerHaveChanged)
                    {
                        LineManager.SaveMarkers();
                        // Marker edits were made in place on the listed objects, so only the
                        // counts need refreshing. Every row is refreshed because the edited list
                        // is not tracked by row index.
                        for (int i = 0; i < dgvMarker.Rows.Count; i++)
                        {
                            MapMarkerList markerList = (MapMarkerList)dgvMarker.Rows[i].Tag;
                            dgvMarker[colMarkerNum.Index, i].Value = markerList.Items.Count;
                        }
                    }
                    MarkerEditDone();
                }
                else
                {
                    // Runs only for line, sideline and new-marker saves. In marker mode the name
                    // clash is checked against the marker folder and _markerFileName.
                    if (!ValidateParam())
                    {
                        return;
                    }
                    if (!_localLineEditing)
                    {
                        if (chkbLange.Checked)
                        {
                            SaveNewLine();
                            ucEMap.SideLineStopDraw();
                        }
                        else if (chkbLine.Checked)
                        {
                            SaveNewLine();
                            ucEMap.LineStopDraw();
                        }
                        else if (chkbMarker.Checked)
                        {
                            SaveNewMarkers();
                            ucEMap.NormalMarkerClear();
                        }
                    }
                    else
                    {
                        // Modify mode changes only radius, device number and trigger mode of the
                        // Line in the selected row. Name, type and points stay as they are.
                        Line l = (Line)dgvLocalLineList.Rows[_nCurSelectRowIndexLocal].Tag;
                        l.Radius = (int)intInputRadius.Value;
                        l.IndexOnDev = int.Parse(cbNo.Text);
                        l.TriggerMode = cbTriggerMode.SelectedIndex == 0 ? (int)TriggerMode.TriggerModeInside : (int)TriggerMode.TriggerModeOutside;
                        dgvLocalLineList[colLocalLineWidth.Index, _nCurSelectRowIndexLocal].Value = l.Radius;
                        dgvLocalLineList[colLocalLineIndex.Index, _nCurSelectRowIndexLocal].Value = l.IndexOnDev;
                        dgvLocalLineList[colLocalLineTriggerMode.Index, _nCurSelectRowIndexLocal].Value = GetTriggerModeDesc(l.TriggerMode);
                        // SaveLine writes the whole list, including this Line, which the row Tag
                        // holds by reference.
                        LineManager.SaveLine();
                        this._localLineEditing = false;
                    }
                    AfterSaveLine();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the save paths, including rethrown save failures, end up here.
                MsgBox.Exp(ex, true);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Drawing needs the map control to be loaded.
            if (!ucEMap.MapLoaded)
            {
                MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnMapLoading") ? LangMng.DictStrTableMsg["WrnMapLoading"] : "地图未加载！");
                return;
            }

            _localLineEditing = false;
            // The ID is the current time's fields joined without separators. It also becomes the
            // default name in AfterStart.
            _curID = string.Format("{0}{1}{2}{3}{4}{5}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            if (chkbLine.Checked)
            {
                ucEMap.LineStartDraw(_curID);
                this.curLine = new Line();
                this.curLine.ID = _curID;
                this.curLine.Type = LineType.Line;
            }
            else if (chkbLange.Checked)
            {
                ucEMap.SideLineStartDraw(_curID);
                this.curLine = new Line();
                this.curLine.ID = _curID;
                this.curLine.Type = LineType.Sideline;
            }
            else if (chkbMarker.Checked)
            {
                ucEMap.NormalMarkerStartDraw();
            }
            else
            {
                // With no mode selected, nothing starts and the buttons stay as they were.
                return;
            }
            AfterStart();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears every line and sideline from the map, not only the one being drawn.
            ucEMap.LineClear();
            ucEMap.SidelineClear();
            if (_markerHaveChanged)
            {
                if (MsgBox.YesNo(DictStrForLang.ContainsKey("msgSaveMarkerOrNot") ? DictStrForLang["msgSaveMarkerOrNot"] : "标注已修改，是否要保存？") == DialogResult.Yes)
                {
                    LineManager.SaveMarkers();
                }
                else
                {
                    // Answering No discards the marker edits held in memory. The list is dropped,
                    // and the grid is rebuilt from whatever LineManager.MarkerListItems yields
                    // next.
                    LineManager.MarkerListItems = null;
                    this.dgvMarker.Rows.Clear();
                    AddMarkerToDgv(LineManager.MarkerListItems);
                }
                _markerHaveChanged = false;
            }
            ucEMap.NormalMarkerClear();
            _markerEditing = false;
            // During a local line modify, the form stays in modify state.
            if (!_localLineEditing)
            {
                AfterSaveLine();
            }
        }

        private void MapLineCtrl_Load(object sender, EventArgs e)
        {
            try
            {
                // Init runs first, so language strings and combo items exist before the grids are
                // filled and the map is created.
                Init();
                InitLineStateTable();
                AddLocalLineToList(LineManager.LineItems);
                AddMarkerToDgv(LineManager.MarkerListItems);
                LoadMap();
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }
        #endregion

        #region 控件操作处理
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            foreach (DataGridViewColumn obj in dgvLocalLineList.Columns)
            {
                if (DictStrForLang.ContainsKey(obj.Name))
                {
                    obj.HeaderText = DictStrForLang[obj.Name];
                }
            }
            foreach (DataGridViewColumn obj in dgvDevLineList.Columns)
            {
                if (DictStrForLang.ContainsKey(obj.Name))
                {
                    obj.HeaderText = DictStrForLang[obj.Name];
                }
            }
            foreach (DataGridViewColumn obj in dgvLineState.Columns)
            {
                if (DictStrForLang.ContainsKey(obj.Name))
                {
                    obj.HeaderText = DictStrForLang[obj.Name];
                }
            }
            foreach (DataGridViewColumn obj in dgvMarker.Columns)
            {
                if (DictStrForLang.ContainsKey(obj.Name))
                {
                    obj.HeaderText = DictStrForLang[obj.Name];
                }
            }
            for (int i = 0; i < tabCtrlLine.Tabs.Count; i++)
            {
                if (DictStrForLang.ContainsKey(tabCtrlLine.Tabs[i].Name))
                {
                    tabCtrlLine.Tabs[i].Text = DictStrForLang[tabCtrlLine.Tabs[i].Name];
                }
            }
            for (int i = 0; i < menuLineList.Items.Count; i++)
            {
                if (DictStrForLang.ContainsKey(menuLineList.Items[i].Name))
                {
                    menuLineList.Items[i].Text = DictStrForLang[menuLineList.Items[i].Name];
                }
            }
            for (int i = 0; i < cmenuDevlineList.Items.Count; i++)
            {
                if (DictStrForLang.ContainsKey(cmenuDevlineList.Items[i].Name))
                {
                    cmenuDevlineList.Items[i].Text = DictStrForLang[cmenuDevlineList.Items[i].Name];
                }
            }
            if (DictStrForLang.ContainsKey(this.epnlSetting.Name))
            {
                this.epnlSetting.Text = ""; 
                epnlSetting.TitleText = DictStrForLang[this.epnlSetting.Name];
            }

            LineType lt = LineType.None;
            for (int i = 0; i < dgvLocalLineList.Rows.Count; i++)
            {
                // Type and trigger text are rebuilt from each row's Line in Tag.
                Line l = (Line)dgvLocalLineList.Rows[i].Tag;
                lt = l.Type;
                if (lt == LineType.Line)
                {
                    this.dgvLocalLineList[colLocalLineType.Index, i].Value = DictStrForLang.ContainsKey("msgLine") ? DictStrForLang["msgLine"] : "线路";
                }
                else if (lt == LineType.Sideline)
                {
                    this.dgvLocalLineList[colLocalLineType.Index, i].Value = DictStrForLang.ContainsKey("msgSideline") ? DictStrForLang["msgSideline"] : "围界";
                }
                if (l.TriggerMode == (int)TriggerMode.TriggerModeOutside)
                {
                    this.dgvLocalLineList[colLocalLineTriggerMode.Index, i].Value = DictLangStr.ContainsKey("TriggerModeOutside") ? DictLangStr["TriggerModeOutside"] : "界外";
                }
                else if (l.TriggerMode == (int)TriggerMode.TriggerModeInside)
                {
                    this.dgvLocalLineList[colLocalLineTriggerMode.Index, i].Value = DictLangStr.ContainsKey("TriggerModeInside") ? DictLangStr["TriggerModeInside"] : "界内";
                }
            }

            for (int i = 0; i < dgvDevLineList.Rows.Count; i++)
            {
                Line l = (Line)dgvDevLineList.Rows[i].Tag;
                lt = l.Type;
                if (lt == LineType.Line)
                {
                    this.dgvDevLineList[colDevLineType.Index, i].Value = DictStrForLang.ContainsKey("msgLine") ? DictStrForLang["msgLine"] : "线路";
                }
                else if (lt == LineType.Sideline)
                {
                    this.dgvDevLineList[colDevLineType.Index, i].Value = DictStrForLang.ContainsKey("msgSideline") ? DictStrForLang["msgSideline"] : "围界";
                }
                if (l.TriggerMode == (int)TriggerMode.TriggerModeOutside)
                {
                    this.dgvDevLineList[colDevLineTriggerMode.Index, i].Value = DictLangStr.ContainsKey("TriggerModeOutside") ? DictLangStr["TriggerModeOutside"] : "界外";
                }
                else if (l.TriggerMode == (int)TriggerMode.TriggerModeInside)
                {
                    this.dgvDevLineList[colDevLineTriggerMode.Index, i].Value = DictLangStr.ContainsKey("TriggerModeInside") ? DictLangStr["TriggerModeInside"] : "界内";
                }
            }

            // Relabels only once InitLineStateTable has built the 16 rows. Init calls this method
            // before that table exists.
            if (this.dgvLineState.Rows.Count == 16)
            {
                for (int i = 0; i < 8; i++)
                {
                    this.dgvLineState[colLineStateType.Index, i].Value = DictStrForLang.ContainsKey("msgLine") ? DictStrForLang["msgLine"] : "线路";
                    this.dgvLineState[colLineStateType.Index, i + 8].Value = DictStrForLang.ContainsKey("msgSideline") ? DictStrForLang["msgSideline"] : "围界";
                }
            }

            if (DictLangStr.ContainsKey(tsMenuiClearMsg.Name))
            {
                tsMenuiClearMsg.Text = DictLangStr[tsMenuiClearMsg.Name];
            }

            // Skipped on the first call from Init, which fills the box itself afterwards.
            if (cbTriggerMode.Items.Count > 0)
            {
                // Clearing the items drops the selection, so the index is saved and restored. The
                // order Inside, Outside must stay as in Init, because index 0 means inside
                // everywhere the box is read.
                int n = this.cbTriggerMode.SelectedIndex;
                this.cbTriggerMode.Items.Clear();
                string strTriggerModeOutside = DictLangStr.ContainsKey("TriggerModeOutside") ? DictLangStr["TriggerModeOutside"] : "界外";
                string strTriggerModeInside = DictLangStr.ContainsKey("TriggerModeInside") ? DictLangStr["TriggerModeInside"] : "界内";
                this.cbTriggerMode.Items.AddRange(new object[] { strTriggerModeInside, strTriggerModeOutside });
                this.cbTriggerMode.SelectedIndex = n;
            }
            for (int i = 0; i < cmenuMarkerList.Items.Count; i++)
            {
                if (DictStrForLang.ContainsKey(cmenuMarkerList.Items[i].Name))
                {
                    cmenuMarkerList.Items[i].Text = DictStrForLang[cmenuMarkerList.Items[i].Name];
                }
            }

            btnSetState.Tooltip = DictStrForLang.ContainsKey("msgSetStateTip") ? DictStrForLang["msgSetStateTip"] : "";
            btnGetState.Tooltip = DictStrForLang.ContainsKey("msgGetStateTip") ? DictStrForLang["msgGetStateTip"] : "";
            txbFindKey.WatermarkText = LangMng.DictStrTableMsg.ContainsKey("KeywordInput") ? LangMng.DictStrTableMsg["KeywordInput"] : "请输入关键字";
        }

        private void dgvLineList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                dgvLocalLineList.ClearSelection();
                // Right-click selects the row, so the context menu acts on the row under the
                // mouse.
                dgvLocalLineList.Rows[e.RowIndex].Selected = true;
            }

            // Stored for any mouse button, unlike in the device and marker grids, which store it
            // only on right-click. In modify mode, clicking another row loads that row into the
            // editor.
            _nCurSelectRowIndexLocal = e.RowIndex;

            if (_localLineEditing)
            {
                Line l = (Line)dgvLocalLineList.Rows[_nCurSelectRowIndexLocal].Tag;
                ShowLineInfo(l);
            }
        }

        private void dgvDevLineList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                dgvDevLineList.ClearSelection();
                dgvDevLineList.Rows[e.RowIndex].Selected = true;
                _nCurSelectRowIndexDev = e.RowIndex;
            }
        }

        private void dgvMarker_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                dgvMarker.ClearSelection();
                dgvMarker.Rows[e.RowIndex].Selected = true;
                _nCurSelectRowIndexMarker = e.RowIndex;
            }
        }


        private void contextMenuStripLineList_Opening(object sender, CancelEventArgs e)
        {
            // Modify is offered only when no marker or line edit is in progress.
            this.tsMenuiLineModify.Enabled = !(_markerEditing || _localLineEditing);
        }

        private void menuiShowOnMap_Click(object sender, EventArgs e)
        {
            if (!ucEMap.MapLoaded)
            {
                MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnMapLoading") ? LangMng.DictStrTableMsg["WrnMapLoading"] : "地图未加载！");
                return;
            }
            Line l = (Line)dgvLocalLineList.Rows[_nCurSelectRowIndexLocal].Tag;
            ShowLineOnMap(l);
        }

        private void menuiRemoveFromMap_Click(object sender, EventArgs e)
        {
            Line l = (Line)dgvLocalLineList.Rows[_nCurSelectRowIndexLocal].Tag;
            RemoveLineFromMap(l);
        }

        private void menuiDelete_Click(object sender, EventArgs e)
        {
            string msg = DictStrForLang.ContainsKey("msgSureDeleteLine") ? DictStrForLang["msgSureDeleteLine"] : "确定要删除该文件吗？";
            if (MsgBox.YesNo(msg) == DialogResult.No)
            {
                return;
            }
            Line l = (Line)dgvLocalLineList.Rows[_nCurSelectRowIndexLocal].Tag;
            // Removes by ID, first match only.
            for (int i = 0; i < LineManager.LineItems.Count; i++)
            {
                if (LineManager.LineItems[i].ID == l.ID)
                {
                    LineManager.LineItems.RemoveAt(i);
                    break;
                }
            }
            if (System.IO.File.Exists(CommonHelper.sLineDataPath + "\\" + l.FileName))
            {
                System.IO.File.Delete(CommonHelper.sLineDataPath + "\\" + l.FileName);
            }
            dgvLocalLineList.Rows.RemoveAt(_nCurSelectRowIndexLocal);
            // Saved after the file and the row are gone, so the stored list no longer names this
            // line.
            LineManager.SaveLine();
        }

        private void menuiSendToDevice_Click(object sender, EventArgs e)
        {
            if (CmdFire == null)
            {
                return;
            }
            int lineindex = 0;
            Line l = (Line)dgvLocalLineList.Rows[_nCurSelectRowIndexLocal].Tag;
            try
            {
                // The number is read from the editable grid cell, not from the Line, so an edit
                // made in the grid is what gets sent. If parsing fails, lineindex stays 0 and the
                // range check below rejects it.
                lineindex = int.Parse(this.dgvLocalLineList[colLocalLineIndex.Index, _nCurSelectRowIndexLocal].Value.ToString());
            }
            catch (Exception)
            {
            }
            if (lineindex > 8 || lineindex < 1)
            {
                string strMsg = DictStrForLang.ContainsKey("msgIndexErr") ? DictStrForLang["msgIndexErr"] : "线路编号范围必须是1到8之间的整数。";
                MsgBox.Warning(strMsg);
                return;
            }
            // The checked number and enable flag are written onto the shared Line object before
            // sending. They are not saved to disk here.
            l.IndexOnDev = lineindex;
            // EditedFormattedValue includes a checkbox change that has not yet been committed to
            // the cell.
            l.Enable = (bool)dgvLocalLineList[colLocalLineEnable.Index, _nCurSelectRowIndexLocal].EditedFormattedValue;
            List<Line> lines = new List<Line>();
            lines.Add(l);
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdSetLine;
            arg.Tag = lines;
            // Sending is left to whoever handles CmdFire. Nothing happens when there is no
            // subscriber, as checked at the top.
            CmdFire(this, arg);
        }

        private void tsMenuiModify_Click(object sender, EventArgs e)
        {
            this._localLineEditing = true;
            AfterStartModify();
            Line l = (Line)dgvLocalLineList.Rows[_nCurSelectRowIndexLocal].Tag;
            ShowLineInfo(l);
        }

        private void cmenuDevlineList_Opening(object sender, CancelEventArgs e)
        {
        }

        private void tsMenuiShowDevlineOnMap_Click(object sender, EventArgs e)
        {
            if (!ucEMap.MapLoaded)
            {
                MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnMapLoading") ? LangMng.DictStrTableMsg["WrnMapLoading"] : "地图未加载！");
                return;
            }
            Line l = (Line)dgvDevLineList.Rows[_nCurSelectRowIndexDev].Tag;
            ShowLineOnMap(l);
        }

        private void tsMenuiRemoveDevLineFromMap_Click(object sender, EventArgs e)
        {
            Line l = (Line)dgvDevLineList.Rows[_nCurSelectRowIndexDev].Tag;
            RemoveLineFromMap(l);
        }

        private void tsMenuiSaveAs_Click(object sender, EventArgs e)
        {
            Line l = (Line)dgvDevLineList.Rows[_nCurSelectRowIndexDev].Tag;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string filename = dialog.FileName;
                // The extension comparison is exact, so a name ending in .XML gets .xml added.
                if (System.IO.Path.GetExtension(filename) != ".xml")
                {
                    filename += ".xml";
                }
                if (l.Type == LineType.Line)
                {
                    // The Line from the device grid is renamed with a type prefix before it is
                    // written.
                    l.FileName = LineType.Line.ToString() + System.IO.Path.GetFileName(filename);
                }
                else if (l.Type == LineType.Sideline)
                {
                    l.FileName = LineType.Sideline.ToString() + System.IO.Path.GetFileName(filename);
                }
                // An existing file is never overwritten. The method returns without a message.
                if (System.IO.File.Exists(filename))
                {
                    return;
                }
                ObjectXMLSerializer<Line>.Save(l, filename);
            }
        }

        private void cmenuMarkerList_Opening(object sender, CancelEventArgs e)
        {
            tsmenuiMarkerEdit.Enabled = !(_markerEditing || _localLineEditing);
            // Reads the last right-clicked row. The label names the action that toggling will
            // perform.
            MapMarkerList markerList = (MapMarkerList)dgvMarker.Rows[_nCurSelectRowIndexMarker].Tag;
            this.tsmenuiMarkerEnable.Text = markerList.Enable ? (DictStrForLang.ContainsKey("MarkerListDisable") ? DictStrForLang["MarkerListDisable"] : "禁用") : (DictStrForLang.ContainsKey("MarkerListEnable") ? DictStrForLang["MarkerListEnable"] : "启用");
        }

        private void tsMenuiMarkerShowOnMap_Click(object sender, EventArgs e)
        {
            if (!ucEMap.MapLoaded)
            {
                MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnMapLoading") ? LangMng.DictStrTableMsg["WrnMapLoading"] : "地图未加载！");
                return;
            }
            MapMarkerList markerList = (MapMarkerList)dgvMarker.Rows[_nCurSelectRowIndexMarker].Tag;
            for (int i = 0; i < markerList.Items.Count; i++)
            {
                MapMarker marker = markerList.Items[i];
                ucEMap.NormalMarkerAdd(marker.ID, MapMarkerType.UserMarker, marker.Lng.ToString(), marker.Lat.ToString(),
                    marker.SizeX, marker.SizeY, true, marker.IconFile, true, marker.Text, marker.Description, false, false, true);
            }
            if (markerList.Items.Count > 0)
            {
                ucEMap.MapMove(markerList.Items[0].Lng.ToString(), markerList.Items[0].Lat.ToString());
            }
        }

        private void tsmenuiMarkerEdit_Click(object sender, EventArgs e)
        {
            if (!ucEMap.MapLoaded)
            {
                MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnMapLoading") ? LangMng.DictStrTableMsg["WrnMapLoading"] : "地图未加载！");
                return;
            }
            _markerListEditing = (MapMarkerList)dgvMarker.Rows[_nCurSelectRowIndexMarker].Tag;
            // Starts from an empty dictionary, so markers of a list edited earlier are no longer
            // tracked.
            _dictMarkersEdit.Clear();
            for (int i = 0; i < _markerListEditing.Items.Count; i++)
            {
                MapMarker marker = _markerListEditing.Items[i];
                // When IDs repeat within the list, the first marker stays in the dictionary, but
                // every marker is still added to the map.
                if (!_dictMarkersEdit.ContainsKey(marker.ID))
                {
                    _dictMarkersEdit.Add(marker.ID, marker);
                }
                ucEMap.NormalMarkerAdd(marker.ID, MapMarkerType.UserMarker, marker.Lng.ToString(), marker.Lat.ToString(),
                    marker.SizeX, marker.SizeY, true, marker.IconFile, true, marker.Text, marker.Description, true, true, true);
            }
            if (_markerListEditing.Items.Count > 0)
            {
                ucEMap.MapMove(_markerListEditing.Items[0].Lng.ToString(), _markerListEditing.Items[0].Lat.ToString());
            }
            ucEMap.NormalMarkerStartDraw();
            // From here on, map clicks add markers to this list instead of creating a new one.
            AfterEditMarker();
        }

        private void tsmenuiMarkerDel_Click(object sender, EventArgs e)
        {
            string msg = DictStrForLang.ContainsKey("msgSureDeleteLine") ? DictStrForLang["msgSureDeleteLine"] : "确定要删除该文件吗？";
            if (MsgBox.YesNo(msg) == DialogResult.No)
            {
                return;
            }
            MapMarkerList l = (MapMarkerList)dgvMarker.Rows[_nCurSelectRowIndexMarker].Tag;
            for (int i = 0; i < LineManager.MarkerListItems.Count; i++)
            {
                if (LineManager.MarkerListItems[i].ID == l.ID)
                {
                    LineManager.MarkerListItems.RemoveAt(i);
                    break;
                }
            }
            if (System.IO.File.Exists(CommonHelper.sMarkerDataPath + "\\" + l.FileName))
            {
                System.IO.File.Delete(CommonHelper.sMarkerDataPath + "\\" + l.FileName);
            }
            dgvMarker.Rows.RemoveAt(_nCurSelectRowIndexMarker);
            LineManager.SaveMarkers();
        }

        private void tsmenuiMarkerEnable_Click(object sender, EventArgs e)
        {
            MapMarkerList l = (MapMarkerList)dgvMarker.Rows[_nCurSelectRowIndexMarker].Tag;
            l.Enable = !l.Enable;
            this.dgvMarker[colMarkerEnable.Index, _nCurSelectRowIndexMarker].Value = l.Enable;
            this.tsmenuiMarkerEnable.Text = l.Enable ? (DictStrForLang.ContainsKey("MarkerListDisable") ? DictStrForLang["MarkerListDisable"] : "禁用") : (DictStrForLang.ContainsKey("MarkerListEnable") ? DictStrForLang["MarkerListEnable"] : "启用");
            // The toggle is saved to disk at once.
            LineManager.SaveMarkers();
        }

        private void chkbLange_CheckedChanged(object sender, EventArgs e)
        {
            intInputRadius.Enabled = chkbLine.Checked;
            this.cbNo.Enabled = true;
            this.cbTriggerMode.Enabled = true;
        }

        private void chkbLine_CheckedChanged(object sender, EventArgs e)
        {
            // Radius applies only to lines.
            intInputRadius.Enabled = chkbLine.Checked;
            // Switching mode picks the usual trigger: inside for a line, outside for a sideline.
            this.cbTriggerMode.SelectedIndex = chkbLine.Checked ? 0 : 1;
            this.cbNo.Enabled = true;
            this.cbTriggerMode.Enabled = true;
        }

        private void chkbMarker_CheckedChanged(object sender, EventArgs e)
        {
            this.intInputRadius.Enabled = false;
            this.cbNo.Enabled = false;
            this.cbTriggerMode.Enabled = false;
            if (chkbMarker.Checked)
            {
                // Tab index 3 is the marker tab, the fourth in the order the tabs were added.
                this.tabCtrlLine.SelectedTabIndex = 3;
            }
            else
            {
                this.tabCtrlLine.SelectedTabIndex = 0;
            }
        }

        private void btnSetAll_Click(object sender, EventArgs e)
        {
            if (CmdFire == null)
            {
                return;
            }
            List<Line> lines = new List<Line>();
            int lineindex = 0;

            for (int i = 0; i < dgvLocalLineList.Rows.Count; i++)
            {
                Line l = (Line)dgvLocalLineList.Rows[i].Tag;
                try
                {
                    // A cell that does not parse aborts the whole send with a warning.
                    lineindex = int.Parse(dgvLocalLineList[colLocalLineIndex.Index, i].Value.ToString());
                }
                catch (Exception)
                {
                    string msg = DictStrForLang.ContainsKey("msgIndexErr") ? DictStrForLang["msgIndexErr"] : "线路编号范围必须是1到8之间的整数。";
                    MsgBox.Warning(msg);
                    return;
                }
                if (lineindex > 8 || lineindex < 1)
                {
                    string strMsg = DictStrForLang.ContainsKey("msgIndexErr") ? DictStrForLang["msgIndexErr"] : "线路编号范围必须是1到8之间的整数。";
                    MsgBox.Warning(strMsg);
                    // An out-of-range number is reset in the grid to the stored IndexOnDev, and
                    // that line is left out. The other lines are still sent.
                    dgvLocalLineList[colLocalLineIndex.Index, i].Value = l.IndexOnDev;
                }
                else
                {
                    l.IndexOnDev = lineindex;
                    l.Enable = (bool)dgvLocalLineList[colLocalLineEnable.Index, i].EditedFormattedValue;
                    lines.Add(l);
                }
            }
            // All accepted lines go in one cmdSetLine command. The list is empty if every row was
            // rejected.
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdSetLine;
            arg.Tag = lines;
            CmdFire(this, arg);
        }

        private void btnGetDevLine_Click(object sender, EventArgs e)
        {
            if (CmdFire != null)
            {
                ArgCmdInternal arg = new ArgCmdInternal();
                arg.eCmd = cmdInternal.cmdGetLine;
                CmdFire(this, arg);
            }
        }

        private void btnGetDevSideline_Click(object sender, EventArgs e)
        {
            if (CmdFire != null)
            {
                ArgCmdInternal arg = new ArgCmdInternal();
                arg.eCmd = cmdInternal.cmdGetSideline;
                CmdFire(this, arg);
            }
        }

        private void tsMenuiClearMsg_Click(object sender, EventArgs e)
        {
            this.rhbState.Text = "";
        }

        private void btnGetState_Click(object sender, EventArgs e)
        {
            if (ConstDefine.CheckedDevices == null || ConstDefine.CheckedDevices.Count < 1)
            {
                string strMsg = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                MsgBox.Warning(strMsg);
                return;
            }
            int[] linestate = new int[10];
            int[] sidelinestate = new int[10];
            int len = 0;

            // AddStateMsg pumps messages, so this line is painted before the blocking call below.
            AddStateMsg(ConstDefine.CheckedDevices[0].ID + "  " + (DictStrForLang.ContainsKey("msgGetting") ? DictStrForLang["msgGetting"] : "正在获取..."));
            // Only the first checked device is queried. The call blocks this thread until it
            // returns. Note that sidelinestate is passed before linestate.
            if (!ConstDefine.DataTransceiver.LineStateGet(ConstDefine.CheckedDevices[0].ID, sidelinestate, linestate, ref len, 30000))
            {
                AddStateMsg(ConstDefine.CheckedDevices[0].ID + "  " + (LangMng.DictStrTableMsg.ContainsKey("infoGetFaild") ? LangMng.DictStrTableMsg["infoGetFaild"] : "获取失败！"));
                return;
            }
            AddStateMsg(ConstDefine.CheckedDevices[0].ID + "  " + (LangMng.DictStrTableMsg.ContainsKey("infoGetSuccess") ? LangMng.DictStrTableMsg["infoGetSuccess"] : "获取成功！"));
            for (int i = 0; i < 8; i++)
            {
                // A value of 1 means enabled. linestate fills rows 0 to 7 and sidelinestate fills
                // rows 8 to 15, the layout InitLineStateTable builds. Only the first 8 of the 10
                // slots are read.
                this.dgvLineState[colLineStateEnable.Index, i].Value = linestate[i] == 1;
                this.dgvLineState[colLineStateEnable.Index, i + 8].Value = sidelinestate[i] == 1;
            }
        }

        private void btnSetState_Click(object sender, EventArgs e)
        {
            if (ConstDefine.CheckedDevices == null || ConstDefine.CheckedDevices.Count < 1)
            {
                string strMsg = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                AddStateMsg(strMsg);
                return;
            }
            int[] linestate = new int[10];
            int[] sidelinestate = new int[10];
            int type = 8;
            for (int i = 0; i < 8; i++)
            {
                // Rows 0 to 7 hold line states and rows 8 to 15 hold sideline states.
                // EditedFormattedValue includes a checkbox the user has ticked but not yet
                // committed.
                linestate[i] = (bool)this.dgvLineState[colLineStateEnable.Index, i].EditedFormattedValue ? (int)1 : (int)0;
                sidelinestate[i] = (bool)this.dgvLineState[colLineStateEnable.Index, i + 8].EditedFormattedValue ? (int)1 : (int)0;
            }

            // The same state arrays go to every checked device. Each result is logged on its own,
            // and a failure does not stop the loop.
            for (int i = 0; i < ConstDefine.CheckedDevices.Count; i++)
            {
                if (!ConstDefine.DataTransceiver.LineStateSet(ConstDefine.CheckedDevices[i].ID, sidelinestate, linestate, type))
                {
                    AddStateMsg(ConstDefine.CheckedDevices[i].ID + "  " + (LangMng.DictStrTableMsg.ContainsKey("infoSetFaild") ? LangMng.DictStrTableMsg["infoSetFaild"] : "设置失败！"));
                }
                else
                {
                    AddStateMsg(ConstDefine.CheckedDevices[i].ID + "  " + (DictStrForLang.ContainsKey("msgSetting") ? DictStrForLang["msgSetting"] : "正在设置..."));
                }
            }
        }

        private void btnSaveNo_Click(object sender, EventArgs e)
        {
            int lineindex = 0;

            for (int i = 0; i < dgvLocalLineList.Rows.Count; i++)
            {
                Line l = (Line)dgvLocalLineList.Rows[i].Tag;
                try
                {
                    lineindex = int.Parse(dgvLocalLineList[colLocalLineIndex.Index, i].Value.ToString());
                }
                catch (Exception)
                {
                    lineindex = 0;
                }
                if (lineindex > 8 || lineindex < 1)
                {
                    string strMsg = DictStrForLang.ContainsKey("msgIndexErr") ? DictStrForLang["msgIndexErr"] : "线路编号范围必须是1到8之间的整数。";
                    MsgBox.Warning(strMsg);
                }
                else
                {
                    l.IndexOnDev = lineindex;
                    l.Enable = (bool)dgvLocalLineList[colLocalLineEnable.Index, i].EditedFormattedValue;
                }
            }
            // Accepted rows are updated in memory, and the whole list is written once at the end.
            // Rows rejected with a warning keep their old values.
            LineManager.SaveLine();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.RestoreDirectory = true;
            dialog.Filter = "(.xml;.gpx)|*.xml;*.gpx";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Line line = new Line();
                try
                {
                    if (System.IO.Path.GetExtension(dialog.FileName) == ".xml")
                    {
                        line = ObjectXMLSerializer<Line>.Load(dialog.FileName);
                        if (line.Type == LineType.Line)
                        {
                            // An imported XML file keeps its own name behind the type prefix. For
                            // example, route.xml becomes Line_route.xml.
                            line.FileName = LineType.Line.ToString() + "_" + System.IO.Path.GetFileName(dialog.FileName);
                        }
                        else if (line.Type == LineType.Sideline)
                        {
                            line.FileName = LineType.Sideline.ToString() + "_" + System.IO.Path.GetFileName(dialog.FileName);
                        }
                    }
                    else if (System.IO.Path.GetExtension(dialog.FileName) == ".gpx")
                    {
                        Communicate.LatLng[] lls = CommonHelper.GetLatLngFromGPXFile(dialog.FileName);
                        if (lls == null || lls.Length < 1)
                        {
                            MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorLineFileLoadFaild") ? LangMng.DictStrTableMsg["errorLineFileLoadFaild"] : "加载线路（围界）失败！不是完整的线路（围界）或文件已损坏。");
                            return;
                        }

                        for (int i = 0; i < lls.Length; i++)
                        {
                            LatLng l = new LatLng();
                            l.Lat = lls[i].Lat;
                            l.Lng = lls[i].Lng;
                            line.Items.Add(l);
                        }

                        line.ID = CommonHelper.GetNumFromStr(DateTime.Now.ToString());
                        // A GPX track is always imported as a line with fixed defaults: radius
                        // 100, device number 1 and inside trigger. The name keeps .gpx with .xml
                        // added, so trip.gpx becomes Line_trip.gpx.xml.
                        line.FileName = LineType.Line.ToString() + "_" + System.IO.Path.GetFileName(dialog.FileName) + ".xml";
                        line.Enable = true;
                        line.Type = LineType.Line;
                        line.TriggerMode = (int)TriggerMode.TriggerModeInside;
                        line.Radius = 100;
                        line.IndexOnDev = 1;
                        line.OriginalGPSData = true;
                    }
                }
                catch (Exception)
                {
                    MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorLineFileLoadFaild") ? LangMng.DictStrTableMsg["errorLineFileLoadFaild"] : "加载线路（围界）失败！不是完整的线路（围界）或文件已损坏。");
                    return;
                }

                // Imports use the same minimums as drawing: a line needs at least 2 points and a
                // sideline at least 3.
                if ((line.Type == LineType.Line && line.Items.Count < 2) || (line.Type == LineType.Sideline && line.Items.Count < 3))
                {
                    MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorLineFileLoadFaild") ? LangMng.DictStrTableMsg["errorLineFileLoadFaild"] : "加载线路（围界）失败！不是完整的线路（围界）或文件已损坏。");
                    return;
                }

                bool b = true;
                // On a name collision, .xml is appended until the name is free in the line folder.
                // For example, Line_a.xml becomes Line_a.xml.xml.
                while (b)
                {
                    if (System.IO.File.Exists(CommonHelper.sLineDataPath + "\\" + line.FileName))
                    {
                        line.FileName = line.FileName + ".xml";
                    }
                    else
                    {
                        b = false;
                    }
                }
                LineManager.LineItems.Add(line);
                LineManager.SaveLine();
                List<Line> ls = new List<Line>();
                ls.Add(line);
                AddLocalLineToList(ls);
            }
        }

        private void ImportUserMarkers()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.RestoreDirectory = true;
            dialog.Filter = "(.xml)|*.xml";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                MapMarkerList mp = new MapMarkerList();

                try
                {
                    if (System.IO.Path.GetExtension(dialog.FileName) == ".xml")
                    {
                        mp = ObjectXMLSerializer<MapMarkerList>.Load(dialog.FileName);
                        // Imported marker files keep their file name with no prefix.
                        mp.FileName = System.IO.Path.GetFileName(dialog.FileName);
                    }
                }
                catch (Exception)
                {
                    MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorMarkerFileLoadFaild") ? LangMng.DictStrTableMsg["errorMarkerFileLoadFaild"] : "加载用户标注文件失败！");
                    return;
                }

                bool b = true;
                while (b)
                {
                    // Uses the same collision rule as btnImport_Click, checked against the marker
                    // folder.
                    if (System.IO.File.Exists(CommonHelper.sMarkerDataPath + "\\" + mp.FileName))
                    {
                        mp.FileName = mp.FileName + ".xml";
                    }
                    else
                    {
                        b = false;
                    }
                }
                LineManager.MarkerListItems.Add(mp);
                LineManager.SaveMarkers();
                List<MapMarkerList> ls = new List<MapMarkerList>();
                ls.Add(mp);
                AddMarkerToDgv(ls);
            }
        }

        private void OutputUserMarker()
        {
            // Needs a selected row. The list itself comes from _nCurSelectRowIndexMarker, which is
            // set on right-click.
            if (this.dgvMarker.SelectedRows.Count < 1)
            {
                return;
            }
            MapMarkerList mp = (MapMarkerList)dgvMarker.Rows[_nCurSelectRowIndexMarker].Tag;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.RestoreDirectory = true;
            dialog.Filter = "(xml)|*.xml";
            dialog.FileName = mp.FileName;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog has already asked before replacing an existing file, so the copy
                // overwrites it.
                System.IO.File.Copy(mp.FullName, dialog.FileName, true);
            }
        }

        private void btnImportMarker_Click(object sender, EventArgs e)
        {
            ImportUserMarkers();
        }

        private void btnExportMarker_Click(object sender, EventArgs e)
        {
            OutputUserMarker();
        }

        public void OnGetLine()
        {
            if (InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(OnGetLine);
                BeginInvoke(d);
                return;
            }
            // Disabled while a device line read is running. OnGetLineFinished enables it again.
            btnGetDevLine.Enabled = false;
        }

        public void OnGetLineFinished()
        {
            if (InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(OnGetLineFinished);
                BeginInvoke(d);
                return;
            }
            btnGetDevLine.Enabled = true;
        }

        public void OnGetSideline()
        {
            if (InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(OnGetSideline);
                BeginInvoke(d);
                return;
            }
            btnGetDevSideline.Enabled = false;
        }

        public void OnGetSidelineFinished()
        {
            if (InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(OnGetSidelineFinished);
                BeginInvoke(d);
                return;
            }
            btnGetDevSideline.Enabled = true;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            int result = 0;
            for (int i = 0; i < this.dgvLocalLineList.Rows.Count; i++)
			{
                // Case-sensitive substring match on the name column. An empty key matches every
                // row.
                if (this.dgvLocalLineList[colLocalLineName.Index, i].Value.ToString().Contains(this.txbFindKey.Text.Trim()))
                {
                    this.dgvLocalLineList.Rows[i].Selected = true;
                    result++;
                }
                else
                {
                    this.dgvLocalLineList.Rows[i].Selected = false;
                }
			}
            // InfoFindResult has no fallback text, so the key must exist in the message table.
            MsgBox.OK(String.Format(LangMng.DictStrTableMsg["InfoFindResult"], result));
        }
        #endregion

        internal void Exit()
        {
            // Nothing is stored if the map control was never created.
            if (ucEMap != null)
            {
                ConfigMng.FunConfig.ModuleDevCtrl.MapType = ucEMap.MapType.ToString();
                switch (ucEMap.MapType)
                {
                    case EMap.MapType.Google:
                        // Zoom is stored as a byte, so it must lie within 0 to 255.
                        ConfigMng.FunConfig.ModuleDevCtrl.ZoomGMap = (byte)ucEMap.MapGetZoom();
                        break;
                    case EMap.MapType.BaiDu:
                        ConfigMng.FunConfig.ModuleDevCtrl.ZoomBDMap = (byte)ucEMap.MapGetZoom();
                        break;
                    case EMap.MapType.TeltaTro:
                        ConfigMng.FunConfig.ModuleDevCtrl.ZoomTeltaTro = (byte)ucEMap.MapGetZoom();
                        break;
                }
                
                double lng = 0;
                double lat = 0;
                ucEMap.MapGetCenter(ref lng, ref lat);
                ConfigMng.FunConfig.ModuleDevCtrl.Lng = lng;
                ConfigMng.FunConfig.ModuleDevCtrl.Lat = lat;
            }
        }

    }
}

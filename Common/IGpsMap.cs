using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Data;

namespace Common
{
    /// <summary>
    /// 地图接口 
    /// </summary>
    public interface IGpsMap
    {
        #region 事件
        event EventHandler OnMapLoadFinished;           //地图加载完成
        event EventHandler OnMapTypeChanged;          //地图类型更改 
        event EventHandler OnMarkerClicked;            //标记被点击
        event EventHandler OnDevMarkerRemoved;       // 地图上的车辆标记被删除
        event EMap.MarkerClickEventHandle OnNormalMarkerClick;
        #endregion
        #region 属性
        /// <summary> 地图控件 </summary>
        Control GpsMapInstance { get; }
        eMapMode MapMode { get; set; }
        bool IsInitFinished{get;}
        bool RectifyChanged { get; }
        #endregion
         
        void ShowMap(string sFileName);
        /// <summary>
        /// Coordinates are passed as strings throughout this interface, longitude before latitude,
        /// so callers choose the number format.
        /// </summary>
        void AddDevice(string sDeviceID, string lng, string lat, MapVehicleType nDeviceType, string sDeviceName, string sDeviceTip, MapVehicleState nDeviceState);
        void DeleteDevice(string sDeviceID);
        /// <summary>
        /// Flash takes the direction as a string, while MoveDevice takes it as an int.
        /// </summary>
        void Flash(string sDeviceID, MapVehicleType nDeviceType, string sDirection, bool bFlash);
        void MoveDevice(string sVehicleID, string sLongitude, string sLatitude, int nDirection, string title, MapVehicleType nVehicleType, MapVehicleState nVehicleState, Boolean moveMap);
        void CenterDeviceOnMap(string sVehicleID);
        void ClearTrackLine(string sVehicleID);
        void RemoveFirstPoint(string sVehicleID);
        void SetPointCountOfTrackLine();
        void RefresMap();
        void VehicleStateModify(string sVehicleID, MapVehicleState stateID);
        /// <summary>
        /// Unlike the other clearing methods, this one reports a bool result that callers can
        /// check.
        /// </summary>
        bool ClearCarAndTracklineOnMap();
        
        void MoveMapTo(string lng, string lat);

        #region 航道图
        void StartDrawLine(string id);// 开始画路线,同时设置了Cursor和mapMode
        /// <summary> 开始画盲区图形,同时设置Cursor和mapMode </summary>
        void StartDrawLange(string id);
        
        void StartDrawMarker();//画标记

        /// <summary> 结束路线绘制, 恢复原操作. </summary>
        void SaveLine();
        /// <summary> 结束盲区绘制（根据时间切换或用户选择确定）,恢复原操作. </summary>
        void SaveLange();

        void ClearLineLange();

        /// <summary> LineType.Line:参数id指车辆wvid，LineType.Sideline:所画的盲区图形ID，LineType.None:所画的标记Id </summary>
        void ShowLine(string id, string lineName, List<GPSInfo> nodes,bool originalGPSData,bool showPointIcon);
        /// <summary>
        /// ShowSideLine has no showPointIcon flag, unlike ShowLine, so both calls cannot share one
        /// argument list.
        /// </summary>
        void ShowSideLine(string id, string sidelineName,List<GPSInfo> path, bool originalGPSData);

        /// <summary> 删除路段图形 </summary> 
        void RemoveLine(string id);
        /// <summary> 删除盲区图形 </summary> 
        void RemoveSideline(string id);

        /// <summary> 保存地图状态（在用户初始化操作系统完成之后修改地图状态）, 保存状态为航道状态 </summary>
        void SaveMapState();
        #endregion

        void SetZoom(int level);

        /// <summary> 获取位置信息(devID指定设备编号，lng经度，lat纬度) </summary>
        string GetPositionInfo(string devID, string lng, string lat);

        #region 操作Marker
        /// <summary> 往地图上添加标记 </summary>
        void AddUserMarker(string id, string lng, string lat, string txt, string iconFile, int sizeX, int sizeY, bool canMove, bool haveIcon);
        /// <summary> 显示地图上隐藏的Marker </summary>
        void ShowUserMarker(string id, string lng, string lat, string txt, string iconFile, int sizeX, int sizeY, bool haveIcon);
        /// <summary> 移动地图上的Marker </summary>
        void MoveUserMarker(string id, string lng, string lat);
        /// <summary> 清空地图上添加的标记 </summary>
        void ClearUserMarkers();
        /// <summary> 设置用户添加的Marker显示的名称 </summary>
        void UserMarkerSetTxt(string id, string txt);
        #endregion

        #region GPSTrackAnalyser
        string HostDevID { get; }
        /// <summary>
        /// 弹出信息框（未定位背离GPS数据修正用）
        /// </summary>
        /// <param name="winID">被修正的窗体的ID</param>
        /// <param name="str">窗口显示的信息，一般为REC开头的文件名</param>
        /// <param name="lng">当前窗体关联的文件的经度</param>
        /// <param name="lat">当前窗体关联的文件的纬度</param>
        void ShowInfoWindow(string winID, string str, string lng, string lat);
        #endregion

    }
}

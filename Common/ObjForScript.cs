using System;
using System.Runtime.InteropServices;

namespace Common
{//js代理类对象

    /// <summary>
    /// 用于JS交互的对象类；其中的公共方法，JS可见；（注意删除公共JS方法时，对应的JS也要删除；如果不要了把对应的JS函数删除。js交互j用）
   
    /// </summary>
    [ComVisibleAttribute(true)]
    public class ObjForScript
    {
        /// <summary>
        /// Script calls the public methods below by name, so renaming one or changing its
        /// parameters breaks the matching script call. Each method raises its event only when a
        /// handler is attached; otherwise the call is dropped.
        /// </summary>
        public event OnSavePathwayHandle OnSavePathway;
        public event System.EventHandler OnPolylineStartMarkerClick;
        public event System.EventHandler OnMapLoaded;
        public event System.EventHandler OnMapExiting;
        public event OnOnSaveSidelineHandle OnSaveSideline;
        public event System.EventHandler OnMapTypeChanged;
        public event OnMarkerAddingHandle OnMarkerAdding;
        public event DVoidStr OnMarkerRemove;
        public event DVoidSSS MarkerPosChanged;
        public delegate void OnSavePathwayHandle(string points, string pathwayLength);
        public delegate void OnOnSaveSidelineHandle(string points, string sidelineLength);
        public delegate void OnMarkerAddingHandle(string lng, string lat);
        public event DVoidSS UserMarkerEditLbl;
        public event DVoidSSS UserMarkerClick;
        public event DVoidSSSS LineNodeClick;
        public event DVoidSS ChannelClick;

        public event DVoidSS LocationWebClick;

        public void Pathway_Save(Object points, Object pathwayLength)
        {
            // Arguments arrive as script objects and are converted with ToString, so a null
            // argument throws here.
            if (OnSavePathway != null)
                OnSavePathway(points.ToString(), pathwayLength.ToString());
        }

        public void Sideline_Save(Object points, Object sidelineLength)
        {
            if (OnSaveSideline != null)
                OnSaveSideline(points.ToString(), sidelineLength.ToString());
        }

        public void mapType_changed(string newType, bool needRectify)
        {
            // Both values travel in sender as an object array, the type string first and then the
            // bool. EventArgs is null, so handlers must cast sender.
            if (OnMapTypeChanged != null)
                OnMapTypeChanged(new object[] { newType ,needRectify}, null);
        }

        public void Map_Loaded()
        {
            // Sender is this bridge and EventArgs is null.
            if (OnMapLoaded != null)
                OnMapLoaded(this, null);
        }

        public void Map_Exiting()
        {
            if (OnMapExiting != null)
                OnMapExiting(this, null);
        }

        public void PolylineStartMarkerClick(Object id)
        {
            if (OnPolylineStartMarkerClick == null)
                return;

            // The marker id is passed as sender, with null EventArgs.
            OnPolylineStartMarkerClick(id, null);
        }

        public void Marker_Adding(string lng, string lat)
        {
            if (OnMarkerAdding != null)
                OnMarkerAdding(lng, lat);
        }

        public void Marker_Remove(string id)
        {
            if (OnMarkerRemove != null)
                OnMarkerRemove(id);
        }

        public void Marker_PositionChanged(string id, string newLng, string newLat)
        {
            if (MarkerPosChanged != null)
                MarkerPosChanged(id, newLng, newLat);
        }
        public delegate void DVoidSS(string s1, string s2);
        public void UserMarker_EditLbl(string id, string oldTxt)
        {
            if (UserMarkerEditLbl != null)
                UserMarkerEditLbl(id, oldTxt);
        }
        public void UserMarker_Click(string markerID, string lng, string lat)
        {
            if (UserMarkerClick != null)
                UserMarkerClick(markerID, lng, lat);
        }
        public void LineNode_Click(string parentID, string pointID, string lng, string lat)
        {
            if (LineNodeClick != null)
                LineNodeClick(parentID, pointID, lng, lat);
        }


        public void Channel_Click(string devID, string CHindex)
        {
            if (ChannelClick != null)
                ChannelClick(devID, CHindex);
        }

        public void LocationWeb_Click(string lng, string lat)
        {
            if (LocationWebClick != null)
                LocationWebClick(lng, lat);
        }
    }


}

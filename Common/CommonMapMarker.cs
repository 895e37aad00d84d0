using System;
using System.Collections.Generic;
using System.IO;
using Common.SysConfig;

namespace Common
{
    public class MarkerClickEventArg : EventArgs
    {
        public String sTrackID = String.Empty;
        public String InfoStr = String.Empty;
    }

    public class DevicePositionInfo
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public string DevID;
        /// <summary>
        /// 位置消息
        /// </summary>
        public string PositionInfo;
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime;
        /// <summary>
        /// 是否激活
        /// </summary>
        public bool Enable;
    }

    /// <summary>
    /// This is a static cache of lines and marker lists. Each is read from an index file of names,
    /// with one XML file per item in the data folder.
    /// </summary>
    public class LineManager
    {
        #region 所有轨迹线
        private static List<Line> _LineItems;
        private static string _linesFileFullName
        {
            get
            {
                return CommonHelper.sLineDataPath + "\\Lines.xml";
            }
        }

        private static Lines _lines;
        public static List<Line> LineItems
        {
            get
            {
                // Loading happens only on first access; after that the cached list is returned,
                // and later changes to the files on disk are not seen.
                if (_LineItems == null)
                {
                    try
                    {
                        _lines = Common.SysConfig.ObjectXMLSerializer<Lines>.Load(_linesFileFullName);
                        _LineItems = new List<Line>();
                        for (int i = 0; i < _lines.FileNames.Count; i++)
                        {
                            // Names whose file is missing are dropped from the in-memory index;
                            // i-- keeps the loop on the entry that shifted down. For names a, b, c
                            // with b missing, c is checked next at index 1.
                            if (!File.Exists(CommonHelper.sLineDataPath + "\\" + _lines.FileNames[i]))
                            {
                                _lines.FileNames.RemoveAt(i);
                                i--;
                                continue;
                            }
                            Line line = null;
                            try
                            {
                                line = Common.SysConfig.ObjectXMLSerializer<Line>.Load(CommonHelper.sLineDataPath + "\\" + _lines.FileNames[i]);
                                if (line == null)
                                {
                                    throw new Exception();
                                }
                                line.FullName = CommonHelper.sLineDataPath + "\\" + _lines.FileNames[i];
                            }
                            catch (Exception)
                            {
                                // A file that fails to load or yields null is reported and
                                // skipped, but its name stays in the index.
                                MsgBox.Error(string.Format("线路文件{0}已损坏", _lines.FileNames[i]));
                                continue;
                            }
                            _LineItems.Add(line);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // If the index itself cannot be loaded, any error is swallowed and an empty list
                // is returned and cached.
                if (_LineItems == null)
                {
                    _LineItems = new List<Line>();
                }
                return _LineItems;
            }
            set
            {
                // Assigning replaces the cache and at once rewrites every file and the index.
                _LineItems = value;
                SaveLine();
            }
        }

        /// <summary>
        /// 保存线路信息
        /// </summary>
        public static void SaveLine()
        {
            // The index is rebuilt from the current items, so it lists exactly the files written
            // below.
            _lines = new Lines();
            try
            {
                string strFullName = string.Empty;
                for (int i = 0; i < LineItems.Count; i++)
                {
                    // Each line is written to its FileName under the line folder, and FullName is
                    // updated to match.
                    strFullName = CommonHelper.sLineDataPath + "\\" + LineItems[i].FileName;
                    Common.SysConfig.ObjectXMLSerializer<Line>.Save(LineItems[i], strFullName);
                    LineItems[i].FullName = strFullName;
                    _lines.FileNames.Add(LineItems[i].FileName);
                }
                // With no items the index file is left untouched, so an existing index keeps its
                // old names.
                if (_lines.FileNames.Count > 0)
                {
                    Common.SysConfig.ObjectXMLSerializer<Lines>.Save(_lines, _linesFileFullName);
                }
            }
            catch (Exception e)
            {
                // A write failure goes to the caller; files saved before it stay written.
                throw e;
            }
        }
        #endregion

        #region 所有标记
        private static List<MapMarkerList> _markerListItems;
        private static string _MarkerFileFullName
        {
            get
            {
                return CommonHelper.sMarkerDataPath + "\\MarkerFiles.xml";
            }
        }

        private static MarkerLists _markerFileNames;

        /// <summary>
        /// The marker lists follow the same load, skip and save rules as LineItems.
        /// </summary>
        public static List<MapMarkerList> MarkerListItems
        {
            get
            {
                if (_markerListItems == null)
                {
                    try
                    {
                        _markerFileNames = Common.SysConfig.ObjectXMLSerializer<MarkerLists>.Load(_MarkerFileFullName);
                        _markerListItems = new List<MapMarkerList>();
                        for (int i = 0; i < _markerFileNames.FileNames.Count; i++)
                        {
                            if (!File.Exists(CommonHelper.sMarkerDataPath + "\\" + _markerFileNames.FileNames[i]))
                            {
                                _markerFileNames.FileNames.RemoveAt(i);
                                i--;
                                continue;
                            }
                            MapMarkerList list = null;
                            try
                            {
                                list = Common.SysConfig.ObjectXMLSerializer<MapMarkerList>.Load(CommonHelper.sMarkerDataPath + "\\" + _markerFileNames.FileNames[i]);
                                if (list == null)
                                {
                                    throw new Exception();
                                }
                                list.FullName = CommonHelper.sMarkerDataPath + "\\" + _markerFileNames.FileNames[i];
                            }
                            catch (Exception)
                            {
                                MsgBox.Error(string.Format("标注文件{0}已损坏", _markerFileNames.FileNames[i]));
                                continue;
                            }
                            _markerListItems.Add(list);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (_markerListItems == null)
                {
                    _markerListItems = new List<MapMarkerList>();
                }
                return _markerListItems;
            }
            set
            {
                _markerListItems = value;
                SaveMarkers();
            }
        }

        public static void SaveMarkers()
        {
            _markerFileNames = new MarkerLists();
            try
            {
                string strFullName = string.Empty;
                for (int i = 0; i < MarkerListItems.Count; i++)
                {
                    strFullName = CommonHelper.sMarkerDataPath + "\\" + MarkerListItems[i].FileName;
                    Common.SysConfig.ObjectXMLSerializer<MapMarkerList>.Save(MarkerListItems[i], strFullName);
                    MarkerListItems[i].FullName = strFullName;
                    _markerFileNames.FileNames.Add(MarkerListItems[i].FileName);
                }
                if (_markerFileNames.FileNames.Count > 0)
                {
                    Common.SysConfig.ObjectXMLSerializer<MarkerLists>.Save(_markerFileNames, _MarkerFileFullName);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }

    /// <summary>
    /// The index stores only file names, relative to the data folder.
    /// </summary>
    [Serializable]
    public class Lines
    {
        public List<string> FileNames;

        public Lines()
        {
            FileNames = new List<string>();
        }
    }

    [Serializable]
    public class MarkerLists
    {
        public List<string> FileNames;

        public MarkerLists()
        {
            FileNames = new List<string>();
        }
    }
}

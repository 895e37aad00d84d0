namespace Common.Localizable
{
    /// <summary>
    /// Keys of the language tables: a member's name is the key (ToString()).
    /// </summary>
    public static class LangKey
    {
        /// <summary>
        /// Keys of the Msg component.
        /// </summary>
        public enum Msg
        {
            BDK_FileNotExist, ErrTimeRange, FAILED_DEVOFFLINE, GroupNoDevice, MsgDwonLoadFinish,
            MsgFileNoExisit, MsgStartDownLoad, NoDevice, PathNotExist, Path_Not_Valid, QueryError,
            SearchNoRecord, Talking, _1, err_ConfigureSystemTime, errorNoLangPath, errorPathNoExist,
            errorVedioTime, info73, infoDownCancelled, infoDownloadFinished, infoDownloadWaiting,
            infoDownloading, mbsg35, msgDeviceOffline, msgLoadDevListFailed, msgNoRecordFound,
            msgQuitBroAudio, msgStartTimeMustBeforeEndTime, tt_begintime_error, tt_no_device_warning,
            wrnDeviceSelectInDeviceTree, wrnFileNotExist, 已完成, 用户取消下载, 文件不存在
        }

        /// <summary>
        /// Keys of the GPS items (GPSInfoItems component).
        /// </summary>
        public enum GpsInfo
        {
            Lnglat, Lng, Lat, Speed, Direction, kMH
        }

        /// <summary>
        /// Keys of the vehicle information items (VehicleInfoCtrl component).
        /// </summary>
        public enum VehicleInfo
        {
            lblDeviceID, lblDeviceName, lblCompany, lblVehicleID, lblDriver, lblPlateNum, lblPhone,
            lblLine, lblTeam, lblNet, lblSex, lblStaffNum, lblVehicleType
        }
    }
}

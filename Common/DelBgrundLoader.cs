/*
 * Declares the callback signatures the program passes between its parts. Some are generic and
 * named after their parameter types (string, int, bool, IntPtr). Others carry electronic-lock
 * records, device alarms, database query results and file-query answers. Every delegate returns
 * void, so a multicast invocation runs each handler and no result is lost.
 */
using System;
using System.Collections.Generic;
using Common.Data;

namespace Common
{
    /// <summary>
    /// Each delegate's parameter list is its whole contract; any method whose parameter types match
    /// in the same order can be assigned, whatever its name.
    /// </summary>
    public delegate void DVoidIntIntInt(int num1, int num2, int num3);
    public delegate void DVoidIntStr(int num, string str);
    /// <summary>
    /// A delegate holds no reference to the memory behind the IntPtr, so handlers must not keep the
    /// pointer past the call.
    /// </summary>
    public delegate void DVoidIntptrInt(IntPtr p, int num);
    public delegate void DVoidSS(string s1, string s2);
    public delegate void DVoidSSS(string s1, string s2, string s3);
    public delegate void DVoidSSSS(string s1, string s2, string s3, string s4);
    public delegate void DVoidStr(string str);
    public delegate void DVoidStrInt(string str, int num);
    public delegate void DVoidStrIntInt(string str, int num1, int num2);
    public delegate void DVoidStrIntStr(string str1, int num, string str2);
    public delegate void DvoidStrIntPtrInt(string str, IntPtr p, int num);
    public delegate void DVoidInt(int num);
    public delegate void DVoidIntInt(int num1, int num2);
    public delegate void DVoidBool(bool b);
    public delegate void DVoidSIB(string str, int num, bool b);
    public delegate void DStrIntObj(string str, int num, object obj);
    public delegate void DVoidCHNode(ChannelTreeNode chNode);
    /// <summary>
    /// ELockData is a struct passed by value, so a handler that edits it changes only its own copy.
    /// </summary>
    public delegate void DVoidELockData(ELockData data);
    public delegate void DVoidELockAlarm(string devID, ELockAlarmData data, ELockAlarmDataEx dataEx);
    /// <summary>
    /// The length is a separate int and may be less than data.Length.
    /// </summary>
    public delegate void DComPortSendDataBack(string devID, byte[] data, int length);
    public delegate void DReporTimeVideoPlayProcess(string devID, GPSInfo gps, int processTimeSecond, int videoLogin);
    public delegate void DDBUserListResult(List<DBResult> records);
    public delegate void DOnDBRecordChanged(DBRecordChanged data);
    public delegate void DOnDBResult(string fileName, DBQueryType dbT, int moduleType);
    /// <summary>
    /// This is paired with the next delegate, which carries the same query type and module type
    /// when a query returns no records.
    /// </summary>
    public delegate void DBQueryResultEventHandler(List<DBResult> records, DBQueryType dbT, int mType);
    public delegate void DBQueryNoResultEventHandler(DBQueryType dbT, int mType);
    public delegate void DeviceAlarmEventHandler(AlarmDataSer alarmData);
    public delegate void ReportLoadDeviceListEventHandle(Exception ex);
    public delegate void RecordFileFindResponeEventHandler(NV_Client_Business_RecordFileInfo[] files);
    public delegate void GPSTrackFileFindResponeEventHandler(NV_Client_Business_GPSTrackFileInfo[] files);
    public delegate void ImageFileFindResponeEventHandler(string devID, Server_ImageFileInfo[] files);
    /// <summary>
    /// Each element is the 192-byte NV_Client_Business_AutoDownloadFileInfo declared with the
    /// structs.
    /// </summary>
    public delegate void WifiRecordQueryResultEventHandler(NV_Client_Business_AutoDownloadFileInfo[] files);
}

using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Common.Localizable;

namespace Common
{
    //数据库查询结果
    public abstract class DBResult
    {
    }

    /// <summary>
    /// The constructor sets every string to "" so readers need no null checks. device is not set
    /// and stays null until assigned.
    /// </summary>
    public class VehicleInfo : DBResult
    {
        public String sDeviceName;             // 设备名
        public String sGUID;                   // 关键字
        public String LineName;                // 线路名
        public String sVehicleID;              // 车辆号
        public String sVehicleType;            // 车辆类型
        public String sCompany;                // 公司
        public String sTelphone;               // 电话
        public String sNet;                    // 网络
        public String sTeam;                   // 组别
        public String sSex;                    // 性别
        public String sStaffNum;               // 工号
        public String PlateNum;                // 车牌号
        public String sDriver;                 // 司机名
        public String LineID;
        public String DriverID;                // 司机ID

        public Device device;                  //关联设备

        public bool   bHaveUpdate;             // 是否有更新的数据

        public VehicleInfo()
        {
            sDeviceName = "";
            sGUID = "";
            LineName = "";
            sVehicleID = "";
            sVehicleType = "";
            sCompany = "";
            sTelphone = "";
            sNet = "";
            sTeam = "";
            sSex = "";
            sStaffNum = "";
            PlateNum = "";
            sDriver = "";
            LineID = "";
            DriverID = "";
            bHaveUpdate = false;
        }
    }

    /// <summary>
    /// SubType, MainType, Data1 and Data2 are not initialised and stay null unless the reader that
    /// fills the row sets them.
    /// </summary>
    public class DBLogInfo : DBResult
    {
        public String DeviceName;
        public String StartTime;
        public String EndTime;
        public String Description;
        public String GUID;
        public String PlateNum;
        public String Driver;
        public String Line;
        public String SubType;
        public String MainType;
        public String Data1;			// for normal(manual reset) alarm, include channel ID
        public String Data2;            //客户端操作日志用户名AlarmType.AlarmType_ClientDoLog
        public String UserName;

        public DBLogInfo()
        {
            DeviceName = "";
            StartTime = "";
            EndTime = "";
            Description = "";
            GUID = "";
            PlateNum = "";
            Driver = "";
            Line = "";
            UserName = "";
        }
    }

    //流量统计
    public class DBFlowInfo : DBResult
    {
        public String sStartTime;
        public String sEndTime;
        public String sDescription;
        public String sFlow;

        public DBFlowInfo()
        {
            sStartTime = "";
            sEndTime = "";
            sDescription = "";
            sFlow = "";
        }
    }

    // 月报表
    public class DBMonthlyLogInfo : DBResult
    {
        /// <summary>
        /// Fixed at 31 rows so any month fits. Days beyond a month's end keep the empty records
        /// that Clear creates.
        /// </summary>
        public static int nDays
        {
            get
            { return 31; }
        }
        public String DevID;
        /// <summary>
        /// Row index is day of month minus one. Column 0 holds the start (on) record and column 1
        /// the end (off) record.
        /// </summary>
        public DevOnOffRecord[,] Records = new DevOnOffRecord[nDays, 2];

        public DBMonthlyLogInfo()
        {
            Clear();
        }
        /// <summary>
        /// Slots are chosen by the day of the month of each record's Time only. A time on the 5th
        /// goes to row 4 whatever its month or year. A later record for the same day replaces the
        /// earlier one. Time is parsed with the current culture, and text that does not parse
        /// throws FormatException. A null argument leaves its slot unchanged.
        /// </summary>
        public void Add(DevOnOffRecord startTime, DevOnOffRecord endTime)
        {
            if (startTime != null)
            {
                DateTime _t = DateTime.Parse(startTime.Time);
                Records[_t.Day - 1, 0] = startTime;
            }

            if (endTime != null)
            {
                DateTime _t = DateTime.Parse(endTime.Time);
                Records[_t.Day - 1, 1] = endTime;
            }
        }
        /// <summary>
        /// Refills every slot with a new empty record rather than null, so readers can index any
        /// day without null checks. DevID is reset as well.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < nDays; i++)
            {
                Records[i, 0] = new DevOnOffRecord();
                Records[i, 1] = new DevOnOffRecord();
            }
            DevID = "";
        }
    }

    // 里程信息
    public class DBOdometer : DBResult
    {
        public string Time;
        public string Odometer;     // mileage

        public string DevID;
        public string DevName;

        public DBOdometer()
        {
            Time = String.Empty;
            // Mileage is kept as text and defaults to "0" rather than empty.
            Odometer = "0";
            DevID = String.Empty;
            DevName = String.Empty;
        }
    }

    /// <summary>
    /// 用户权限数据
    /// </summary>
    public class DBUserList : DBResult
    {
        public string UserName;     // 用户名
        public string Pwd;          // 密码
        public string UserGroupID;  // 用户组名
        public string UserID;       // 用户ID

        //构造函数
        public DBUserList()
        {
            UserName = String.Empty;
            Pwd = String.Empty;
            UserGroupID = String.Empty;
            UserID = String.Empty;
        }
    }

    /// <summary>
    /// 驾驶记录报表
    /// </summary>
    public class DBDriving : DBResult
    {
        public string Student;
        public string TrainingClass;
        public string PlateNum;
        public string Teacher;
        public string Time;
        public string Duration;
        public string PicFileName;
        public string EventType;
        public string Mileage;

        //构造函数
        public DBDriving()
        {
            EventType = Student = TrainingClass = PlateNum = Teacher = Time = Duration = PicFileName = Mileage = "";
        }
    }
}

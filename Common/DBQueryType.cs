namespace Common
{
    /// <summary>
    /// Kinds of database query sent to the server; the kind comes back with the result and
    /// selects how the result file is read. Kept below 256: the query id packs it in a byte.
    /// </summary>
    public enum DBQueryType : byte
    {
        Log = 1,
        Flow,
        Vehicle,
        VehicleEx,
        MonthlyLog,
        Odometer,
        UserList,
        GetUserInfo,
        Driving,
        RecordCountDaily,
        Data_Case,
        DevMapLock,
        DevMasterPwd,
        DevSubPwd,
        // No query type chosen yet (school-bus tab before its kind is picked).
        InvalidDBType = 0,
        // School-bus events of students, drivers and teachers: the log module reads the file itself.
        SchoolBus = 15,
        SBDriverEvents,
        SBTeacherEvents,
    }

    /// <summary>
    /// Server tables whose query results come back by table: the user table's result is read
    /// as the user-info query.
    /// </summary>
    public enum DBTableDefine
    {
        USER_INFO = DBQueryType.GetUserInfo,
    }

    /// <summary>
    /// Kinds of change the server announces on a table record (DBRecordChanged.nType).
    /// </summary>
    public enum DBRecordChangeType
    {
        UserNew = 1,
        UserDel,
        UserUpdateA,
        UserUpdateU,
        UserUpdateD,
    }

    /// <summary>
    /// Records whose change carries data: WorkParam brings the speed limits.
    /// </summary>
    public enum DBChangedRecordType
    {
        WorkParam = 6,
    }
}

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
    }
}

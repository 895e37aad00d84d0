namespace Alarm
{
    /// <summary>
    /// FormQuery.OnQuery: the criteria of the alarm record filter (QueryWStr, end of FormQuery.cs).
    /// </summary>
    public delegate void DOnQuery(QueryWStr query);
}

namespace Common
{
    public delegate void MapTypeChangedHandle(EMap.MapType curMapType);
    /// <summary>
    /// Implicit values are Admin = 0, Normal = 1 and Null = 2.
    /// </summary>
    public enum UserType : byte
    {
        Admin,
        Normal,
        Null
    };
}

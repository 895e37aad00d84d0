namespace Common
{
    /// <summary>
    /// The logged-in user's record from the server's user table.
    /// </summary>
    public static class Share
    {
        public static DBUserList CurUser = new DBUserList();
    }
}

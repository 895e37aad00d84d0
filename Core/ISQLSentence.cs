namespace Core
{
	/// <summary>
	/// Summary description for ISQLSentence.
	/// </summary>
	public interface ISQLSentence
	{
        /// <summary>
        /// All members are get-only strings. Nothing here constrains their format or whether they
        /// may be null.
        /// </summary>
        string sTableName
        {
            get;
        }

        string sWhereString
        {
            get;
        }

        string sSetString
        {
            get;
        }

        string sInsertValue
        {
            get;
        }

        string sInsertCols
        {
            get;
        }

        string sRecordID
        {
            get;
        }
	}
}

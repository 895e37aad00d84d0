namespace Core
{
	/// <summary>
	/// An event that gets fired when a save process completed
	/// (asynchronously, that is)
	/// </summary>
	public delegate void SaveEventHandler (object sender, SaveEventArgs e);
		
	/// <summary>
	/// Provides data for the save events.
	/// </summary>
	public class SaveEventArgs : System.EventArgs
	{
		/// <summary>
		/// Starts as false, since bool fields are zero-initialized, until a handler sets it.
		/// </summary>
		bool _bIgnoreSave;

		public bool IgnoreSave
		{
			get
			{
				return _bIgnoreSave;
			}
	
			set
			{
				_bIgnoreSave=value;
			}
		}
	}
}

using System;

namespace Core
{
	/// <summary>
	/// Something that can have assigned dirty and another, that gets executed when
	/// dirty set.
	/// </summary>
	public interface ICanBeDirty
	{
		/// <summary>
		/// Set the dirty property.
		/// </summary>
		bool IsDirty {
			// AbstractTabPage raises DirtyChanged only when this value actually changes.
			get;
			set;
		}
			
		/// <summary>
		/// Fires when the status of IsDirty has changed.
		/// </summary>
		event EventHandler DirtyChanged;
	}
}

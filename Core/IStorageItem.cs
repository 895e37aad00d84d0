namespace Core
{
	/// <summary>
	/// Summary description for IStorageItem.
	/// </summary>
	public interface IStorageItem
	{
		/// <summary>
		/// 获取对象的唯一标识
		/// </summary>
		object Key{get;}
		/// <summary>
		/// 将给定的对象赋值给自己
		/// </summary>
		/// <param name="destItem"></param>
		void SetValue(IStorageItem destItem);
	}
}

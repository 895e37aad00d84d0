namespace Core
{
	/// <summary>
	/// 功能：,对主Form的接口....
	/// </summary>
	public interface IWorkbench
	{


        /// <summary>
        /// 功能：保存数据
        /// </summary>
        /// <param name="bIsFource">是否强制变量数据到内存</param>
        bool Save(bool bIsFource);
		
        bool bIsInitFinished
        {
            get;
        }

        /// <summary>
        /// Shared item store. Access to it is serialized by StorageBase's own mutex.
        /// </summary>
        StorageBase DeviceStorage
        {
            get;
        }
	}
}

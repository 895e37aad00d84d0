using System;
using System.Collections;

namespace Core
{
	
	 public interface IViewContent : ICanBeDirty
	 {
		
		 /// <summary>
		/// 功能:命令的默认名称
		/// </summary>
        string UntitledName
        {
            get; set; 
        }


        /// <summary>
        /// 功能:TITLE显示
        /// </summary>
        string TitleName
        {
            get; set; 
        }

		 /// <summary>
		/// 功能:文件的名称
		/// </summary>
		 string FileName
		 {
			get; 
			set; 
		 }

		 /// <summary>
		/// 功能:是否可以创建
		/// </summary>
		bool IsUntitled
		{
			// In AbstractTabPage this is true only while TitleName is null.
			get; 
		}

		 /// <summary>
		/// 功能:只读
		/// </summary>
		 bool IsReadOnly
		 {
			get; 
		 }

		 /// <summary>
		/// 功能:只用于显示的窗口，不参加数据的交互，不需要保存对应的信息
		/// </summary>
		 bool IsViewOnly
		 {
			// This is get-only here, while AbstractTabPage also exposes a setter for it.
			get; 
		 }

		 /// <summary>
		/// 功能:属性
		/// </summary>
		IDictionary Properties
		{
			// AbstractTabPage backs this with a Hashtable, so a missing key reads as null.
			get; 
		}

		/// <summary>
		/// 功能:是否存储到文件中
		/// </summary>
		/// <param name="isForce">是否强制保存</param>
		/// <returns></returns>
		bool Save(bool isForce);
		
		 /// <summary>
		/// 功能:强制将内容存到指定的文件中
		/// </summary>
		/// <param name="fileName"></param>
		void Save(string fileName);
		
		
		/// <param name="fileName"></param>
		void Load(String fileName);
		
		
		 /// <summary>
		/// 功能:窗口的关闭
		/// </summary>
		void Close();

		 /// <summary>
		/// 功能:名称改变事件
		/// </summary>
		event EventHandler TitleNameChanged;

		 /// <summary>
		/// 功能:改变触发事件
		/// </summary>
		event EventHandler Saving;

		/// <summary>
		/// Handlers receive SaveEventArgs, whose IgnoreSave flag starts as false.
		/// </summary>
		event SaveEventHandler Saved;
	}
}

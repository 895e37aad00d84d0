using System;
using Core;

namespace ThreadManage
{
	/// <summary>
	/// Callback signature that reports an exception together with its work item.
	/// </summary>
	public delegate void ThreadErrorHandlerDelegate(ThreadPoolWorkItem oWorkItem, Exception oError);
}

namespace Core
{
	/// <summary>
	/// Explicit values keep stored or compared integers stable if the members are reordered.
	/// </summary>
	public enum ThreadOption {Publisher=0,Background=1,UserInterface=2}
}

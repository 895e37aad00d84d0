using System;

namespace Core
{
	/// <summary>
	/// Summary description for ITreeNode.
	/// </summary>
	public interface ITreeNode
	{
        AbstractTabPage RelaventTabPage
        {
            get;
        }

        /// <summary>
        /// Declared as Type, so nothing here forces it to derive from AbstractTabPage.
        /// </summary>
        Type TabPageType
        {
            get;
        }
	}
}

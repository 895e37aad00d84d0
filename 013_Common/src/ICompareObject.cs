using System;

namespace Common
{
    public enum DevCheckedMode
    {
        Single = 0,
        Multity = 1
    }

    public enum KeyWordType :byte
    {
        Node_Text = 0,
        Object_ID=1,
        Text_ID=2
    }

    public enum FindType:byte
    {
        Equal=0,
        Contains=1
    }

    /// <summary>
    /// Exposes a node's text and object ID as read-only strings for comparison.
    /// </summary>
    public interface ICompareObject
    {
        string sTreeNodeText { get; }
        string sObjectID { get; }
    }
}

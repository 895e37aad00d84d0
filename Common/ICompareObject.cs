using System;

namespace Common
{
    public enum DevCheckedMode
    {
        Single = 0,
        Multity = 1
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

    /// <summary>
    /// Marks an object that groups others (a device group); the search descends into it.
    /// </summary>
    public interface IGroupObject
    {
    }
}

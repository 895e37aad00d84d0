using System;
using System.Collections.Generic;

using TreeViewEx;
using Communicate;
using Core;
using Aga.Controls.Tree;
namespace Common
{
    /// <summary>
    /// 父节点与下级节点的键值
    /// </summary>
    public enum KeyWordType{ 
        /// <summary>
        /// 树节点控件的Text属性
        /// </summary>
        Text,
        /// <summary>
        /// 控制、向航树叶子节点所指向的对象属性ID
        /// </summary>
        Object_ID,
        /// <summary>
        ///    树节点控件的Text属性,控制树叶子节点所指向的对象属性
        /// </summary>
        Text_ID
    }
    /// <summary>
    /// 子节点查找类型
    /// </summary>
    public class TreeNodeFindWrapper
    {
        /// <summary>
        /// Results of the last find. Every public find clears this list first, so copy it before
        /// starting another search. One node can appear in it more than once.
        /// </summary>
        public List<TreeNodeEx> listFindResult=new List<TreeNodeEx>();
        /// <summary>
        /// Joins the object ID and the node text for Text_ID matching. If an ID or text contains
        /// this marker, it is split further and each piece is matched on its own.
        /// </summary>
        const string cnsContentSplitChar = "*~^~*";
        /// <summary>
        /// 子节点查找
        /// </summary>
        /// <param name="rootNode">根节点数组</param>
        /// <param name="sValue">查找的值 包含重复</param>
        /// <param name="keyType">查找值比较类型</param>
        public void ContainFind(TreeNodeEx rootNode,string sValue,KeyWordType keyType)
        {
            // Searches rootNode and each sibling after it through NextNode. Each subtree is
            // searched depth-first, parents before children. A null rootNode leaves the result
            // empty. An empty sValue matches every node with non-empty content, because Contains
            // of an empty string is always true.
            listFindResult.Clear();
            while (rootNode !=null )
            {
                FindFromUpToDown(rootNode,sValue,FindType.Contains,keyType);
                rootNode = rootNode.NextNode;
            }          
        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="rootNode">根节点数组</param>
        /// <param name="sValue">查找的值 包含重复</param>
        /// <param name="keyType">查找值比较类型</param>
        public void EqualFind(TreeNodeEx rootNode, string sValue,KeyWordType keyType)
        {
            // Same walk as ContainFind, but the whole string must be equal. For Text_ID, either
            // the ID or the object's node text must equal sValue.
            listFindResult.Clear();
            while (rootNode !=null)
            {
                FindFromUpToDown(rootNode, sValue, FindType.Equal, keyType);
                rootNode = rootNode.NextNode;
            }
        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="rootNode">根节点数组</param>
        /// <param name="sValues">查找的值 包含重复</param>
        /// <param name="keyType">查找值比较类型</param>
        public void EqualFind(TreeNodeEx rootNode, string[] sValues, KeyWordType keyType)
        {
            // A node matches if any one of the values matches it.
            listFindResult.Clear();
            while (rootNode != null)
            {
                FindFromUpToDown(rootNode, sValues, FindType.Equal, keyType);
                rootNode = rootNode.NextNode;
            }
        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="rootNode">根节点数组</param>
        /// <param name="sValues">查找的值 包含重复</param>
        /// <param name="keyType">查找值比较类型</param>
        public void EqualFindWidthFirst(TreeNodeEx rootNode, string[] sValues, KeyWordType keyType)
        {
            // Only descendants of rootNode are examined; rootNode and its siblings are not.
            // rootNode must not be null, because its Nodes are read at once.
            listFindResult.Clear();
            // Copies the first level into an array, so the walk does not run over the live
            // collection.
            TreeNodeEx[] treeNodes = new TreeNodeEx[rootNode.Nodes.Count];
            rootNode.Nodes.CopyTo(treeNodes, 0);
            if (treeNodes.Length > 0)
                WidthFirstQuery(treeNodes, sValues, FindType.Equal, keyType);
        }
        /// <summary>
        /// 广度优先递归
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="sFindValue"></param>
        /// <param name="findType"></param>
        /// <param name="keyType"></param>        
        private void WidthFirstQuery(TreeNodeEx[] treeNode, string sFindValue, FindType findType, KeyWordType keyType)
        {            
            List<TreeNodeEx> listTemp = new List<TreeNodeEx>();
            foreach (TreeNodeEx node in treeNode)
            {         
                foreach (TreeNodeEx childNode in node.Nodes)
                    if (childNode.Tag != null && childNode.Tag is IGroupObject)
                        listTemp.Add(childNode);


                if (node.Tag != null && node.Tag is ICompareObject)
                {
                    string sContent = GetContent(keyType, node);
                    if (findType == FindType.Contains)
                    {
                        if (sContent.Contains(sFindValue))
                            listFindResult.Add(node);
                    }
                    else
                    {
                        if (sContent.Equals(sFindValue))
                            listFindResult.Add(node);

                    }
                }
            }
            if (listTemp.Count != 0)                
                WidthFirstQuery(listTemp.ToArray(), sFindValue, findType, keyType);   
        }
        /// <summary>
        /// Handles one level per call. It tests the children of the given nodes, never the given
        /// nodes themselves, so matches start two levels below rootNode. Tag types are compared by
        /// exact runtime type, so derived types do not qualify.
        /// </summary>
        private void WidthFirstQuery(TreeNodeEx[] treeNode, string[] sFindValues, FindType findType, KeyWordType keyType)
        {           
            List<TreeNodeEx> listTemp = new List<TreeNodeEx>();
            foreach (TreeNodeEx node in treeNode)
            {              
                foreach (TreeNodeEx childNode in node.Nodes)
                {
                    if (childNode.Tag != null)
                    {
                        if (childNode.Tag is IGroupObject)
                            listTemp.Add(childNode);
                        else if (childNode.Tag.GetType() == typeof(ChannelInfo))
                        {
                            string sContent = GetContent(keyType, childNode);
                            if (findType == FindType.Contains)
                            {
                                // Each matching value adds the child again.
                                foreach (string sFind in sFindValues)
                                {
                                    if (sContent.Contains(sFind))
                                        listFindResult.Add(childNode);
                                }
                                
                            }
                            else
                            {
                                foreach (string sFind in sFindValues)
                                {
                                    if (sContent.Equals(sFind))
                                        listFindResult.Add(childNode);
                                }
                            }
                        }
                    }
                }
                
            }
            // Recursion goes one call deeper per group level. It stops when a level yields no
            // group children.
            if (listTemp.Count != 0)                
                WidthFirstQuery(listTemp.ToArray(), sFindValues, findType, keyType);
        }
        /// <summary>
        /// 深度优先递归
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="sFindValues"></param>
        /// <param name="findType"></param>
        /// <param name="keyType"></param>
        private void FindFromUpToDown(TreeNodeEx treeNode, string[] sFindValues, FindType findType, KeyWordType keyType)
        {            
            
            // A node without an ICompareObject tag gives empty content, and an empty search value
            // still matches it. There is no try here, unlike the single-value form, so exceptions
            // reach the caller.
            string sContent = GetContent(keyType, treeNode);
            if (findType == FindType.Contains)
            {
                if (keyType == KeyWordType.Text_ID)
                {
                    // For example, "12*~^~*Bus 3" splits into "12" and "Bus 3".
                    string[] sTemps = sContent.Split(new string[] { cnsContentSplitChar }, StringSplitOptions.None);
                    if (sTemps.Length > 0)
                    {
                        foreach (string sTemp in sTemps)
                        {
                            foreach (string sFindValue in sFindValues)
                            {
                                if (sTemp.Contains(sFindValue))
                                {
                                    listFindResult.Add(treeNode);
                                    // Leaves only the value loop. The segment loop goes on, so a
                                    // node whose ID and text both match is added twice.
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Each matching value adds the node once more.
                    foreach (string sFindValue in sFindValues)
                    {
                        if (sContent.Contains(sFindValue))
                            listFindResult.Add(treeNode);
                    }
                    
                }
                
            }
            else
            {
                if (keyType == KeyWordType.Text_ID)
                {
                    string[] sTemps = sContent.Split(new string[] { cnsContentSplitChar }, StringSplitOptions.None);
                    if (sTemps.Length > 0)
                    {
                        foreach (string sTemp in sTemps)
                        {
                            foreach (string sFindValue in sFindValues)
                            {
                                if (sTemp.Equals(sFindValue))
                                {
                                    listFindResult.Add(treeNode);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (string sFindValue in sFindValues)
                    {
                        if (sContent.Equals(sFindValue))
                            listFindResult.Add(treeNode);
                    }
                    
                }
                
            }

            // Children are visited after their parent, so results come in pre-order.
            foreach (TreeNodeEx node in treeNode.Nodes)
            {
                FindFromUpToDown(node, sFindValues, findType, keyType);
            }
        }
        /// <summary>
        /// 深度优先递归
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="sFindValue"></param>
        /// <param name="findType"></param>
        /// <param name="keyType"></param>
        private void FindFromUpToDown(TreeNodeEx treeNode, string sFindValue, FindType findType, KeyWordType keyType)
        {
            // An exception at this node, such as Contains with a null sFindValue, is swallowed and
            // skips the rest of this node's subtree. Siblings are still searched by the caller's
            // loop.
            try{
                string sContent = GetContent(keyType, treeNode);
                // A node with empty content is not matched, but its children are still searched
                // below.
                if (!String.IsNullOrEmpty(sContent))
                {
                    if (findType == FindType.Contains && string.Empty != sContent)
                    {
                        if (keyType == KeyWordType.Text_ID)
                        {
                            string[] sTemps = sContent.Split(new string[] { cnsContentSplitChar }, StringSplitOptions.None);
                            if (sTemps.Length > 0)
                            {
                                foreach (string sTemp in sTemps)
                                {
                                    if (sTemp.Contains(sFindValue))
                                    {
                                        listFindResult.Add(treeNode);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (sContent.Contains(sFindValue))
                                listFindResult.Add(treeNode);
                        }
                        
                    }
                    else
                    {
                        if (keyType == KeyWordType.Text_ID)
                        {
                            string[] sTemps = sContent.Split(new string[] { cnsContentSplitChar }, StringSplitOptions.None);
                            if (sTemps.Length > 0)
                            {
                                foreach (string sTemp in sTemps)
                                {
                                    if (sTemp.Equals(sFindValue))
                                    {
                                        listFindResult.Add(treeNode);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (sContent.Equals(sFindValue))
                                listFindResult.Add(treeNode);
                        }
                        
                    }

                    
                }
                foreach (TreeNodeEx node in treeNode.Nodes)
                {
                    FindFromUpToDown(node, sFindValue, findType, keyType);
                }
            }catch(Exception){}
        }
        /// <summary>
        /// 获取查找字符串
        /// </summary>
        /// <param name="keyType"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetContent(KeyWordType keyType,TreeNodeEx node)
        {
            // Returns empty when the tag is not an ICompareObject. Text reads the control's Text.
            // Text_ID reads the object's sTreeNodeText, which can differ from the control's Text.
            string sText = string.Empty;
            ICompareObject icmpObj = node.Tag as ICompareObject;
            if (icmpObj != null)
            {
                ICompareObject CmpObj = node.Tag as ICompareObject;
                if (keyType == KeyWordType.Text)
                    sText = node.Text;
                else if (keyType == KeyWordType.Object_ID)
                    sText = CmpObj.sObjectID;
                else if (keyType == KeyWordType.Text_ID)
                {
                    // For example, ID "12" and text "Bus 3" give "12*~^~*Bus 3".
                    sText = CmpObj.sObjectID;
                    sText = sText + cnsContentSplitChar + CmpObj.sTreeNodeText;
                }
            }

            return sText;
        }
    }
}

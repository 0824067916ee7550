/*
 * Reads and writes check states in a DevComponents AdvTree. SetNodeChecked sets the root nodes and
 * can pass each root to SelectChildNode, which copies the same state down through enabled
 * descendants. UpdateParentNode works the other way, recomputing each ancestor from its children
 * up to the root. The two public getters create a result list and pass it to private recursive
 * overloads of the same name, which descend one level at a time and append Text or Tag values once
 * the requested depth is reached.
 */
using System.Collections.Generic;
using DevComponents.AdvTree;

namespace ControlLibDNB
{
    /// <summary>
    /// AdvTree的一些函数服务
    /// </summary>
    public static class AdvTreeHelper
    {
        /// <summary>
        /// 设置所有节点的勾选状态
        /// <para>如果有子节点 可以设置子节点勾选状态</para>
        /// </summary>
        /// <param name="advTree"></param>
        /// <param name="flag"></param>
        /// <param name="setChild">是否设置子节点</param>
        public static void SetNodeChecked(AdvTree advTree, bool flag, bool setChild = false)
        {
            if (advTree != null && advTree.Nodes != null)
            {
                foreach (Node node in advTree.Nodes)
                {
                    // Root nodes are set whether or not they are enabled; only SelectChildNode
                    // below checks Enabled.
                    node.Checked = flag;

                    if (setChild)
                        AdvTreeHelper.SelectChildNode(node, flag);
                }
            }
        }

        /// <summary>
        /// 选择节点的子节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="flag"></param>
        public static void SelectChildNode(Node node, bool flag, int looplevel = 999)
        {
            // looplevel caps the recursion: the children of node are always set, plus looplevel
            // more levels below them. With looplevel 1, children are set, each child is recursed
            // into with 0, its children (the grandchildren) are set, and the recursion stops
            // there.
            if (node != null && node.HasChildNodes)
            {
                foreach (Node item in node.Nodes)
                {
                    // A disabled child keeps its state, and its whole subtree is skipped, even
                    // enabled nodes inside it.
                    if (item.Enabled)
                    {
                        item.Checked = flag;

                        if (looplevel > 0)
                            AdvTreeHelper.SelectChildNode(item, flag, looplevel - 1);
                    }
                }
            }
        }

        /// <summary>
        /// 更新节点的父节点
        /// </summary>
        /// <param name="node"></param>
        public static void UpdateParentNode(Node node)
        {
            if (node != null && node.Parent != null)
            {
                // The parent ends up checked only when every node in its collection, this node
                // included, is checked; a single unchecked sibling unchecks it.
                bool allSiblingsChecked = true;
                foreach (Node item in node.Parent.Nodes)
                {
                    if (!item.Checked)
                    {
                        allSiblingsChecked = false;
                        break;
                    }
                }

                if (allSiblingsChecked)
                {
                    node.Parent.Checked = true;
                    // Both branches continue upward, so one change recomputes every ancestor up to
                    // the root; the walk ends at a node whose Parent is null.
                    AdvTreeHelper.UpdateParentNode(node.Parent);
                }
                else
                {
                    node.Parent.Checked = false;
                    AdvTreeHelper.UpdateParentNode(node.Parent);
                }
            }
        }

        /// <summary>
        /// 获得所有Node的Text属性
        /// <para>若未设置nodelevel 则返回所有已勾选节点的Text属性 </para>
        /// <para>若设置nodelevel 则返回第nodelevel层级所有已勾选节点的Text属性 </para>
        /// </summary>
        /// <param name="advTree"></param>
        /// <param name="nodelevel">节点层级</param>
        /// <returns></returns>
        public static List<string> GetCheckedNodeText(AdvTree advTree, int nodelevel = 0, bool checkednode = true)
        {
            List<string> list = new List<string>();

            if (advTree != null)
            {
                // Starts at depth 0 with the root collection, so with the default nodelevel 0 only
                // root nodes are read, not their descendants.
                AdvTreeHelper.GetCheckedNodeText(advTree.Nodes, 0, nodelevel, list, checkednode);
            }

            return list;
        }

        /// <summary>
        /// 获得所有Node的Tag属性
        /// <para>若未设置nodelevel 则返回所有已勾选节点的Tag属性 </para>
        /// <para>若设置nodelevel 则返回第nodelevel层级所有已勾选节点的Tag属性 </para>
        /// </summary>
        /// <param name="advTree"></param>
        /// <param name="nodelevel">节点层级</param>
        /// <returns></returns>
        public static List<T> GetCheckedNodeTag<T>(AdvTree advTree, int nodelevel = 0, bool checkednode = true)
        {
            List<T> list = new List<T>();

            if (advTree != null)
            {
                // Same depth walk as the Text getter, collecting Tag values cast to T instead.
                AdvTreeHelper.GetCheckedNodeTag<T>(advTree.Nodes, 0, nodelevel, list, checkednode);
            }

            return list;
        }


        /// <summary>
        /// 获得NodeCollection的Node的Text属性
        /// <para>若未设置nodelevel 则返回所有已勾选节点的Text属性 </para>
        /// <para>若设置nodelevel 则返回第nodelevel层级所有已勾选节点的Text属性 </para>
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="currentlevel"></param>
        /// <param name="targetlevel"></param>
        /// <param name="list"></param>
        private static void GetCheckedNodeText(NodeCollection nodes, int currentlevel, int targetlevel, List<string> list, bool checkednode = true)
        {
            if (nodes != null && nodes.Count > 0)
            {
                // A target of 0 or below matches the root level at once. Example: nodelevel 2
                // passes the roots at 0 and their children at 1, then collects from the
                // grandchildren at 2; a branch that ends before depth 2 adds nothing.
                if (currentlevel >= targetlevel)
                {
                    foreach (Node item in nodes)
                    {
                        // With checkednode false every node at the target level is taken, checked
                        // or not.
                        if (!checkednode || item.Checked)
                            list.Add(item.Text);
                    }
                }
                else
                {
                    foreach (Node item in nodes)
                    {
                        // Each node's subtree is searched in full before the next sibling, so
                        // results come out depth-first in collection order.
                        AdvTreeHelper.GetCheckedNodeText(item.Nodes, currentlevel + 1, targetlevel, list, checkednode);
                    }
                }
            }
        }

        /// <summary>
        /// 获得NodeCollection的Node的Tag属性
        /// <para>若未设置nodelevel 则返回所有已勾选节点的Tag属性 </para>
        /// <para>若设置nodelevel 则返回第nodelevel层级所有已勾选节点的Tag属性 </para>
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="currentlevel"></param>
        /// <param name="targetlevel"></param>
        /// <param name="list"></param>
        private static void GetCheckedNodeTag<T>(NodeCollection nodes, int currentlevel, int targetlevel, List<T> list, bool checkednode = true)
        {
            if (nodes != null && nodes.Count > 0)
            {
                if (currentlevel >= targetlevel)
                {
                    foreach (Node item in nodes)
                    {
                        // Null tags are skipped, and the try around each cast drops only a tag
                        // that is not a T while the loop goes on with the remaining nodes.
                        if (!checkednode || item.Checked)
                            if (item.Tag != null)
                            {
                                try
                                {
                                    list.Add((T)item.Tag);
                                }
                                catch
                                {

                                }
                            }
                    }
                }
                else
                {
                    foreach (Node item in nodes)
                    {
                        AdvTreeHelper.GetCheckedNodeTag<T>(item.Nodes, currentlevel + 1, targetlevel, list, checkednode);
                    }
                }
            }
        }
    }
}

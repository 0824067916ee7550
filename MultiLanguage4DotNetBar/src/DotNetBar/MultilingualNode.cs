/*
 * Adapts an AdvTree Node for translation: Change swaps its Text and Tooltip, LanguageItems lists
 * both, and Controls hands back the node's direct child nodes, one level at a time.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.AdvTree;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualNode : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            Node node = (Node)control;
            string text = MultiLanguageManager.GetText(node.Text);
            if (text != null)
            {
                node.Text = text;
            }
            text = MultiLanguageManager.GetText(node.Tooltip);
            if (text != null)
            {
                node.Tooltip = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            Node node = (Node)control;
            // Copies node.Nodes into a fresh array sized at call time. A leaf yields an empty
            // array rather than null, and grandchildren are not included.
            object[] array = new object[node.Nodes.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = node.Nodes[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            Node node = (Node)control;
            // Keys use only the node's own Name, not its parents' names, e.g.
            // "Form1.node2.Tooltip".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + node.Name + ".Text", node.Text),
                new LanguageItem(baseName + "." + node.Name + ".Tooltip", node.Tooltip)
            };
        }

        public string Name(object control)
        {
            Node node = (Node)control;
            return node.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

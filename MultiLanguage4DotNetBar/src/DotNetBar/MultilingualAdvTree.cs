/*
 * Adapter for an AdvTree that reports the tree's name and exposes its top-level nodes and its
 * columns as child objects. Change does nothing, and LanguageItems returns an empty list rather
 * than null.
 */
using System.Collections.Generic;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    internal class MultilingualAdvTree : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.AdvTree.AdvTree ctrl = (DevComponents.AdvTree.AdvTree)control;
            // Nodes fill the front of the array and columns follow. For 3 nodes and 2 columns the
            // length is 5, with nodes at 0–2 and columns at 3–4.
            object[] controlsArray = new object[ctrl.Nodes.Count + ctrl.Columns.Count];

            for (var i = 0; i < ctrl.Nodes.Count; i++)
            {
                controlsArray[i] = ctrl.Nodes[i];
            }

            for (var i = 0; i < ctrl.Columns.Count; i++)
            {
                controlsArray[ctrl.Nodes.Count + i] = ctrl.Columns[i];
            }

            return controlsArray;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            return new List<LanguageItem>();
        }

        public string Name(object control)
        {
            DevComponents.AdvTree.AdvTree ctrl = (DevComponents.AdvTree.AdvTree)control;

            return ctrl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

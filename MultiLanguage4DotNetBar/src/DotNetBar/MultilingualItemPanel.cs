/*
 * Treats a DotNetBar ItemPanel purely as a container: it contributes no text of its own. Controls
 * copies its Items into a new array, in order, so those items can be reached.
 */
using System.Collections.Generic;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualItemPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            ItemPanel panel = (ItemPanel)control;

            object[] controls = new object[panel.Items.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = panel.Items[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            // Null, not an empty list, is returned because the panel has nothing to export.
            return null;
        }

        public string Name(object control)
        {
            ItemPanel panel = (ItemPanel)control;
            return panel.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

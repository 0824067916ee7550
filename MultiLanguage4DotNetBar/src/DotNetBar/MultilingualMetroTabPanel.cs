/*
 * Treats a DotNetBar MetroTabPanel as a pure container. It exports no text and Change leaves it as
 * it is. Controls copies its child controls, in order, into a new array so they can be processed.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroTabPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            // Nothing is translated here.
        }

        public object[] Controls(object control, string baseName)
        {
            MetroTabPanel tabPanel = (MetroTabPanel)control;

            object[] controls = new object[tabPanel.Controls.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = tabPanel.Controls[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            // Null, not an empty list, is returned because the panel has no text to export.
            return null;
        }

        public string Name(object control)
        {
            MetroTabPanel tabPanel = (MetroTabPanel)control;
            return tabPanel.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

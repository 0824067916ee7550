/*
 * Adapts a DotNetBar MetroTabItem. Its Text and Tooltip are exported and translated. Controls
 * links the item to its content by returning the tab's Panel as its only child, so the panel is
 * processed after the item.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroTabItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MetroTabItem tabItem = (MetroTabItem)control;
            string newText = MultiLanguageManager.GetText(tabItem.Text);
            if (newText != null) tabItem.Text = newText;
            // Tooltip is looked up from its own current value, independent of the result for Text.
            newText = MultiLanguageManager.GetText(tabItem.Tooltip);
            if (newText != null) tabItem.Tooltip = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            MetroTabItem tabItem = (MetroTabItem)control;
            // A MetroTabPanel[] is held in an object[] variable through array covariance. The
            // array always has length 1, and if Panel is null that single slot is null.
            object[] controls = new MetroTabPanel[] { tabItem.Panel };
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MetroTabItem tabItem = (MetroTabItem)control;
            List<LanguageItem> items = new List<LanguageItem>();
            items.Add(new LanguageItem(baseName + "." + tabItem.Name + ".Text", tabItem.Text));
            // Both keys share the prefix baseName.Name, e.g. "App.tab1.Text" and
            // "App.tab1.Tooltip".
            items.Add(new LanguageItem(baseName + "." + tabItem.Name + ".Tooltip", tabItem.Tooltip));

            return items;
        }

        public string Name(object control)
        {
            MetroTabItem tabItem = (MetroTabItem)control;
            return tabItem.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a DotNetBar MetroStatusBar. LanguageItems exports its Text, and Change swaps that Text
 * when MultiLanguageManager.GetText returns non-null. Controls returns the bar's Items collection,
 * so the status items are what gets walked next.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroStatusBar : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MetroStatusBar statusBar = (MetroStatusBar)control;
            string newText = MultiLanguageManager.GetText(statusBar.Text);
            if (newText != null) statusBar.Text = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            MetroStatusBar statusBar = (MetroStatusBar)control;
            // Items are copied in order into an array of the same length, so a bar with no items
            // gives an empty array.
            object[] controls = new object[statusBar.Items.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = statusBar.Items[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MetroStatusBar statusBar = (MetroStatusBar)control;
            List<LanguageItem> items = new List<LanguageItem>();
            // For baseName "App" and Name "statusBar1" the key is "App.statusBar1.Text".
            items.Add(new LanguageItem(baseName + "." + statusBar.Name + ".Text", statusBar.Text));

            return items;
        }

        public string Name(object control)
        {
            MetroStatusBar statusBar = (MetroStatusBar)control;
            return statusBar.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a DotNetBar MetroTilePanel. LanguageItems exports its Text, and Change replaces that Text
 * when GetText returns non-null. Controls copies the panel's Items into an array so they can be
 * walked.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroTilePanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MetroTilePanel tilePanel = (MetroTilePanel)control;
            string newText = MultiLanguageManager.GetText(tilePanel.Text);
            if (newText != null) tilePanel.Text = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            MetroTilePanel tilePanel = (MetroTilePanel)control;

            // The array length equals Items.Count at the time of the call, so items added
            // afterwards are not included, and an empty panel gives an empty array.
            object[] controls = new object[tilePanel.Items.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = tilePanel.Items[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MetroTilePanel tilePanel = (MetroTilePanel)control;
            List<LanguageItem> items = new List<LanguageItem>();
            // For baseName "App" and Name "tilePanel1" the key is "App.tilePanel1.Text".
            items.Add(new LanguageItem(baseName + "." + tilePanel.Name + ".Text", tilePanel.Text));

            return items;
        }

        public string Name(object control)
        {
            MetroTilePanel tilePanel = (MetroTilePanel)control;
            return tilePanel.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a DotNetBar MetroToolbar. LanguageItems exports the toolbar's Text, and Change replaces
 * it with the non-null result of MultiLanguageManager.GetText on the current value. Controls
 * returns the toolbar's Items so each item can be processed after the toolbar.
 */
using System.Collections.Generic;
using MultiLanguage;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroToolbar : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MetroToolbar metroToolbar = (MetroToolbar)control;

            string newText = MultiLanguageManager.GetText(metroToolbar.Text);
            if (newText != null) metroToolbar.Text = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            MetroToolbar metroToolbar = (MetroToolbar)control;

            // Items are copied in order into an array of the same length, so a toolbar with no
            // items gives an empty array, not null.
            object[] controls = new object[metroToolbar.Items.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = metroToolbar.Items[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MetroToolbar metroToolbar = (MetroToolbar)control;
            List<LanguageItem> items = new List<LanguageItem>();
            // For baseName "App" and Name "metroToolbar1" the key is "App.metroToolbar1.Text".
            items.Add(new LanguageItem(baseName + "." + metroToolbar.Name + ".Text", metroToolbar.Text));

            return items;
        }

        public string Name(object control)
        {
            MetroToolbar metroToolbar = (MetroToolbar)control;
            return metroToolbar.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a DotNetBar GroupPanel to IMultiLanguageControl. The class has no fields, so one instance
 * can serve any number of panels. LanguageItems exports the panel's Text under a dotted key.
 * Change swaps Text for what MultiLanguageManager.GetText returns for the current Text. Controls
 * exposes the child controls so they can be walked in turn.
 */
using System.Collections.Generic;
using MultiLanguage;
using DevComponents.DotNetBar.Controls;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualGroupPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            GroupPanel panel = (GroupPanel)control;
            string newText = MultiLanguageManager.GetText(panel.Text);
            // A null lookup result keeps the current caption unchanged.
            if (newText != null) panel.Text = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            GroupPanel panel = (GroupPanel)control;
            
            object[] controls = new object[panel.Controls.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = panel.Controls[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            GroupPanel panel = (GroupPanel)control;

            List<LanguageItem> items = new List<LanguageItem>();
            // With baseName "MainForm" and Name "groupPanel1" the key is
            // "MainForm.groupPanel1.Text".
            items.Add(new LanguageItem(baseName + "." + panel.Name + ".Text", panel.Text));


            return items;
        }

        public string Name(object control)
        {
            GroupPanel panel = (GroupPanel)control;
            return panel.Name;

        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

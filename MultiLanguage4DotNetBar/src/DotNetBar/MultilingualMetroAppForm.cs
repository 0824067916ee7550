/*
 * Adapts a DotNetBar MetroAppForm. Change translates the form's Text and LanguageItems exports
 * that same Text. Controls returns every direct child control so the rest of the form can be
 * processed.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroAppForm : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MetroAppForm form = (MetroAppForm)control;
            string newText = MultiLanguageManager.GetText(form.Text);
            if (newText != null) form.Text = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            MetroAppForm form = (MetroAppForm)control;
            // Only direct children are copied, in the order of form.Controls, so a form with no
            // controls gives an empty array.
            object[] controls = new object[form.Controls.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = form.Controls[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MetroAppForm form = (MetroAppForm)control;
            List<LanguageItem> items = new List<LanguageItem>();
            // For baseName "App" and form Name "MainForm" the key is "App.MainForm.Text".
            items.Add(new LanguageItem(baseName + "." + form.Name + ".Text", form.Text));

            return items;
        }

        public string Name(object control)
        {
            MetroAppForm form = (MetroAppForm)control;
            return form.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

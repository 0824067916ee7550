/*
 * Adapts a DotNetBar MetroForm, which carries both Text and TitleText. LanguageItems exports the
 * two as separate keys. Change runs each current value through MultiLanguageManager.GetText and
 * keeps the old value on a null result. Controls returns the direct child controls in order.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroForm : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MetroForm form = (MetroForm)control;
            string newText = MultiLanguageManager.GetText(form.Text);
            if (newText != null) form.Text = newText;
            // newText is reused here, and TitleText is looked up from its own current value, not
            // from the translated Text.
            newText = MultiLanguageManager.GetText(form.TitleText);
            if (newText != null) form.TitleText = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            MetroForm form = (MetroForm)control;
            object[] controls = new object[form.Controls.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = form.Controls[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MetroForm form = (MetroForm)control;
            List<LanguageItem> items = new List<LanguageItem>();
            items.Add(new LanguageItem(baseName + "." + form.Name + ".Text", form.Text));
            // The two keys differ only in the suffix, e.g. "App.MainForm.Text" and
            // "App.MainForm.TitleText".
            items.Add(new LanguageItem(baseName + "." + form.Name + ".TitleText", form.TitleText));

            return items;
        }

        public string Name(object control)
        {
            MetroForm form = (MetroForm)control;
            return form.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a DotNetBar RibbonForm for translation. LanguageItems exports the form's caption under a
 * dotted key, Change swaps the caption for its translation, and Controls returns the form's child
 * controls. Every method first casts the object argument, so passing any other type throws
 * InvalidCastException.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualRibbonForm : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonForm c = (DevComponents.DotNetBar.RibbonForm)control;
            // The lookup uses the caption currently shown, not the key that LanguageItems builds.
            // A null result leaves the caption unchanged.
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonForm c = (DevComponents.DotNetBar.RibbonForm)control;

            object[] buff = new object[c.Controls.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Controls[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonForm c = (DevComponents.DotNetBar.RibbonForm)control;

            // For baseName "App" and a form named "mainForm", the single key is
            // "App.mainForm.Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonForm c = (DevComponents.DotNetBar.RibbonForm)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

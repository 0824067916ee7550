/*
 * Treats a DotNetBar RichTextBoxEx as a leaf: its Text is exported and translated, and Controls
 * returns null, so no children are reported.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualRichTextBoxEx : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.RichTextBoxEx c = (DevComponents.DotNetBar.Controls.RichTextBoxEx)control;
            // The editor's whole current Text is used as the lookup key as it stands. If the
            // lookup returns null, the content stays as it is.
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.RichTextBoxEx c = (DevComponents.DotNetBar.Controls.RichTextBoxEx)control;

            // Each editor yields exactly one item, keyed baseName + "." + Name + ".Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.Controls.RichTextBoxEx c = (DevComponents.DotNetBar.Controls.RichTextBoxEx)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

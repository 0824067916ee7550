/*
 * Treats a DotNetBar Slider as a leaf whose one translatable text is Text. LanguageItems exports
 * it under baseName.Name.Text, Change replaces it with its translation, and Controls returns null.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualSlider : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.Slider c = (DevComponents.DotNetBar.Controls.Slider)control;
            // The current text is the lookup key, and a null result leaves it alone. So after one
            // translation, a second Change looks up the already translated text.
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.Slider c = (DevComponents.DotNetBar.Controls.Slider)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.Controls.Slider c = (DevComponents.DotNetBar.Controls.Slider)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

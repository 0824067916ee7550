/*
 * Handles a DotNetBar RibbonTabItemGroup, whose translatable text here is GroupTitle rather than
 * Text. Change replaces the title when MultiLanguageManager returns a non-null translation.
 * LanguageItems exports it under the key suffix ".GroupTitle", and Controls returns null, so no
 * children are reported.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualRibbonTabItemGroup : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItemGroup c = (DevComponents.DotNetBar.RibbonTabItemGroup)control;
            // The current title text itself is the lookup key, so after a translation, any later
            // lookup uses the translated title.
            string str = MultiLanguageManager.GetText(c.GroupTitle);
            if (str != null) c.GroupTitle = str;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItemGroup c = (DevComponents.DotNetBar.RibbonTabItemGroup)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".GroupTitle", c.GroupTitle)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonTabItemGroup c = (DevComponents.DotNetBar.RibbonTabItemGroup)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

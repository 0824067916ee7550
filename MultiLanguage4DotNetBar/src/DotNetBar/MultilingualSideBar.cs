/*
 * Walks a DotNetBar SideBar without translating it: Change is empty and LanguageItems returns
 * null. Controls lists the Panels collection rather than Controls, so the bar's panel items are
 * what it returns as children.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualSideBar : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBar c = (DevComponents.DotNetBar.SideBar)control;

            // The array length follows Panels.Count, so a bar with no panels gives an empty array.
            object[] buff = new object[c.Panels.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Panels[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            return null;
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SideBar c = (DevComponents.DotNetBar.SideBar)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

/*
 * Lets a DotNetBar RibbonPanel take part only as a container. Change does nothing and
 * LanguageItems returns null, so the panel adds no texts of its own. Controls copies its child
 * controls into a new array, in collection order.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualRibbonPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonPanel c = (DevComponents.DotNetBar.RibbonPanel)control;

            // A panel with no children gives an empty array.
            object[] buff = new object[c.Controls.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Controls[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            return null;
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonPanel c = (DevComponents.DotNetBar.RibbonPanel)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

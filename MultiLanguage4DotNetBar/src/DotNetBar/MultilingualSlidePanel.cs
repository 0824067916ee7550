/*
 * Exposes a DotNetBar SlidePanel only as a container. It has no texts of its own: Change is empty
 * and LanguageItems returns null. Controls returns a new array of its child controls, in the order
 * of its Controls collection.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualSlidePanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.SlidePanel c = (DevComponents.DotNetBar.Controls.SlidePanel)control;

            // An empty panel gives an empty array, not null.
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
            DevComponents.DotNetBar.Controls.SlidePanel c = (DevComponents.DotNetBar.Controls.SlidePanel)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

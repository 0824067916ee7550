/*
 * Adapts a DotNetBar SuperTabControlPanel. Its Text is exported under baseName.Name.Text and
 * swapped for its translation, and Controls copies each child control into a new array in
 * collection order.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualSuperTabControlPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControlPanel c = (DevComponents.DotNetBar.SuperTabControlPanel)control;
            // The panel's current Text is the lookup key; a null result keeps it unchanged.
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControlPanel c = (DevComponents.DotNetBar.SuperTabControlPanel)control;

            // The array is sized from Controls.Count, so an empty panel yields an empty array
            // rather than null, unlike leaf adapters such as the SuperTabItem one.
            object[] buff = new object[c.Controls.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Controls[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControlPanel c = (DevComponents.DotNetBar.SuperTabControlPanel)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SuperTabControlPanel c = (DevComponents.DotNetBar.SuperTabControlPanel)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

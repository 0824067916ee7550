/*
 * Adapts a DotNetBar SuperTabControl. Text is exported and translated, and Controls returns the
 * tabs followed by the child controls, leaving out the SuperTabStrip. Tabs take the first
 * Tabs.Count slots in collection order, and the other children are packed right after them.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualSuperTabControl : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControl c = (DevComponents.DotNetBar.SuperTabControl)control;
            // The control's current Text is the lookup key; a null result leaves it unchanged.
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControl c = (DevComponents.DotNetBar.SuperTabControl)control;

            // The length is one less than Tabs plus Controls, which leaves room for every child
            // except the one SuperTabStrip the second loop skips. For example, 2 tabs and 4
            // controls give 5 slots.
            object[] buff = new object[c.Tabs.Count + c.Controls.Count-1];

            for (int i = 0; i < c.Tabs.Count; i++)
            {
                buff[i] = c.Tabs[i];
            }

            // controlCount counts only the non-strip controls placed so far, so panels fill the
            // slots right after the tabs with no gap where the strip was. For example, 3 tabs and
            // controls [panel, strip, panel] give slots 3 and 4.
            int controlCount = 0;
            for (int i = 0; i < c.Controls.Count; i++)
            {
                if (c.Controls[i] is DevComponents.DotNetBar.SuperTabStrip) continue;
                buff[c.Tabs.Count + controlCount] = c.Controls[i];
                controlCount++;
            }

            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControl c = (DevComponents.DotNetBar.SuperTabControl)control;

            // Only the control's own Text is exported here; tab captions are not part of this
            // list.
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SuperTabControl c = (DevComponents.DotNetBar.SuperTabControl)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

/*
 * Translates a DotNetBar SideBarPanelItem's Text and Tooltip, and returns its SubItems as
 * children. Change and LanguageItems work on the same two properties, each keyed with the item's
 * Name. For baseName "Nav" and name "mail", the keys are "Nav.mail.Text" and "Nav.mail.Tooltip".
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualSideBarPanelItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBarPanelItem c = (DevComponents.DotNetBar.SideBarPanelItem)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;

            // Tooltip is handled apart from Text, so a missing Text translation does not stop the
            // Tooltip from changing.
            str = MultiLanguageManager.GetText(c.Tooltip);
            if (str != null) c.Tooltip = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBarPanelItem c = (DevComponents.DotNetBar.SideBarPanelItem)control;

            // Items are copied in SubItems order. An item with no sub-items yields an empty array.
            object[] buff = new object[c.SubItems.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.SubItems[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBarPanelItem c = (DevComponents.DotNetBar.SideBarPanelItem)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
                new LanguageItem(baseName + "." + c.Name + ".Tooltip", c.Tooltip),
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SideBarPanelItem c = (DevComponents.DotNetBar.SideBarPanelItem)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

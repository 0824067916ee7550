/*
 * Translates a DotNetBar RibbonTabItem's Text and Tooltip, and returns its Panel as the single
 * child. LanguageItems names the two texts with keys of the form baseName.Name.Text and
 * baseName.Name.Tooltip. For baseName "Main" and a tab named "homeTab", that gives
 * "Main.homeTab.Text" and "Main.homeTab.Tooltip".
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualRibbonTabItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItem c = (DevComponents.DotNetBar.RibbonTabItem)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;

            // Each property is looked up separately by its own current value. A null answer leaves
            // only that property unchanged.
            str = MultiLanguageManager.GetText(c.Tooltip);
            if (str != null) c.Tooltip = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItem c = (DevComponents.DotNetBar.RibbonTabItem)control;

            return new object[] { c.Panel };
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItem c = (DevComponents.DotNetBar.RibbonTabItem)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
                new LanguageItem(baseName + "." + c.Name + ".Tooltip", c.Tooltip),
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonTabItem c = (DevComponents.DotNetBar.RibbonTabItem)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

/*
 * Handles a DotNetBar SliderItem, translating both its Text and its Tooltip, and reports no
 * children because Controls returns null.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualSliderItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SliderItem c = (DevComponents.DotNetBar.SliderItem)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;

            // The tooltip is looked up by its own current value, apart from Text, and kept when
            // the lookup yields null.
            str = MultiLanguageManager.GetText(c.Tooltip);
            if (str != null) c.Tooltip = str;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SliderItem c = (DevComponents.DotNetBar.SliderItem)control;

            // Two items come back, Text first and then Tooltip. For baseName "Bar" and name
            // "zoom", the keys are "Bar.zoom.Text" and "Bar.zoom.Tooltip".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
                new LanguageItem(baseName + "." + c.Name + ".Tooltip", c.Tooltip),
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SliderItem c = (DevComponents.DotNetBar.SliderItem)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }
}

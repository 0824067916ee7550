/*
 * Adapts a DotNetBar LabelItem, which has two translatable strings, Text and Tooltip.
 * LanguageItems exports both under keys ending in ".Text" and ".Tooltip". Change looks up each
 * current value through MultiLanguageManager.GetText and overwrites it only when the lookup
 * returns non-null.
 */
using System.Collections.Generic;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualLabelItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            LabelItem labelItem = (LabelItem)control;

            string newText = MultiLanguageManager.GetText(labelItem.Text);
            if (newText != null) labelItem.Text = newText;
            // Tooltip is handled on its own, so a missing Text translation does not stop the
            // Tooltip from changing.
            newText = MultiLanguageManager.GetText(labelItem.Tooltip);
            if (newText != null) labelItem.Tooltip = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            // No children are walked below a label item, so null is returned instead of an array.
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            LabelItem labelItem = (LabelItem)control;
            List<LanguageItem> items = new List<LanguageItem>();
            items.Add(new LanguageItem(baseName + "." + labelItem.Name + ".Text", labelItem.Text));
            items.Add(new LanguageItem(baseName + "." + labelItem.Name + ".Tooltip", labelItem.Tooltip));

            return items;
        }

        public string Name(object control)
        {
            LabelItem labelItem = (LabelItem)control;
            return labelItem.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

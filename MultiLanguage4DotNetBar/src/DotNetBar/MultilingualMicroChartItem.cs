/*
 * Adapts a MicroChartItem for translation: Change replaces its Text and Tooltip with looked-up
 * strings, LanguageItems lists both under dotted keys, and Controls returns null, so the item
 * exposes no children.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualMicroChartItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MicroChartItem microChartItem = (MicroChartItem)control;
            // The lookup is keyed by the current Text, not by the dotted key, and baseName goes
            // unused. A null result keeps the old value.
            string text = MultiLanguageManager.GetText(microChartItem.Text);
            if (text != null)
            {
                microChartItem.Text = text;
            }
            text = MultiLanguageManager.GetText(microChartItem.Tooltip);
            if (text != null)
            {
                microChartItem.Tooltip = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MicroChartItem microChartItem = (MicroChartItem)control;
            // Name "chart1" under baseName "MainForm" gives "MainForm.chart1.Text" and
            // "MainForm.chart1.Tooltip".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + microChartItem.Name + ".Text", microChartItem.Text),
                new LanguageItem(baseName + "." + microChartItem.Name + ".Tooltip", microChartItem.Tooltip)
            };
        }

        public string Name(object control)
        {
            MicroChartItem microChartItem = (MicroChartItem)control;
            return microChartItem.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

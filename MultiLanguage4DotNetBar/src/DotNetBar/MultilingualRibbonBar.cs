/*
 * Adapts a RibbonBar for translation of its Text. Its Items, rather than its Controls, are exposed
 * as children, so the bar's items are what Controls returns.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualRibbonBar : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            RibbonBar ribbonBar = (RibbonBar)control;
            string text = MultiLanguageManager.GetText(ribbonBar.Text);
            if (text != null)
            {
                ribbonBar.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            RibbonBar ribbonBar = (RibbonBar)control;
            // Reads Items, not Controls. A bar with no items returns an empty array.
            object[] array = new object[ribbonBar.Items.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = ribbonBar.Items[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            RibbonBar ribbonBar = (RibbonBar)control;
            // Only the bar's own Text is listed, e.g. "Main.ribbonBar1.Text"; its items contribute
            // no keys here.
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + ribbonBar.Name + ".Text", ribbonBar.Text)
            };
        }

        public string Name(object control)
        {
            RibbonBar ribbonBar = (RibbonBar)control;
            return ribbonBar.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a PageNavigator for translation of its three button tooltips (today, previous page and
 * next page); its Text is not touched. Change swaps each tooltip, LanguageItems lists the three,
 * and Controls returns null, so no children are exposed.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar.Controls;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualPageNavigator : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            PageNavigator pageNavigator = (PageNavigator)control;
            // Each tooltip is looked up by its current value and replaced only when the lookup
            // returns non-null. The three checks are independent, so a partial translation applies
            // whatever it finds.
            string text = MultiLanguageManager.GetText(pageNavigator.TodayTooltip);
            if (text != null)
            {
                pageNavigator.TodayTooltip = text;
            }
            text = MultiLanguageManager.GetText(pageNavigator.PreviousPageTooltip);
            if (text != null)
            {
                pageNavigator.PreviousPageTooltip = text;
            }
            text = MultiLanguageManager.GetText(pageNavigator.NextPageTooltip);
            if (text != null)
            {
                pageNavigator.NextPageTooltip = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            PageNavigator pageNavigator = (PageNavigator)control;
            // Entries come in the order today, previous, next, e.g. "Main.nav1.TodayTooltip" first
            // for a navigator named nav1.
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + pageNavigator.Name + ".TodayTooltip", pageNavigator.TodayTooltip),
                new LanguageItem(baseName + "." + pageNavigator.Name + ".PreviousPageTooltip", pageNavigator.PreviousPageTooltip),
                new LanguageItem(baseName + "." + pageNavigator.Name + ".NextPageTooltip", pageNavigator.NextPageTooltip)
            };
        }

        public string Name(object control)
        {
            PageNavigator pageNavigator = (PageNavigator)control;
            return pageNavigator.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

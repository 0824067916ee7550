/*
 * Adapts a PageSliderPage so it can be named but carries no translatable content: Change does
 * nothing, and Controls and LanguageItems both return null.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar.Controls;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualPageSliderPage : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty list, so a page contributes no entries.
        /// </summary>
        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            return null;
        }

        public string Name(object control)
        {
            PageSliderPage pageSliderPage = (PageSliderPage)control;
            return pageSliderPage.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a DotNetBar ItemContainer, whose translatable string is TitleText rather than Text.
 * LanguageItems exports TitleText under a key ending in ".TitleText". Change replaces it with the
 * non-null result of MultiLanguageManager.GetText on its current value. Controls returns the
 * SubItems so nested items are reached as well.
 */
using System.Collections.Generic;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualItemContainer : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            ItemContainer container = (ItemContainer)control;

            string newText = MultiLanguageManager.GetText(container.TitleText);
            if (newText != null) container.TitleText = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            ItemContainer container = (ItemContainer)control;

            // The array is sized from SubItems.Count and filled in order, so an empty container
            // yields an empty array, not null.
            object[] controls = new object[container.SubItems.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = container.SubItems[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            ItemContainer container = (ItemContainer)control;
            List<LanguageItem> items = new List<LanguageItem>();
            items.Add(new LanguageItem(baseName + "." + container.Name + ".TitleText", container.TitleText));

            return items;
        }

        public string Name(object control)
        {
            ItemContainer container = (ItemContainer)control;
            return container.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

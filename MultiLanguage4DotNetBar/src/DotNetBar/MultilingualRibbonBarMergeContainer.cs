/*
 * Adapts a RibbonBarMergeContainer purely as a container: Change does nothing and LanguageItems
 * returns null, while Controls returns its direct child controls.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualRibbonBarMergeContainer : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            RibbonBarMergeContainer ribbonBarMergeContainer = (RibbonBarMergeContainer)control;
            // Copies the direct children into a new array. An empty container gives a zero-length
            // array.
            object[] array = new object[ribbonBarMergeContainer.Controls.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = ribbonBarMergeContainer.Controls[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            // Returns null, not an empty list, so the container itself contributes no translatable
            // entries.
            return null;
        }

        public string Name(object control)
        {
            RibbonBarMergeContainer ribbonBarMergeContainer = (RibbonBarMergeContainer)control;
            return ribbonBarMergeContainer.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

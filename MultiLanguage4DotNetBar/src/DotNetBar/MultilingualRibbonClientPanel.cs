/*
 * Adapts a RibbonClientPanel for translation: Change swaps its Text for a looked-up string,
 * LanguageItems lists that property, and Controls returns the panel's direct child controls.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar.Ribbon;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualRibbonClientPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            RibbonClientPanel ribbonClientPanel = (RibbonClientPanel)control;
            // The current Text is the lookup input and baseName is unused. On a null result, the
            // panel keeps its text.
            string text = MultiLanguageManager.GetText(ribbonClientPanel.Text);
            if (text != null)
            {
                ribbonClientPanel.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            RibbonClientPanel ribbonClientPanel = (RibbonClientPanel)control;
            // The count is read once to size a new array. An empty panel gives a zero-length array
            // rather than null.
            object[] array = new object[ribbonClientPanel.Controls.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = ribbonClientPanel.Controls[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            RibbonClientPanel ribbonClientPanel = (RibbonClientPanel)control;
            // A panel named client1 under "Main" yields the key "Main.client1.Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + ribbonClientPanel.Name + ".Text", ribbonClientPanel.Text)
            };
        }

        public string Name(object control)
        {
            RibbonClientPanel ribbonClientPanel = (RibbonClientPanel)control;
            return ribbonClientPanel.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a PageSlider for translation: Change swaps its Text, LanguageItems lists that one key,
 * and Controls returns the slider's direct child controls.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar.Controls;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualPageSlider : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            PageSlider pageSlider = (PageSlider)control;
            // Keyed by the current Text. A null result from the lookup leaves the slider
            // unchanged.
            string text = MultiLanguageManager.GetText(pageSlider.Text);
            if (text != null)
            {
                pageSlider.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            PageSlider pageSlider = (PageSlider)control;
            // Children are copied into a new array. A slider with no child controls gives an empty
            // array.
            object[] array = new object[pageSlider.Controls.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = pageSlider.Controls[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            PageSlider pageSlider = (PageSlider)control;
            // A slider named slider1 under "Main" has the key "Main.slider1.Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + pageSlider.Name + ".Text", pageSlider.Text)
            };
        }

        public string Name(object control)
        {
            PageSlider pageSlider = (PageSlider)control;
            return pageSlider.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a RatingStar for translation of its Text only. It exposes no children, as Controls
 * returns null.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar.Controls;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualRatingStar : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            // The cast throws InvalidCastException if control is not a RatingStar.
            RatingStar ratingStar = (RatingStar)control;
            // The lookup input is the current Text. A null result leaves the control unchanged.
            string text = MultiLanguageManager.GetText(ratingStar.Text);
            if (text != null)
            {
                ratingStar.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            RatingStar ratingStar = (RatingStar)control;
            // A star named stars1 under baseName "Main" has the single key "Main.stars1.Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + ratingStar.Name + ".Text", ratingStar.Text)
            };
        }

        public string Name(object control)
        {
            RatingStar ratingStar = (RatingStar)control;
            return ratingStar.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a RatingItem for translation of its Text and Tooltip. LanguageItems lists both, and
 * Controls returns null, so there are no children to walk.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualRatingItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            RatingItem ratingItem = (RatingItem)control;
            // Looked up by current value, with baseName ignored. A null lookup keeps the existing
            // Text, and the Tooltip is then checked on its own.
            string text = MultiLanguageManager.GetText(ratingItem.Text);
            if (text != null)
            {
                ratingItem.Text = text;
            }
            text = MultiLanguageManager.GetText(ratingItem.Tooltip);
            if (text != null)
            {
                ratingItem.Tooltip = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            RatingItem ratingItem = (RatingItem)control;
            // Name "rating1" under "Main" gives "Main.rating1.Text" and "Main.rating1.Tooltip".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + ratingItem.Name + ".Text", ratingItem.Text),
                new LanguageItem(baseName + "." + ratingItem.Name + ".Tooltip", ratingItem.Tooltip)
            };
        }

        public string Name(object control)
        {
            RatingItem ratingItem = (RatingItem)control;
            return ratingItem.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

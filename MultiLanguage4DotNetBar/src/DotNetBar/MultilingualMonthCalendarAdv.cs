/*
 * Adapts a MonthCalendarAdv for translation, handling only its Text: Change swaps in a looked-up
 * string, LanguageItems lists one entry, and Controls returns null, so no child controls are
 * offered.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.Editors.DateTimeAdv;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualMonthCalendarAdv : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MonthCalendarAdv monthCalendarAdv = (MonthCalendarAdv)control;
            // Looked up by the current Text. When the lookup yields null, the calendar keeps its
            // text.
            string text = MultiLanguageManager.GetText(monthCalendarAdv.Text);
            if (text != null)
            {
                monthCalendarAdv.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MonthCalendarAdv monthCalendarAdv = (MonthCalendarAdv)control;
            // Produces one key of the form baseName.Name.Text, e.g. "Main.cal1.Text" for a
            // calendar named cal1.
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + monthCalendarAdv.Name + ".Text", monthCalendarAdv.Text)
            };
        }

        public string Name(object control)
        {
            MonthCalendarAdv monthCalendarAdv = (MonthCalendarAdv)control;
            return monthCalendarAdv.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a ProgressBarItem for translation of its Text and Tooltip. Controls returns null, so no
 * children are offered.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualProgressBarItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            ProgressBarItem progressBarItem = (ProgressBarItem)control;
            // Each property is looked up by its current value and set only on a non-null result,
            // so Text and Tooltip are handled independently.
            string text = MultiLanguageManager.GetText(progressBarItem.Text);
            if (text != null)
            {
                progressBarItem.Text = text;
            }
            text = MultiLanguageManager.GetText(progressBarItem.Tooltip);
            if (text != null)
            {
                progressBarItem.Tooltip = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            ProgressBarItem progressBarItem = (ProgressBarItem)control;
            // Two entries, Text then Tooltip. A bar named progress1 under "Main" gives
            // "Main.progress1.Text" and "Main.progress1.Tooltip".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + progressBarItem.Name + ".Text", progressBarItem.Text),
                new LanguageItem(baseName + "." + progressBarItem.Name + ".Tooltip", progressBarItem.Tooltip)
            };
        }

        public string Name(object control)
        {
            ProgressBarItem progressBarItem = (ProgressBarItem)control;
            return progressBarItem.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

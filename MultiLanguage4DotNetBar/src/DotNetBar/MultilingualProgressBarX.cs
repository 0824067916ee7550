/*
 * Adapts a ProgressBarX for translation of its Text only. Controls returns null, so the bar offers
 * no children.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar.Controls;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualProgressBarX : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            ProgressBarX progressBarX = (ProgressBarX)control;
            // The current Text is the lookup input. When the lookup returns null, the bar keeps
            // its text.
            string text = MultiLanguageManager.GetText(progressBarX.Text);
            if (text != null)
            {
                progressBarX.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            ProgressBarX progressBarX = (ProgressBarX)control;
            // Produces a single key, e.g. "Main.bar1.Text" for a bar named bar1 under baseName
            // "Main".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + progressBarX.Name + ".Text", progressBarX.Text)
            };
        }

        public string Name(object control)
        {
            ProgressBarX progressBarX = (ProgressBarX)control;
            return progressBarX.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

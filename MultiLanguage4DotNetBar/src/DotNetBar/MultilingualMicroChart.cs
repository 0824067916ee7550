/*
 * Adapts a DotNetBar MicroChart as a leaf control. Only its Text is exported and translated, and
 * Controls returns null because nothing under the chart is walked.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMicroChart : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MicroChart microChart = (MicroChart)control;
            string newText = MultiLanguageManager.GetText(microChart.Text);
            // The Text stays as it was when GetText returns null.
            if (newText != null) microChart.Text = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MicroChart microChart = (MicroChart)control;
            List<LanguageItem> items = new List<LanguageItem>();
            // For baseName "App" and Name "microChart1" the key is "App.microChart1.Text".
            items.Add(new LanguageItem(baseName + "." + microChart.Name + ".Text", microChart.Text));

            return items;
        }

        public string Name(object control)
        {
            MicroChart microChart = (MicroChart)control;
            return microChart.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

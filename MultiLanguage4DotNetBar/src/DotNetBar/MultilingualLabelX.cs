/*
 * Adapts a DotNetBar LabelX control as a leaf. LanguageItems exports only its Text and Change
 * replaces only that Text. Controls returns null because no children are walked.
 */
using System.Collections.Generic;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualLabelX : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            LabelX labelX = (LabelX)control;

            string newText = MultiLanguageManager.GetText(labelX.Text);
            // Text is overwritten only when GetText gives a non-null value, so a string with no
            // translation stays as it is.
            if (newText != null) labelX.Text = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            LabelX labelX = (LabelX)control;
            List<LanguageItem> items = new List<LanguageItem>();
            // For baseName "App" and Name "labelX1" the key is "App.labelX1.Text".
            items.Add(new LanguageItem(baseName + "." + labelX.Name + ".Text", labelX.Text));

            return items;
        }

        public string Name(object control)
        {
            LabelX labelX = (LabelX)control;
            return labelX.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

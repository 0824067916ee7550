/*
 * Adapts a ReflectionLabel for translation of its Text. LanguageItems lists that one property, and
 * Controls returns null, so no children are exposed.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar.Controls;
    using MultiLanguage;
    using System.Collections.Generic;

    internal class MultilingualReflectionLabel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            // A null control passes the cast and then fails on the Text access with
            // NullReferenceException.
            ReflectionLabel reflectionLabel = (ReflectionLabel)control;
            // Keyed by the label's current Text. A null result from the lookup keeps that text.
            string text = MultiLanguageManager.GetText(reflectionLabel.Text);
            if (text != null)
            {
                reflectionLabel.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            ReflectionLabel reflectionLabel = (ReflectionLabel)control;
            // The key format is baseName.Name.Text, e.g. "Main.title1.Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + reflectionLabel.Name + ".Text", reflectionLabel.Text)
            };
        }

        public string Name(object control)
        {
            ReflectionLabel reflectionLabel = (ReflectionLabel)control;
            return reflectionLabel.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

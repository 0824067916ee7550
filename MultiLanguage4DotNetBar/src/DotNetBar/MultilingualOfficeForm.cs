/*
 * Adapts an OfficeForm for translation: Change swaps its Text and TitleText, LanguageItems lists
 * both properties under dotted keys, and Controls returns the form's direct child controls.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualOfficeForm : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            OfficeForm officeForm = (OfficeForm)control;
            // Each property is looked up by its own current value and assigned only on a non-null
            // result. An untranslated TitleText is therefore left alone even when Text changes.
            string text = MultiLanguageManager.GetText(officeForm.Text);
            if (text != null)
            {
                officeForm.Text = text;
            }
            text = MultiLanguageManager.GetText(officeForm.TitleText);
            if (text != null)
            {
                officeForm.TitleText = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            OfficeForm officeForm = (OfficeForm)control;
            // Fills a new array index by index from Controls. An empty form returns a zero-length
            // array, not null.
            object[] array = new object[officeForm.Controls.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = officeForm.Controls[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            OfficeForm officeForm = (OfficeForm)control;
            // Name "Login" under baseName "App" gives "App.Login.Text" and "App.Login.TitleText".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + officeForm.Name + ".Text", officeForm.Text),
                new LanguageItem(baseName + "." + officeForm.Name + ".TitleText", officeForm.TitleText)
            };
        }

        public string Name(object control)
        {
            OfficeForm officeForm = (OfficeForm)control;
            return officeForm.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

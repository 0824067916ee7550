/*
 * Adapts an Office2007RibbonForm for translation, handling only its Text: Change swaps it for a
 * looked-up string, LanguageItems lists that one key, and Controls returns the form's direct child
 * controls.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualOffice2007RibbonForm : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            Office2007RibbonForm office2007RibbonForm = (Office2007RibbonForm)control;
            // The current Text is the lookup input. A null result keeps it, and baseName plays no
            // part here.
            string text = MultiLanguageManager.GetText(office2007RibbonForm.Text);
            if (text != null)
            {
                office2007RibbonForm.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            Office2007RibbonForm office2007RibbonForm = (Office2007RibbonForm)control;
            // Copies the Controls collection into a new array. The count is read once, so an empty
            // form gives a zero-length array.
            object[] array = new object[office2007RibbonForm.Controls.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = office2007RibbonForm.Controls[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            Office2007RibbonForm office2007RibbonForm = (Office2007RibbonForm)control;
            // A form named Shell under baseName "App" yields the single key "App.Shell.Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + office2007RibbonForm.Name + ".Text", office2007RibbonForm.Text)
            };
        }

        public string Name(object control)
        {
            Office2007RibbonForm office2007RibbonForm = (Office2007RibbonForm)control;
            return office2007RibbonForm.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts an Office2007Form for translation: Change swaps both Text and TitleText, LanguageItems
 * lists those two properties, and Controls returns the form's top-level child controls.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualOffice2007Form : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            Office2007Form office2007Form = (Office2007Form)control;
            // Text and TitleText are each looked up by their own current value. If only one lookup
            // returns non-null, only that property changes.
            string text = MultiLanguageManager.GetText(office2007Form.Text);
            if (text != null)
            {
                office2007Form.Text = text;
            }
            text = MultiLanguageManager.GetText(office2007Form.TitleText);
            if (text != null)
            {
                office2007Form.TitleText = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            Office2007Form office2007Form = (Office2007Form)control;
            // Only direct children are copied into the new array. A form with no controls yields
            // an empty array.
            object[] array = new object[office2007Form.Controls.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = office2007Form.Controls[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            Office2007Form office2007Form = (Office2007Form)control;
            // For a form named MainForm under baseName "App", the keys are "App.MainForm.Text" and
            // "App.MainForm.TitleText".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + office2007Form.Name + ".Text", office2007Form.Text),
                new LanguageItem(baseName + "." + office2007Form.Name + ".TitleText", office2007Form.TitleText)
            };
        }

        public string Name(object control)
        {
            Office2007Form office2007Form = (Office2007Form)control;
            return office2007Form.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

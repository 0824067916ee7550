/*
 * Adapts a PanelEx for translation of its Text and exposes its direct child controls through
 * Controls.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualPanelEx : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            PanelEx panelEx = (PanelEx)control;
            // The lookup takes the current Text. A null result leaves the panel's text as it was.
            string text = MultiLanguageManager.GetText(panelEx.Text);
            if (text != null)
            {
                panelEx.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            PanelEx panelEx = (PanelEx)control;
            // Copies only the immediate children into a new array. Zero children give an empty
            // array, never null.
            object[] array = new object[panelEx.Controls.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = panelEx.Controls[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            PanelEx panelEx = (PanelEx)control;
            // A panel named panelEx1 under "Main" gives the key "Main.panelEx1.Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + panelEx.Name + ".Text", panelEx.Text)
            };
        }

        public string Name(object control)
        {
            PanelEx panelEx = (PanelEx)control;
            return panelEx.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

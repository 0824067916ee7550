/*
 * Adapts a PanelDockContainer for translation: Change swaps its Text, LanguageItems lists it under
 * one dotted key, and Controls returns the panel's direct child controls.
 */
namespace MultiLanguage4DotNetBar.DotNetBar
{
    using DevComponents.DotNetBar;
    using MultiLanguage;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class MultilingualPanelDockContainer : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            PanelDockContainer panelDockContainer = (PanelDockContainer)control;
            // Looked up by the panel's present Text. baseName is not used, and a null result keeps
            // the current text.
            string text = MultiLanguageManager.GetText(panelDockContainer.Text);
            if (text != null)
            {
                panelDockContainer.Text = text;
            }
        }

        public object[] Controls(object control, string baseName)
        {
            PanelDockContainer panelDockContainer = (PanelDockContainer)control;
            // Builds a new array with one slot per child in Controls. An empty panel yields a
            // zero-length array.
            object[] array = new object[panelDockContainer.Controls.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = panelDockContainer.Controls[i];
            }
            return array;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            PanelDockContainer panelDockContainer = (PanelDockContainer)control;
            // For a panel named dock1 under baseName "Main", the key is "Main.dock1.Text".
            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + panelDockContainer.Name + ".Text", panelDockContainer.Text)
            };
        }

        public string Name(object control)
        {
            PanelDockContainer panelDockContainer = (PanelDockContainer)control;
            return panelDockContainer.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

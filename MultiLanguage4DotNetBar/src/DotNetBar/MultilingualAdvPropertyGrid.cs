/*
 * Adapter for an AdvPropertyGrid that reports only the grid's name through the shared control
 * interface: Change does nothing, and both Controls and LanguageItems return null.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    internal class MultilingualAdvPropertyGrid : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            return null;
        }

        public string Name(object control)
        {
            // Throws InvalidCastException when given any other type.
            AdvPropertyGrid ctrl = (AdvPropertyGrid)control;

            return ctrl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

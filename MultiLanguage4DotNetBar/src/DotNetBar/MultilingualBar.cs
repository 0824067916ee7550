/*
 * Adapter for a DotNetBar Bar that reports the bar's name and exposes its Items collection, in
 * order, as child objects. Change does nothing and LanguageItems returns null.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualBar : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
        }

        public object[] Controls(object control, string baseName)
        {
            Bar ctrl = (Bar)control;
            // An empty Items collection yields an empty array, never null.
            object[] controlsArray = new object[ctrl.Items.Count];

            for (int i = 0; i < controlsArray.Length; i++)
            {
                controlsArray[i] = ctrl.Items[i];
            }

            return controlsArray;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            return null;
        }

        public string Name(object control)
        {
            Bar ctrl = (Bar)control;

            return ctrl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

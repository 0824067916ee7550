using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    /// <summary>
    /// Adapter for the ribbon. Besides the title, it translates the built-in system texts of the
    /// ribbon and its quick access toolbar. The children it visits are toolbar items, strip items
    /// and tab groups, not the ribbon's child controls.
    /// </summary>
    class MultilingualRibbonControl : IMultiLanguageControl
    {
        /// <summary>
        /// Each text is used as its own lookup key in GetText, so the lookup depends on the text
        /// currently shown. A null result leaves that text unchanged, which lets missing
        /// translations fall back to the existing wording.
        /// </summary>
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonControl c = (DevComponents.DotNetBar.RibbonControl)control;
            string str = MultiLanguageManager.GetText(c.TitleText);
            if (str != null) c.TitleText = str;

            str = MultiLanguageManager.GetText(c.SystemText.MaximizeRibbonText);
            if (str != null) c.SystemText.MaximizeRibbonText = str;

            str = MultiLanguageManager.GetText(c.SystemText.MinimizeRibbonText);
            if (str != null) c.SystemText.MinimizeRibbonText = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatAddItemText);
            if (str != null) c.SystemText.QatAddItemText = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatCustomizeMenuLabel);
            if (str != null) c.SystemText.QatCustomizeMenuLabel = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatCustomizeText);
            if (str != null) c.SystemText.QatCustomizeText = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatDialogAddButton);
            if (str != null) c.SystemText.QatDialogAddButton = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatDialogCancelButton);
            if (str != null) c.SystemText.QatDialogCancelButton = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatDialogCaption);
            if (str != null) c.SystemText.QatDialogCaption = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatDialogCategoriesLabel);
            if (str != null) c.SystemText.QatDialogCategoriesLabel = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatDialogOkButton);
            if (str != null) c.SystemText.QatDialogOkButton = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatDialogPlacementCheckbox);
            if (str != null) c.SystemText.QatDialogPlacementCheckbox = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatDialogRemoveButton);
            if (str != null) c.SystemText.QatDialogRemoveButton = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatPlaceAboveRibbonText);
            if (str != null) c.SystemText.QatPlaceAboveRibbonText = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatPlaceBelowRibbonText);
            if (str != null) c.SystemText.QatPlaceBelowRibbonText = str;

            str = MultiLanguageManager.GetText(c.SystemText.QatRemoveItemText);
            if (str != null) c.SystemText.QatRemoveItemText = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonControl c = (DevComponents.DotNetBar.RibbonControl)control;

            // The size is the sum of the three collections, and the three loops below fill it in
            // that order: quick toolbar items, then ribbon strip items, then tab groups. Adding
            // another source needs both this sum and a new loop.
            object[] buff = new object[c.QuickToolbarItems.Count + c.RibbonStrip.Items.Count + c.TabGroups.Count];

            // controlIndex runs across all three loops so each collection continues where the one
            // before stopped. Resetting it per loop would overwrite earlier entries.
            int controlIndex = 0;
            
            for (int i = 0; i < c.QuickToolbarItems.Count; i++)
            {
                buff[controlIndex] = c.QuickToolbarItems[i];
                controlIndex++;
            }

            for (int i = 0; i < c.RibbonStrip.Items.Count; i++)
            {
                buff[controlIndex] = c.RibbonStrip.Items[i];
                controlIndex++;
            }

            for (int i = 0; i < c.TabGroups.Count; i++)
            {
                buff[controlIndex] = c.TabGroups[i];
                controlIndex++;
            }
            return buff;
        }

        /// <summary>
        /// Keys take the form baseName.ControlName.Property, for example "Main.ribbon1.TitleText".
        /// Change looks texts up by their value and not by these keys, so the list has to cover the
        /// same properties that Change sets to keep the two in step.
        /// </summary>
        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonControl c = (DevComponents.DotNetBar.RibbonControl)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".SystemText.MaximizeRibbonText", c.SystemText.MaximizeRibbonText),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.MinimizeRibbonText", c.SystemText.MinimizeRibbonText),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatAddItemText", c.SystemText.QatAddItemText),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatCustomizeMenuLabel", c.SystemText.QatCustomizeMenuLabel),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatCustomizeText", c.SystemText.QatCustomizeText),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatDialogAddButton", c.SystemText.QatDialogAddButton),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatDialogCancelButton", c.SystemText.QatDialogCancelButton),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatDialogCaption", c.SystemText.QatDialogCaption),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatDialogCategoriesLabel", c.SystemText.QatDialogCategoriesLabel),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatDialogOkButton", c.SystemText.QatDialogOkButton),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatDialogPlacementCheckbox", c.SystemText.QatDialogPlacementCheckbox),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatDialogRemoveButton", c.SystemText.QatDialogRemoveButton),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatPlaceAboveRibbonText", c.SystemText.QatPlaceAboveRibbonText),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatPlaceBelowRibbonText", c.SystemText.QatPlaceBelowRibbonText),
                new LanguageItem(baseName + "." + c.Name + ".SystemText.QatRemoveItemText", c.SystemText.QatRemoveItemText),
                new LanguageItem(baseName + "." + c.Name + ".TitleText", c.TitleText)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonControl c = (DevComponents.DotNetBar.RibbonControl)control;
            return c.Name;
        }
        /// <summary>
        /// false keeps the base name unchanged for children, so their keys sit directly under the
        /// same base as this control.
        /// </summary>
        public bool ExtendBaseName() { return false; }
    }
}

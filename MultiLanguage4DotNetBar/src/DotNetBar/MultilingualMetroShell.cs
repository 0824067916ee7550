/*
 * Adapts a DotNetBar MetroShell, which holds many strings: TitleText, SettingsButtonText,
 * HelpButtonText and fifteen properties under SystemText. LanguageItems exports all eighteen and
 * Change translates the same eighteen in place. Controls gathers the quick toolbar items and the
 * tab strip items into one array so those items can be processed too. The class holds no state,
 * and every method starts by casting its object argument to MetroShell.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroShell : IMultiLanguageControl
    {
        /// <summary>
        /// Each property follows the same two steps: GetText on the current value, then assignment
        /// only if the result is non-null, so a string with no translation keeps its old value. The
        /// property list must stay in step with LanguageItems. A property added to one and not the
        /// other would either never be exported or never be translated.
        /// </summary>
        public void Change(object control, string baseName)
        {
            // A failed cast throws InvalidCastException before any text is touched, so a wrong
            // type leaves the shell unchanged.
            MetroShell metroShell = (MetroShell)control;
            string newText = MultiLanguageManager.GetText(metroShell.TitleText);
            if (newText != null) metroShell.TitleText = newText;
            newText = MultiLanguageManager.GetText(metroShell.SettingsButtonText);
            if (newText != null) metroShell.SettingsButtonText = newText;
            newText = MultiLanguageManager.GetText(metroShell.HelpButtonText);
            if (newText != null) metroShell.HelpButtonText = newText;

            // The SystemText properties follow in the same order that LanguageItems lists them,
            // from MaximizeRibbonText to QatRemoveItemText.
            newText = MultiLanguageManager.GetText(metroShell.SystemText.MaximizeRibbonText);
            if (newText != null) metroShell.SystemText.MaximizeRibbonText = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.MinimizeRibbonText);
            if (newText != null) metroShell.SystemText.MinimizeRibbonText = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatAddItemText);
            if (newText != null) metroShell.SystemText.QatAddItemText = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatCustomizeMenuLabel);
            if (newText != null) metroShell.SystemText.QatCustomizeMenuLabel = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatCustomizeText);
            if (newText != null) metroShell.SystemText.QatCustomizeText = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatDialogAddButton);
            if (newText != null) metroShell.SystemText.QatDialogAddButton = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatDialogCancelButton);
            if (newText != null) metroShell.SystemText.QatDialogCancelButton = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatDialogCaption);
            if (newText != null) metroShell.SystemText.QatDialogCaption = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatDialogCategoriesLabel);
            if (newText != null) metroShell.SystemText.QatDialogCategoriesLabel = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatDialogOkButton);
            if (newText != null) metroShell.SystemText.QatDialogOkButton = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatDialogPlacementCheckbox);
            if (newText != null) metroShell.SystemText.QatDialogPlacementCheckbox = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatDialogRemoveButton);
            if (newText != null) metroShell.SystemText.QatDialogRemoveButton = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatPlaceAboveRibbonText);
            if (newText != null) metroShell.SystemText.QatPlaceAboveRibbonText = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatPlaceBelowRibbonText);
            if (newText != null) metroShell.SystemText.QatPlaceBelowRibbonText = newText;
            newText = MultiLanguageManager.GetText(metroShell.SystemText.QatRemoveItemText);
            if (newText != null) metroShell.SystemText.QatRemoveItemText = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            MetroShell metroShell = (MetroShell)control;

            // The array is sized for both collections together. For example, 2 quick toolbar items
            // and 3 tab strip items give a length of 5.
            object[] controls = new object[metroShell.QuickToolbarItems.Count + metroShell.MetroTabStrip.Items.Count];
            // controlIndex carries on across both loops, so in that example the toolbar items fill
            // slots 0 and 1 and the tab items fill slots 2 to 4.
            int controlIndex = 0;
            for (int i = 0; i < metroShell.QuickToolbarItems.Count; i++)
            {
                controls[controlIndex] = metroShell.QuickToolbarItems[i];
                controlIndex++;
            }
            // These items come from MetroTabStrip, not from the shell's own child controls, so
            // plain child controls of the shell are not returned here.
            for (int i = 0; i < metroShell.MetroTabStrip.Items.Count; i++)
            {
                controls[controlIndex] = metroShell.MetroTabStrip.Items[i];
                controlIndex++;
            }
            return controls;
        }

        /// <summary>
        /// Builds eighteen entries, each keyed baseName.Name.property. SystemText keys keep the
        /// ".SystemText." segment, e.g. "App.metroShell1.SystemText.QatAddItemText".
        /// </summary>
        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MetroShell metroShell = (MetroShell)control;
            List<LanguageItem> items = new List<LanguageItem>();
            // Each value is read at call time, so once Change has run it is the translated string,
            // not the one set at design time.
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.MaximizeRibbonText", metroShell.SystemText.MaximizeRibbonText));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.MinimizeRibbonText", metroShell.SystemText.MinimizeRibbonText));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatAddItemText", metroShell.SystemText.QatAddItemText));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatCustomizeMenuLabel", metroShell.SystemText.QatCustomizeMenuLabel));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatCustomizeText", metroShell.SystemText.QatCustomizeText));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatDialogAddButton", metroShell.SystemText.QatDialogAddButton));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatDialogCancelButton", metroShell.SystemText.QatDialogCancelButton));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatDialogCaption", metroShell.SystemText.QatDialogCaption));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatDialogCategoriesLabel", metroShell.SystemText.QatDialogCategoriesLabel));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatDialogOkButton", metroShell.SystemText.QatDialogOkButton));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatDialogPlacementCheckbox", metroShell.SystemText.QatDialogPlacementCheckbox));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatDialogRemoveButton", metroShell.SystemText.QatDialogRemoveButton));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatPlaceAboveRibbonText", metroShell.SystemText.QatPlaceAboveRibbonText));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatPlaceBelowRibbonText", metroShell.SystemText.QatPlaceBelowRibbonText));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SystemText.QatRemoveItemText", metroShell.SystemText.QatRemoveItemText));
            
            // The three top-level strings come last here although Change handles them first. This
            // order does not affect Change, which reads the properties directly rather than this
            // list.
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".TitleText", metroShell.TitleText));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".SettingsButtonText", metroShell.SettingsButtonText));
            items.Add(new LanguageItem(baseName + "." + metroShell.Name + ".HelpButtonText", metroShell.HelpButtonText));

            return items;
        }

        public string Name(object control)
        {
            MetroShell metroShell = (MetroShell)control;
            return metroShell.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

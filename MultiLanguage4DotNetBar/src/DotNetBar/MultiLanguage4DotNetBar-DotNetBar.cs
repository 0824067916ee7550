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

            // i2 runs across all three loops so each collection continues where the one before
            // stopped. Resetting it per loop would overwrite earlier entries.
            int i2 = 0;
            
            for (int i = 0; i < c.QuickToolbarItems.Count; i++)
            {
                buff[i2] = c.QuickToolbarItems[i];
                i2++;
            }

            for (int i = 0; i < c.RibbonStrip.Items.Count; i++)
            {
                buff[i2] = c.RibbonStrip.Items[i];
                i2++;
            }

            for (int i = 0; i < c.TabGroups.Count; i++)
            {
                buff[i2] = c.TabGroups[i];
                i2++;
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

    /// <summary>
    /// Adapter for the ribbon form itself. Only the window caption is translated, and every child
    /// control in Controls is handed on for visiting.
    /// </summary>
    class MultilingualRibbonForm : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonForm c = (DevComponents.DotNetBar.RibbonForm)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonForm c = (DevComponents.DotNetBar.RibbonForm)control;

            object[] buff = new object[c.Controls.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Controls[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonForm c = (DevComponents.DotNetBar.RibbonForm)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonForm c = (DevComponents.DotNetBar.RibbonForm)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// Panels have no text of their own here. Change does nothing and LanguageItems returns null,
    /// so callers must accept null as meaning no items. The panel exists only to pass on its child
    /// controls.
    /// </summary>
    class MultilingualRibbonPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonPanel c = (DevComponents.DotNetBar.RibbonPanel)control;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonPanel c = (DevComponents.DotNetBar.RibbonPanel)control;

            object[] buff = new object[c.Controls.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Controls[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonPanel c = (DevComponents.DotNetBar.RibbonPanel)control;

            return null;
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonPanel c = (DevComponents.DotNetBar.RibbonPanel)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// A ribbon tab translates its caption and tooltip and then visits only its Panel, which holds
    /// the tab's content.
    /// </summary>
    class MultilingualRibbonTabItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItem c = (DevComponents.DotNetBar.RibbonTabItem)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;

            str = MultiLanguageManager.GetText(c.Tooltip);
            if (str != null) c.Tooltip = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItem c = (DevComponents.DotNetBar.RibbonTabItem)control;

            // The returned array always has one element, even if Panel is null.
            return new object[] { c.Panel };
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItem c = (DevComponents.DotNetBar.RibbonTabItem)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
                new LanguageItem(baseName + "." + c.Name + ".Tooltip", c.Tooltip),
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonTabItem c = (DevComponents.DotNetBar.RibbonTabItem)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// Tab groups have no children to visit, so Controls returns null instead of an empty array.
    /// </summary>
    class MultilingualRibbonTabItemGroup : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItemGroup c = (DevComponents.DotNetBar.RibbonTabItemGroup)control;
            string str = MultiLanguageManager.GetText(c.GroupTitle);
            if (str != null) c.GroupTitle = str;
        }

        /// <summary>
        /// null means there is nothing further to descend into. Callers handle this the same way as
        /// for LanguageItems.
        /// </summary>
        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.RibbonTabItemGroup c = (DevComponents.DotNetBar.RibbonTabItemGroup)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".GroupTitle", c.GroupTitle)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.RibbonTabItemGroup c = (DevComponents.DotNetBar.RibbonTabItemGroup)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// The current content of the rich text box is listed and translated as a single text.
    /// </summary>
    class MultilingualRichTextBoxEx : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.RichTextBoxEx c = (DevComponents.DotNetBar.Controls.RichTextBoxEx)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.RichTextBoxEx c = (DevComponents.DotNetBar.Controls.RichTextBoxEx)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.Controls.RichTextBoxEx c = (DevComponents.DotNetBar.Controls.RichTextBoxEx)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// The side bar has no texts of its own. It only hands on its Panels, which are panel items and
    /// not controls.
    /// </summary>
    class MultilingualSideBar : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBar c = (DevComponents.DotNetBar.SideBar)control;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBar c = (DevComponents.DotNetBar.SideBar)control;

            object[] buff = new object[c.Panels.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Panels[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBar c = (DevComponents.DotNetBar.SideBar)control;

            return null;
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SideBar c = (DevComponents.DotNetBar.SideBar)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// A side bar panel item translates its caption and tooltip and then visits its SubItems.
    /// </summary>
    class MultilingualSideBarPanelItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBarPanelItem c = (DevComponents.DotNetBar.SideBarPanelItem)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;

            str = MultiLanguageManager.GetText(c.Tooltip);
            if (str != null) c.Tooltip = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBarPanelItem c = (DevComponents.DotNetBar.SideBarPanelItem)control;

            object[] buff = new object[c.SubItems.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.SubItems[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SideBarPanelItem c = (DevComponents.DotNetBar.SideBarPanelItem)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
                new LanguageItem(baseName + "." + c.Name + ".Tooltip", c.Tooltip),
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SideBarPanelItem c = (DevComponents.DotNetBar.SideBarPanelItem)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// The slide panel is a container only. It contributes no texts and passes on its child
    /// controls.
    /// </summary>
    class MultilingualSlidePanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.SlidePanel c = (DevComponents.DotNetBar.Controls.SlidePanel)control;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.SlidePanel c = (DevComponents.DotNetBar.Controls.SlidePanel)control;

            object[] buff = new object[c.Controls.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Controls[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.SlidePanel c = (DevComponents.DotNetBar.Controls.SlidePanel)control;

            return null;
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.Controls.SlidePanel c = (DevComponents.DotNetBar.Controls.SlidePanel)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// A leaf control. Only Text is translated, and there are no children.
    /// </summary>
    class MultilingualSlider : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.Slider c = (DevComponents.DotNetBar.Controls.Slider)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.Controls.Slider c = (DevComponents.DotNetBar.Controls.Slider)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.Controls.Slider c = (DevComponents.DotNetBar.Controls.Slider)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// A leaf item. Text and Tooltip are translated, and there are no sub items.
    /// </summary>
    class MultilingualSliderItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SliderItem c = (DevComponents.DotNetBar.SliderItem)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;

            str = MultiLanguageManager.GetText(c.Tooltip);
            if (str != null) c.Tooltip = str;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SliderItem c = (DevComponents.DotNetBar.SliderItem)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
                new LanguageItem(baseName + "." + c.Name + ".Tooltip", c.Tooltip),
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SliderItem c = (DevComponents.DotNetBar.SliderItem)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// The grid's caption is translated here, while its columns and rows are visited as children.
    /// </summary>
    class MultilingualSuperGridControl : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl c = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl c = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)control;

            // Columns come first, then rows, in one array sized to hold both. For example, 4
            // columns and 10 rows give 14 slots, with rows at indexes 4 to 13.
            object[] buff = new object[c.PrimaryGrid.Columns.Count + c.PrimaryGrid.Rows.Count];

            for (int i = 0; i < c.PrimaryGrid.Columns.Count; i++)
            {
                buff[i] = c.PrimaryGrid.Columns[i];
            }

            for (int i = 0; i < c.PrimaryGrid.Rows.Count; i++)
            {
                // Rows are offset by the column count so they land after the columns instead of
                // overwriting them.
                buff[i + c.PrimaryGrid.Columns.Count] = c.PrimaryGrid.Rows[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl c = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl c = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)control;
            return c.Name;
        }
        /// <summary>
        /// This is the only adapter here that returns true, so the grid is the one control whose
        /// name is meant to extend the base name for its columns and rows. Changing it changes
        /// every key generated under a grid.
        /// </summary>
        public bool ExtendBaseName() { return true; }
    }

    /// <summary>
    /// The tab control visits its tabs and its non-strip child controls, which are the tab panels.
    /// </summary>
    class MultilingualSuperTabControl : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControl c = (DevComponents.DotNetBar.SuperTabControl)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControl c = (DevComponents.DotNetBar.SuperTabControl)control;

            // The array is one shorter than Tabs plus Controls because exactly one child, the
            // SuperTabStrip, is skipped below. With no strip among the controls the last slot
            // stays null; with two strips the loop writes past the end and throws.
            object[] buff = new object[c.Tabs.Count + c.Controls.Count-1];

            for (int i = 0; i < c.Tabs.Count; i++)
            {
                buff[i] = c.Tabs[i];
            }

            // i2 counts only the non-strip controls placed so far, so panels fill the slots right
            // after the tabs with no gap where the strip was. For example, 3 tabs and controls
            // [panel, strip, panel] give slots 3 and 4.
            int i2 = 0;
            for (int i = 0; i < c.Controls.Count; i++)
            {
                // The tab strip is skipped because the tabs it shows were already added above from
                // Tabs. Visiting it as well would list the same items twice.
                if (c.Controls[i] is DevComponents.DotNetBar.SuperTabStrip) continue;
                buff[c.Tabs.Count + i2] = c.Controls[i];
                i2++;
            }

            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControl c = (DevComponents.DotNetBar.SuperTabControl)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SuperTabControl c = (DevComponents.DotNetBar.SuperTabControl)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// A tab panel translates its Text and passes on all of its child controls.
    /// </summary>
    class MultilingualSuperTabControlPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControlPanel c = (DevComponents.DotNetBar.SuperTabControlPanel)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControlPanel c = (DevComponents.DotNetBar.SuperTabControlPanel)control;

            object[] buff = new object[c.Controls.Count];

            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = c.Controls[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabControlPanel c = (DevComponents.DotNetBar.SuperTabControlPanel)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SuperTabControlPanel c = (DevComponents.DotNetBar.SuperTabControlPanel)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

    /// <summary>
    /// A leaf tab item. Its caption and tooltip are translated, and its content panel is reached
    /// through the SuperTabControl instead of from here.
    /// </summary>
    class MultilingualSuperTabItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabItem c = (DevComponents.DotNetBar.SuperTabItem)control;
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;

            str = MultiLanguageManager.GetText(c.Tooltip);
            if (str != null) c.Tooltip = str;
        }

        public object[] Controls(object control, string baseName)
        {
            return null;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperTabItem c = (DevComponents.DotNetBar.SuperTabItem)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text),
                new LanguageItem(baseName + "." + c.Name + ".Tooltip", c.Tooltip),
        };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SuperTabItem c = (DevComponents.DotNetBar.SuperTabItem)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return false; }
    }

}

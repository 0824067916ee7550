/*
 * Maps DotNetBar, AdvTree, SuperGrid, Metro, Ribbon and editor types to the adapter objects the
 * multilingual system uses for them. Register makes one RegisterControl call per pair, passing the
 * Type and a newly created adapter, so every call to Register builds a fresh set of adapters. The
 * form bases in this library derive from MetroAppForm, MetroForm and OfficeForm and place
 * themselves first in the arrays they hand to Apply. Those form types are registered here as well.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Ribbon;
using DevComponents.DotNetBar.SuperGrid;
using MultiLanguage;
using MultiLanguage4DotNetBar.DotNetBar;

namespace MultiLanguage4DotNetBar
{
    public static class MultiLanguage4DotNetBarManager
    {
        /// <summary>
        /// Each line binds one type to one adapter and the lines are independent, so supporting a
        /// new control means adding one more RegisterControl call with its adapter.
        /// </summary>
        public static void Register()
        {
            // The grid is registered, but its adapter contributes no child objects, so nothing
            // inside the grid is reached through it.
            MultiLanguageManager.RegisterControl(typeof(AdvPropertyGrid), new MultilingualAdvPropertyGrid());
            // The AdvTree adapter returns the tree's Nodes followed by its Columns. The Node and
            // ColumnHeader registrations on the next two lines give those returned children
            // adapters of their own.
            MultiLanguageManager.RegisterControl(typeof(DevComponents.AdvTree.AdvTree), new MultilingualAdvTree());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.AdvTree.Node), new MultilingualNode());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.AdvTree.ColumnHeader), new MultilingualColumnHeader());

            // The Bar adapter returns Bar.Items as children. These entries give adapters to item
            // classes such as ButtonItem and LabelItem that such collections hold.
            MultiLanguageManager.RegisterControl(typeof(ButtonItem), new MultilingualButtonItem());
            MultiLanguageManager.RegisterControl(typeof(CheckBoxItem), new MultilingualCheckBoxItem());
            MultiLanguageManager.RegisterControl(typeof(CircularProgressItem), new MultilingualCircularProgressItem());
            MultiLanguageManager.RegisterControl(typeof(ColorPickerDropDown), new MultilingualColorPickerDropDown());
            MultiLanguageManager.RegisterControl(typeof(ComboBoxItem), new MultilingualComboBoxItem());
            MultiLanguageManager.RegisterControl(typeof(LabelItem), new MultilingualLabelItem());
            MultiLanguageManager.RegisterControl(typeof(MicroChartItem), new MultilingualMicroChartItem());
            MultiLanguageManager.RegisterControl(typeof(ProgressBarItem), new MultilingualProgressBarItem());
            MultiLanguageManager.RegisterControl(typeof(RatingItem), new MultilingualRatingItem());
            MultiLanguageManager.RegisterControl(typeof(SliderItem), new MultilingualSliderItem());
            MultiLanguageManager.RegisterControl(typeof(SwitchButtonItem), new MultilingualSwitchButtonItem());
            MultiLanguageManager.RegisterControl(typeof(TextBoxItem), new MultilingualTextBoxItem());

            // Containers, beginning with Bar and the X-suffixed buttons, labels and checkboxes,
            // followed by panels and ItemContainer.
            MultiLanguageManager.RegisterControl(typeof(Bar), new MultilingualBar());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.ButtonX), new MultilingualButtonX());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.CheckBoxX), new MultilingualCheckBoxX());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.ComboBoxEx), new MultilingualComboBoxEx());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.ComboTree), new MultilingualComboTree());
            MultiLanguageManager.RegisterControl(typeof(ContextMenuBar), new MultilingualContextMenuBar());
            MultiLanguageManager.RegisterControl(typeof(ExpandablePanel), new MultilingualExpandablePanel());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.GroupPanel), new MultilingualGroupPanel());
            MultiLanguageManager.RegisterControl(typeof(ItemPanel), new MultilingualItemPanel());
            MultiLanguageManager.RegisterControl(typeof(ItemContainer), new MultilingualItemContainer());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.LabelX), new MultilingualLabelX());
            // MetroShell, MetroTabItem and MetroTabPanel are registered together, as are the
            // Ribbon types below, so a shell or ribbon, its tabs and its panels each have an
            // adapter.
            MultiLanguageManager.RegisterControl(typeof(MetroShell), new MultilingualMetroShell());
            MultiLanguageManager.RegisterControl(typeof(MetroTabItem), new MultilingualMetroTabItem());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Metro.MetroTabPanel), new MultilingualMetroTabPanel());
            MultiLanguageManager.RegisterControl(typeof(RibbonBar), new MultilingualRibbonBar());
            MultiLanguageManager.RegisterControl(typeof(RibbonControl), new MultilingualRibbonControl());
            MultiLanguageManager.RegisterControl(typeof(RibbonPanel), new MultilingualRibbonPanel());
            MultiLanguageManager.RegisterControl(typeof(RibbonTabItem), new MultilingualRibbonTabItem());
            MultiLanguageManager.RegisterControl(typeof(RibbonTabItemGroup), new MultilingualRibbonTabItemGroup());

            // Form types, including those that MetroAppFormBase, MetroFormBase and OfficeFormBase
            // inherit from. Each of those bases puts itself first in the array returned by
            // MultiLanguageControls.
            MultiLanguageManager.RegisterControl(typeof(MetroAppForm), new MultilingualMetroAppForm());
            MultiLanguageManager.RegisterControl(typeof(MetroForm), new MultilingualMetroForm());
            MultiLanguageManager.RegisterControl(typeof(RibbonForm), new MultilingualRibbonForm());
            MultiLanguageManager.RegisterControl(typeof(Office2007RibbonForm), new MultilingualOffice2007RibbonForm());
            MultiLanguageManager.RegisterControl(typeof(OfficeForm), new MultilingualOfficeForm());
            MultiLanguageManager.RegisterControl(typeof(Office2007Form), new MultilingualOffice2007Form());

            // Standalone controls and their parts, grouped by family: TabControl and
            // SuperTabControl with their strips, items and panels, SideBar with SideBarPanelItem,
            // PageSlider with PageSliderPage, plus text, label, progress, rating and calendar
            // controls.
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.WarningBox), new MultilingualWarningBox());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.Editors.DateTimeAdv.TimeSelector), new MultilingualTimeSelector());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.TextBoxX), new MultilingualTextBoxX());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.TabStrip), new MultilingualTabStrip());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.TabItem), new MultilingualTabItem());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.TabControlPanel), new MultilingualTabControlPanel());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.TabControl), new MultilingualTabControl());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.SwitchButton), new MultilingualSwitchButton());
            // SuperTabStrip, SuperTabItem, SuperTabControl and SuperTabControlPanel each get their
            // own adapter, so the strip, its tabs, the whole control and each page panel are
            // handled separately.
            MultiLanguageManager.RegisterControl(typeof(SuperTabStrip), new MultilingualSuperTabStrip());
            MultiLanguageManager.RegisterControl(typeof(SuperTabItem), new MultilingualSuperTabItem());
            MultiLanguageManager.RegisterControl(typeof(SuperTabControl), new MultilingualSuperTabControl());
            MultiLanguageManager.RegisterControl(typeof(SuperTabControlPanel), new MultilingualSuperTabControlPanel());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.Slider), new MultilingualSlider());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.SlidePanel), new MultilingualSlidePanel());
            MultiLanguageManager.RegisterControl(typeof(SideBarPanelItem), new MultilingualSideBarPanelItem());
            MultiLanguageManager.RegisterControl(typeof(SideBar), new MultilingualSideBar());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.RichTextBoxEx), new MultilingualRichTextBoxEx());
            MultiLanguageManager.RegisterControl(typeof(RibbonClientPanel), new MultilingualRibbonClientPanel());
            MultiLanguageManager.RegisterControl(typeof(RibbonBarMergeContainer), new MultilingualRibbonBarMergeContainer());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.ReflectionLabel), new MultilingualReflectionLabel());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.RatingStar), new MultilingualRatingStar());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.ProgressBarX), new MultilingualProgressBarX());
            MultiLanguageManager.RegisterControl(typeof(PanelEx), new MultilingualPanelEx());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.PageSliderPage), new MultilingualPageSliderPage());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.PageSlider), new MultilingualPageSlider());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.Controls.PageNavigator), new MultilingualPageNavigator());
            // MonthCalendarAdv and MicroChart end this group. MicroChartItem, the item type of the
            // chart, is registered with the items above.
            MultiLanguageManager.RegisterControl(typeof(DevComponents.Editors.DateTimeAdv.MonthCalendarAdv), new MultilingualMonthCalendarAdv());
            MultiLanguageManager.RegisterControl(typeof(MicroChart), new MultilingualMicroChart());

            // Metro toolbar, tile panel and tile item, status bar, and ControlContainerItem.
            MultiLanguageManager.RegisterControl(typeof(MetroToolbar), new MultilingualMetroToolbar());
            MultiLanguageManager.RegisterControl(typeof(MetroTilePanel), new MultilingualMetroTilePanel());
            MultiLanguageManager.RegisterControl(typeof(MetroTileItem), new MultilingualMetroTileItem());
            MultiLanguageManager.RegisterControl(typeof(MetroStatusBar), new MultilingualMetroStatusBar());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.ControlContainerItem), new MultilingualControlContainerItem());

            // Docking types: the DotNetBarManager component, DockSite, PanelDockContainer and
            // DockContainerItem. Adapters take the control as object, so components, items, grid
            // rows and cells can be registered just like controls.
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.DotNetBarManager), new MultilingualDotNetBarManager());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.DockSite), new MultilingualDockSite());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.PanelDockContainer), new MultilingualPanelDockContainer());
            MultiLanguageManager.RegisterControl(typeof(DevComponents.DotNetBar.DockContainerItem), new MultilingualDockContainerItem());

            // SuperGrid is registered down to single rows, columns and cells, each with its own
            // adapter.
            MultiLanguageManager.RegisterControl(typeof(SuperGridControl), new MultilingualSuperGridControl());
            MultiLanguageManager.RegisterControl(typeof(GridColumn), new MultilingualGridColumn());
            MultiLanguageManager.RegisterControl(typeof(GridRow), new MultilingualGridRow());
            MultiLanguageManager.RegisterControl(typeof(GridCell), new MultilingualGridCell());

            // ApplicationButton reuses the ButtonItem adapter class instead of having its own, so
            // changes to MultilingualButtonItem also affect it. The instance is separate from the
            // one created for ButtonItem above.
            MultiLanguageManager.RegisterControl(typeof(ApplicationButton), new MultilingualButtonItem());
        }
    }
}

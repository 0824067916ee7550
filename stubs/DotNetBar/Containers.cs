// Stand-in for the vendor's bars, panels, tab controls, ribbon, shell and forms: ordinary WinForms
// controls holding the items and texts this repository's callers read. Own code written from those
// callers, not the vendor's library.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace DevComponents.DotNetBar
{
    public class Bar : ItemControl { }
    public class ContextMenuBar : ItemControl { }
    public class RibbonBar : ItemControl { }
    public class RibbonStrip : ItemControl { }
    /// <summary>
    /// This control draws nothing in this stub, while the library's control draws a small chart.
    /// </summary>
    public class MicroChart : Control { }

    public class SideBar : ItemControl
    {
        public SubItemsCollection Panels => Items;
    }

    public class TabStrip : ItemControl
    {
        public SubItemsCollection Tabs => Items;
    }

    public class SuperTabStrip : ItemControl
    {
        public SubItemsCollection Tabs => Items;
    }

    /// <summary>Tabs on a strip docked at the top, panels below it.</summary>
    public class TabControl : Control
    {
        private readonly TabStrip strip = new TabStrip { Dock = DockStyle.Top, Height = 26 };

        public TabControl() { Controls.Add(strip); }

        /// <summary>
        /// Clicking a tab here only raises its Click and shows no panel, while the library's tab
        /// control switches to that tab's panel.
        /// </summary>
        public SubItemsCollection Tabs => strip.Tabs;
    }

    public class SuperTabControl : Control
    {
        private readonly SuperTabStrip strip = new SuperTabStrip { Dock = DockStyle.Top, Height = 26 };

        public SuperTabControl() { Controls.Add(strip); }

        public SubItemsCollection Tabs => strip.Tabs;
    }

    /// <summary>A panel that shows its Text.</summary>
    public class PanelEx : Panel
    {
        public PanelEx() { ResizeRedraw = true; }

        protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
    }

    public class TabControlPanel : PanelEx { }
    public class SuperTabControlPanel : PanelEx { }
    public class PanelDockContainer : PanelEx { }
    public class RibbonPanel : PanelEx { }
    public class RibbonBarMergeContainer : RibbonPanel { }
    /// <summary>
    /// Here a dock site is an empty control, while the library's dock site hosts and lays out
    /// docked bars.
    /// </summary>
    public class DockSite : Control { }

    /// <summary>A panel under a title bar that shows TitleText.</summary>
    public class ExpandablePanel : Panel
    {
        public ExpandablePanel() { Controls.Add(TitlePanel); }

        public PanelEx TitlePanel { get; } = new PanelEx { Dock = DockStyle.Top, Height = 26 };
        public string TitleText { get => TitlePanel.Text; set => TitlePanel.Text = value; }
    }

    /// <summary>The dock sites a form's docking layout uses.</summary>
    public class DotNetBarManager : System.ComponentModel.Component
    {
        /// <summary>
        /// This manager only holds these references and lays nothing out, while the library's
        /// manager docks bars into its sites.
        /// </summary>
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite FillDockSite { get; set; }
    }

    /// <summary>The built-in texts of a ribbon and its quick access toolbar.</summary>
    public class RibbonLocalization
    {
        /// <summary>
        /// These texts are stored, but nothing in this stub shows them, while the library's ribbon
        /// uses them in its own menus and dialog.
        /// </summary>
        public string MaximizeRibbonText { get; set; } = "Maximize the Ribbon";
        public string MinimizeRibbonText { get; set; } = "Minimize the Ribbon";
        public string QatAddItemText { get; set; } = "Add to Quick Access Toolbar";
        public string QatCustomizeMenuLabel { get; set; } = "Customize Quick Access Toolbar";
        public string QatCustomizeText { get; set; } = "Customize...";
        public string QatDialogAddButton { get; set; } = "Add";
        public string QatDialogCancelButton { get; set; } = "Cancel";
        public string QatDialogCaption { get; set; } = "Customize Quick Access Toolbar";
        public string QatDialogCategoriesLabel { get; set; } = "Categories:";
        public string QatDialogOkButton { get; set; } = "OK";
        public string QatDialogPlacementCheckbox { get; set; } = "Place below the Ribbon";
        public string QatDialogRemoveButton { get; set; } = "Remove";
        public string QatPlaceAboveRibbonText { get; set; } = "Place above the Ribbon";
        public string QatPlaceBelowRibbonText { get; set; } = "Place below the Ribbon";
        public string QatRemoveItemText { get; set; } = "Remove from Quick Access Toolbar";
    }

    public class RibbonControl : Control
    {
        public RibbonControl()
        {
            QuickToolbarItems = new SubItemsCollection(null, this);
            Controls.Add(RibbonStrip);
        }

        /// <summary>
        /// TitleText and TabGroups are stored but never drawn, and quick toolbar items are never
        /// painted because this control draws no items.
        /// </summary>
        public string TitleText { get; set; }
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();
        public SubItemsCollection QuickToolbarItems { get; }
        public RibbonStrip RibbonStrip { get; } = new RibbonStrip { Dock = DockStyle.Top, Height = 26 };
        public Collection<RibbonTabItemGroup> TabGroups { get; } = new Collection<RibbonTabItemGroup>();
    }

    public class OfficeForm : Form
    {
        public string TitleText { get; set; }
    }

    public class Office2007Form : Form
    {
        public string TitleText { get; set; }
    }

    public class RibbonForm : Form { }
    public class Office2007RibbonForm : RibbonForm { }
    public class AdvPropertyGrid : PropertyGrid { }
}

namespace DevComponents.DotNetBar.Ribbon
{
    public class RibbonClientPanel : PanelEx { }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : Form
    {
        public string TitleText { get; set; }
    }

    public class MetroAppForm : MetroForm { }
    public class MetroTabPanel : Panel { }
    public class MetroTabStrip : ItemControl { }
    public class MetroToolbar : ItemControl { }
    public class MetroStatusBar : ItemControl { }
    public class MetroTilePanel : ItemControl { }

    public class MetroShell : Control
    {
        public MetroShell()
        {
            QuickToolbarItems = new SubItemsCollection(null, this);
            Controls.Add(MetroTabStrip);
        }

        public string TitleText { get; set; }
        public string SettingsButtonText { get; set; } = "SETTINGS";
        public string HelpButtonText { get; set; } = "HELP";
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();
        public SubItemsCollection QuickToolbarItems { get; }
        public MetroTabStrip MetroTabStrip { get; } = new MetroTabStrip { Dock = DockStyle.Top, Height = 26 };
    }
}

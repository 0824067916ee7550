// Stand-in for the vendor's item model (buttons, check boxes and list entries hosted by item
// controls): own code written from what this repository's callers use, not the vendor's library.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem
    {
        private string text;

        /// <summary>
        /// An item's sub items are never drawn in this stub, while the library shows them as a
        /// popup menu.
        /// </summary>
        public BaseItem() { SubItems = new SubItemsCollection(this, null); }

        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// The tooltip is stored but never shown, while the library's items show it on hover.
        /// </summary>
        public string Tooltip { get; set; }
        public Image Image { get; set; }
        public string Text { get => text; set { text = value; Refresh(); } }
        public SubItemsCollection SubItems { get; }
        internal Control ContainerControl { get; set; }
        internal SubItemsCollection Collection { get; set; }

        public event EventHandler Click;

        public void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);

        internal void Refresh() => ContainerControl?.Invalidate();
    }

    /// <summary>Items of an item or of an item control; added items learn their owner.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem ownerItem;
        private readonly Control ownerControl;

        internal SubItemsCollection(BaseItem ownerItem, Control ownerControl)
        {
            this.ownerItem = ownerItem;
            this.ownerControl = ownerControl;
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            item.ContainerControl = ownerControl ?? ownerItem?.ContainerControl;
            item.Collection = this;
            base.InsertItem(index, item);
            item.Refresh();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Refresh();
            item.ContainerControl = null;
            item.Collection = null;
        }
    }

    public class ButtonItem : BaseItem
    {
        private bool isChecked;

        public string OptionGroup { get; set; }

        /// <summary>Checking an item unchecks the others of its option group; in an ItemPanel it
        /// becomes the selected item.</summary>
        public bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup) && Collection != null)
                    foreach (var other in Collection)
                        if (other != this && other is ButtonItem b && b.OptionGroup == OptionGroup) b.Checked = false;
                if (ContainerControl is ItemPanel panel)
                {
                    if (value) panel.SelectedItem = this;
                    else if (panel.SelectedItem == this) panel.SelectedItem = null;
                }
                Refresh();
            }
        }
    }

    public class CheckBoxItem : BaseItem
    {
        private bool isChecked;
        public bool Checked { get => isChecked; set { isChecked = value; Refresh(); } }
    }

    public class ListBoxItem : BaseItem
    {
        private CheckState checkState;
        public CheckState CheckState { get => checkState; set { checkState = value; Refresh(); } }
    }
}

namespace DevComponents.DotNetBar
{
    public class ApplicationButton : ButtonItem { }
    public class ColorPickerDropDown : ButtonItem { }
    public class CircularProgressItem : BaseItem { }
    public class ComboBoxItem : BaseItem { }
    public class LabelItem : BaseItem { }
    public class MicroChartItem : BaseItem { }
    public class ProgressBarItem : BaseItem { }
    public class RatingItem : BaseItem { }
    public class SliderItem : BaseItem { }
    public class TextBoxItem : BaseItem { }
    public class ControlContainerItem : BaseItem { }
    public class TabItem : BaseItem { }
    public class SuperTabItem : BaseItem { }
    public class SideBarPanelItem : BaseItem { }

    public class SwitchButtonItem : BaseItem
    {
        public string OnText { get; set; } = "ON";
        public string OffText { get; set; } = "OFF";
    }

    public class ItemContainer : BaseItem
    {
        public string TitleText { get; set; }
    }

    /// <summary>A docked window's item; Control is the content it shows.</summary>
    public class DockContainerItem : BaseItem
    {
        /// <summary>
        /// The control is only held, and nothing here places it in a docked window as the library's
        /// item does.
        /// </summary>
        public Control Control { get; set; }
    }

    public class RibbonTabItem : ButtonItem
    {
        /// <summary>
        /// The panel is only held, so checking this tab does not show it, while the library's
        /// ribbon switches to the tab's panel.
        /// </summary>
        public RibbonPanel Panel { get; set; }
    }

    public class RibbonTabItemGroup
    {
        public string Name { get; set; }
        public string GroupTitle { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroTabItem : BaseItem
    {
        public MetroTabPanel Panel { get; set; }
    }

    public class MetroTileItem : BaseItem
    {
        public string TitleText { get; set; }
        public System.Collections.Generic.List<object> Frames { get; } = new System.Collections.Generic.List<object>();
    }
}

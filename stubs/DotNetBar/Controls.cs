// Stand-in for the vendor's basic controls: ordinary WinForms controls with the extra members this
// repository's callers set. Own code written from those callers, not the vendor's library.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }
    public enum eButtonColor { Orange, OrangeWithBackground, BlueOrb }
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eButtonTextAlignment { Center, Left }

    /// <summary>Border and background settings of a control.</summary>
    public class ElementStyle
    {
        /// <summary>
        /// Only these two settings exist here, and nothing reads them, while the library's style
        /// also carries colors and borders that change how its control is drawn.
        /// </summary>
        public eCornerType CornerType { get; set; }
        public string Class { get; set; }
    }

    public class ButtonX : Button
    {
        private ToolTip tip;
        private string tooltip;
        private eButtonTextAlignment textAlignment;

        public ButtonX() { SubItems = new SubItemsCollection(null, this); }

        /// <summary>
        /// These four settings are stored and ignored, so the button keeps the plain Windows Forms
        /// look instead of the library's styled one.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public int ImageTextSpacing { get; set; }
        /// <summary>With sub items, a click opens them as a menu.</summary>
        public bool AutoExpandOnClick { get; set; }
        public SubItemsCollection SubItems { get; }

        public string Tooltip
        {
            get => tooltip;
            set { tooltip = value; (tip = tip ?? new ToolTip()).SetToolTip(this, value); }
        }

        public eButtonTextAlignment TextAlignment
        {
            get => textAlignment;
            set
            {
                textAlignment = value;
                TextAlign = ImageAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (AutoExpandOnClick && SubItems.Count > 0)
            {
                var menu = new ContextMenuStrip();
                foreach (var item in SubItems)
                {
                    var sub = item;
                    menu.Items.Add(sub.Text, sub.Image, (s, a) => sub.RaiseClick());
                }
                menu.Show(this, 0, Height);
            }
            else base.OnClick(e);
        }
    }

    public class LabelX : Label
    {
        private StringAlignment textAlignment;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public StringAlignment TextAlignment
        {
            get => textAlignment;
            set
            {
                textAlignment = value;
                TextAlign = value == StringAlignment.Near ? ContentAlignment.MiddleLeft
                    : value == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }

        /// <summary>Owner-drawn lists draw each item's display text.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        /// <summary>
        /// The watermark is stored but never drawn, while the library's text box shows it while the
        /// box is empty.
        /// </summary>
        public string WatermarkText { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool FocusCuesEnabled { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class RichTextBoxEx : RichTextBox
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : GroupBox { }
    public class PageSlider : Panel { }
    public class PageSliderPage : Panel { }
    public class SlidePanel : Panel { }
    public class ProgressBarX : ProgressBar { }
    public class ReflectionLabel : Label { }
    public class RatingStar : Control { }
    public class Slider : TrackBar { }

    public class PageNavigator : Control
    {
        public string TodayTooltip { get; set; }
        public string PreviousPageTooltip { get; set; }
        public string NextPageTooltip { get; set; }
    }

    /// <summary>A toggle button that reads OnText while checked and OffText otherwise.</summary>
    public class SwitchButton : CheckBox
    {
        private string onText = "ON", offText = "OFF";

        public SwitchButton() { Appearance = Appearance.Button; Text = offText; }

        public string OnText { get => onText; set { onText = value; OnCheckedChanged(System.EventArgs.Empty); } }
        public string OffText { get => offText; set { offText = value; OnCheckedChanged(System.EventArgs.Empty); } }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            Text = Checked ? onText : offText;
            base.OnCheckedChanged(e);
        }
    }

    public class WarningBox : Panel
    {
        public string OptionsText { get; set; }
    }

    /// <summary>A tree of nodes and columns inside the control.</summary>
    public class ComboTree : Control
    {
        /// <summary>
        /// The tree fills the control and is always visible, while the library's combo tree opens
        /// it as a drop-down.
        /// </summary>
        private readonly AdvTree.AdvTree tree = new AdvTree.AdvTree { Dock = DockStyle.Fill };

        public ComboTree() { Controls.Add(tree); }

        public AdvTree.NodeCollection Nodes => tree.Nodes;
        public System.Collections.ObjectModel.Collection<AdvTree.ColumnHeader> Columns => tree.Columns;
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class MonthCalendarAdv : System.Windows.Forms.MonthCalendar { }
    public class TimeSelector : System.Windows.Forms.DateTimePicker { }
}

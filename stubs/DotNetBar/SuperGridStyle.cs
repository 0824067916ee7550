// Stand-in for the vendor's grid styles: own code written from this repository's callers. The grid
// paints with the default cell, group header and column header styles.
using System.Drawing;

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public enum Tbool { NotSet, True }
    public enum Alignment { NotSet, MiddleCenter }

    public class Padding
    {
        public int Left { get; set; }
        public int Right { get; set; }
    }

    public class Background
    {
        public Color Color1 { get; set; }
    }

    public class CellVisualStyle
    {
        public Padding Padding { get; set; } = new Padding();
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public Tbool AllowWrap { get; set; }
        public Alignment Alignment { get; set; }
        public Background Background { get; set; } = new Background();
        public Color UnderlineColor { get; set; }
    }

    /// <summary>The style of one element kind in each of its states.</summary>
    public class VisualStyles
    {
        public CellVisualStyle Default { get; set; } = new CellVisualStyle();
        public CellVisualStyle MouseOver { get; set; } = new CellVisualStyle();
        public CellVisualStyle Selected { get; set; } = new CellVisualStyle();
        public CellVisualStyle SelectedMouseOver { get; set; } = new CellVisualStyle();
    }

    public class DefaultVisualStyles
    {
        public VisualStyles CellStyles { get; } = new VisualStyles();
        public VisualStyles GroupHeaderStyles { get; } = new VisualStyles();
        public VisualStyles ColumnHeaderStyles { get; } = new VisualStyles();
        public VisualStyles RowStyles { get; } = new VisualStyles();
    }
}

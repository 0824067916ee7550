// Stand-in for the vendor's grid: own code written from this repository's callers, not the
// vendor's library. A panel holds columns and rows; once grouped on columns, every row added to it
// lands in the group of its value in those columns. The control paints the rows, a click on a
// group header expands or collapses it and a click on a row's check box toggles it; it scrolls when
// the rows do not fit.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum GridLines { Both }
    public enum ExpandButtonType { Square }
    public enum ColumnAutoSizeMode { NotSet }

    public abstract class GridElement
    {
        public object Tag { get; set; }
        internal GridContainer Parent { get; set; }
        internal virtual GridPanel Panel => Parent?.Panel;
        internal void Invalidate() => Panel?.Grid?.Invalidate();
    }

    public abstract class GridContainer : GridElement
    {
        protected GridContainer() { Rows = new GridItemsCollection(this); }

        public GridItemsCollection Rows { get; }
        /// <summary>How many group columns are applied above this container's rows.</summary>
        internal abstract int Level { get; }
    }

    public class GridItemsCollection : Collection<GridElement>
    {
        private readonly GridContainer owner;

        internal GridItemsCollection(GridContainer owner) { this.owner = owner; }

        protected override void InsertItem(int index, GridElement item)
        {
            var panel = owner.Panel;
            if (item is GridRow row && panel != null && owner.Level < panel.GroupColumns.Length)
            {
                var column = panel.GroupColumns[owner.Level];
                int i = panel.Columns.IndexOf(column);
                var value = i < row.Cells.Count ? row.Cells[i].Value : null;
                var group = this.OfType<GridGroup>().FirstOrDefault(g => Equals(g.GroupValue, value));
                if (group == null)
                {
                    group = new GridGroup { GroupValue = value, Parent = owner };
                    base.InsertItem(Count, group);
                }
                group.Rows.Add(row);
            }
            else
            {
                item.Parent = owner;
                base.InsertItem(index, item);
            }
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Parent = null;
            base.ClearItems();
            owner.Invalidate();
        }
    }

    public class GridPanel : GridContainer
    {
        public GridPanel() { Columns = new GridColumnCollection(this); }

        internal SuperGridControl Grid { get; set; }
        internal GridColumn[] GroupColumns { get; private set; } = new GridColumn[0];
        internal override GridPanel Panel => this;
        internal override int Level => 0;

        public GridColumnCollection Columns { get; }
        public DefaultVisualStyles DefaultVisualStyles { get; } = new DefaultVisualStyles();
        public bool ShowGroupUnderline { get; set; } = true;
        /// <summary>
        /// GridLines is only stored in this stub: OnPaint draws the same light gray cell lines
        /// whatever it holds, while SuperGrid draws its grid lines as this setting says.
        /// </summary>
        public GridLines GridLines { get; set; }
        public ExpandButtonType ExpandButtonType { get; set; }
        public bool ShowTreeButtons { get; set; }
        /// <summary>Rows can be checked by the user.</summary>
        public bool CheckBoxes { get; set; }
        public bool ShowCheckBox { get; set; }

        /// <summary>Groups the rows on the columns, the first column outermost.</summary>
        public void SetGroup(params GridColumn[] columns)
        {
            var rows = new List<GridRow>();
            Collect(this, rows);
            Rows.Clear();
            GroupColumns = columns ?? new GridColumn[0];
            foreach (var row in rows) Rows.Add(row);
        }

        private static void Collect(GridContainer container, List<GridRow> rows)
        {
            foreach (var item in container.Rows)
                if (item is GridRow row) rows.Add(row);
                else Collect((GridContainer)item, rows);
        }
    }

    public class GridGroup : GridContainer
    {
        private bool expanded = true;

        public object GroupValue { get; set; }
        internal override int Level => Parent.Level + 1;

        public bool Expanded { get => expanded; set { expanded = value; Invalidate(); } }

        public void CollapseAll() => SetExpanded(this, false);
        public void ExpandAll() => SetExpanded(this, true);

        private static void SetExpanded(GridGroup group, bool value)
        {
            group.Expanded = value;
            foreach (var sub in group.Rows.OfType<GridGroup>()) SetExpanded(sub, value);
        }
    }

    public class GridRow : GridElement
    {
        private bool isChecked;

        public GridRow(params object[] values)
        {
            Cells = new GridCellCollection(this);
            foreach (var value in values) Cells.Add(new GridCell(value));
        }

        public GridCellCollection Cells { get; }
        public int RowHeight { get; set; }
        public int Index => Parent?.Rows.IndexOf(this) ?? -1;
        public bool Checked { get => isChecked; set { isChecked = value; Invalidate(); } }
    }

    public class GridCellCollection : Collection<GridCell>
    {
        private readonly GridRow row;

        internal GridCellCollection(GridRow row) { this.row = row; }

        /// <summary>The cell of the named column, null when the row is in no grid or the name is
        /// not a column's.</summary>
        public GridCell this[string name]
        {
            get
            {
                var columns = row.Panel?.Columns;
                int i = columns == null ? -1 : columns.IndexOf(columns[name]);
                return i >= 0 && i < Count ? this[i] : null;
            }
        }

        protected override void InsertItem(int index, GridCell item)
        {
            item.GridRow = row;
            base.InsertItem(index, item);
        }
    }

    public class GridCell
    {
        private object value;

        internal GridCell(object value) { this.value = value; }

        public object Tag { get; set; }
        internal GridRow GridRow { get; set; }
        public int ColumnIndex => GridRow?.Cells.IndexOf(this) ?? -1;
        public object Value { get => value; set { this.value = value; GridRow?.Invalidate(); } }

        public GridColumn GridColumn
        {
            get
            {
                var columns = GridRow?.Panel?.Columns;
                int i = ColumnIndex;
                return columns != null && i >= 0 && i < columns.Count ? columns[i] : null;
            }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridPanel panel;

        internal GridColumnCollection(GridPanel panel) { this.panel = panel; }

        public GridColumn this[string name] => this.FirstOrDefault(c => c.Name == name);

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            panel.Invalidate();
        }
    }

    public class GridColumn
    {
        /// <summary>
        /// EditorType is only stored here and no cell editor ever opens, while SuperGrid edits a
        /// cell with an editor of the column's EditorType.
        /// </summary>
        public Type EditorType { get; set; }
        public string Name { get; set; }
        public string HeaderText { get; set; }
        public string ToolTip { get; set; }
        public int Width { get; set; } = 100;
        public int MinimumWidth { get; set; }
        public bool AllowEdit { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>
        /// AutoSizeMode is ignored in this stub, where each column keeps its Width, unlike
        /// SuperGrid, which sizes columns by this mode.
        /// </summary>
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
    }

    public class SuperGridControl : ScrollableControl
    {
        private const int HeaderHeight = 24, DefaultRowHeight = 22, Indent = 18, CheckWidth = 20;

        public SuperGridControl()
        {
            PrimaryGrid = new GridPanel { Grid = this };
            DoubleBuffered = true;
            BackColor = Color.White;
            AutoScroll = true;
        }

        public GridPanel PrimaryGrid { get; }
        public DefaultVisualStyles DefaultVisualStyles => PrimaryGrid.DefaultVisualStyles;
        public DefaultVisualStyles BaseVisualStyles { get; } = new DefaultVisualStyles();

        private int RowsLeft => PrimaryGrid.GroupColumns.Length * Indent + (PrimaryGrid.ShowCheckBox ? CheckWidth : 0);

        /// <summary>The shown groups and rows with their bounds and nesting depth.</summary>
        private List<(GridElement item, Rectangle bounds, int depth)> Lines()
        {
            var lines = new List<(GridElement, Rectangle, int)>();
            int y = HeaderHeight;
            void Walk(GridContainer container, int depth)
            {
                foreach (var item in container.Rows)
                {
                    int h = item is GridRow r && r.RowHeight > 0 ? r.RowHeight : DefaultRowHeight;
                    lines.Add((item, new Rectangle(0, y, Width, h), depth));
                    y += h;
                    if (item is GridGroup g && g.Expanded) Walk(g, depth + 1);
                }
            }
            Walk(PrimaryGrid, 0);
            return lines;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var panel = PrimaryGrid;
            var styles = panel.DefaultVisualStyles;
            // Only the Default styles are painted here. MouseOver, Selected and SelectedMouseOver
            // are never read and no row can be selected, while SuperGrid paints with those styles
            // in those states.
            var cellStyle = styles.CellStyles.Default;
            var font = cellStyle.Font ?? Font;
            var columns = panel.Columns.Where(c => c.Visible).ToList();
            int left = RowsLeft;
            var lines = Lines();
            var size = new Size(left + columns.Sum(c => c.Width), lines.Count == 0 ? 0 : lines[lines.Count - 1].bounds.Bottom);
            if (AutoScrollMinSize != size) AutoScrollMinSize = size;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);

            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, HeaderHeight);
            var headerFlags = TextFormatFlags.VerticalCenter | (styles.ColumnHeaderStyles.Default.Alignment == Alignment.MiddleCenter ? TextFormatFlags.HorizontalCenter : 0);
            int x = left;
            foreach (var c in columns)
            {
                TextRenderer.DrawText(g, c.HeaderText, styles.ColumnHeaderStyles.Default.Font ?? font, new Rectangle(x, 0, c.Width, HeaderHeight), ForeColor, headerFlags);
                x += c.Width;
            }

            var cellFlags = TextFormatFlags.VerticalCenter | (cellStyle.AllowWrap == Tbool.True ? TextFormatFlags.WordBreak : TextFormatFlags.EndEllipsis);
            foreach (var (item, r, depth) in lines)
            {
                if (item is GridGroup group)
                {
                    var gs = styles.GroupHeaderStyles.Default;
                    int bx = depth * Indent + 4, my = r.Y + r.Height / 2;
                    g.DrawRectangle(Pens.Gray, bx, my - 5, 10, 10);
                    g.DrawLine(Pens.Black, bx + 2, my, bx + 8, my);
                    if (!group.Expanded) g.DrawLine(Pens.Black, bx + 5, my - 3, bx + 5, my + 3);
                    TextRenderer.DrawText(g, $"{group.GroupValue} ({group.Rows.Count})", gs.Font ?? font, new Rectangle(bx + 16, r.Y, Width, r.Height),
                        gs.TextColor.IsEmpty ? ForeColor : gs.TextColor, TextFormatFlags.VerticalCenter);
                    if (panel.ShowGroupUnderline)
                        using (var pen = new Pen(gs.UnderlineColor.IsEmpty ? Color.Gray : gs.UnderlineColor))
                            g.DrawLine(pen, bx, r.Bottom - 1, Width, r.Bottom - 1);
                }
                else if (item is GridRow row)
                {
                    if (!cellStyle.Background.Color1.IsEmpty)
                        using (var brush = new SolidBrush(cellStyle.Background.Color1)) g.FillRectangle(brush, left, r.Y, Width - left, r.Height);
                    if (panel.ShowCheckBox)
                        CheckBoxRenderer.DrawCheckBox(g, new Point(left - CheckWidth + 3, r.Y + (r.Height - 13) / 2), row.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                    x = left;
                    foreach (var c in columns)
                    {
                        int i = panel.Columns.IndexOf(c);
                        var text = i < row.Cells.Count ? row.Cells[i].Value?.ToString() : null;
                        TextRenderer.DrawText(g, text, font, new Rectangle(x + cellStyle.Padding.Left, r.Y, c.Width - cellStyle.Padding.Left - cellStyle.Padding.Right, r.Height),
                            cellStyle.TextColor.IsEmpty ? ForeColor : cellStyle.TextColor, cellFlags);
                        x += c.Width;
                        g.DrawLine(Pens.LightGray, x - 1, r.Y, x - 1, r.Bottom);
                    }
                    g.DrawLine(Pens.LightGray, left, r.Bottom - 1, x, r.Bottom - 1);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            var line = Lines().FirstOrDefault(l => l.bounds.Contains(p));
            if (line.item is GridGroup group) group.Expanded = !group.Expanded;
            else if (line.item is GridRow row && PrimaryGrid.CheckBoxes && p.X < RowsLeft) row.Checked = !row.Checked;
        }
    }
}

/*
 * Builds and styles DotNetBar SuperGrid columns and panels, then adds, finds, updates, deletes,
 * checks and reads rows of a control's primary grid. The row methods share one pattern: off the UI
 * thread they run their loop inside sgc.Invoke, which blocks until the loop ends; otherwise they
 * run it directly. The loop walks PrimaryGrid.Rows, opening GridGroup entries and treating other
 * entries as plain rows. A row matches when a named cell's Value.ToString() equals a given text,
 * optionally only inside groups whose GroupValue text matches. InitSGC groups only by columns
 * already in the panel, so columns must be added first. Row methods swallow exceptions.
 */
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ControlLibDNB
{
    /// <summary>
    /// Holds no fields: every member is static and acts only on the control, panel or row passed
    /// in, so nothing carries over between calls and callers may use the helpers on any number of
    /// grids.
    /// </summary>
    public static class SuperGridControlHelper
    {
        /// <summary>
        /// 创建SuperGrid列
        /// </summary>
        /// <param name="type">列类型</param>
        /// <param name="name">列名称</param>
        /// <param name="text">列标题</param>
        /// <param name="width">宽度</param>
        /// <param name="allowedit">是否可编辑</param>
        /// <param name="visiable">是否显示</param>
        /// <returns></returns>
        public static GridColumn CreateGridColumn(Type type, string name, string text, int width = 85, bool allowedit = false, bool visiable = true, ColumnAutoSizeMode mode = ColumnAutoSizeMode.NotSet)
        {
            // The header text gets one leading space, and the minimum width is a third of the
            // width by integer division, so the default 85 gives a minimum of 28 and a width of 2
            // gives 0.
            var c = new GridColumn() { EditorType = type, Name = name, HeaderText = " " + text, Width = width, MinimumWidth = width / 3, AllowEdit = allowedit };
            c.Visible = visiable;
            c.AutoSizeMode = mode;
            return c;
        }

        /// <summary>
        /// 初始化SuperGridControl
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="isShowCheckBox"></param>
        public static void InitSGC(SuperGridControl sgc, string groupColumn, bool isShowCheckBox = false, GridLines showGridLines = GridLines.Both, bool setBackground = false)
        {
            // All settings below go to the primary grid only; nested panels of the control keep
            // their own settings.
            var gpanel = sgc.PrimaryGrid;

            // A null or empty name skips grouping entirely, leaving the columns and their
            // visibility unchanged.
            if (!string.IsNullOrEmpty(groupColumn))
            {
                var columnCount = gpanel.Columns.Count;
                // The scan confirms a column with exactly this name exists before the grid is
                // grouped by it; the == comparison is case-sensitive, so "id" does not match a
                // column named "ID".
                for (int i = 0; i < columnCount; i++)
                {
                    GridColumn c = gpanel.Columns[i];
                    if (c.Name == groupColumn)
                    {
                        // The grid is grouped by that single column, and the column is then hidden
                        // from the data area.
                        gpanel.SetGroup(gpanel.Columns[groupColumn]);
                        gpanel.Columns[groupColumn].Visible = false;
                        // Only the first column with a matching name is used.
                        break;
                    }
                }
            }

            // When true, three fixed colors are written into the panel's own default styles: the
            // group header underline and the mouse-over background of normal and selected cells.
            // When false, those styles are left as they were.
            if (setBackground)
            {
                gpanel.DefaultVisualStyles.GroupHeaderStyles.Default.UnderlineColor = ColorTranslator.FromHtml("#849DBD");
                gpanel.DefaultVisualStyles.CellStyles.MouseOver.Background.Color1 = ColorTranslator.FromHtml("#69bfff");
                gpanel.DefaultVisualStyles.CellStyles.SelectedMouseOver.Background.Color1 = ColorTranslator.FromHtml("#69bfff");
            }
            // Applied on every call whether or not grouping happened, so the group underline stays
            // hidden even when setBackground has given it a color.
            gpanel.ShowGroupUnderline = false;
            gpanel.GridLines = showGridLines;
            gpanel.ExpandButtonType = ExpandButtonType.Square;
            gpanel.ShowTreeButtons = false;
            // Runs last, so the check-box columns and check state end up matching isShowCheckBox;
            // the default false turns both off.
            SetCheckBoxState(gpanel, isShowCheckBox);
        }
        /// <summary>
        /// Groups by several columns at once, in the order the columns sit in the panel rather than
        /// the order of the names. With panel columns A, B, C and groupColumns {"C", "A"}, the grid
        /// is grouped by A, then C, and both are hidden.
        /// </summary>
        public static void InitSGC(SuperGridControl sgc, string[] groupColumns, bool isShowCheckBox = false, GridLines showGridLines = GridLines.Both, bool setBackground = false)
        {
            var gpanel = sgc.PrimaryGrid;

            // A null or empty array skips grouping; names that match no column are ignored, and a
            // repeated name has no extra effect because each column is visited once.
            if (groupColumns != null && groupColumns.Length > 0)
            {
                var columnCount = gpanel.Columns.Count;
                List<GridColumn> columnsToGroup = new List<GridColumn>();
                for (int i = 0; i < columnCount; i++)
                {
                    GridColumn c = gpanel.Columns[i];
                    if (groupColumns.Contains(c.Name))
                    {
                        columnsToGroup.Add(c);
                        // A matching column is hidden as soon as it is found, before SetGroup
                        // runs.
                        gpanel.Columns[i].Visible = false;
                    }
                }
                // SetGroup is called only when at least one name matched, so a list of unknown
                // names leaves the grid ungrouped.
                if (columnsToGroup.Count > 0)
                    sgc.PrimaryGrid.SetGroup(columnsToGroup.ToArray());
            }

            if (setBackground)
            {
                gpanel.DefaultVisualStyles.GroupHeaderStyles.Default.UnderlineColor = ColorTranslator.FromHtml("#849DBD");
                gpanel.DefaultVisualStyles.CellStyles.MouseOver.Background.Color1 = ColorTranslator.FromHtml("#69bfff");
                gpanel.DefaultVisualStyles.CellStyles.SelectedMouseOver.Background.Color1 = ColorTranslator.FromHtml("#69bfff");
            }
            gpanel.ShowGroupUnderline = false;
            gpanel.GridLines = showGridLines;
            //以方块方式表示分组及展开显示 +/-
            gpanel.ExpandButtonType = ExpandButtonType.Square;
            //不显示梯状（根据分组等级显示的内容）
            gpanel.ShowTreeButtons = false;
            SetCheckBoxState(gpanel, isShowCheckBox);
        }

        /// <summary>
        /// 设置SuperGridControl 及 相关网格是否允许选择及是否显示
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="isShow"></param>
        private static void SetCheckBoxState(SuperGridControl sgc, bool isShow)
        {
            // Passes the control's primary grid to the panel overload.
            SetCheckBoxState(sgc.PrimaryGrid, isShow);
        }

        /// <summary>
        /// 设置SuperGridControl 及 相关网格是否允许选择及是否显示
        /// </summary>
        /// <param name="gpanel"></param>
        /// <param name="isShow"></param>
        private static void SetCheckBoxState(GridPanel gpanel, bool isShow)
        {
            // The chained assignment sets ShowCheckBox and then CheckBoxes to the same value, so
            // the two properties always agree after this call.
            gpanel.CheckBoxes = gpanel.ShowCheckBox = isShow;
        }

        /// <summary>
        /// 重置GridGroup高度一种方法：
        /// </summary>
        /// <param name="sgc"></param>
        public static void ResetGroupHeight(SuperGridControl sgc)
        {
            // Acts only on the first top-level row, and only when that row is a GridGroup; an
            // empty or ungrouped grid is left untouched. Any exception raised here is ignored.
            try
            {
                if (sgc.PrimaryGrid.Rows.Count > 0)
                {
                    var group = sgc.PrimaryGrid.Rows[0] as GridGroup;
                    if (group != null)
                    {
                        // Collapsing and re-expanding the first group, with pending window
                        // messages processed in between, makes the grid lay that group out again
                        // from the collapsed state.
                        group.CollapseAll();
                        // Application.DoEvents processes queued window messages, so other UI event
                        // handlers can run in the middle of this call; callers must cope with that
                        // re-entry.
                        Application.DoEvents();
                        group.ExpandAll();

                        // Setting Expanded to false and then true on the first group leaves it
                        // expanded when the method returns.
                        group.Expanded = false;
                        group.Expanded = true;
                    }
                }
            }
            catch
            {
            }
        }
        

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="values"></param>
        public static void AddRow(SuperGridControl sgc, object tag, Action<GridRow> action, int height, params object[] values)
        {
            // Any exception, including one thrown by the callback, is ignored; if the callback
            // fails, the row has already been added and stays in the grid.
            try
            {
                // The row is built on the calling thread, with values filling its cells in order
                // and Tag and RowHeight set before the row joins the grid; calling with no values
                // passes an empty array.
                var row = new GridRow(values) { Tag = tag, RowHeight = height };
                // Off the UI thread only the add and the callback are marshalled; Invoke waits for
                // them, so the row is in the grid when AddRow returns on either path.
                if (sgc.InvokeRequired)
                {
                    sgc.Invoke(new MethodInvoker(() =>
                    {
                        sgc.PrimaryGrid.Rows.Add(row);
                        // The callback runs after the row has been added, so it can style or read
                        // the row in place; a null callback is skipped.
                        action?.Invoke(row);
                    }));
                }
                else
                {
                    sgc.PrimaryGrid.Rows.Add(row);
                    action?.Invoke(row);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 根据分组值、列明、列值得到GridRow,更新分组其它单元格值
        /// </summary>
        /// <param name="sgc">SuperGridControl</param>
        /// <param name="group">分组值 </param>
        /// <param name="identifyColumn">标识列</param>
        /// <param name="identify">标识值</param>
        /// <param name="updateColumn">要更新的列</param>
        /// <param name="updateValue">要更新的值</param>
        /// <param name="updateRowTag">是否更新单元格Tag</param>
        /// <param name="rowTag">更新单元格Tag</param>
        public static void UpdateCellValue(SuperGridControl sgc, string group, string identifyColumn, string identify, string updateColumn, object updateValue, bool updateRowTag = false, object rowTag = null)
        {
            // Does nothing unless both the identifier and the target column are non-empty;
            // identifyColumn itself is not checked. At most one row is changed: the first match in
            // display order.
            if (!string.IsNullOrEmpty(identify) && !string.IsNullOrEmpty(updateColumn))
            {
                try
                {
                    // Captured by the Invoke delegate; because Invoke is synchronous, the flag is
                    // only read inside the loop that sets it.
                    bool isUpdated = false;
                    if (sgc.InvokeRequired)
                    {
                        sgc.Invoke(new MethodInvoker(() =>
                        {
                            for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                            {
                                var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                                if (dataGroup != null)
                                {
                                    // A null or empty group searches every top-level group;
                                    // otherwise only groups whose GroupValue text equals it, so
                                    // "A" searches just the group that prints as "A".
                                    if (string.IsNullOrEmpty(group) || (group != null && dataGroup.GroupValue.ToString() == group))
                                    {
                                        for (int j = 0; j < dataGroup.Rows.Count; j++)
                                        {
                                            // Only the group's direct children are examined. A
                                            // child that is not a GridRow, or a cell whose value
                                            // is null, raises an exception that the outer catch
                                            // swallows, ending the search with no update.
                                            var row = dataGroup.Rows[j] as GridRow;
                                            if (row.Cells[identifyColumn].Value.ToString() == identify)
                                            {
                                                row.Cells[updateColumn].Value = updateValue;
                                                if (updateRowTag)
                                                    row.Cells[updateColumn].Tag = rowTag; ;
                                                isUpdated = true;
                                                break;
                                            }
                                        }
                                        // Stops the outer loop once a row inside a group has been
                                        // updated; without this break, a later group could have a
                                        // second matching row changed too.
                                        if (isUpdated)
                                            break;
                                    }
                                }
                                else
                                {
                                    // Rows at the top level, found in an ungrouped grid, are
                                    // matched the same way, and the loop stops at the first hit.
                                    var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                    if (row != null)
                                    {
                                        if (row.Cells[identifyColumn].Value.ToString() == identify)
                                        {
                                            row.Cells[updateColumn].Value = updateValue;
                                            if (updateRowTag)
                                                row.Cells[updateColumn].Tag = rowTag; ;
                                            break;
                                        }
                                    }
                                }
                            }
                        }));
                    }
                    else
                    {
                        // Same search as the Invoke branch, run directly when already on the UI
                        // thread; a change to one branch must be mirrored in the other.
                        for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                        {
                            var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                            if (dataGroup != null)
                            {
                                if (string.IsNullOrEmpty(group) || (group != null && dataGroup.GroupValue.ToString() == group))
                                {
                                    for (int j = 0; j < dataGroup.Rows.Count; j++)
                                    {
                                        var row = dataGroup.Rows[j] as GridRow;
                                        if (row.Cells[identifyColumn].Value.ToString() == identify)
                                        {
                                            row.Cells[updateColumn].Value = updateValue;
                                            if (updateRowTag)
                                                row.Cells[updateColumn].Tag = rowTag; ;
                                            isUpdated = true;
                                            break;
                                        }
                                    }
                                    if (isUpdated)
                                        break;
                                }
                            }
                            else
                            {
                                var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                if (row != null)
                                {
                                    if (row.Cells[identifyColumn].Value.ToString() == identify)
                                    {
                                        row.Cells[updateColumn].Value = updateValue;
                                        if (updateRowTag)
                                            row.Cells[updateColumn].Tag = rowTag; ;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 根据给定行和列更新指定单元格
        /// </summary>
        /// <param name="sgc">SGC</param>
        /// <param name="row">给定行</param>
        /// <param name="updateColumn">给定列</param>
        /// <param name="updateValue">更新的值</param>
        /// <param name="updateRowTag">是否更新单元格Tag</param>
        /// <param name="rowTag">更新单元格Tag</param>
        public static void UpdateCellValue(SuperGridControl sgc, GridRow row, string updateColumn, object updateValue, bool updateRowTag = false, object rowTag = null)
        {
            // Updates a row the caller already holds, so no search is done; a null row or unknown
            // column raises an exception that is ignored, leaving the cell unchanged.
            try
            {
                // A null control is allowed: the update then runs directly on the current thread,
                // because no Invoke target exists.
                if (sgc != null && sgc.InvokeRequired)
                {
                    sgc.Invoke(new MethodInvoker(() =>
                    {
                        // As in the other overload, updateRowTag sets the Tag of the cell, not of
                        // the row.
                        row.Cells[updateColumn].Value = updateValue;
                        if (updateRowTag)
                        {
                            row.Cells[updateColumn].Tag = rowTag; 
                        }
                    }));
                }
                else
                {
                    row.Cells[updateColumn].Value = updateValue;
                    if (updateRowTag)
                        row.Cells[updateColumn].Tag = rowTag;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 根据id更新指定行的值
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="group">分组值</param>
        /// <param name="identifyColumn">标识列</param>
        /// <param name="identify">标识值</param>
        /// <param name="values">要更新的值</param>
        /// <param name="rowTag">行Tag</param>
        public static void UpdateCellValues(SuperGridControl sgc, string group, string identifyColumn, string identify, Dictionary<string, object> values, bool updateRowTag = false, object rowTag = null, int height=0)
        {
            // Uses the same single-row search as the first UpdateCellValue but writes every entry
            // of values, keyed by column name. A null or empty dictionary, or an empty identifier,
            // does nothing. For identify "17" and values {"Name": "x", "Qty": 3}, the first row
            // whose identify column reads "17" gets Name "x" and Qty 3.
            if (!string.IsNullOrEmpty(identify) && values != null && values.Count > 0)
            {
                try
                {
                    bool isUpdated = false;
                    if (sgc.InvokeRequired)
                    {
                        sgc.Invoke(new MethodInvoker(() =>
                        {
                            for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                            {
                                var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                                if (dataGroup != null)
                                {
                                    if (string.IsNullOrEmpty(group) || (group != null && dataGroup.GroupValue.ToString() == group))
                                    {
                                        for (int j = 0; j < dataGroup.Rows.Count; j++)
                                        {
                                            var row = dataGroup.Rows[j] as GridRow;
                                            if (row.Cells[identifyColumn].Value.ToString() == identify)
                                            {
                                                // A key that names no column raises an exception,
                                                // caught by the outer catch: entries already written
                                                // stay, later entries are skipped, and the Refresh
                                                // at the end does not run.
                                                foreach (var item in values)
                                                {
                                                    row.Cells[item.Key].Value = item.Value;
                                                }
                                                // Unlike UpdateCellValue, the Tag set here belongs
                                                // to the row, not to a cell.
                                                if (updateRowTag)
                                                    row.Tag = rowTag; 
                                                // The default height of 0, or any negative value,
                                                // keeps the row's current height.
                                                if(height>0)
                                                    row.RowHeight = height;
                                                isUpdated = true;
                                                break;
                                            }
                                        }
                                        if (isUpdated)
                                            break;
                                    }
                                }
                                else
                                {
                                    var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                    if (row != null)
                                    {
                                        if (row.Cells[identifyColumn].Value.ToString() == identify)
                                        {
                                            foreach (var item in values)
                                            {
                                                row.Cells[item.Key].Value = item.Value;
                                            }
                                            if (updateRowTag)
                                                row.Tag = rowTag;
                                            if (height > 0)
                                                row.RowHeight = height;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The repaint runs inside the marshalled delegate, on the UI thread,
                            // and happens even when no row matched.
                            sgc.Refresh();
                        }));
                    }
                    else
                    {
                        // Same search as the Invoke branch, run directly when already on the UI
                        // thread; keep the two branches in step.
                        for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                        {
                            var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                            if (dataGroup != null)
                            {
                                if (string.IsNullOrEmpty(group) || (group != null && dataGroup.GroupValue.ToString() == group))
                                {
                                    for (int j = 0; j < dataGroup.Rows.Count; j++)
                                    {
                                        var row = dataGroup.Rows[j] as GridRow;
                                        if (row.Cells[identifyColumn].Value.ToString() == identify)
                                        {
                                            foreach (var item in values)
                                            {
                                                row.Cells[item.Key].Value = item.Value;
                                            }
                                            if (updateRowTag)
                                                row.Tag = rowTag;
                                            if (height > 0)
                                                row.RowHeight = height;
                                            isUpdated = true;
                                            break;
                                        }
                                    }
                                    if (isUpdated)
                                        break;
                                }
                            }
                            else
                            {
                                var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                if (row != null)
                                {
                                    if (row.Cells[identifyColumn].Value.ToString() == identify)
                                    {
                                        foreach (var item in values)
                                        {
                                            row.Cells[item.Key].Value = item.Value;
                                        }
                                        if(updateRowTag)
                                            row.Tag = rowTag;
                                        if (height > 0)
                                            row.RowHeight = height;
                                        break;
                                    }
                                }
                            }
                        }
                        // Refresh runs after the loop on this path as well, matched or not.
                        sgc.Refresh();
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 更新指定行里指定列的值
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="row"></param>
        /// <param name="updateColumn"></param>
        /// <param name="updateValue"></param>
        public static void UpdateGridRow(SuperGridControl sgc, GridRow row, string updateColumn, object updateValue)
        {
            // Requires a control, a row and a non-empty column name; any of them missing makes the
            // call a no-op. The write is handed to ControlHelper.RunInvokeMethod with the control,
            // and any exception that reaches this method is ignored.
            if (sgc != null && row != null && !string.IsNullOrEmpty(updateColumn))
            {
                try
                {
                    ControlHelper.RunInvokeMethod(sgc, () => 
                    {
                        row.Cells[updateColumn].Value = updateValue;
                    });
                }
                catch { }
            }
        }
        /// <summary>
        /// 更新指定行里所有列的值
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="row"></param>
        /// <param name="values">key列名称，value值</param>
        public static void UpdateGridRow(SuperGridControl sgc, GridRow row, Dictionary<String, object> values)
        {
            // Unlike UpdateCellValues, cells are looked up by their column's name instead of
            // indexed, so a key that names no column is simply skipped and the other entries are
            // still written. No Refresh is issued here.
            if (sgc != null && row != null && values != null && values.Count > 0)
            {
                try
                {
                    ControlHelper.RunInvokeMethod(sgc, () =>
                    {
                        foreach (var item in values)
                        {
                            // A linear scan of the row's cells for each key, so the cost is
                            // columns times keys; a cell with no GridColumn never matches.
                            var cell = row.Cells.FirstOrDefault(c => c.GridColumn?.Name == item.Key);
                            if (cell != null)
                                cell.Value = item.Value;
                        }
                    });
                }
                catch { }
            }
        }

        /// <summary>
        /// 根据id删除行
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="group"></param>
        /// <param name="columnID"></param>
        /// <param name="id"></param>
        public static void DeleteRow(SuperGridControl sgc, string group, string columnID, string id)
        {
            // Removes at most one row: the first whose columnID cell text equals id, limited to
            // matching groups as in UpdateCellValue. An empty id does nothing, and exceptions end
            // the call silently.
            if (!string.IsNullOrEmpty(id))
            {
                try
                {
                    // Read only inside the synchronous loop, to stop scanning further groups after
                    // a removal.
                    bool isDeleted = false;
                    if (sgc.InvokeRequired)
                    {
                        sgc.Invoke(new MethodInvoker(() =>
                        {
                            for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                            {
                                var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                                if (dataGroup != null)
                                {
                                    if (string.IsNullOrEmpty(group) || (group != null && dataGroup.GroupValue.ToString() == group))
                                    {
                                        for (int j = 0; j < dataGroup.Rows.Count; j++)
                                        {
                                            var row = dataGroup.Rows[j] as GridRow;
                                            if (row.Cells[columnID].Value.ToString() == id)
                                            {
                                                // The loop breaks immediately after RemoveAt, so the
                                                // shifted indexes of the remaining rows are never
                                                // read.
                                                dataGroup.Rows.RemoveAt(j);
                                                isDeleted = true;
                                                break;
                                            }
                                        }
                                        if (isDeleted)
                                        {
                                            // A group left with no rows is removed from the top
                                            // level as well. For example, deleting ID "5" from
                                            // group "A" when it is that group's only row removes
                                            // the row and then group "A".
                                            if (dataGroup.Rows.Count == 0)
                                            {
                                                sgc.PrimaryGrid.Rows.RemoveAt(i);
                                            }
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                    if (row != null)
                                    {
                                        if (row.Cells[columnID].Value.ToString() == id)
                                        {
                                            // In an ungrouped grid the matching top-level row is
                                            // removed, and the loop stops at once for the same
                                            // reason.
                                            sgc.PrimaryGrid.Rows.RemoveAt(i);
                                            break;
                                        }
                                    }
                                }
                            }
                        }));
                    }
                    else
                    {
                        for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                        {
                            var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                            if (dataGroup != null)
                            {
                                if (string.IsNullOrEmpty(group) || (group != null && dataGroup.GroupValue.ToString() == group))
                                {
                                    for (int j = 0; j < dataGroup.Rows.Count; j++)
                                    {
                                        var row = dataGroup.Rows[j] as GridRow;
                                        if (row.Cells[columnID].Value.ToString() == id)
                                        {
                                            dataGroup.Rows.RemoveAt(j);
                                            isDeleted = true;
                                            break;
                                        }
                                    }
                                    if (isDeleted)
                                    {
                                        if (dataGroup.Rows.Count == 0)
                                        {
                                            sgc.PrimaryGrid.Rows.RemoveAt(i);
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                if (row != null)
                                {
                                    if (row.Cells[columnID].Value.ToString() == id)
                                    {
                                        sgc.PrimaryGrid.Rows.RemoveAt(i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The data rows of a group, through the groups nested in it when the grid is grouped on
        /// several columns, in display order.
        /// </summary>
        private static List<GridRow> GroupRows(GridGroup group)
        {
            // Recursion flattens nested groups in order: with grouping by A then B, group A=1
            // holding B=x (r1, r2) and B=y (r3) yields r1, r2, r3. Entries that are neither a
            // group nor a row are skipped.
            var rows = new List<GridRow>();
            foreach (var item in group.Rows)
            {
                if (item is GridGroup subGroup) rows.AddRange(GroupRows(subGroup));
                else if (item is GridRow row) rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// 通过指定的列获取被选中行的Id
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="columnID"></param>
        /// <returns></returns>
        public static List<string> GetCheckedRowIDs(SuperGridControl sgc, string columnID = "ID")
        {
            // Filled inside the Invoke delegate; Invoke blocks until the loop ends, so the list is
            // complete, or cut short, before it is returned.
            List<string> ids = new List<string>();
            // If a checked row's id cell is null or the column is unknown, the exception is
            // swallowed and the ids gathered up to that row are returned.
            try
            {
                if (sgc.InvokeRequired)
                {
                    sgc.Invoke(new MethodInvoker(() =>
                    {
                        for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                        {
                            var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                            if (dataGroup != null)
                            {
                                foreach (var row in GroupRows(dataGroup))
                                {
                                    // Rows inside groups at any depth, and rows at the top
                                    // level, are checked.
                                    if (row.Checked)
                                    {
                                        // Ids are kept in display order and duplicates are not
                                        // removed.
                                        ids.Add(row.Cells[columnID].Value.ToString());
                                    }
                                }
                            }
                            else
                            {
                                var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                if (row != null)
                                {
                                    if (row.Checked)
                                    {
                                        ids.Add(row.Cells[columnID].Value.ToString());
                                    }
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same collection as the Invoke branch, run directly on the UI thread.
                    for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                    {
                        var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                        if (dataGroup != null)
                        {
                            foreach (var row in GroupRows(dataGroup))
                            {
                                if (row.Checked)
                                {
                                    ids.Add(row.Cells[columnID].Value.ToString());
                                }
                            }
                        }
                        else
                        {
                            var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                            if (row != null)
                            {
                                if (row.Checked)
                                {
                                    ids.Add(row.Cells[columnID].Value.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return ids;
        }
        /// <summary>
        /// 通过指定的列获取所有行的Id
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="columnID"></param>
        /// <returns></returns>
        public static List<string> GetAllRowIDs(SuperGridControl sgc, string columnID = "ID")
        {
            // Collects the id of every data row at any group depth, checked or not, in display
            // order; an exception on any row returns only the ids read before it.
            List<string> ids = new List<string>();
            try
            {
                if (sgc.InvokeRequired)
                {
                    sgc.Invoke(new MethodInvoker(() =>
                    {
                        for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                        {
                            var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                            if (dataGroup != null)
                            {
                                foreach (var row in GroupRows(dataGroup))
                                {
                                    ids.Add(row.Cells[columnID].Value.ToString());
                                }
                            }
                            else
                            {
                                var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                if (row != null)
                                {
                                    ids.Add(row.Cells[columnID].Value.ToString());
                                }
                            }
                        }
                    }));
                }
                else
                {
                    for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                    {
                        var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                        if (dataGroup != null)
                        {
                            foreach (var row in GroupRows(dataGroup))
                            {
                                ids.Add(row.Cells[columnID].Value.ToString());
                            }
                        }
                        else
                        {
                            var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                            if (row != null)
                            {
                                ids.Add(row.Cells[columnID].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return ids;
        }
        /// <summary>
        /// 获取被选中行的Tag
        /// </summary>
        /// <param name="sgc"></param>
        /// <returns></returns>
        public static List<T> GetCheckedRowTag<T>(SuperGridControl sgc)
        {
            // Only rows that are checked and have a non-null Tag contribute. The list is filled
            // inside the synchronous Invoke when off the UI thread.
            List<T> tags = new List<T>();
            try
            {
                if (sgc.InvokeRequired)
                {
                    sgc.Invoke(new MethodInvoker(() =>
                    {
                        for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                        {
                            var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                            if (dataGroup != null)
                            {
                                foreach (var row in GroupRows(dataGroup))
                                {
                                    if (row.Checked && row.Tag != null)
                                    {
                                        // A failed cast skips just that row, so other rows are
                                        // still collected. Casting a boxed value needs the exact
                                        // type: a Tag holding a boxed int read with T = long is
                                        // skipped.
                                        try
                                        {
                                            tags.Add((T)row.Tag);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                if (row != null)
                                {
                                    if (row.Checked && row.Tag != null)
                                    {
                                        try
                                        {
                                            tags.Add((T)row.Tag);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same collection as the Invoke branch, run directly on the UI thread.
                    for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                    {
                        var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                        if (dataGroup != null)
                        {
                            foreach (var row in GroupRows(dataGroup))
                            {
                                if (row.Checked && row.Tag != null)
                                {
                                    try
                                    {
                                        tags.Add((T)row.Tag);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                            if (row != null)
                            {
                                if (row.Checked && row.Tag != null)
                                {
                                    try
                                    {
                                        tags.Add((T)row.Tag);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return tags;
        }
        /// <summary>
        /// 全选/取消全选
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="isChecked"></param>
        public static void SetGridRowCheckedStatus(SuperGridControl sgc, bool isChecked)
        {
            // Sets Checked on every data row at any group depth; the group rows themselves are not
            // changed. An exception stops the loop, leaving earlier rows changed and later ones
            // not.
            try
            {
                if (sgc.InvokeRequired)
                {
                    sgc.Invoke(new MethodInvoker(() =>
                    {
                        for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                        {
                            var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                            if (dataGroup != null)
                            {
                                foreach (var row in GroupRows(dataGroup))
                                {
                                    // Rows inside groups at any depth are set.
                                    row.Checked = isChecked;
                                }
                            }
                            else
                            {
                                var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                if (row != null)
                                {
                                    row.Checked = isChecked;
                                }
                            }
                        }
                    }));
                }
                else
                {
                    // Same loop as the Invoke branch, run directly on the UI thread.
                    for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                    {
                        var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                        if (dataGroup != null)
                        {
                            foreach (var row in GroupRows(dataGroup))
                            {
                                row.Checked = isChecked;
                            }
                        }
                        else
                        {
                            var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                            if (row != null)
                            {
                                row.Checked = isChecked;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 根据标识查找行
        /// </summary>
        /// <param name="sgc"></param>
        /// <param name="group"></param>
        /// <param name="identifyColumn"></param>
        /// <param name="identify"></param>
        /// <returns></returns>

        public static GridRow FindGridRow(SuperGridControl sgc,string group,string identifyColumn, string identify)
        {
            // Returns the first row whose identifyColumn cell text equals identify, limited to
            // matching groups as in UpdateCellValue, or null for an empty identifier, no match or
            // any exception. The result is the live row in the grid, not a copy of its values.
            if (!string.IsNullOrEmpty(identify))
            {
                try
                {
                    if (sgc.InvokeRequired)
                    {
                        // The result and stop flag are captured by the delegate; Invoke is
                        // synchronous, so gridRow holds the match by the time it is returned
                        // below.
                        bool isFound = false;
                        GridRow gridRow = null;
                        sgc.Invoke(new MethodInvoker(() =>
                        {
                            for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                            {
                                var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                                if (dataGroup != null)
                                {
                                    if (string.IsNullOrEmpty(group) || (group != null && dataGroup.GroupValue.ToString() == group))
                                    {
                                        // Only the direct children of each group are compared, as
                                        // in the update and delete methods.
                                        for (int j = 0; j < dataGroup.Rows.Count; j++)
                                        {
                                            var row = dataGroup.Rows[j] as GridRow;
                                            if (row.Cells[identifyColumn].Value.ToString() == identify)
                                            {
                                                gridRow = row;
                                                isFound = true;
                                                break;
                                            }
                                        }
                                        if (isFound)
                                            break;
                                    }
                                }
                                else
                                {
                                    var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                    if (row != null)
                                    {
                                        if (row.Cells[identifyColumn].Value.ToString() == identify)
                                        {
                                            gridRow = row;
                                            break;
                                        }
                                    }
                                }
                            }
                        }));
                        return gridRow;
                    }
                    else
                    {
                        // On the UI thread, the same search returns straight from the loop on the
                        // first match.
                        for (int i = 0; i < sgc.PrimaryGrid.Rows.Count; i++)
                        {
                            var dataGroup = sgc.PrimaryGrid.Rows[i] as GridGroup;
                            if (dataGroup != null)
                            {
                                if (string.IsNullOrEmpty(group) || (group != null && dataGroup.GroupValue.ToString() == group))
                                {
                                    for (int j = 0; j < dataGroup.Rows.Count; j++)
                                    {
                                        var row = dataGroup.Rows[j] as GridRow;
                                        if (row.Cells[identifyColumn].Value.ToString() == identify)
                                        {
                                            return row;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var row = sgc.PrimaryGrid.Rows[i] as GridRow;
                                if (row != null)
                                {
                                    if (row.Cells[identifyColumn].Value.ToString() == identify)
                                    {
                                        return row;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // Reached for an empty identifier, a failed search on the UI thread or an exception on
            // either path.
            return null;
        }


        /// <summary>
        /// 公共样式
        /// </summary>
        /// <param name="sgc"></param>

        public static void ChangeStyles(SuperGridControl sgc)
        {
            // Writes to the control's default styles, which are separate from the panel styles
            // that InitSGC sets. Cells get 5 units of padding on the left and right; top and
            // bottom keep the Padding default.
            sgc.DefaultVisualStyles.CellStyles.Default.Padding = new DevComponents.DotNetBar.SuperGrid.Style.Padding()
            {
                Left = 5,
                Right = 5
            };
            // Group headers use a fixed 9-point bold font in navy text, measured in points.
            sgc.DefaultVisualStyles.GroupHeaderStyles.Default.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sgc.DefaultVisualStyles.GroupHeaderStyles.Default.TextColor = System.Drawing.Color.Navy;
            //自动换行
            sgc.DefaultVisualStyles.CellStyles.Default.AllowWrap = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            // Cell text uses the same 9-point font in regular weight, and column headers are
            // centered both ways.
            sgc.DefaultVisualStyles.CellStyles.Default.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sgc.DefaultVisualStyles.ColumnHeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;


            // A new Background object replaces the old one, so any other settings on the previous
            // selected background are dropped, not merged.
            sgc.DefaultVisualStyles.CellStyles.Selected.Background = new DevComponents.DotNetBar.SuperGrid.Style.Background()
            {
                Color1 = System.Drawing.Color.FromArgb(245, 245, 245)
            };
            // Selected cells, hovered or not, keep black text on a light gray background.
            sgc.DefaultVisualStyles.CellStyles.Selected.TextColor = System.Drawing.Color.Black;

            sgc.DefaultVisualStyles.CellStyles.SelectedMouseOver.Background = new DevComponents.DotNetBar.SuperGrid.Style.Background()
            {
                Color1 = System.Drawing.Color.FromArgb(235, 235, 235)
            };
            sgc.DefaultVisualStyles.CellStyles.SelectedMouseOver.TextColor = System.Drawing.Color.Black;

            // Plain hovered cells get the same light gray as hovered selected cells, so hovering
            // looks the same whether or not the cell is selected.
            sgc.DefaultVisualStyles.CellStyles.MouseOver.Background = new DevComponents.DotNetBar.SuperGrid.Style.Background()
            {
                Color1 = System.Drawing.Color.FromArgb(235, 235, 235)
            };

            // Hovering a selected row uses the style of the base visual styles for selected rows,
            // so hover adds no extra row highlight on a selection.
            sgc.DefaultVisualStyles.RowStyles.SelectedMouseOver = sgc.BaseVisualStyles.RowStyles.Selected;
        }
    }
}

/*
 * Tests the DotNetBar helper classes: SuperGrid grouping, row lookup, update, delete and checking;
 * AdvTree check propagation and reading; selection in combo boxes, item panels and list boxes;
 * cross-thread invoke; and toasts. Grid and Tree build small fixtures, and Groups and AllRows
 * flatten a grid for asserts. Many expectations turn on mixed value types: IDs are stored as ints
 * but looked up and returned as strings, and tags of the wrong type are dropped. The assembly
 * attribute turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ControlLibDNB.Tests
{
    public class HelperTests
    {
        // A grid with the columns ID, Team and Name, grouped on groupColumn (none when null), each
        // row tagged with its first value.
        static SuperGridControl Grid(string groupColumn, params object[][] rows)
        {
            var sgc = new SuperGridControl();
            foreach (var name in new[] { "ID", "Team", "Name" })
                sgc.PrimaryGrid.Columns.Add(SuperGridControlHelper.CreateGridColumn(null, name, name));
            // Grouping is set up before any row is added, so AddRow places each row under its
            // group, as the first test checks.
            SuperGridControlHelper.InitSGC(sgc, groupColumn, true);
            foreach (var row in rows) SuperGridControlHelper.AddRow(sgc, row[0], null, 0, row);
            return sgc;
        }

        /// <summary>
        /// Renders each top-level group as "value:ids"; Cast&lt;GridGroup&gt; would throw on an
        /// ungrouped grid, so it is used only on grouped ones.
        /// </summary>
        static string Groups(SuperGridControl sgc) =>
            string.Join(" ", sgc.PrimaryGrid.Rows.Cast<GridGroup>().Select(g => g.GroupValue + ":" + string.Join(",", g.Rows.Cast<GridRow>().Select(r => r.Cells["ID"].Value))));

        [Fact]
        public void AddRow_GroupedGrid_PutsRowsInTheirGroupAndFindGridRowMatchesGroupAndId()
        {
            var sgc = Grid("Team", new object[] { 1, "Red", "a" }, new object[] { 2, "Blue", "b" }, new object[] { 1, "Blue", "c" });

            // Groups appear in order of first row (Red, then Blue), and rows keep their order
            // inside a group.
            Assert.Equal("Red:1 Blue:2,1", Groups(sgc));
            // The column being grouped on is hidden.
            Assert.False(sgc.PrimaryGrid.Columns["Team"].Visible);
            // Row IDs are ints but are looked up by the string "1".
            Assert.Equal("c", SuperGridControlHelper.FindGridRow(sgc, "Blue", "ID", "1").Cells["Name"].Value);
            // A null group searches every group and finds the first match, "a" under Red.
            Assert.Equal("a", SuperGridControlHelper.FindGridRow(sgc, null, "ID", "1").Cells["Name"].Value);
            Assert.Null(SuperGridControlHelper.FindGridRow(sgc, "Green", "ID", "1"));
        }

        [Fact]
        public void UpdateCellValue_ChangesOnlyTheFirstMatchInTheNamedGroup()
        {
            var sgc = Grid("Team", new object[] { 1, "Red", "a" }, new object[] { 1, "Blue", "b" }, new object[] { 1, "Blue", "c" });

            // Only the first ID 1 under Blue changes ("b" becomes "x"); "c" and the Red row keep
            // their values.
            SuperGridControlHelper.UpdateCellValue(sgc, "Blue", "ID", "1", "Name", "x", true, "tag");

            Assert.Equal(new object[] { "a", "x", "c" }, AllRows(sgc).Select(r => r.Cells["Name"].Value));
            Assert.Equal("tag", SuperGridControlHelper.FindGridRow(sgc, "Blue", "ID", "1").Cells["Name"].Tag);

            // A null group takes the first match overall, the Red row, which gets the new name,
            // the row tag "row" and a row height of 40.
            SuperGridControlHelper.UpdateCellValues(sgc, null, "ID", "1", new Dictionary<string, object> { { "Name", "y" } }, true, "row", 40);
            var first = AllRows(sgc).First();
            Assert.Equal(new object[] { "y", "row", 40 }, new[] { first.Cells["Name"].Value, first.Tag, first.RowHeight });
        }

        [Fact]
        public void UpdateGridRow_SetsTheNamedCellsAndSkipsUnknownNames()
        {
            var sgc = Grid(null, new object[] { 1, "Red", "a" });
            var row = AllRows(sgc).Single();

            // "Size" is not a column, so it is skipped without error.
            SuperGridControlHelper.UpdateGridRow(sgc, row, new Dictionary<string, object> { { "Name", "b" }, { "Size", 3 } });
            SuperGridControlHelper.UpdateGridRow(sgc, row, "Team", "Blue");

            Assert.Equal(new object[] { 1, "Blue", "b" }, row.Cells.Select(c => c.Value));
        }

        /// <summary>
        /// Flattens only one level of groups.
        /// </summary>
        static IEnumerable<GridRow> AllRows(SuperGridControl sgc) =>
            sgc.PrimaryGrid.Rows.SelectMany(e => e is GridGroup g ? g.Rows.Cast<GridRow>() : new[] { (GridRow)e });

        [Fact]
        public void DeleteRow_RemovesTheRowOfItsGroupAndTheGroupOnceEmpty()
        {
            var sgc = Grid("Team", new object[] { 1, "Red", "a" }, new object[] { 2, "Blue", "b" }, new object[] { 3, "Blue", "c" });

            // ID 3 is under Blue, not Red, so nothing is deleted.
            SuperGridControlHelper.DeleteRow(sgc, "Red", "ID", "3");
            Assert.Equal("Red:1 Blue:2,3", Groups(sgc));
            SuperGridControlHelper.DeleteRow(sgc, "Blue", "ID", "2");
            SuperGridControlHelper.DeleteRow(sgc, null, "ID", "1");
            // Removing Red's only row also removes the Red group, and a null group finds ID 1 in
            // any group.
            Assert.Equal("Blue:3", Groups(sgc));

            var flat = Grid(null, new object[] { 1, "Red", "a" }, new object[] { 2, "Blue", "b" });
            SuperGridControlHelper.DeleteRow(flat, null, "ID", "1");
            // IDs come back as strings.
            Assert.Equal(new[] { "2" }, SuperGridControlHelper.GetAllRowIDs(flat));
        }

        [Fact]
        public void CheckedRows_GiveTheirIdsAndTheTagsOfTheAskedType()
        {
            var sgc = Grid("Team", new object[] { 1, "Red", "a" }, new object[] { 2, "Blue", "b" }, new object[] { 3, "Blue", "c" });
            var rows = AllRows(sgc).ToList();
            rows[0].Checked = rows[2].Checked = true;
            // The third row's tag becomes a string, so only row 1 still has an int tag.
            rows[2].Tag = "three";

            Assert.Equal(new[] { "1", "3" }, SuperGridControlHelper.GetCheckedRowIDs(sgc));
            // Row 3's string tag is dropped when ints are asked for.
            Assert.Equal(new[] { 1 }, SuperGridControlHelper.GetCheckedRowTag<int>(sgc));

            SuperGridControlHelper.SetGridRowCheckedStatus(sgc, true);
            Assert.Equal(new[] { "1", "2", "3" }, SuperGridControlHelper.GetCheckedRowIDs(sgc));

            // Grouped on two columns, the rows sit in groups inside groups.
            SuperGridControlHelper.InitSGC(sgc, new[] { "Team", "Name" }, true);
            // After regrouping on two columns, check states survive and the helpers reach rows
            // nested two levels down.
            Assert.Equal(new[] { "1", "2", "3" }, SuperGridControlHelper.GetCheckedRowIDs(sgc));
            // Row 3's tag is still the string "three", so only 1 and 2 come back.
            Assert.Equal(new[] { 1, 2 }, SuperGridControlHelper.GetCheckedRowTag<int>(sgc));
            SuperGridControlHelper.SetGridRowCheckedStatus(sgc, false);
            Assert.Empty(SuperGridControlHelper.GetCheckedRowIDs(sgc));
            Assert.Equal(new[] { "1", "2", "3" }, SuperGridControlHelper.GetAllRowIDs(sgc));
        }

        [Fact]
        public void InitSGC_GroupsOnTheGivenColumnsInGridColumnOrder()
        {
            var sgc = Grid(null, new object[] { 1, "Red", "a" }, new object[] { 2, "Red", "b" });
            // The columns are given as Name, Team but grouped in grid order, Team then Name: one
            // outer Red group holding groups "a" and "b".
            SuperGridControlHelper.InitSGC(sgc, new[] { "Name", "Team" });

            var outer = (GridGroup)sgc.PrimaryGrid.Rows.Single();
            Assert.Equal("Red", outer.GroupValue);
            Assert.Equal(new object[] { "a", "b" }, outer.Rows.Cast<GridGroup>().Select(g => g.GroupValue));
            // Without the flag the grid shows no checkboxes.
            Assert.False(sgc.PrimaryGrid.CheckBoxes);
        }

        // Root { A { A1, A2 }, B }.
        static AdvTree Tree()
        {
            var tree = new AdvTree();
            var root = new Node("Root") { Tag = 0 };
            var a = new Node("A") { Tag = 1 };
            a.Nodes.Add(new Node("A1") { Tag = 11 });
            // A2's tag is a string, so int tag reads skip it.
            a.Nodes.Add(new Node("A2") { Tag = "x" });
            root.Nodes.Add(a);
            root.Nodes.Add(new Node("B") { Tag = 2 });
            tree.Nodes.Add(root);
            return tree;
        }

        [Fact]
        public void UpdateParentNode_ChecksEachAncestorOnlyWhenAllItsChildrenAre()
        {
            var tree = Tree();
            var root = tree.Nodes[0];
            var a = root.Nodes[0];
            a.Nodes[0].Checked = a.Nodes[1].Checked = true;
            AdvTreeHelper.UpdateParentNode(a.Nodes[1]);
            // Both of A's children are checked, so A becomes checked; root stays unchecked because
            // B is not.
            Assert.True(a.Checked);
            Assert.False(root.Checked);

            root.Nodes[1].Checked = true;
            AdvTreeHelper.UpdateParentNode(root.Nodes[1]);
            Assert.True(root.Checked);

            a.Nodes[0].Checked = false;
            // Unchecking one child is expected to uncheck A, and root with it.
            AdvTreeHelper.UpdateParentNode(a.Nodes[0]);
            Assert.False(a.Checked);
            Assert.False(root.Checked);
        }

        [Fact]
        public void SelectChildNode_SkipsDisabledSubtreesAndStopsAtTheLevel()
        {
            var tree = Tree();
            var root = tree.Nodes[0];
            // With level 0, A and B at level 1 are checked but A1 and A2 at level 2 are not.
            AdvTreeHelper.SelectChildNode(root, true, 0);
            Assert.Equal(new[] { "A", "B" }, AdvTreeHelper.GetCheckedNodeText(tree, 1));
            Assert.Empty(AdvTreeHelper.GetCheckedNodeText(tree, 2));

            root.Nodes[0].Enabled = false;
            // A is disabled, so its check is kept while B is unchecked.
            AdvTreeHelper.SetNodeChecked(tree, false, true);
            Assert.Equal(new[] { "A" }, AdvTreeHelper.GetCheckedNodeText(tree, 1));
        }

        [Fact]
        public void GetCheckedNodeTag_ReadsOneLevelAndDropsTagsOfOtherTypes()
        {
            var tree = Tree();
            // Without a level, the checks go down to A1 and A2.
            AdvTreeHelper.SelectChildNode(tree.Nodes[0], true);

            // Level 2 holds A1 (tag 11) and A2 (tag "x"); only the int is returned.
            Assert.Equal(new[] { 11 }, AdvTreeHelper.GetCheckedNodeTag<int>(tree, 2));
            Assert.Equal(new[] { 0 }, AdvTreeHelper.GetCheckedNodeTag<int>(tree, 0, false));
        }

        [Fact]
        public void ComboBoxEx_SelectsByTextOrTagOrFirst()
        {
            var combo = new ComboBoxEx();
            combo.Items.Add(ComboBoxExHelper.NewItem("One", 1));
            combo.Items.Add(ComboBoxExHelper.NewItem("Two", 2));

            // The text match "Two" wins over the tag "1".
            ComboBoxExHelper.SetItemSelected(combo, "Two", "1");
            Assert.Equal(2, ComboBoxExHelper.GetSelectedItemTag<int>(combo));
            ComboBoxExHelper.SetItemSelected(combo, tag: "1");
            Assert.Equal("One", ComboBoxExHelper.GetSelectedItemText(combo));
            // An unknown text falls back to the first item.
            ComboBoxExHelper.SetItemSelected(combo, "Three");
            Assert.Equal("One", ComboBoxExHelper.GetSelectedItemText(combo));
            // The tag 1 is an int, not a long, so the default 0 comes back.
            Assert.Equal(0L, ComboBoxExHelper.GetSelectedItemTag<long>(combo));

            combo.SelectedIndex = -1;
            combo.Text = "typed";
            // With no item selected, the typed text is returned.
            Assert.Equal("typed", ComboBoxExHelper.GetSelectedItemText(combo));
            Assert.False(ComboBoxExHelper.IsNullItemOrEmptyText(combo));
        }

        [Fact]
        public void ItemPanel_SelectsByTextOrTagElseTheFirstItem()
        {
            var panel = new ItemPanel();
            foreach (var i in new[] { 1, 2, 3 }) panel.Items.Add(ItemPanelHelper.NewItem("Item" + i, i, "g"));

            ItemPanelHelper.SetItemSelected(panel, tag: "3");
            Assert.Equal(3, ItemPanelHelper.GetSelectedItemTag<int>(panel));
            // The text match wins over the tag, as with the combo box.
            ItemPanelHelper.SetItemSelected(panel, "Item2", "3");
            Assert.Equal(2, ItemPanelHelper.GetSelectedItemTag<int>(panel));
            ItemPanelHelper.SetItemSelected(panel, "none");
            // An unknown text selects the first item.
            Assert.Equal(1, ItemPanelHelper.GetSelectedItemTag<int>(panel));
        }

        [Fact]
        public void ItemPanel_ChecksCheckBoxItemsByTextElseByTag()
        {
            var panel = new ItemPanel();
            foreach (var i in new[] { 1, 2, 3 }) panel.Items.Add(ItemPanelHelper.NewCheckBoxItem("Item" + i, i));

            // When a text list is given the tag list is not used, so only Item3 is checked.
            ItemPanelHelper.SetItemsChecked(panel, new List<string> { "Item3" }, new List<string> { "1" });
            Assert.Equal(new[] { 3 }, ItemPanelHelper.GetCheckedItemTag<int>(panel));
            ItemPanelHelper.SetItemsChecked(panel, tagList: new List<string> { "1" });
            // The tag list checks Item1 and leaves Item3 checked.
            Assert.Equal(new[] { 1, 3 }, ItemPanelHelper.GetCheckedItemTag<int>(panel));
        }

        [Fact]
        public void ListBoxAdv_SelectionByTagOrTextReplacesTheChecks()
        {
            var list = new ListBoxAdv();
            list.Items.Add(ListBoxAdvHelper.NewItem("One", 1, true));
            list.Items.Add(ListBoxAdvHelper.NewItem("Two", 2, false));
            list.Items.Add(ListBoxAdvHelper.NewItem("Another two", 2, false));

            // Both items tagged 2 are selected, and One's starting check is cleared.
            ListBoxAdvHelper.SetItemSelectedByTag(list, new List<int> { 2 });
            Assert.Equal(new[] { "Two", "Another two" }, ListBoxAdvHelper.GetTextOfSelectedItems(list));
            // The two selected items share tag 2, and only one entry comes back, holding the text
            // "Two".
            Assert.Equal("Two", ListBoxAdvHelper.GetTagAndTextOfSelectedItems<int>(list).Single().Value);

            ListBoxAdvHelper.SetItemSelectedByText(list, new List<string> { "One" });
            Assert.Equal(new[] { 1 }, ListBoxAdvHelper.GetTagOfSelectedItems<int>(list));
        }

        static void Pump(Func<bool> done)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void WorkerThreadCalls_RunOnTheControlsThread()
        {
            using (var form = new Form())
            {
                var box = new RichTextBoxEx();
                form.Controls.Add(box);
                form.Show();
                // failed starts at -1, so 0 shows the helper's default return rather than an unset
                // value.
                int uiThread = Thread.CurrentThread.ManagedThreadId, ranOn = 0, failed = -1;
                var worker = new Thread(() =>
                {
                    // The function is expected to run on the form's UI thread and hand its result
                    // back to the worker.
                    ranOn = ControlHelper.RunInvokeMethod(form, c => Thread.CurrentThread.ManagedThreadId);
                    // The exception is expected not to reach the worker; default(int) comes back
                    // instead.
                    failed = ControlHelper.RunInvokeMethod<int>(form, c => throw new InvalidOperationException());
                    RichTextBoxExHelper.AddText(box, "first", addTime: false);
                    RichTextBoxExHelper.AddText(box, "second", false, false);
                });
                worker.Start();
                Pump(() => !worker.IsAlive);

                Assert.Equal(uiThread, ranOn);
                Assert.Equal(0, failed);
                // The expected text has a break after "first" but none after "second"; removing
                // "\r" makes the line endings the same on every platform.
                Assert.Equal("first\nsecond", box.Text.Replace("\r", ""));
            }
        }

        [Fact]
        public void ToastWithColour_ShowsOverTheParentAndRestoresTheSharedColour()
        {
            using (var form = new Form())
            {
                form.Show();
                // ToastForeColor is static and shared, so a toast shown with its own colour must
                // put it back.
                var before = ToastNotification.ToastForeColor;
                ToastNotificationHelper.Show(form, "saved", Color.Red, 100);
                // An empty message is expected to show no toast, which leaves a single label.
                ToastNotificationHelper.Show(form, "", Color.Red, 100);

                var toast = form.Controls.OfType<Label>().Single();
                Assert.Equal(new object[] { "saved", Color.Red }, new object[] { toast.Text, toast.ForeColor });
                Assert.Equal(before, ToastNotification.ToastForeColor);
            }
        }
    }
}

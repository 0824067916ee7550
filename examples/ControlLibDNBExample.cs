/*
 * Builds a window of DotNetBar controls around 48 generated records and scripts every control once
 * the form is shown. Each step is logged to the console and to a rich text box. UcPagesV2 is
 * handed the load callback, which filters the records, tells the bar the page count and refills
 * the grid with one page. After a scripted run of filter, page and grouping changes, single rows
 * are renamed, deleted and checked through SuperGridControlHelper. The UCPages bar, tree, combo
 * box, item panel and list box are then filled and read back by text and by tag. A timer closes
 * the form after the given seconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ControlLibDNB;
using ControlLibDNB.Model;
using ControlLibDNB.UControls;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

namespace Examples
{
    // ControlLibDNB: a UcPagesV2 bar pages, filters and groups 48 records into a SuperGrid; rows are
    // then updated, deleted and checked through SuperGridControlHelper. A UCPages bar, a tree, a
    // combo box, an item panel, a list box, a toast and a desktop alert follow. Optional argument:
    // seconds before the window closes (default 8).
    public static class ControlLibDNBExample
    {
        public static void Run(string[] args)
        {
            // int.Parse throws on an argument that isn't a number.
            int seconds = args.Length > 0 ? int.Parse(args[0]) : 8;
            string[] teams = { "Red", "Green", "Blue" };
            // The team comes from i % 3, so record 1 is Green, 2 is Blue and 3 is Red, which gives
            // 16 records per team. Even ids are bound and odd ids unbound, 24 of each.
            var data = Enumerable.Range(1, 48).Select(i => new { Id = i, Name = "Item " + i, Team = teams[i % 3], State = i % 2 == 0 ? "bound" : "unbound" }).ToList();

            var form = new Form { Text = "ControlLibDNB example", ClientSize = new Size(1210, 700) };
            var pagesV2 = new UcPagesV2 { Dock = DockStyle.Top };
            var pages = new UCPages { Dock = DockStyle.Top };
            var sgc = new SuperGridControl { Location = new Point(5, 60), Size = new Size(600, 420) };
            var tree = new AdvTree { Location = new Point(615, 60), Size = new Size(190, 220), CheckBoxes = true };
            var combo = new ComboBoxEx { Location = new Point(615, 290), Width = 190, DisplayMember = "Text", DropDownStyle = ComboBoxStyle.DropDownList };
            var itemPanel = new ItemPanel { Location = new Point(815, 60), Size = new Size(180, 100) };
            var listBox = new ListBoxAdv { Location = new Point(1005, 60), Size = new Size(180, 100) };
            var log = new RichTextBoxEx { Location = new Point(5, 490), Size = new Size(1200, 205) };
            // Both bars dock to the top. WinForms docks the controls at the end of the collection
            // first, so pagesV2 takes the top edge and pages sits below it.
            form.Controls.AddRange(new Control[] { sgc, tree, combo, itemPanel, listBox, log, pages, pagesV2 });

            Action<string> say = text =>
            {
                Console.WriteLine(text);
                RichTextBoxExHelper.AddText(log, text, addTime: false);
            };

            foreach (var name in new[] { "ID", "Name", "Team", "State" })
                sgc.PrimaryGrid.Columns.Add(SuperGridControlHelper.CreateGridColumn(null, name, name, name == "Name" ? 200 : 110));
            SuperGridControlHelper.ChangeStyles(sgc);

            // The load callback filters the records, reports the pages back and shows the page.
            Action<UcPageFilterInfo> load = f =>
            {
                say($"UcPagesV2 load: groupBy '{f.GroupBy}', team '{f.ListFilter1}', state '{f.ListFilter2}', keyword '{f.KeywordFilter}', page {f.PageIndex}, {f.PageSize} a page");
                // An empty ListFilter1 or ListFilter2 lets every team or state through. The
                // keyword is matched with Contains, so an empty keyword keeps every row, and "1"
                // keeps 14 records: Item 1, Items 10 to 19, and Items 21, 31 and 41.
                var rows = data.Where(d => (f.ListFilter1 == "" || d.Team == f.ListFilter1) && (f.ListFilter2 == "" || d.State == f.ListFilter2) && d.Name.Contains(f.KeywordFilter)).ToList();
                // max is the page count rounded up, with a floor of 1, and the requested page is
                // clamped to it. For example, 48 rows at 10 a page give (48 + 9) / 10 = 5 pages,
                // and 0 rows still give 1.
                int max = Math.Max(1, (rows.Count + f.PageSize - 1) / f.PageSize), page = Math.Min(f.PageIndex, max);
                pagesV2.SetCurrentAndMaxPage(page, max, rows.Count);
                // The grid is emptied and every column made visible again before InitSGC gets this
                // load's GroupBy, so nothing from the previous load stays in the grid.
                sgc.PrimaryGrid.Rows.Clear();
                sgc.PrimaryGrid.SetGroup();
                foreach (GridColumn c in sgc.PrimaryGrid.Columns) c.Visible = true;
                SuperGridControlHelper.InitSGC(sgc, f.GroupBy, true);
                // Page p covers rows (p - 1) * PageSize onward. On page 5 at 10 a page,
                // Skip(40).Take(10) yields the last 8 of 48. d.Id is passed ahead of the cell
                // values and again as the ID cell.
                foreach (var d in rows.Skip((page - 1) * f.PageSize).Take(f.PageSize))
                    SuperGridControlHelper.AddRow(sgc, d.Id, null, 0, d.Id, d.Name, d.Team, d.State);
            };

            form.Shown += (s, e) =>
            {
                // CheckAllAction passes the select-all state on to the grid's row check boxes. The
                // group-by source maps each display text to a column name.
                pagesV2.Init(new UcPageInitInfo
                {
                    SelectAllFilter = { Enable = true, CheckAllAction = on => SuperGridControlHelper.SetGridRowCheckedStatus(sgc, on) },
                    GroupByFilter = { Enable = true, Text = "Group", DefaultItem = "None", GroupBySource = new Dictionary<string, string> { { "Team", "Team" }, { "State", "State" } } },
                    ListFilter1 = { Enable = true, Text = "Team", DefaultItem = "All teams", OtherItems = teams.ToList() },
                    ListFilter2 = { Enable = true, Text = "State", DefaultItem = "All", OtherItems = new List<string> { "bound", "unbound" } },
                    KeywordFilter = { Enable = true, Text = "Keyword", WaterText = ",name" },
                }, true, 10, true, load);
                // Drives the bar through its own controls: both list filters are set, a keyword is
                // typed and cleared, the filters are reset, the bar pages forward and then to the
                // end, the grouping changes twice, and the page size changes.
                pagesV2.cbbListFilter1.SelectedIndex = 1;
                pagesV2.cbbListFilter2.SelectedIndex = 1;
                pagesV2.txtSearchValue.Text = "1";
                pagesV2.txtSearchValue.Text = "";
                pagesV2.cbbListFilter1.SelectedIndex = 0;
                pagesV2.cbbListFilter2.SelectedIndex = 0;
                pagesV2.btnNextPage.PerformClick();
                pagesV2.btnLastPage.PerformClick();
                pagesV2.cbbGroupBy.SelectedIndex = 2;
                pagesV2.cbbGroupBy.SelectedIndex = 1;
                pagesV2.cbbPageSize.SelectedIndex = 1;

                // Lists the top-level group rows with the row count of each. When the grid isn't
                // grouped, nothing follows the colon.
                say("groups: " + string.Join(", ", sgc.PrimaryGrid.Rows.OfType<GridGroup>().Select(g => g.GroupValue + " " + g.Rows.Count)));
                // The team passed ahead of each ID matches that record's team from i % 3: 3 is
                // Red, 1 is Green, and 2 and 5 are Blue.
                SuperGridControlHelper.UpdateCellValue(sgc, "Red", "ID", "3", "Name", "Item 3 (renamed)");
                say("row 3 is now " + SuperGridControlHelper.FindGridRow(sgc, "Red", "ID", "3").Cells["Name"].Value);
                SuperGridControlHelper.DeleteRow(sgc, "Green", "ID", "1");
                // Here the row is looked up with null in place of a team, and a null result prints
                // as gone.
                say("row 1 after delete: " + (SuperGridControlHelper.FindGridRow(sgc, null, "ID", "1") == null ? "gone" : "still there"));
                SuperGridControlHelper.FindGridRow(sgc, "Blue", "ID", "2").Checked = true;
                SuperGridControlHelper.FindGridRow(sgc, "Blue", "ID", "5").Checked = true;
                // Prints the IDs and the int tags of the checked rows. Rows 2 and 5 are checked
                // just above.
                say("checked IDs: " + string.Join(", ", SuperGridControlHelper.GetCheckedRowIDs(sgc)) + "; tags: " + string.Join(", ", SuperGridControlHelper.GetCheckedRowTag<int>(sgc)));

                // UCPages takes its options as positional arguments. Its load callback gets
                // groupBy, group, status, keyword and page separately, and it always reports 3
                // pages.
                pages.Init(true, on => say("UCPages select all: " + on),
                    new List<OperateItem> { new OperateItem { Name = "Export", Action = () => say("export") }, new OperateItem { Name = "Delete", Action = () => say("delete") } },
                    true, new Dictionary<string, string> { { "Team", "Team" } }, true, teams.ToList(), true, null, true, "name", true, true,
                    (groupBy, group, status, keyword, page) =>
                    {
                        say($"UCPages load: groupBy '{groupBy}', group '{group}', status '{status}', keyword '{keyword}', page {page}");
                        pages.SetCurrentAndMaxPage(page, 3);
                    });
                pages.cbbStatus.SelectedIndex = 1;
                pages.cbbStatus.SelectedIndex = 2;
                pages.cbbGroups.SelectedIndex = 2;
                pages.btnNextPage.PerformClick();
                // Prints the texts under the batch button once Init has been given the Export and
                // Delete entries.
                say("batch menu: " + string.Join(", ", pages.btnBatchOperate.SubItems.Select(i => i.Text)));

                foreach (var team in teams)
                {
                    // Each team becomes a parent node tagged with its name, with two children
                    // tagged 1 and 2.
                    var node = new Node(team) { Tag = team };
                    for (int i = 1; i <= 2; i++) node.Nodes.Add(new Node(team + " " + i) { Tag = i });
                    tree.Nodes.Add(node);
                }
                tree.ExpandAll();
                // All of Green's children are checked and then UpdateParentNode gets its second
                // child. Blue has only its first child checked before the same call. The next log
                // line shows what the helper made of each.
                foreach (var child in tree.Nodes[1].Nodes) child.Checked = true;
                AdvTreeHelper.UpdateParentNode(tree.Nodes[1].Nodes[1]);
                tree.Nodes[2].Nodes[0].Checked = true;
                AdvTreeHelper.UpdateParentNode(tree.Nodes[2].Nodes[0]);
                // GetCheckedNodeText is called once without a second argument and once with 1.
                say("checked teams: " + string.Join(", ", AdvTreeHelper.GetCheckedNodeText(tree)) + "; checked members: " + string.Join(", ", AdvTreeHelper.GetCheckedNodeText(tree, 1)));

                // Each tag is the length of the team name: Red 3, Green 5, Blue 4. So selecting by
                // tag "4" aims at Blue, and Green's tag reads back as 5.
                foreach (var team in teams) combo.Items.Add(ComboBoxExHelper.NewItem(team, team.Length));
                ComboBoxExHelper.SetItemSelected(combo, "Green");
                say("combo by text: tag " + ComboBoxExHelper.GetSelectedItemTag<int>(combo));
                ComboBoxExHelper.SetItemSelected(combo, tag: "4");
                say("combo by tag: " + ComboBoxExHelper.GetSelectedItemText(combo));

                // The tags here are array indexes, Red 0, Green 1 and Blue 2, so tag "1" aims at
                // Green.
                foreach (var team in teams) itemPanel.Items.Add(ItemPanelHelper.NewItem(team, Array.IndexOf(teams, team), "teams"));
                ItemPanelHelper.SetItemSelected(itemPanel, "Blue");
                say("item panel by text: tag " + ItemPanelHelper.GetSelectedItemTag<int>(itemPanel));
                ItemPanelHelper.SetItemSelected(itemPanel, tag: "1");
                say("item panel by tag: " + itemPanel.SelectedItem.Text);

                // The tags are name lengths again: tag 3 is Red, and Green and Blue carry 5 and 4.
                foreach (var team in teams) listBox.Items.Add(ListBoxAdvHelper.NewItem(team, team.Length, false));
                ListBoxAdvHelper.SetItemSelectedByTag(listBox, new List<int> { 3 });
                say("list by tag: " + string.Join(", ", ListBoxAdvHelper.GetTextOfSelectedItems(listBox)));
                ListBoxAdvHelper.SetItemSelectedByText(listBox, new List<string> { "Green", "Blue" });
                say("list by text: " + string.Join(", ", ListBoxAdvHelper.GetTagOfSelectedItems<int>(listBox)));

                // The toast gets its time as 3000 and the alert as 4, matching the 3 and 4 seconds
                // in their texts. alertId 7 is passed along with a click action that logs the id
                // it receives.
                ToastNotificationHelper.Show(form, "Toast for 3 seconds", 3000);
                DesktopAlertHelper.Show(form, "Desktop alert for 4 seconds", 4, alertId: 7, alertClickAction: id => say("alert clicked: " + id));
            };

            // The interval is in milliseconds. The first tick closes the main form, and that ends
            // Application.Run.
            var timer = new Timer { Interval = seconds * 1000 };
            timer.Tick += (s, e) => form.Close();
            timer.Start();
            Application.Run(form);
        }
    }
}

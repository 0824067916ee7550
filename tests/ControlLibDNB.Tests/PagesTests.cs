/*
 * Drives the paging-bar user controls through their public fields and methods, and checks the
 * filter and page values each bar passes to its load callback. UcPagesV2 reports each load as a
 * UcPageFilterInfo, collected in _loads. UCPages and UcPagesEx share each Theory through dynamic,
 * and each of their loads is five values joined into one string. Every bar is first added to the
 * shared _form and shown, then Init wires the callback. After that, index, text and button changes
 * produce loads. The form is disposed with the test class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ControlLibDNB.Model;
using ControlLibDNB.UControls;
using Xunit;

namespace ControlLibDNB.Tests
{
    // Each test shows its paging bar on a form, so panels report Visible and buttons take clicks.
    public class PagesTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own form, bars and
        /// loads.
        /// </summary>
        readonly Form _form = new Form();
        /// <summary>
        /// The load callback for the UcPagesV2 tests; entries are kept in the order the loads were
        /// sent.
        /// </summary>
        readonly List<UcPageFilterInfo> _loads = new List<UcPageFilterInfo>();

        public void Dispose() => _form.Dispose();

        /// <summary>
        /// Returns the same bar, so creating, showing and calling Init can chain in one expression.
        /// </summary>
        T Shown<T>(T bar) where T : Control
        {
            _form.Controls.Add(bar);
            _form.Show();
            return bar;
        }

        UcPagesV2 InitV2(bool loadData, int pageSize = 25)
        {
            var bar = Shown(new UcPagesV2());
            // Init gets a group-by with one entry, list filter 1 with two items, list filter 2
            // with the default "All" and one item, and a keyword filter with WaterText ",name".
            // The loadData flag decides whether Init itself sends a first load.
            bar.Init(new UcPageInitInfo
            {
                GroupByFilter = { Enable = true, GroupBySource = new Dictionary<string, string> { { "By team", "team" } } },
                ListFilter1 = { Enable = true, OtherItems = new List<string> { "Red", "Blue" } },
                ListFilter2 = { Enable = true, DefaultItem = "All", OtherItems = new List<string> { "on" } },
                KeywordFilter = { Enable = true, WaterText = ",name" },
            }, true, pageSize, loadData, _loads.Add);
            return bar;
        }

        [Fact]
        public void V2Init_SendsNoLoadUntilItEndsAndOneWhenAskedTo()
        {
            var quiet = InitV2(false);
            Assert.Empty(_loads);
            // Init turns the WaterText ",name" into the watermark "name".
            Assert.Equal("name", quiet.txtSearchValue.WatermarkText);

            InitV2(true);
            // Single also proves that Init with loadData true sends exactly one load.
            var load = _loads.Single();
            // The first load has the group-by value "team", empty list and keyword filters, the
            // given page size 25 and page 1.
            Assert.Equal(new object[] { "team", "", "", "", 25, 1 },
                new object[] { load.GroupBy, load.ListFilter1, load.ListFilter2, load.KeywordFilter, load.PageSize, load.PageIndex });
        }

        [Fact]
        public void V2FilterChanges_ReachTheLoadWithTheirValuesFromPageOne()
        {
            // A page size of 0 is passed here, yet every load below reports 10.
            var bar = InitV2(false, 0);
            // The bar is put on page 3 of 5 (48 rows) first, so the PageIndex of 1 in every load
            // shows that each filter change goes back to page one.
            bar.SetCurrentAndMaxPage(3, 5, 48);
            // Index 2 is "Blue", because index 0 is the all-groups entry placed before "Red" and
            // "Blue".
            bar.cbbListFilter1.SelectedIndex = 2;
            bar.cbbListFilter2.SelectedIndex = 1;
            // The keyword reaches the load trimmed, as "ab".
            bar.txtSearchValue.Text = " ab ";
            // Index 0 of the group-by list gives an empty GroupBy, so "team" sits at index 1 and
            // was the one Init selected.
            bar.cbbGroupBy.SelectedIndex = 0;
            // Going back to the all-groups entry sends an empty ListFilter1.
            bar.cbbListFilter1.SelectedIndex = 0;

            // Five changes send five loads, and each field keeps its last value until it is
            // changed.
            Assert.Equal(new[] { "team|Blue||", "team|Blue|on|", "team|Blue|on|ab", "|Blue|on|ab", "||on|ab" },
                _loads.Select(l => string.Join("|", l.GroupBy, l.ListFilter1, l.ListFilter2, l.KeywordFilter)));
            Assert.All(_loads, l => Assert.Equal((10, 1), (l.PageSize, l.PageIndex)));

            // SetGroups replaces list filter 1's items with the all-groups entry plus the given
            // names, and sends no load.
            bar.SetGroups(new List<string> { "Green" });
            Assert.Equal(5, _loads.Count);
            Assert.Equal(new object[] { "全部分组", "Green" }, bar.cbbListFilter1.Items.Cast<object>());
        }

        [Fact]
        public void V2Keyword_ReloadsOnlyWhileAWatermarkIsSet()
        {
            var bar = Shown(new UcPagesV2());
            // Only the keyword filter is enabled, and no WaterText is given, so there is no
            // watermark.
            bar.Init(new UcPageInitInfo { KeywordFilter = { Enable = true } }, true, 10, false, _loads.Add);
            // Typing while no watermark is set sends nothing.
            bar.txtSearchValue.Text = "a";
            Assert.Empty(_loads);

            // Once a watermark is set, the next text change sends a load with the keyword.
            bar.SetFilterWatermarkText("code");
            bar.txtSearchValue.Text = "ab";
            Assert.Equal("ab", _loads.Single().KeywordFilter);
            // Clearing the watermark disables the keyword panel.
            bar.SetFilterWatermarkText("");
            Assert.False(bar.panelKeywordFilter.Enabled);
        }

        [Fact]
        public void V2PageButtons_StepThePageWithinTheMaximum()
        {
            var bar = InitV2(false);
            // Page 1 of 3 with 25 rows; Previous is disabled on the first page.
            bar.SetCurrentAndMaxPage(1, 3, 25);
            Assert.False(bar.btnPrePage.Enabled);

            // The clicks Next, Next, Previous, Last, First and then Next below move through pages
            // 2, 3, 2, 3, 1, 2. Each click sends one load with the new page.
            foreach (var button in new[] { bar.btnNextPage, bar.btnNextPage, bar.btnPrePage, bar.btnLastPage, bar.btnFirstPage })
                button.PerformClick();
            bar.btnNextPage.PerformClick();

            Assert.Equal(new[] { 2, 3, 2, 3, 1, 2 }, _loads.Select(l => l.PageIndex));
            // labPageDetail shows current/max, and labTotal shows the row count 25 inside its
            // text.
            Assert.Equal("2/3", bar.labPageDetail.Text);
            Assert.Equal("共25条", bar.labTotal.Text);
        }

        /// <summary>
        /// Runs each Theory once for UCPages and once for UcPagesEx.
        /// </summary>
        public static IEnumerable<object[]> Bars => new[] { new object[] { typeof(UCPages) }, new object[] { typeof(UcPagesEx) } };

        // Inits a UCPages or UcPagesEx; its loads are kept as "groupBy|group|status|keyword|page".
        (dynamic bar, List<string> loads) InitBar(Type type, List<OperateItem> operations = null, bool showStatus = true, List<string> statuses = null)
        {
            // dynamic lets the same Init, field and SetCurrentAndMaxPage calls reach both bar
            // types.
            dynamic bar = Shown((Control)Activator.CreateInstance(type));
            var loads = new List<string>();
            // Every filter is enabled, with one group-by entry, the single group "Red" and the
            // watermark text "name". showStatus and statuses come from the caller.
            bar.Init(true, null, operations, true, new Dictionary<string, string> { { "By team", "team" } }, true, new List<string> { "Red" },
                showStatus, statuses, true, "name", true, false,
                new Action<string, string, string, string, int>((a, b, c, d, e) => loads.Add(string.Join("|", a, b, c, d, e))));
            return (bar, loads);
        }

        [Theory, MemberData(nameof(Bars))]
        public void StatusFilter_SendsFalseForUnboundTrueForBoundAndOtherStatusesByText(Type type)
        {
            var (bar, loads) = InitBar(type);
            // Init here sends no first load.
            Assert.Empty(loads);
            // With no status list given, index 1 sends "FALSE" and index 2 sends "TRUE".
            bar.cbbStatus.SelectedIndex = 1;
            bar.cbbStatus.SelectedIndex = 2;
            // Choosing a group adds "Red" and keeps the status "TRUE"; status index 0 then sends
            // an empty status.
            bar.cbbGroups.SelectedIndex = 1;
            bar.cbbStatus.SelectedIndex = 0;
            // UCPages takes only the current and max page; UcPagesEx also takes the row count.
            if (type == typeof(UCPages)) bar.SetCurrentAndMaxPage(1, 2);
            else bar.SetCurrentAndMaxPage(1, 2, 15);
            // Next page sends page 2 and leaves the filters as they were.
            bar.btnNextPage.PerformClick();

            Assert.Equal(new[] { "team||FALSE||1", "team||TRUE||1", "team|Red|TRUE||1", "team|Red|||1", "team|Red|||2" }, loads);

            // With a given list, index 2 sends "svip", one past "vip", so the list begins with one
            // entry of the bar's own.
            var (custom, customLoads) = InitBar(type, statuses: new List<string> { "vip", "svip" });
            custom.cbbStatus.SelectedIndex = 2;
            Assert.Equal("team||svip||1", customLoads.Single());
        }

        [Theory, MemberData(nameof(Bars))]
        public void StatusFilter_KeepsItsLastValueWhileHidden(Type type)
        {
            var (bar, loads) = InitBar(type, showStatus: false);
            // With the status filter hidden, changing its index still sends a load, but with an
            // empty status.
            bar.cbbStatus.SelectedIndex = 2;
            Assert.Equal("team||||1", loads.Single());
        }

        [Theory, MemberData(nameof(Bars))]
        public void BatchOperations_OneRunsFromTheButtonSeveralFormItsMenuWithoutDisabledOnes(Type type)
        {
            // Records which actions actually ran, across both bars.
            var ran = new List<string>();
            var (single, _) = InitBar(type, new List<OperateItem> { new OperateItem { Name = "Export", Action = () => ran.Add("export") } });
            // With one operation, the button runs it directly and takes its name as its text.
            single.btnBatchOperate.PerformClick();
            Assert.Equal(new[] { "export" }, ran);
            Assert.Equal("Export", single.btnBatchOperate.Text);

            var (several, _) = InitBar(type, new List<OperateItem>
            {
                new OperateItem { Name = "Copy", Action = () => ran.Add("copy") },
                new OperateItem { Name = "Delete", Disabled = true },
                new OperateItem { Name = "Move" },
            });
            // With several operations, the button holds a menu of sub-items instead.
            var menu = ((IEnumerable<DevComponents.DotNetBar.BaseItem>)several.btnBatchOperate.SubItems).ToList();
            // The disabled "Delete" is left out, and the other items keep their order.
            Assert.Equal(new[] { "Copy", "Move" }, menu.Select(i => i.Text));
            menu[0].RaiseClick();
            // "Move" has no Action, so its click adds nothing to ran.
            menu[1].RaiseClick();
            Assert.Equal(new[] { "export", "copy" }, ran);
        }
    }
}

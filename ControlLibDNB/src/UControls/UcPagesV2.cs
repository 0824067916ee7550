/*
 * A toolbar built from DotNetBar controls, laid out for a width of 1200, with a select-all
 * checkbox, a group-by dropdown, two list-filter dropdowns, a keyword box, a page-size dropdown
 * and first/previous/next/last paging buttons. The host calls Init with a UcPageInitInfo and a
 * load callback; until Init finishes, isInitialized is false and every refresh request is dropped.
 * After that, a filter, page-size or keyword change calls RefreshDataAndPages, which packs the
 * current selections into a UcPageFilterInfo for the callback with page 1. Paging buttons instead
 * move currentPage and request that page. The host reports results back through
 * SetCurrentAndMaxPage, which sets the page bounds the buttons use.
 */
using ControlLibDNB.Model;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ControlLibDNB.UControls
{
    /// <summary>
    /// 包含分页、分组、全选等功能
    /// <para>其中，布局宽度为1200</para>
    /// </summary>
    public class UcPagesV2 : UserControl
    {

        /// <summary>
        /// Runs before Init, so isInitialized is still false and no load can be triggered while the
        /// controls are built and the page-size list is filled.
        /// </summary>
        public UcPagesV2()
        {
            InitializeComponent();

            this.cbbPageSize.Items.Clear();
            // Each item carries its size as the tag, which RefreshDataAndPages reads back as an
            // int.
            cbbPageSize.Items.Add(ComboBoxExHelper.NewItem("10条/页", 10));
            cbbPageSize.Items.Add(ComboBoxExHelper.NewItem("25条/页", 25));
            cbbPageSize.Items.Add(ComboBoxExHelper.NewItem("50条/页", 50));
            cbbPageSize.Items.Add(ComboBoxExHelper.NewItem("100条/页", 100));
            // Starts on 10 per page; Init may select a different size later.
            cbbPageSize.SelectedIndex = 0;
        }

        /// <summary>
        /// 未分组文字
        /// </summary>
        public string ungrouped { get; set; } = "未分组";
        /// <summary>
        /// 全部分组文字
        /// </summary>
        public string allgroups { get; set; } = "全部分组";

        //  用于解决当未选择分组时，控件会出现一下跳跃
        public int selectAllPanelWidth = 71;

        #region 委托

        /// <summary>
        /// Receives every load request; set only by Init, so it is null and skipped until then.
        /// </summary>
        private Action<UcPageFilterInfo> LoadConditionChanged;
        /// <summary>
        /// 全选修改时，返回当前是否选中
        /// </summary>
        private Action<bool> CheckAllCheckedChanged;

        /// <summary>
        /// 控件初始化，设置参数
        /// </summary>
        public void Init(UcPageInitInfo initInfo, bool showPages, int pageSize, bool loadData, Action<UcPageFilterInfo> loadDataAction)
        {
            // A null initInfo leaves the control uninitialized, so every later refresh request
            // returns at once.
            if (initInfo != null)
            {
                Init(initInfo.SelectAllFilter.Enable,
                    initInfo.SelectAllFilter.Text,
                    initInfo.SelectAllFilter.CheckAllAction,
                    initInfo.GroupByFilter.Enable,
                    initInfo.GroupByFilter.Text,
                    initInfo.GroupByFilter.DefaultItem,
                    initInfo.GroupByFilter.GroupBySource,
                    initInfo.ListFilter1.Enable,
                    initInfo.ListFilter1.Text,
                    initInfo.ListFilter1.DefaultItem,
                    initInfo.ListFilter1.OtherItems,
                    initInfo.ListFilter2.Enable,
                    initInfo.ListFilter2.Text,
                    initInfo.ListFilter2.DefaultItem,
                    initInfo.ListFilter2.OtherItems,
                    initInfo.KeywordFilter.Enable,
                    initInfo.KeywordFilter.Text,
                    initInfo.KeywordFilter.WaterText, showPages, pageSize, loadData,
                    loadDataAction);
            }
        }

        private void Init(
            bool showSelectAll, string selectAllText, Action<bool> checkAllAction,
            bool showGroupBy, string groupByText, string groupByDefault, Dictionary<string, string> groupBySource,
            bool showListFilter1, string listFilter1Text, string defaultListFilter1, List<string> list1,
            bool showListFilter2, string listFilter2Text, string defaultListFilter2, List<string> list2,
            bool showKeywordFilter, string keywordText, string filterWatermarkText, bool showPages, int pageSize, bool loaddata,
            Action<UcPageFilterInfo> loadDataAction)
        {
            if (showKeywordFilter)
            {
                if (!string.IsNullOrEmpty(filterWatermarkText))
                {
                    // A leading comma is dropped along with surrounding spaces, so ",name, phone"
                    // becomes "name, phone".
                    if (filterWatermarkText.StartsWith(","))
                        filterWatermarkText = filterWatermarkText.Substring(1).Trim();

                    txtSearchValue.WatermarkText = filterWatermarkText;
                }
                if (!string.IsNullOrEmpty(keywordText))
                    labKeyword.Text = keywordText;
            }
            else
            {
                // The keyword panel is hidden, but its watermark and label keep their designer
                // values.
                this.panelKeywordFilter.Visible = false;
            }

            panelSelectAll.Visible = showSelectAll;
            if (!string.IsNullOrEmpty(selectAllText))
                cbSelectAll.Text = selectAllText;
            CheckAllCheckedChanged = checkAllAction;

            panelGroupBy.Visible = showGroupBy;
            if (!string.IsNullOrEmpty(groupByText))
                labGroupBy.Text = groupByText;

            // Index 0 is always the default entry with an empty tag, so RefreshDataAndPages sends
            // an empty GroupBy when it is chosen.
            this.cbbGroupBy.Items.Add(ComboBoxExHelper.NewItem(!string.IsNullOrEmpty(groupByDefault) ? groupByDefault : ungrouped, ""));
            if (groupBySource != null && groupBySource.Count > 0)
            {
                foreach (var item in groupBySource)
                {
                    // Entries with a null key or value are skipped.
                    if (item.Key != null && item.Value != null)
                    {
                        cbbGroupBy.Items.Add(ComboBoxExHelper.NewItem(item.Key, item.Value));
                    }
                }
                // With a non-empty source the first real entry (index 1) starts selected, not the
                // default; with none the dropdown stays on the default and is disabled.
                this.cbbGroupBy.SelectedIndex = 1;
            }
            else
            {
                this.cbbGroupBy.SelectedIndex = 0;
                panelGroupBy.Enabled = false;
            }

            // Both list filters share one builder; selecting items here fires their change
            // handlers, but the refresh they ask for is ignored because isInitialized is still
            // false.
            SetListFilter(panelListFilter1, labListFilter1, cbbListFilter1, showListFilter1, listFilter1Text, defaultListFilter1, list1);
            SetListFilter(panelListFilter2, labListFilter2, cbbListFilter2, showListFilter2, listFilter2Text, defaultListFilter2, list2);

            panelPageSize.Visible = panelPages.Visible = showPages;
            // Zero or negative sizes fall back to 10.
            if (pageSize <= 0) pageSize = 10;
            ComboBoxExHelper.SetItemSelected(cbbPageSize, null, pageSize.ToString());
            // The handler is attached only after the initial size is chosen, so that selection
            // causes no reload.
            cbbPageSize.SelectedIndexChanged += new EventHandler((s1, e1) =>
            {
                this.RefreshDataAndPages();
            });


            LoadConditionChanged = loadDataAction;

            // Set only after every dropdown is filled, so the one load below, if requested, sees
            // the final selections.
            isInitialized = true;

            if (loaddata) this.RefreshDataAndPages();
        }

        public void SetGroups(List<string> groups = null)
        {
            // Turning the flag off keeps the Clear/Add/select steps below from firing reloads
            // through cbbListFilter_SelectedIndexChanged. The finally block sets it back to true in
            // every case, so refreshes are enabled after this returns.
            isInitialized = false;
            try
            {
                // The old selection is read before Clear so it can be restored if the new list
                // still contains it.
                var currentValue = ComboBoxExHelper.GetSelectedItemText(cbbListFilter1);

                cbbListFilter1.Items.Clear();
                // Unlike SetListFilter, this always uses allgroups as the first entry, whatever
                // default Init was given.
                cbbListFilter1.Items.Add(allgroups);
                if (groups != null && groups.Count > 0)
                {
                    foreach (var item in groups)
                    {
                        if (!string.IsNullOrEmpty(item))
                            cbbListFilter1.Items.Add(item);
                    }
                }

                // Selection falls back to index 0 when the old value is gone; no reload is
                // requested here even if the selection changed.
                if (!string.IsNullOrEmpty(currentValue) && groups != null && groups.Contains(currentValue))
                    cbbListFilter1.Text = currentValue;
                else cbbListFilter1.SelectedIndex = 0;
            }
            catch
            { }
            finally
            {
                isInitialized = true;
            }
        }


        private void SetListFilter(Panel panel, LabelX lab, ComboBoxEx cbb, bool showListFilter, string listFilterText, string defaultListFilter, List<string> list)
        {
            panel.Visible = showListFilter;
            if (!string.IsNullOrEmpty(listFilterText))
                lab.Text = listFilterText;
            // Captured before Clear so a value still present in the new list stays selected.
            var currentValue = ComboBoxExHelper.GetSelectedItemText(cbb);
            cbb.Items.Clear();
            // An empty default becomes allgroups; index 0 is then read by RefreshDataAndPages as
            // "no filter".
            if (string.IsNullOrEmpty(defaultListFilter)) defaultListFilter = allgroups;
            cbb.Items.Add(defaultListFilter);
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    if (!string.IsNullOrEmpty(item))
                        cbb.Items.Add(item);
                }
            }

            // A value that now matches only the default entry is not found in list, so index 0 is
            // selected directly.
            if (!string.IsNullOrEmpty(currentValue) && list != null && list.Contains(currentValue))
                cbb.Text = currentValue;
            else cbb.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置xxx搜索的文字
        /// </summary>
        /// <param name="filterWatermarkText"></param>
        public void SetFilterWatermarkText(string filterWatermarkText)
        {
            // An empty watermark disables the keyword panel; txtSearchValue_TextChanged also stops
            // reloading while the watermark is empty.
            if (!string.IsNullOrEmpty(filterWatermarkText))
            {
                this.txtSearchValue.WatermarkText = filterWatermarkText;
                panelKeywordFilter.Enabled = true;
            }
            else
            {
                panelKeywordFilter.Enabled = false;
            }
        }
        #endregion

        #region 翻页逻辑

        /// <summary>
        /// Last filter values sent to the host, refreshed on every RefreshDataAndPages call.
        /// </summary>
        private string groupby = string.Empty;
        private string listfilter1 = string.Empty;
        private string listfilter2 = string.Empty;
        private string keywordfilter = string.Empty;
        /// <summary>
        /// currentPage and maxPage start at 1 and are replaced by the host through
        /// SetCurrentAndMaxPage.
        /// </summary>
        private int currentPage = 1;
        private int maxPage = 1;
        private int totalCount = 0;
        /// <summary>
        /// Called by the host after it loads a page, giving the 1-based current page, the page
        /// count and the row total.
        /// </summary>
        public void SetCurrentAndMaxPage(int current, int max, int total)
        {
            // Calls with current or max of zero or below are ignored, leaving the previous state.
            // For current 3 and max 5, all four buttons are enabled and the label reads "3/5"; for
            // 5 and 5, next and last are disabled.
            if (current > 0 && max > 0)
            {
                this.currentPage = current;
                this.maxPage = max;
                this.totalCount = total;

                btnFirstPage.Enabled = btnPrePage.Enabled = (currentPage > 1);
                btnNextPage.Enabled = btnLastPage.Enabled = (currentPage < maxPage) ? true : false;

                labTotal.Text = string.Format("共{0}条", totalCount);
                labPageDetail.Text = string.Format("{0}/{1}", currentPage, maxPage);
            }
        }


        /// <summary>
        /// Gates RefreshDataAndPages; false until Init ends and briefly while SetGroups rebuilds
        /// the list.
        /// </summary>
        private bool isInitialized = false;
        /// <summary>
        /// 刷新数据和页面
        /// </summary>
        public void RefreshDataAndPages(bool isnewpage = true)
        {
            // Change handlers fire while the constructor, Init and SetGroups fill dropdowns; this
            // return keeps those from calling the host.
            if (!isInitialized) return;

            // Any exception from reading the controls or from the host callback is swallowed, and
            // the select-all box is still unchecked afterwards.
            try
            {
                // Group-by sends the selected item's tag, while the list filters send display
                // text.
                groupby = ComboBoxExHelper.GetSelectedItemTag<string>(cbbGroupBy);
                // Index 0 is the "all" entry and is sent as an empty string.
                if (cbbListFilter1.SelectedIndex > 0)
                    listfilter1 = ComboBoxExHelper.GetSelectedItemText(cbbListFilter1);
                else listfilter1 = string.Empty;

                if (cbbListFilter2.SelectedIndex > 0)
                    listfilter2 = ComboBoxExHelper.GetSelectedItemText(cbbListFilter2);
                else listfilter2 = string.Empty;

                // The page size comes from the item tag, one of 10, 25, 50 or 100.
                var pagesize = ComboBoxExHelper.GetSelectedItemTag<int>(cbbPageSize);

                // Surrounding spaces are trimmed; the keyword is sent on each text change.
                keywordfilter = txtSearchValue.Text.Trim();

                // Filter changes call this with the default isnewpage, so the host is asked for
                // page 1; paging buttons pass false to request currentPage.
                LoadConditionChanged?.Invoke(new UcPageFilterInfo()
                {
                    GroupBy = groupby,
                    ListFilter1 = listfilter1,
                    ListFilter2 = listfilter2,
                    KeywordFilter = keywordfilter,
                    PageSize = pagesize,
                    PageIndex = isnewpage? 1 : currentPage
                });
            }
            catch { }

            // 重置全选标志
            cbSelectAll.Checked = false;
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the new checked state to the host; this also runs when a refresh unchecks a
            // checked box, sending false.
            CheckAllCheckedChanged?.Invoke(cbSelectAll.Checked);
        }

        private void cbbGroupBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Width and padding are adjusted even when the change comes during Init, before
            // refreshes are enabled.
            if (cbbGroupBy.SelectedIndex > -1)
            {
                this.panelSelectAll.Width = this.selectAllPanelWidth;
                panelSelectAll.Padding = new Padding() { Left = 6, Top = 1, Bottom = 1, Right = 10 };
                RefreshDataAndPages();
            }
        }

        /// <summary>
        /// Shared by both list-filter dropdowns, but it checks only cbbListFilter1's index.
        /// </summary>
        private void cbbListFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbListFilter1.SelectedIndex > -1)
            {
                RefreshDataAndPages();
            }
        }

        private void txtSearchValue_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke reloads while a watermark is set.
            if (!string.IsNullOrEmpty(txtSearchValue.WatermarkText))
            {
                RefreshDataAndPages();
            }
        }

        /// <summary>
        /// Requests page 1 even when already on page 1.
        /// </summary>
        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            currentPage = 1;
            ChangePageBtnStatus();
        }

        private void btnPrePage_Click(object sender, EventArgs e)
        {
            // The bounds checks here and in btnNextPage_Click keep currentPage within 1..maxPage.
            if (currentPage > 1)
            {
                currentPage--;

                ChangePageBtnStatus();
            }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (currentPage < maxPage)
            {
                currentPage++;

                ChangePageBtnStatus();
            }
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            // Jumps to the page count last reported by SetCurrentAndMaxPage.
            currentPage = maxPage;

            ChangePageBtnStatus();
        }

        /// <summary>
        /// 切换按钮状态
        /// </summary>
        private void ChangePageBtnStatus()
        {
            // Buttons and labels are updated before the host loads, so the display moves at once.
            btnFirstPage.Enabled = btnPrePage.Enabled = (currentPage > 1);
            btnNextPage.Enabled = btnLastPage.Enabled = (currentPage < maxPage) ? true : false;

            labTotal.Text = string.Format("共{0}条", totalCount);
            labPageDetail.Text = string.Format("{0}/{1}", currentPage, maxPage);

            // false keeps currentPage instead of resetting to page 1.
            RefreshDataAndPages(false);
        }
        #endregion

        #region 代码生成器自动生成的代码
        /// <summary>
        /// Creates and docks every panel; left-docked and right-docked panels are laid out in
        /// reverse order of Controls.Add, and the keyword panel fills the remaining middle.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLastPage = new DevComponents.DotNetBar.ButtonX();
            this.btnNextPage = new DevComponents.DotNetBar.ButtonX();
            this.btnFirstPage = new DevComponents.DotNetBar.ButtonX();
            this.btnPrePage = new DevComponents.DotNetBar.ButtonX();
            this.labPageDetail = new DevComponents.DotNetBar.LabelX();
            this.panelPages = new System.Windows.Forms.Panel();
            this.panelGroupBy = new System.Windows.Forms.Panel();
            this.cbbGroupBy = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labGroupBy = new DevComponents.DotNetBar.LabelX();
            this.panelKeywordFilter = new System.Windows.Forms.Panel();
            this.txtSearchValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labKeyword = new DevComponents.DotNetBar.LabelX();
            this.panelSelectAll = new System.Windows.Forms.Panel();
            this.cbSelectAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelListFilter1 = new System.Windows.Forms.Panel();
            this.cbbListFilter1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labListFilter1 = new DevComponents.DotNetBar.LabelX();
            this.panelTotal = new System.Windows.Forms.Panel();
            this.labTotal = new DevComponents.DotNetBar.LabelX();
            this.panelPageSize = new System.Windows.Forms.Panel();
            this.cbbPageSize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelListFilter2 = new System.Windows.Forms.Panel();
            this.cbbListFilter2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labListFilter2 = new DevComponents.DotNetBar.LabelX();
            this.panelPages.SuspendLayout();
            this.panelGroupBy.SuspendLayout();
            this.panelKeywordFilter.SuspendLayout();
            this.panelSelectAll.SuspendLayout();
            this.panelListFilter1.SuspendLayout();
            this.panelTotal.SuspendLayout();
            this.panelPageSize.SuspendLayout();
            this.panelListFilter2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLastPage
            // 
            this.btnLastPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLastPage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLastPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLastPage.FocusCuesEnabled = false;
            this.btnLastPage.Location = new System.Drawing.Point(147, 1);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(23, 21);
            this.btnLastPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnLastPage.TabIndex = 13;
            this.btnLastPage.Text = ">>";
            this.btnLastPage.Tooltip = "最后一页";
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNextPage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNextPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNextPage.FocusCuesEnabled = false;
            this.btnNextPage.Location = new System.Drawing.Point(124, 1);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(23, 21);
            this.btnNextPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnNextPage.TabIndex = 14;
            this.btnNextPage.Text = ">";
            this.btnNextPage.Tooltip = "下一页";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFirstPage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFirstPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFirstPage.FocusCuesEnabled = false;
            this.btnFirstPage.Location = new System.Drawing.Point(5, 1);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(23, 21);
            this.btnFirstPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnFirstPage.TabIndex = 15;
            this.btnFirstPage.Text = "<<";
            this.btnFirstPage.Tooltip = "第一页";
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // btnPrePage
            // 
            this.btnPrePage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrePage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrePage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrePage.FocusCuesEnabled = false;
            this.btnPrePage.Location = new System.Drawing.Point(28, 1);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Size = new System.Drawing.Size(23, 21);
            this.btnPrePage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnPrePage.TabIndex = 16;
            this.btnPrePage.Text = "<";
            this.btnPrePage.Tooltip = "上一页";
            this.btnPrePage.Click += new System.EventHandler(this.btnPrePage_Click);
            // 
            // labPageDetail
            // 
            this.labPageDetail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPageDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPageDetail.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPageDetail.Location = new System.Drawing.Point(51, 1);
            this.labPageDetail.Name = "labPageDetail";
            this.labPageDetail.Size = new System.Drawing.Size(73, 21);
            this.labPageDetail.TabIndex = 17;
            this.labPageDetail.Text = "5678/5678";
            this.labPageDetail.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelPages
            // 
            this.panelPages.Controls.Add(this.labPageDetail);
            this.panelPages.Controls.Add(this.btnPrePage);
            this.panelPages.Controls.Add(this.btnFirstPage);
            this.panelPages.Controls.Add(this.btnNextPage);
            this.panelPages.Controls.Add(this.btnLastPage);
            this.panelPages.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPages.Location = new System.Drawing.Point(1020, 1);
            this.panelPages.Name = "panelPages";
            this.panelPages.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.panelPages.Size = new System.Drawing.Size(175, 23);
            this.panelPages.TabIndex = 18;
            // 
            // panelGroupBy
            // 
            this.panelGroupBy.Controls.Add(this.cbbGroupBy);
            this.panelGroupBy.Controls.Add(this.labGroupBy);
            this.panelGroupBy.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelGroupBy.Location = new System.Drawing.Point(85, 1);
            this.panelGroupBy.Name = "panelGroupBy";
            this.panelGroupBy.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelGroupBy.Size = new System.Drawing.Size(175, 23);
            this.panelGroupBy.TabIndex = 19;
            // 
            // cbbGroupBy
            // 
            this.cbbGroupBy.DisplayMember = "Text";
            this.cbbGroupBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbGroupBy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGroupBy.FocusCuesEnabled = false;
            this.cbbGroupBy.ForeColor = System.Drawing.Color.Black;
            this.cbbGroupBy.FormattingEnabled = true;
            this.cbbGroupBy.ItemHeight = 18;
            this.cbbGroupBy.Location = new System.Drawing.Point(46, 1);
            this.cbbGroupBy.Name = "cbbGroupBy";
            this.cbbGroupBy.Size = new System.Drawing.Size(119, 24);
            this.cbbGroupBy.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbbGroupBy.TabIndex = 20;
            this.cbbGroupBy.SelectedIndexChanged += new System.EventHandler(this.cbbGroupBy_SelectedIndexChanged);
            // 
            // labGroupBy
            // 
            this.labGroupBy.AutoSize = true;
            this.labGroupBy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labGroupBy.Dock = System.Windows.Forms.DockStyle.Left;
            this.labGroupBy.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labGroupBy.Location = new System.Drawing.Point(10, 1);
            this.labGroupBy.Name = "labGroupBy";
            this.labGroupBy.Size = new System.Drawing.Size(36, 22);
            this.labGroupBy.TabIndex = 19;
            this.labGroupBy.Text = "显示";
            // 
            // panelKeywordFilter
            // 
            this.panelKeywordFilter.Controls.Add(this.txtSearchValue);
            this.panelKeywordFilter.Controls.Add(this.labKeyword);
            this.panelKeywordFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKeywordFilter.Location = new System.Drawing.Point(610, 1);
            this.panelKeywordFilter.Name = "panelKeywordFilter";
            this.panelKeywordFilter.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelKeywordFilter.Size = new System.Drawing.Size(190, 23);
            this.panelKeywordFilter.TabIndex = 20;
            // 
            // txtSearchValue
            // 
            this.txtSearchValue.BackColor = System.Drawing.Color.White;
            this.txtSearchValue.Border.Class = "TextBoxBorder";
            this.txtSearchValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSearchValue.DisabledBackColor = System.Drawing.Color.White;
            this.txtSearchValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearchValue.ForeColor = System.Drawing.Color.Black;
            this.txtSearchValue.Location = new System.Drawing.Point(89, 1);
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.PreventEnterBeep = true;
            this.txtSearchValue.Size = new System.Drawing.Size(91, 23);
            this.txtSearchValue.TabIndex = 21;
            this.txtSearchValue.TextChanged += new System.EventHandler(this.txtSearchValue_TextChanged);
            // 
            // labKeyword
            // 
            this.labKeyword.AutoSize = true;
            this.labKeyword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labKeyword.Dock = System.Windows.Forms.DockStyle.Left;
            this.labKeyword.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labKeyword.Location = new System.Drawing.Point(10, 1);
            this.labKeyword.Name = "labKeyword";
            this.labKeyword.Size = new System.Drawing.Size(79, 22);
            this.labKeyword.TabIndex = 20;
            this.labKeyword.Text = "筛选关键词";
            // 
            // panelSelectAll
            // 
            this.panelSelectAll.Controls.Add(this.cbSelectAll);
            this.panelSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectAll.Location = new System.Drawing.Point(5, 1);
            this.panelSelectAll.Name = "panelSelectAll";
            this.panelSelectAll.Padding = new System.Windows.Forms.Padding(3, 1, 10, 1);
            this.panelSelectAll.Size = new System.Drawing.Size(80, 23);
            this.panelSelectAll.TabIndex = 21;
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbSelectAll.FocusCuesEnabled = false;
            this.cbSelectAll.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbSelectAll.Location = new System.Drawing.Point(3, 1);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(58, 21);
            this.cbSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbSelectAll.TabIndex = 21;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // panelListFilter1
            // 
            this.panelListFilter1.Controls.Add(this.cbbListFilter1);
            this.panelListFilter1.Controls.Add(this.labListFilter1);
            this.panelListFilter1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelListFilter1.Location = new System.Drawing.Point(260, 1);
            this.panelListFilter1.Name = "panelListFilter1";
            this.panelListFilter1.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelListFilter1.Size = new System.Drawing.Size(205, 23);
            this.panelListFilter1.TabIndex = 21;
            // 
            // cbbListFilter1
            // 
            this.cbbListFilter1.DisplayMember = "Text";
            this.cbbListFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbListFilter1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbListFilter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbListFilter1.FocusCuesEnabled = false;
            this.cbbListFilter1.ForeColor = System.Drawing.Color.Black;
            this.cbbListFilter1.FormattingEnabled = true;
            this.cbbListFilter1.ItemHeight = 18;
            this.cbbListFilter1.Location = new System.Drawing.Point(46, 1);
            this.cbbListFilter1.Name = "cbbListFilter1";
            this.cbbListFilter1.Size = new System.Drawing.Size(149, 24);
            this.cbbListFilter1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbbListFilter1.TabIndex = 20;
            this.cbbListFilter1.SelectedIndexChanged += new System.EventHandler(this.cbbListFilter_SelectedIndexChanged);
            // 
            // labListFilter1
            // 
            this.labListFilter1.AutoSize = true;
            this.labListFilter1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labListFilter1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labListFilter1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labListFilter1.Location = new System.Drawing.Point(10, 1);
            this.labListFilter1.Name = "labListFilter1";
            this.labListFilter1.Size = new System.Drawing.Size(36, 22);
            this.labListFilter1.TabIndex = 19;
            this.labListFilter1.Text = "分组";
            // 
            // panelTotal
            // 
            this.panelTotal.Controls.Add(this.labTotal);
            this.panelTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTotal.Location = new System.Drawing.Point(800, 1);
            this.panelTotal.Name = "panelTotal";
            this.panelTotal.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.panelTotal.Size = new System.Drawing.Size(125, 23);
            this.panelTotal.TabIndex = 22;
            // 
            // labTotal
            // 
            this.labTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTotal.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTotal.Location = new System.Drawing.Point(5, 1);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(115, 21);
            this.labTotal.TabIndex = 17;
            this.labTotal.Text = "共23232条";
            this.labTotal.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panelPageSize
            // 
            this.panelPageSize.Controls.Add(this.cbbPageSize);
            this.panelPageSize.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPageSize.Location = new System.Drawing.Point(925, 1);
            this.panelPageSize.Name = "panelPageSize";
            this.panelPageSize.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.panelPageSize.Size = new System.Drawing.Size(95, 23);
            this.panelPageSize.TabIndex = 23;
            // 
            // cbbPageSize
            // 
            this.cbbPageSize.DisplayMember = "Text";
            this.cbbPageSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbPageSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPageSize.FocusCuesEnabled = false;
            this.cbbPageSize.ForeColor = System.Drawing.Color.Black;
            this.cbbPageSize.FormattingEnabled = true;
            this.cbbPageSize.ItemHeight = 18;
            this.cbbPageSize.Location = new System.Drawing.Point(5, 1);
            this.cbbPageSize.Name = "cbbPageSize";
            this.cbbPageSize.Size = new System.Drawing.Size(85, 24);
            this.cbbPageSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbbPageSize.TabIndex = 21;
            // 
            // panelListFilter2
            // 
            this.panelListFilter2.Controls.Add(this.cbbListFilter2);
            this.panelListFilter2.Controls.Add(this.labListFilter2);
            this.panelListFilter2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelListFilter2.Location = new System.Drawing.Point(465, 1);
            this.panelListFilter2.Name = "panelListFilter2";
            this.panelListFilter2.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelListFilter2.Size = new System.Drawing.Size(145, 23);
            this.panelListFilter2.TabIndex = 24;
            // 
            // cbbListFilter2
            // 
            this.cbbListFilter2.DisplayMember = "Text";
            this.cbbListFilter2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbListFilter2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbListFilter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbListFilter2.FocusCuesEnabled = false;
            this.cbbListFilter2.ForeColor = System.Drawing.Color.Black;
            this.cbbListFilter2.FormattingEnabled = true;
            this.cbbListFilter2.ItemHeight = 18;
            this.cbbListFilter2.Location = new System.Drawing.Point(46, 1);
            this.cbbListFilter2.Name = "cbbListFilter2";
            this.cbbListFilter2.Size = new System.Drawing.Size(89, 24);
            this.cbbListFilter2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbbListFilter2.TabIndex = 20;
            this.cbbListFilter2.SelectedIndexChanged += new System.EventHandler(this.cbbListFilter_SelectedIndexChanged);
            // 
            // labListFilter2
            // 
            this.labListFilter2.AutoSize = true;
            this.labListFilter2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labListFilter2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labListFilter2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labListFilter2.Location = new System.Drawing.Point(10, 1);
            this.labListFilter2.Name = "labListFilter2";
            this.labListFilter2.Size = new System.Drawing.Size(36, 22);
            this.labListFilter2.TabIndex = 19;
            this.labListFilter2.Text = "状态";
            // 
            // UcPagesV2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelKeywordFilter);
            this.Controls.Add(this.panelTotal);
            this.Controls.Add(this.panelPageSize);
            this.Controls.Add(this.panelPages);
            this.Controls.Add(this.panelListFilter2);
            this.Controls.Add(this.panelListFilter1);
            this.Controls.Add(this.panelGroupBy);
            this.Controls.Add(this.panelSelectAll);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcPagesV2";
            this.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.Size = new System.Drawing.Size(1200, 25);
            this.panelPages.ResumeLayout(false);
            this.panelGroupBy.ResumeLayout(false);
            this.panelGroupBy.PerformLayout();
            this.panelKeywordFilter.ResumeLayout(false);
            this.panelKeywordFilter.PerformLayout();
            this.panelSelectAll.ResumeLayout(false);
            this.panelListFilter1.ResumeLayout(false);
            this.panelListFilter1.PerformLayout();
            this.panelTotal.ResumeLayout(false);
            this.panelPageSize.ResumeLayout(false);
            this.panelListFilter2.ResumeLayout(false);
            this.panelListFilter2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 分页
        /// <summary>
        /// The child controls are public, so hosts can change them directly.
        /// </summary>
        public Panel panelPages;
        public ButtonX btnLastPage;
        public ButtonX btnNextPage;
        public ButtonX btnFirstPage;
        public ButtonX btnPrePage;
        public LabelX labPageDetail;
        #endregion

        #region 分组
        public Panel panelGroupBy;
        public Panel panelKeywordFilter;

        public LabelX labGroupBy;
        public LabelX labKeyword;
        public TextBoxX txtSearchValue;
        public ComboBoxEx cbbGroupBy;
        #endregion



        #region 代码生成器
        public Panel panelListFilter1;
        public ComboBoxEx cbbListFilter1;
        public LabelX labListFilter1;

        public CheckBoxX cbSelectAll;
        public Panel panelSelectAll;

        public Panel panelTotal;
        public LabelX labTotal;
        public Panel panelPageSize;
        public ComboBoxEx cbbPageSize;
        public Panel panelListFilter2;
        public ComboBoxEx cbbListFilter2;
        public LabelX labListFilter2;
        #endregion
        #region 代码生成器
        /// <summary>
        /// Never assigned here, so Dispose's null check skips it and only base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components only when disposing is true and it exists, then passes to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

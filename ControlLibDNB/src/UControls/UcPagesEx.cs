/*
 * A WinForms toolbar control that combines optional filters (select-all with batch operations,
 * group-by, group name, status and keyword) with page navigation. Init must run first: it sets
 * which panels show, fills the combo boxes, stores the caller's load and select-all callbacks, and
 * sets isInitialized. Until then, RefreshDataAndPages returns at once. A change to any filter
 * reads all filter controls into four strings and calls the load callback with page 1. The page
 * buttons move currentPage locally and call it with that page. The caller reports the real page
 * count and total back through SetCurrentAndMaxPage, which updates the buttons and labels.
 */
using ControlLibDNB.Model;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ControlLibDNB.UControls {


    /// <summary>
    /// UcPagesEx，带筛选条件界面及翻页的控件
    /// </summary>
    public partial class UcPagesEx : UserControl {


        //筛选条件参数、页码 载入方法
        private Action<string, string, string, string, int> LoadConditionChanged;
        
        //全选操作回调方法
        private Action<bool> CheckAllCheckedChanged;


        //各筛选条件变量
        private string group = string.Empty;
        /// <summary>
        /// These hold the last filter values passed to the load callback and are rewritten on each
        /// RefreshDataAndPages.
        /// </summary>
        private string groupby = string.Empty;
        private string statusfilter = string.Empty;
        private string filtervalue = string.Empty;
        /// <summary>
        /// Both start at 1 and are replaced only by SetCurrentAndMaxPage with positive values. The
        /// page buttons keep currentPage between 1 and maxPage.
        /// </summary>
        private int currentPage = 1;
        private int maxPage = 1;
        private int totalCount = 0;


        //控件加载标志
        private bool isInitialized = false;


        #region 属性

        /// <summary>
        /// These texts become combo box items in Init, SetGroups and SetStatuses. unbound and bound
        /// are also compared against the selected text in RefreshDataAndPages, so they should be
        /// set before Init, while the items still match.
        /// </summary>
        public string ungrouped { get; set; } = "未分组";
        public string allgroups { get; set; } = "全部分组";
        public string allstatus { get; set; } = "全部状态";
        public string unbound { get; set; } = "未绑定";
        public string bound { get; set; } = "已绑定";

        /// <summary>
        /// Reapplied to panelSelectAll on every group-by or status change. Init adds 100 when batch
        /// items exist, giving 171.
        /// </summary>
        public int selectAllPanelWidth = 71;//批量操作按钮，增宽100

        #endregion


        #region 构造函数和初始化


        public UcPagesEx() {

            InitializeComponent();

        }

        /// <summary>
        /// 初始化控件。未调用此方法时，表格区域不应切换分组、状态或关键词
        /// </summary>
        /// <param name="showSelectAll">是否展示全选框？</param>
        /// <param name="checkAllAction">全选方法，传入全选值至外部窗体</param>
        /// <param name="batchOperate">是否展示批量操作按钮,如果只有一个，不需要下拉框；如果多个，需要下拉框</param>
        /// <param name="showGroupBy">是否展示分组方式？</param>
        /// <param name="groupBySource">分组方式元素集合：显示内容、标记</param>
        /// <param name="showGroups">是否展示分组名称筛选框？</param>
        /// <param name="groups">需要筛选的分组名称集合</param>
        /// <param name="showStatusFilter">是否展示状态集合筛选框？</param>
        /// <param name="statuses">需要筛选的状态集合，如未绑定、已绑定，可添加vip、svip、启用，禁用等等</param>
        /// <param name="showKeywordFilter">是否展示关键词筛选框？</param>
        /// <param name="filterWatermarkText">关键词筛选框的watermark提示文字，如：类型关键字按回车，多个关键字以空格分隔，如device ABB</param>
        /// <param name="showPages">是否展示分页按钮组？</param>
        /// <param name="loaddata">是否在初始化时，调用绑定数据，筛选条件未设置（设置控件默认值）、或regist_Load方法内含参数设置时（此种情况下，不需要在此方法中调用绑定数据方法）为false，直接调用绑定方法为true</param>
        /// <param name="loadDataAction">翻页方法（含筛选条件参数）</param>
        public void Init(bool showSelectAll, Action<bool> checkAllAction, List<OperateItem> batchOperate, bool showGroupBy, Dictionary<string, string> groupBySource, bool showGroups, List<string> groups, bool showStatusFilter, List<string> statuses, bool showKeywordFilter, string filterWatermarkText, bool showPages, bool loaddata, Action<string, string, string, string, int> loadDataAction) {


            //如果有批量操作项，生成批量操作按钮
            if (batchOperate != null && batchOperate.Count > 0) {

                // With 71 + 100 = 171 pixels, the panel leaves room for the batch button beside
                // the select-all box.
                selectAllPanelWidth += 100;
                panelSelectAll.Width = selectAllPanelWidth;

                // With one item, the button itself runs the action. With several items, it opens a
                // dropdown of menu items, one per item that is not disabled.
                if (batchOperate.Count == 1) {

                    foreach (var item in batchOperate) {

                        btnBatchOperate.Text = item.Name;

                        if (item.Image != null) {
                            btnBatchOperate.Image = item.Image;
                            btnBatchOperate.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
                            btnBatchOperate.ImageTextSpacing = 4;
                        }
                        // The lambda captures this item, so the click runs that item's Action. A
                        // null Action is skipped by the null-conditional call.
                        btnBatchOperate.Click += (sender, e) => {

                            item.Action?.Invoke();
                        };
                    }

                } else {

                    // Makes a click open the sub-item list instead of raising a plain click.
                    btnBatchOperate.AutoExpandOnClick = true;

                    foreach (var item in batchOperate) {

                        if (!item.Disabled) {//此处如果disabled，不生成按钮

                            ButtonItem menuItem = new ButtonItem() { Text = item.Name, Image = item.Image };

                            menuItem.Click += (sender, e) => {

                                item.Action?.Invoke();
                            };

                            btnBatchOperate.SubItems.Add(menuItem);
                        }
                    }
                }

            } else {
                // Only the button is hidden; the select-all checkbox panel follows showSelectAll
                // below.
                btnBatchOperate.Visible = false;

            }



            //如果关键词筛选框显示，绑定提示
            if (showKeywordFilter) {
                // The watermark also gates keyword filtering: txtSearchValue_TextChanged refreshes
                // only while WatermarkText is non-empty.
                if (!string.IsNullOrEmpty(filterWatermarkText)) {

                    // A leading comma is dropped and the rest trimmed, e.g. ",type keyword"
                    // becomes "type keyword".
                    if (filterWatermarkText.StartsWith(",")) filterWatermarkText = filterWatermarkText.Substring(1).Trim();
                    this.txtSearchValue.WatermarkText = filterWatermarkText;
                }

            } else {
                panelKeywordFilter.Visible = false;
            }




            //全选操作
            panelSelectAll.Visible = showSelectAll;
            // Receives the checkbox state on each change, including the reset to false made by
            // RefreshDataAndPages.
            this.CheckAllCheckedChanged = checkAllAction;


            //分组设置
            panelGroupBy.Visible = showGroupBy;
            // Index 0 is always the ungrouped entry, with an empty tag. Dictionary keys become
            // display text and values become tags. Pairs with a null key or null value are
            // skipped.
            cbbGroupBy.Items.Add(ComboBoxExHelper.NewItem(ungrouped, string.Empty, null));
            if (groupBySource != null && groupBySource.Count > 0) {

                foreach (var item in groupBySource) {
                    if (item.Key != null && item.Value != null) {
                        cbbGroupBy.Items.Add(ComboBoxExHelper.NewItem(item.Key, item.Value, null));
                    }
                }

                // Selecting an item fires cbbGroupBy_SelectedIndexChanged, but its refresh returns
                // early because isInitialized is still false here.
                cbbGroupBy.SelectedIndex = 1;//设置默认项位第一个

            } else {
                // With no group-by source, only the ungrouped entry exists, so the group-by tag
                // sent to the callback is empty.
                cbbGroupBy.SelectedIndex = 0;
                panelGroupBy.Enabled = false;
            }




            //分组名称集合设置
            this.panelGroups.Visible = showGroups;
            // Selection changes raised while the group and status lists are filled are ignored for
            // the same reason as above.
            SetGroups(groups);




            //状态集合设置
            this.panelStatusFilter.Visible = showStatusFilter;
            SetStatuses(statuses);




            //是否显示翻页按钮组
            this.panelPages.Visible = showPages;



            //翻页方法
            this.LoadConditionChanged = loadDataAction;


            //控件加载完成后，置标志
            isInitialized = true;

            //后续是否调用绑定方法
            if (loaddata) RefreshDataAndPages();//Init中调用此方法是调用方法中是设置筛选条件的参数为空，按默认
        }

        /// <summary>
        /// Rebuilds the list and keeps the previous selection only if it is in the new list.
        /// Example: if "A" is selected, ["A","B"] keeps "A", while ["B"] falls back to index 0.
        /// After Init, a selection change here triggers a refresh.
        /// </summary>
        public void SetGroups(List<string> groups=null) {

            string content = ComboBoxExHelper.GetSelectedItemText(cbbGroups);

            this.cbbGroups.Items.Clear();
            cbbGroups.Items.Add(this.allgroups);

            if (groups != null && groups.Count > 0) {
                foreach (var item in groups) {
                    if (!string.IsNullOrEmpty(item)) this.cbbGroups.Items.Add(item);
                }
            }

            if (!string.IsNullOrEmpty(content) && groups != null && groups.Contains(content)) { 
                this.cbbGroups.Text = content; 
            } else {
                this.cbbGroups.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Rebuilds the status list. A null or empty list falls back to the unbound and bound
        /// entries.
        /// </summary>
        public void SetStatuses(List<string> statuses = null) {

            string content = ComboBoxExHelper.GetSelectedItemText(cbbStatus);

            this.cbbStatus.Items.Clear();
            cbbStatus.Items.Add(this.allstatus);

            if (statuses != null && statuses.Count > 0) {

                foreach (var item in statuses) {
                    if (!string.IsNullOrEmpty(item)) this.cbbStatus.Items.Add(item);
                }

            } else{
                this.cbbStatus.Items.AddRange(new string[] { this.unbound, this.bound });
            }


            // The check uses the passed list, so after the fallback the selection always returns
            // to index 0, even if unbound had been selected.
            if (!string.IsNullOrEmpty(content) && statuses != null && statuses.Contains(content)) {
                this.cbbStatus.Text = content;
            } else {
                this.cbbStatus.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Turns keyword filtering on or off after Init. Unlike Init, this does not strip a leading
        /// comma.
        /// </summary>
        public void SetFilterWatermarkText(string filterWatermarkText) {

            if (!string.IsNullOrEmpty(filterWatermarkText)) {

                this.txtSearchValue.WatermarkText = filterWatermarkText;
                this.panelKeywordFilter.Enabled = true;

            } else {

                this.panelKeywordFilter.Enabled = false;
            }

        }



        #endregion



        #region 分页逻辑


        /// <summary>
        /// 绑定当前页数和总页数，进行特殊页的按钮状态控制
        /// </summary>
        public void SetCurrentAndMaxPage(int current, int max,int total) {

            // Calls with a zero or negative current or max are ignored and the previous state is
            // kept. Example: (3, 3, 50) disables next/last, enables first/prev, and shows "3/3"
            // and the total 50.
            if (current > 0 && max > 0) {
                this.currentPage = current;
                this.maxPage = max;
                this.totalCount = total;

                if (currentPage <= 1) {
                    btnPrePage.Enabled =  btnFirstPage.Enabled = false;
                } else {
                    btnPrePage.Enabled = btnFirstPage.Enabled = true;
                }

                if (currentPage >= maxPage) {
                    btnNextPage.Enabled = btnLastPage.Enabled = false;
                } else {
                    btnNextPage.Enabled = btnLastPage.Enabled = true;
                }


                this.labTotal.Text = string.Format("共{0}条", totalCount);
                this.labPageDetail.Text = string.Format("{0}/{1}",currentPage,maxPage);
                
            }
        }


        #endregion


        #region 控件事件


        /// <summary>
        /// 绑定数据并重置页数
        /// </summary>
        public void RefreshDataAndPages(bool isnewpage=true) {/*主要为触发bindata方法（方法中的参数即查询的过滤项），重绑资源数据表。*/

            // Prevents the callback from running while Init is still filling the combo boxes.
            if (!isInitialized) return;

            // Any exception from reading the controls or from the callback is swallowed, and the
            // select-all box is still cleared afterwards.
            try {


                //筛选条件
                groupby = ComboBoxExHelper.GetSelectedItemTag<string>(cbbGroupBy);
                // Index 0 is the all-groups entry, which maps to an empty group.
                if (this.cbbGroups.SelectedIndex > 0) group = ComboBoxExHelper.GetSelectedItemText(cbbGroups); else group = string.Empty;
                // While the status panel is hidden, statusfilter keeps its earlier value, which is
                // empty unless it was set while visible.
                if (panelStatusFilter.Visible) {
                    // Index 0 sends an empty filter, the unbound entry "FALSE", the bound entry
                    // "TRUE", and any other status given to Init (vip, enabled, ...) its own text.
                    var status = ComboBoxExHelper.GetSelectedItemText(cbbStatus);
                    if (this.cbbStatus.SelectedIndex == 0) statusfilter = string.Empty; else if (status == unbound) statusfilter = "FALSE"; else if (status == bound) statusfilter = "TRUE"; else statusfilter = status;
                }
                // Whitespace-only input becomes an empty keyword.
                filtervalue = this.txtSearchValue.Text.Trim();

                // 调用绑定方法
                LoadConditionChanged?.Invoke(groupby, group, statusfilter, filtervalue,isnewpage?1:currentPage);

            } catch {
            }

            // Clears select-all after each reload. If the box was checked, this raises
            // CheckedChanged and the callback receives false.
            cbSelectAll.Checked = false;
        }
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e) {

            CheckAllCheckedChanged?.Invoke(cbSelectAll.Checked);


        }

        /// <summary>
        /// The status combo box is also wired to this handler, so a status change resets the panel
        /// width and padding too. Each change reloads from page 1. Index -1, which occurs while
        /// items are cleared, is ignored.
        /// </summary>
        private void cbbGroupBy_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.cbbGroupBy.SelectedIndex > -1) {

                panelSelectAll.Width = selectAllPanelWidth;
                panelSelectAll.Padding= new Padding { Left = 6, Top = 1, Bottom = 1, Right = 10 };

                RefreshDataAndPages();//组合项发生变化时，刷新数据
            }
        }
        /// <summary>
        /// Skips index -1, which occurs while SetGroups clears the items.
        /// </summary>
        private void cbbGroups_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.cbbGroups.SelectedIndex > -1) {
                RefreshDataAndPages();//组合项发生变化时，刷新数据
            }
        }
        /// <summary>
        /// Reloads from page 1 on every text change, but only while a watermark is set.
        /// </summary>
        private void txtSearchValue_TextChanged(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(this.txtSearchValue.WatermarkText)) {
                RefreshDataAndPages();//当前控件关键词文本变化时，刷新数据
            }
        }


        /// <summary>
        /// 第一页
        /// </summary>
        private void btnFirstPage_Click(object sender, EventArgs e) {

            // Reloads even when already on page 1.
            currentPage = 1;

            ChangePageBtnStatus();

        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void btnPrePage_Click(object sender, EventArgs e) {

            // Guards keep currentPage from going below 1.
            if (currentPage > 1) {

                currentPage--;

                ChangePageBtnStatus();
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e) {

            // Guards keep currentPage from going above maxPage.
            if (currentPage < maxPage) {

                currentPage++;

                ChangePageBtnStatus();
            }
        }
        /// <summary>
        /// 最后一页
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e) {

            // Jumps straight to the last known page count.
            currentPage = maxPage;

            ChangePageBtnStatus();
        }


        /// <summary>
        /// Applies the same button and label rules as SetCurrentAndMaxPage using the stored values,
        /// then reloads at the current page. Example: Next with 2 of 5 gives "3/5", enables all
        /// four buttons, and calls the callback with page 3.
        /// </summary>
        private void ChangePageBtnStatus() {

            if (currentPage <= 1) {
                btnPrePage.Enabled = btnFirstPage.Enabled = false;
            } else {
                btnPrePage.Enabled = btnFirstPage.Enabled = true;
            }

            if (currentPage >= maxPage) {
                btnNextPage.Enabled = btnLastPage.Enabled = false;
            } else {
                btnNextPage.Enabled = btnLastPage.Enabled = true;
            }


            this.labTotal.Text = string.Format("共{0}条", totalCount);
            this.labPageDetail.Text = string.Format("{0}/{1}", currentPage, maxPage);

            // false keeps currentPage; the default true would reset the request to page 1.
            RefreshDataAndPages(false);

        }



        #endregion


    }
}

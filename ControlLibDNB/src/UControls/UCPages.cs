/*
 * Toolbar control that gathers selection, grouping, group, status and keyword filters plus paging
 * state, and hands them to a loader callback from the host. Init must run first: it builds the
 * batch-operation button and the combo boxes, stores both callbacks and only then sets
 * isInitialized, so RefreshDataAndPages does nothing before that. Every filter change and page
 * button ends in RefreshDataAndPages. Filter changes request page 1, and paging requests the
 * current page. The host reports the page count back through SetCurrentAndMaxPage, which only
 * updates the buttons and the label and does not load.
 */
using ControlLibDNB.Model;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ControlLibDNB.UControls {
    public partial class UCPages : UserControl {
        /// <summary>
        /// Receives, in order, the group-by tag, the selected group text, the status filter, the
        /// trimmed keyword and the page number; stays null until Init stores it.
        /// </summary>
        private Action<string, string, string, string, int> LoadConditionChanged;
        private Action<bool> CheckAllCheckedChanged = null;
        public string ungrouped { get; set; } = "未分组";
        public string allgroups { get; set; } = "全部分组";
        public string allstatus { get; set; } = "全部状态";
        public string unbound { get; set; } = "未绑定";
        public string bound { get; set; } = "已绑定";

        /// <summary>
        /// Base width of the select-all panel. Init adds 100 when there are batch operations (68 to
        /// 168), and a group-by selection adds 20 more on top (168 to 188).
        /// </summary>
        public int selectAllPanelWidth = 68; 

        public UCPages() {
            InitializeComponent();
        }

        public void Init(bool showSelectAll, Action<bool> checkAllAction,List<OperateItem> batchOperate, 
            bool showGroupBy,Dictionary<string,string> groupBySource,
            bool showGroups,List<string> groups,
            bool showStatusFilter,List<string> statuses,
            bool showKeywordFilter,string filterWatermarkText,
            bool showPages, bool loaddata,  Action<string, string, string, string, int> loadDataAction,string groupName = null,string allGoupName = null) {
            if (batchOperate !=null&&batchOperate.Count > 0) {
                selectAllPanelWidth += 100;
                panelSelectAll.Width = selectAllPanelWidth;
                // With exactly one operation the button runs it directly; with several it becomes
                // a drop-down of the enabled operations only.
                if (batchOperate.Count == 1) {
                    foreach (var item in batchOperate) {
                        btnBatchOperate.Text = item.Name;
                        if (item.Image != null) {
                            btnBatchOperate.Image = item.Image;
                            // With an image set, the text sits to the left and is spaced 4 pixels
                            // from the image.
                            btnBatchOperate.TextAlignment = eButtonTextAlignment.Left;
                            btnBatchOperate.ImageTextSpacing = 4;
                        } 
                        
                        btnBatchOperate.Click += (sender, e) => { item.Action?.Invoke(); };
                        // A disabled operation shows but does not run, as the menu leaves it out.
                        btnBatchOperate.Enabled = !item.Disabled;
                    }
                } else {
                    btnBatchOperate.AutoExpandOnClick = true;

                    foreach (var item in batchOperate) {
                        if (!item.Disabled) {
                            ButtonItem menuItem = new ButtonItem() { Text = item.Name, Image = item.Image };
                            menuItem.Click += (sender, e) => { item.Action?.Invoke(); };
                            btnBatchOperate.SubItems.Add(menuItem);
                        }
                    }
                }
            } else {
                btnBatchOperate.Visible = false;
            }

            if (showKeywordFilter) {
                if (!string.IsNullOrEmpty(filterWatermarkText)) {
                    // A leading comma is dropped, so ", name, code" shows as "name, code".
                    if (filterWatermarkText.StartsWith(",")) filterWatermarkText = filterWatermarkText.Substring(1).Trim();
                    txtSearchValue.WatermarkText = filterWatermarkText;
                }
            } else {
                panelKeywordFilter.Visible = false;
            }

            panelSelectAll.Visible = showSelectAll;

            CheckAllCheckedChanged = checkAllAction;

            panelGroupBy.Visible = showGroupBy;
            // Index 0 is always the ungrouped entry; entries whose key or value is null are
            // skipped.
            cbbGroupBy.Items.Add(ComboBoxExHelper.NewItem(ungrouped));
            if (groupBySource != null && groupBySource.Count>0) {
                foreach (var item in groupBySource) {
                    if(item.Key!=null && item.Value != null) {
                        cbbGroupBy.Items.Add(ComboBoxExHelper.NewItem(item.Key, item.Value));
                    }
                }
                // With a source present, the first source entry is selected; without one, the
                // panel stays on ungrouped and is disabled.
                cbbGroupBy.SelectedIndex = 1;
            } else {
                cbbGroupBy.SelectedIndex = 0;
                panelGroupBy.Enabled = false;
            }

            if (!string.IsNullOrEmpty(groupName)) labGroup.Text = groupName;
            // This must come before SetGroups, because allgroups becomes the first item of
            // cbbGroups.
            if (!string.IsNullOrEmpty(allGoupName)) allgroups = allGoupName;

            panelGroups.Visible = showGroups;
            SetGroups(groups);

            panelStatusFilter.Visible = showStatusFilter;
            SetStatuses(statuses);

            panelPages.Visible = showPages;

            LoadConditionChanged = loadDataAction;
            // Set only after the combo boxes are filled, so the selection events raised above
            // return early in RefreshDataAndPages; loaddata alone decides whether a first load
            // happens.
            isInitialized = true;

            if (loaddata) RefreshDataAndPages(true);
        }

        /// <summary>
        /// Rebuilds the list with allgroups at index 0 and keeps the previous choice if it is still
        /// in the new list. For example, with "A" selected, the list ["A","B"] keeps "A", while
        /// ["B"] falls back to index 0.
        /// </summary>
        public void SetGroups(List<string> groups=null) {
            var old = ComboBoxExHelper.GetSelectedItemText(cbbGroups);
            cbbGroups.Items.Clear();
            cbbGroups.Items.Add(allgroups);
            if (groups != null && groups.Count > 0) {
                foreach (var item in groups) {
                    if(!string.IsNullOrEmpty(item)) cbbGroups.Items.Add(item);
                }
            }

            if (!string.IsNullOrEmpty(old) && groups!=null && groups.Contains(old)) cbbGroups.Text = old;
            else cbbGroups.SelectedIndex = 0;
        }

        /// <summary>
        /// Without statuses, the list falls back to unbound and bound. The previous choice is only
        /// checked against the passed list, so in that fallback case the selection resets to index
        /// 0.
        /// </summary>
        public void SetStatuses(List<string> statuses = null) { 
            var old = ComboBoxExHelper.GetSelectedItemText(cbbStatus);
            cbbStatus.Items.Clear();
            cbbStatus.Items.Add(allstatus);
            if (statuses != null && statuses.Count>0) {
                foreach (var item in statuses) {
                    if(!string.IsNullOrEmpty(item))cbbStatus.Items.Add(item);
                }
            } else {
                cbbStatus.Items.AddRange(new string[] { unbound, bound });
            }
            if (!string.IsNullOrEmpty(old) && statuses != null && statuses.Contains(old)) cbbStatus.Text = old;
            else cbbStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// An empty text disables the keyword panel. txtSearchValue_TextChanged also loads only
        /// while a watermark is set.
        /// </summary>
        public void SetFilterWatermarkText(string filterWatermarkText) {
            if (!string.IsNullOrEmpty(filterWatermarkText)) {
                txtSearchValue.WatermarkText = filterWatermarkText;
                panelKeywordFilter.Enabled = true;
            } else {
                panelKeywordFilter.Enabled = false;
            }
        }

        /// <summary>
        /// Values that are zero or negative are ignored. For current 1 and max 3, first and
        /// previous are disabled, next and last are enabled, and the label reads "1/3".
        /// </summary>
        public void SetCurrentAndMaxPage(int current,int max) {
            if (current > 0 && max > 0) {
                currentPage = current;
                maxPage = max;
                btnFirstPage.Enabled = btnPrePage.Enabled = currentPage > 1;
                btnNextPage.Enabled = btnLastPage.Enabled = currentPage < maxPage;
                labPageDetail.Text = string.Format("{0}/{1}", currentPage, maxPage);
            }
        }

        private string group = string.Empty;
        private string groupby = string.Empty;
        private string statusfilter = string.Empty;
        private string filtervalue = string.Empty;
        private int currentPage = 1;
        private int maxPage = 1;
        private bool isInitialized = false;
        public void RefreshDataAndPages(bool isnewpage = true) {
            // Calls made before Init, including those raised by Init's own combo selections,
            // return here without loading.
            if (!isInitialized) return;
            try {
                // The group-by value comes from the tag of the selected item, not from its text.
                groupby = ComboBoxExHelper.GetSelectedItemTag<string>(cbbGroupBy);

                // Index 0 is the all-groups entry, which sends an empty group.
                if (cbbGroups.SelectedIndex > 0) group = ComboBoxExHelper.GetSelectedItemText(cbbGroups);
                else group = string.Empty;

                // While the status panel is hidden, statusfilter keeps its last value (empty
                // unless set before).
                if (panelStatusFilter.Visible) {
                    // Index 0 means no filter, the unbound entry sends "FALSE", the bound entry
                    // "TRUE", and any other status given to Init sends its own text.
                    var status = ComboBoxExHelper.GetSelectedItemText(cbbStatus);
                    if (cbbStatus.SelectedIndex == 0) statusfilter = string.Empty;
                    else if (status == unbound) statusfilter = "FALSE";
                    else if (status == bound) statusfilter = "TRUE";
                    else statusfilter = status;
                }

                filtervalue = txtSearchValue.Text.Trim();

                // A new query always asks for page 1; paging passes currentPage. Exceptions from
                // reading the controls or from the callback are swallowed.
                LoadConditionChanged?.Invoke(groupby,group,statusfilter, filtervalue, isnewpage?1:currentPage);
            } catch { }
            // Every load, or failed load, also un-ticks select-all, so selection from a previous
            // result does not carry over.
            cbSelectAll.Checked = false;
        }

        #region event handler
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e) {
            CheckAllCheckedChanged?.Invoke(cbSelectAll.Checked);
        }

        /// <summary>
        /// Index 0 (ungrouped) restores the base layout. Any grouping widens the panel by 20 and
        /// moves its contents 20 pixels right, for example to width 188 with left padding 23.
        /// </summary>
        private void cbbGroupBy_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbbGroupBy.SelectedIndex > -1) {
                if (cbbGroupBy.SelectedIndex == 0) {
                    panelSelectAll.Width = selectAllPanelWidth;
                    panelSelectAll.Padding = new Padding() { Left = 3, Top = 1, Bottom = 1,Right=10 };
                } else {
                    panelSelectAll.Width = selectAllPanelWidth+20;
                    panelSelectAll.Padding = new Padding() { Left = 23, Top = 1, Bottom = 1, Right = 10 };
                }
                RefreshDataAndPages();
            }
        }

        private void cbbGroups_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbbGroups.SelectedIndex > -1) {
                RefreshDataAndPages();
            }
        }

        /// <summary>
        /// Typing loads only while a watermark is set, which SetFilterWatermarkText couples to the
        /// panel being enabled.
        /// </summary>
        private void txtSearchValue_TextChanged(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(txtSearchValue.WatermarkText)) {
                RefreshDataAndPages();
            }
        }

        private void btnFirstPage_Click(object sender, EventArgs e) {
            currentPage = 1;
            ChangePageBtnStatus();
        }

        private void btnPrePage_Click(object sender, EventArgs e) {
            // The bounds checks keep currentPage within 1..maxPage even if the button's enabled
            // state is out of date.
            if (currentPage > 1) {
                currentPage--;
                ChangePageBtnStatus();
            }
        }

        private void btnNextPage_Click(object sender, EventArgs e) {
            if (currentPage < maxPage) {
                currentPage++;
                ChangePageBtnStatus();
            }
        }

        private void btnLastPage_Click(object sender, EventArgs e) {
            currentPage = maxPage;
            ChangePageBtnStatus();
        }

        /// <summary>
        /// Mirrors SetCurrentAndMaxPage's button rules, then loads with false so the stored
        /// currentPage is sent instead of 1.
        /// </summary>
        private void ChangePageBtnStatus() {
            btnFirstPage.Enabled = btnPrePage.Enabled = currentPage > 1;
            btnNextPage.Enabled = btnLastPage.Enabled = currentPage < maxPage;
            labPageDetail.Text = string.Format("{0}/{1}",  currentPage, maxPage);
            RefreshDataAndPages(false);
        }
        #endregion
    }
}

namespace ControlLibDNB.UControls {
    partial class UcPagesEx {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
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
            this.btnBatchOperate = new DevComponents.DotNetBar.ButtonX();
            this.cbSelectAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelStatusFilter = new System.Windows.Forms.Panel();
            this.cbbStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labStatus = new DevComponents.DotNetBar.LabelX();
            this.panelGroups = new System.Windows.Forms.Panel();
            this.cbbGroups = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labGroup = new DevComponents.DotNetBar.LabelX();
            this.panelTotal = new System.Windows.Forms.Panel();
            this.labTotal = new DevComponents.DotNetBar.LabelX();
            this.panelPages.SuspendLayout();
            this.panelGroupBy.SuspendLayout();
            this.panelKeywordFilter.SuspendLayout();
            this.panelSelectAll.SuspendLayout();
            this.panelStatusFilter.SuspendLayout();
            this.panelGroups.SuspendLayout();
            this.panelTotal.SuspendLayout();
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
            this.btnLastPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.btnNextPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.btnFirstPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.btnPrePage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.panelGroupBy.Location = new System.Drawing.Point(163, 1);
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
            this.cbbGroupBy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.panelKeywordFilter.Location = new System.Drawing.Point(688, 1);
            this.panelKeywordFilter.Name = "panelKeywordFilter";
            this.panelKeywordFilter.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelKeywordFilter.Size = new System.Drawing.Size(207, 23);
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
            this.txtSearchValue.Size = new System.Drawing.Size(108, 23);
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
            this.panelSelectAll.Controls.Add(this.btnBatchOperate);
            this.panelSelectAll.Controls.Add(this.cbSelectAll);
            this.panelSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSelectAll.Location = new System.Drawing.Point(5, 1);
            this.panelSelectAll.Name = "panelSelectAll";
            this.panelSelectAll.Padding = new System.Windows.Forms.Padding(3, 1, 10, 1);
            this.panelSelectAll.Size = new System.Drawing.Size(158, 23);
            this.panelSelectAll.TabIndex = 21;
            // 
            // btnBatchOperate
            // 
            this.btnBatchOperate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBatchOperate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnBatchOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBatchOperate.FocusCuesEnabled = false;
            this.btnBatchOperate.Location = new System.Drawing.Point(61, 1);
            this.btnBatchOperate.Name = "btnBatchOperate";
            this.btnBatchOperate.Size = new System.Drawing.Size(87, 21);
            this.btnBatchOperate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBatchOperate.TabIndex = 22;
            this.btnBatchOperate.Text = "批量操作";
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
            this.cbSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSelectAll.TabIndex = 21;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // panelStatusFilter
            // 
            this.panelStatusFilter.Controls.Add(this.cbbStatus);
            this.panelStatusFilter.Controls.Add(this.labStatus);
            this.panelStatusFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelStatusFilter.Location = new System.Drawing.Point(543, 1);
            this.panelStatusFilter.Name = "panelStatusFilter";
            this.panelStatusFilter.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelStatusFilter.Size = new System.Drawing.Size(145, 23);
            this.panelStatusFilter.TabIndex = 21;
            // 
            // cbbStatus
            // 
            this.cbbStatus.DisplayMember = "Text";
            this.cbbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbStatus.FocusCuesEnabled = false;
            this.cbbStatus.ForeColor = System.Drawing.Color.Black;
            this.cbbStatus.FormattingEnabled = true;
            this.cbbStatus.ItemHeight = 18;
            this.cbbStatus.Location = new System.Drawing.Point(46, 1);
            this.cbbStatus.Name = "cbbStatus";
            this.cbbStatus.Size = new System.Drawing.Size(89, 24);
            this.cbbStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbbStatus.TabIndex = 20;
            this.cbbStatus.SelectedIndexChanged += new System.EventHandler(this.cbbGroupBy_SelectedIndexChanged);
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.labStatus.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labStatus.Location = new System.Drawing.Point(10, 1);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(36, 22);
            this.labStatus.TabIndex = 19;
            this.labStatus.Text = "状态";
            // 
            // panelGroups
            // 
            this.panelGroups.Controls.Add(this.cbbGroups);
            this.panelGroups.Controls.Add(this.labGroup);
            this.panelGroups.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelGroups.Location = new System.Drawing.Point(338, 1);
            this.panelGroups.Name = "panelGroups";
            this.panelGroups.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.panelGroups.Size = new System.Drawing.Size(205, 23);
            this.panelGroups.TabIndex = 21;
            // 
            // cbbGroups
            // 
            this.cbbGroups.DisplayMember = "Text";
            this.cbbGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbGroups.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGroups.FocusCuesEnabled = false;
            this.cbbGroups.ForeColor = System.Drawing.Color.Black;
            this.cbbGroups.FormattingEnabled = true;
            this.cbbGroups.ItemHeight = 18;
            this.cbbGroups.Location = new System.Drawing.Point(46, 1);
            this.cbbGroups.Name = "cbbGroups";
            this.cbbGroups.Size = new System.Drawing.Size(149, 24);
            this.cbbGroups.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbbGroups.TabIndex = 20;
            this.cbbGroups.SelectedIndexChanged += new System.EventHandler(this.cbbGroups_SelectedIndexChanged);
            // 
            // labGroup
            // 
            this.labGroup.AutoSize = true;
            this.labGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.labGroup.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labGroup.Location = new System.Drawing.Point(10, 1);
            this.labGroup.Name = "labGroup";
            this.labGroup.Size = new System.Drawing.Size(36, 22);
            this.labGroup.TabIndex = 19;
            this.labGroup.Text = "分组";
            // 
            // panelTotal
            // 
            this.panelTotal.Controls.Add(this.labTotal);
            this.panelTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTotal.Location = new System.Drawing.Point(895, 1);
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
            // UcPagesEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelKeywordFilter);
            this.Controls.Add(this.panelStatusFilter);
            this.Controls.Add(this.panelGroups);
            this.Controls.Add(this.panelGroupBy);
            this.Controls.Add(this.panelSelectAll);
            this.Controls.Add(this.panelTotal);
            this.Controls.Add(this.panelPages);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcPagesEx";
            this.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.Size = new System.Drawing.Size(1200, 25);
            this.panelPages.ResumeLayout(false);
            this.panelGroupBy.ResumeLayout(false);
            this.panelGroupBy.PerformLayout();
            this.panelKeywordFilter.ResumeLayout(false);
            this.panelKeywordFilter.PerformLayout();
            this.panelSelectAll.ResumeLayout(false);
            this.panelStatusFilter.ResumeLayout(false);
            this.panelStatusFilter.PerformLayout();
            this.panelGroups.ResumeLayout(false);
            this.panelGroups.PerformLayout();
            this.panelTotal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.ButtonX btnLastPage;
        public DevComponents.DotNetBar.ButtonX btnNextPage;
        public DevComponents.DotNetBar.ButtonX btnFirstPage;
        public DevComponents.DotNetBar.ButtonX btnPrePage;
        public DevComponents.DotNetBar.LabelX labPageDetail;
        public System.Windows.Forms.Panel panelPages;
        public System.Windows.Forms.Panel panelGroupBy;
        public System.Windows.Forms.Panel panelKeywordFilter;
        public DevComponents.DotNetBar.LabelX labGroupBy;
        public DevComponents.DotNetBar.LabelX labKeyword;
        public DevComponents.DotNetBar.Controls.TextBoxX txtSearchValue;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cbbGroupBy;
        public System.Windows.Forms.Panel panelStatusFilter;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cbbStatus;
        public DevComponents.DotNetBar.LabelX labStatus;
        public System.Windows.Forms.Panel panelGroups;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cbbGroups;
        public DevComponents.DotNetBar.LabelX labGroup;
        public DevComponents.DotNetBar.ButtonX btnBatchOperate;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbSelectAll;
        public System.Windows.Forms.Panel panelSelectAll;
        public System.Windows.Forms.Panel panelTotal;
        public DevComponents.DotNetBar.LabelX labTotal;
    }
}

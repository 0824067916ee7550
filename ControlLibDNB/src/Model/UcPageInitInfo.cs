using System;
using System.Collections.Generic;

namespace ControlLibDNB.Model
{
    /// <summary>
    /// The filter groups UcPagesV2.Init sets up.
    /// </summary>
    public class UcPageInitInfo
    {
        /// <summary>
        /// Every filter group is created up front, so callers can set fields without null checks,
        /// and an untouched group keeps Enable false.
        /// </summary>
        public UcPageSelectAllFilter SelectAllFilter { get; set; } = new UcPageSelectAllFilter();
        public UcPageGroupByFilter GroupByFilter { get; set; } = new UcPageGroupByFilter();
        public UcPageListFilter ListFilter1 { get; set; } = new UcPageListFilter();
        public UcPageListFilter ListFilter2 { get; set; } = new UcPageListFilter();
        public UcPageKeywordFilter KeywordFilter { get; set; } = new UcPageKeywordFilter();
    }

    /// <summary>
    /// Whether a filter is shown, and its label text.
    /// </summary>
    public class UcPageFilter
    {
        /// <summary>
        /// Defaults to false, so a filter stays off unless enabled explicitly.
        /// </summary>
        public bool Enable { get; set; }
        public string Text { get; set; }
    }

    public class UcPageSelectAllFilter : UcPageFilter
    {
        public Action<bool> CheckAllAction { get; set; }
    }

    public class UcPageGroupByFilter : UcPageFilter
    {
        public string DefaultItem { get; set; }
        /// <summary>Shown text -> group-by key.</summary>
        public Dictionary<string, string> GroupBySource { get; set; }
    }

    public class UcPageListFilter : UcPageFilter
    {
        public string DefaultItem { get; set; }
        /// <summary>
        /// Not initialized, so OtherItems stays null until assigned; GroupBySource behaves the
        /// same.
        /// </summary>
        public List<string> OtherItems { get; set; }
    }

    public class UcPageKeywordFilter : UcPageFilter
    {
        public string WaterText { get; set; }
    }
}

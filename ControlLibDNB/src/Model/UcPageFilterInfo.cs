namespace ControlLibDNB.Model
{
    /// <summary>
    /// The filter values and page UcPagesV2 hands to its load callback.
    /// </summary>
    public class UcPageFilterInfo
    {
        public string GroupBy { get; set; }
        public string ListFilter1 { get; set; }
        public string ListFilter2 { get; set; }
        public string KeywordFilter { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
    }
}

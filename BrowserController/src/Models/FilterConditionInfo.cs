namespace BrowserController.Models
{
    /// <summary>
    /// One filter on found elements: the element's attribute is compared with value by matchType.
    /// </summary>
    public class FilterConditionInfo
    {
        public string attribute { get; set; }

        public MatchType matchType { get; set; }

        public string value { get; set; }
    }
}

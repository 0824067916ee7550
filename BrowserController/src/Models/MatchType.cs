namespace BrowserController.Models
{
    /// <summary>
    /// Rule used by a filter condition to compare text.
    /// </summary>
    public enum MatchType
    {
        text, //含有
        notext, //不含
        regexp, //正则
    }
}

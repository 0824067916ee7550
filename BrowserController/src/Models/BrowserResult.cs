namespace BrowserController.Models
{
    /// <summary>
    /// What every IBrowser call returns: Data holds the parsed value, DataStr its text form.
    /// </summary>
    public class BrowserResult
    {
        public bool Success { get; set; }

        public string Error { get; set; }

        public object Data { get; set; }

        public string DataStr { get; set; }
    }
}

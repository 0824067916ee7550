namespace ChromeController.Models
{
    /// <summary>
    /// An answer that carries a value, as text.
    /// </summary>
    public class JsResult : Result
    {
        public string Data { get; set; }
    }
}

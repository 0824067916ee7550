namespace ChromeController.Models
{
    /// <summary>
    /// An element's box as getBoundingClientRect gives it, in page pixels.
    /// </summary>
    public class BrowserRect
    {
        public double x { get; set; }

        public double y { get; set; }

        public double width { get; set; }

        public double height { get; set; }
    }
}

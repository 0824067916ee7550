namespace ControlLib.Utils
{
    /// <summary>
    /// What the layer shows: LayerUtils hides the image for TextOnly and the text for ImageOnly.
    /// </summary>
    public enum LayerEnum
    {
        TextAndImage,
        TextOnly,
        ImageOnly,
    }

    /// <summary>
    /// The built-in layer images: Refresh1 is Resources.loading_16, Loading1 is Resources.load1.
    /// </summary>
    public enum LayerImageEnum
    {
        Refresh1,
        Loading1,
    }
}

using System.Collections.Generic;

namespace MultiLanguage
{
    /// <summary>
    /// Handler registered for one control type: it names the control, lists its texts and
    /// children, and sets its translated texts.
    /// </summary>
    public interface IMultiLanguageControl
    {
        /// <summary>
        /// Sets the control's texts to the ones MultiLanguageManager.GetText gives for them.
        /// </summary>
        void Change(object control, string baseName);

        /// <summary>
        /// The objects to visit under this control; may be null.
        /// </summary>
        object[] Controls(object control, string baseName);

        /// <summary>
        /// The control's texts under their keys; may be null.
        /// </summary>
        List<LanguageItem> LanguageItems(object control, string baseName);

        string Name(object control);

        /// <summary>
        /// True when the children's base name is this base name extended by "." + Name.
        /// </summary>
        bool ExtendBaseName();
    }

    /// <summary>
    /// A form whose objects are translated together.
    /// </summary>
    public interface IMultiLanguageForm
    {
        /// <summary>
        /// The objects to walk; a List&lt;string&gt; element holds extra texts.
        /// </summary>
        object[] MultiLanguageControls();
    }

    /// <summary>
    /// One text of a control under its key in the language file.
    /// </summary>
    public class LanguageItem
    {
        public LanguageItem(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public string Key { get; }

        public string Text { get; }
    }
}

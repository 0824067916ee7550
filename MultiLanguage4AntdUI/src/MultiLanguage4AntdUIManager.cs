/*
 * Registers one adapter instance with MultiLanguageManager for each of ten AntdUI control types,
 * keyed by the Type object, so the manager can pick the matching IMultiLanguageControl for a
 * control.
 */
using AntdUI;
using MultiLanguage;

namespace MultiLanguage4AntdUI
{
    /// <summary>
    /// 注册AntdUI控件的多语言实现
    /// </summary>
    public class MultiLanguage4AntdUIManager
    {
        public static void Register()
        {
            MultiLanguageManager.RegisterControl(typeof(Badge), new MultilingualBadge());
            MultiLanguageManager.RegisterControl(typeof(Button), new MultilingualButton());
            MultiLanguageManager.RegisterControl(typeof(Dropdown), new MultilingualDropdown());
            MultiLanguageManager.RegisterControl(typeof(Input), new MultilingualInput());
            MultiLanguageManager.RegisterControl(typeof(Label), new MultilingualLabel());
            MultiLanguageManager.RegisterControl(typeof(Panel), new MultilingualPanel());
            MultiLanguageManager.RegisterControl(typeof(Segmented), new MultilingualSegmented());
            MultiLanguageManager.RegisterControl(typeof(Window), new MultilingualWindow());
            MultiLanguageManager.RegisterControl(typeof(WindowBar), new MultilingualWindowBar());
            // The adapters keep no state, so one instance per type is enough; supporting a new
            // control type needs both an adapter class and a line here.
            MultiLanguageManager.RegisterControl(typeof(SelectMultiple), new MultilingualSelectMultiple());
        }
    }
}

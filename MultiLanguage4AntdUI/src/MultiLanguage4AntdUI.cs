/*
 * Adapts AntdUI controls to the MultiLanguage library's IMultiLanguageControl interface, with one
 * stateless class per control type that casts the incoming object to its type before use. For most
 * types, LanguageItems builds a single key from the base name, the control's Name and the suffix
 * ".Text", paired with the current text. Change later replaces Text with whatever
 * MultiLanguageManager.GetText returns for the current text, and leaves it alone on null. Controls
 * hands back the direct children so the caller can continue walking the control tree. Because the
 * classes hold no fields, one instance can serve any number of controls of its type.
 */
using AntdUI;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4AntdUI
{
    /// <summary>
    /// 实现Badge控件的多语言功能
    /// </summary>
    class MultilingualBadge : IMultiLanguageControl
    {
        /// <summary>
        /// 改变控件的语言
        /// </summary>
        /// <param name="control">需要改变语言的控件</param>
        /// <param name="baseName">基于的基础名</param>
        public void Change(object control, string baseName)
        {
            // A direct cast, so a control of any other type throws InvalidCastException; the
            // adapter depends on being called only for the type it is registered under.
            var ctl = (Badge)control;

            // The current Text itself is the lookup input, not the key built in LanguageItems, and
            // baseName goes unused here; a later switch therefore looks up whatever text the
            // previous switch left in place.
            var text = MultiLanguageManager.GetText(ctl.Text);
            // A null result leaves the text untouched, so text with no translation keeps its
            // current value instead of being cleared.
            if (text != null) ctl.Text = text;
        }

        /// <summary>
        /// 获取控件的所有子控件
        /// </summary>
        /// <param name="control">要获取子控件的控件</param>
        /// <param name="baseName">基础名称</param>
        /// <returns>包含所有子控件的数组</returns>
        public object[] Controls(object control, string baseName)
        {
            var ctl = (Badge)control;
            // The array is sized from the child count up front, so a control with no children
            // returns an empty array rather than null.
            object[] controls = new object[ctl.Controls.Count];

            //将控件内的所有控件加入数组
            for (int i = 0; i < controls.Length; i++)
            {
                // Children are copied in collection order and only one level deep; nested controls
                // are not visited here.
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        /// <summary>
        /// 返回指定控件的文本的多语言文本映射
        /// </summary>
        /// <param name="control">要获取多语言文本的控件</param>
        /// <param name="baseName">基础名</param>
        /// <returns>多语言文本集合</returns>
        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (Badge)control;

            // Exactly one item per control: with baseName "MultiLanguage4AntdUI", Name "badge1"
            // and Text "New", the key is "MultiLanguage4AntdUI.badge1.Text" and the value is
            // "New". Two controls with the same Name under the same base name produce the same
            // key.
            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        /// <summary>
        /// 返回指定控件的名称
        /// </summary>
        public string Name(object control)
        {
            var ctl = (Badge)control;

            // This is the same Name that forms the middle segment of the LanguageItems key.
            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }



    /// <summary>
    /// 实现Window控件的多语言功能
    /// </summary>
    class MultilingualWindow : IMultiLanguageControl
    {
        /// <summary>
        /// 改变控件的语言
        /// </summary>
        /// <param name="control">需要改变语言的控件</param>
        /// <param name="baseName">基于的基础名</param>
        public void Change(object control, string baseName)
        {
            // WindowBase instances pass this cast because WindowBase derives from AntdUI.Window.
            var ctl = (AntdUI.Window)control;

            // For a WindowBase this looks up the window's own Text, which is separate from the
            // title shown by the MyWindowBar inside it.
            var text = MultiLanguageManager.GetText(ctl.Text);
            if (text != null) ctl.Text = text;
        }

        /// <summary>
        /// 获取控件的所有子控件
        /// </summary>
        /// <param name="control">要获取子控件的控件</param>
        /// <param name="baseName">基础名称</param>
        /// <returns>包含所有子控件的数组</returns>
        public object[] Controls(object control, string baseName)
        {
            var ctl = (AntdUI.Window)control;
            // A window's Controls holds its top-level children, such as the myWindowBar that
            // WindowBase adds, so the bar is reached through this array.
            object[] controls = new object[ctl.Controls.Count];

            //将窗口内的所有控件加入数组
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        /// <summary>
        /// 返回指定控件的文本的多语言文本映射
        /// </summary>
        /// <param name="control">要获取多语言文本的控件</param>
        /// <param name="baseName">基础名</param>
        /// <returns>多语言文本集合</returns>
        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (AntdUI.Window)control;

            // With base name "MultiLanguage4AntdUI" and Name "WindowBase", the key is
            // "MultiLanguage4AntdUI.WindowBase.Text".
            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        /// <summary>
        /// 返回指定控件的名称
        /// </summary>
        public string Name(object control)
        {
            var ctl = (AntdUI.Window)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }


    /// <summary>
    /// 实现WindowBar控件的多语言功能
    /// </summary>
    class MultilingualWindowBar : IMultiLanguageControl
    {
        /// <summary>
        /// 改变控件的语言
        /// </summary>
        /// <param name="control">需要改变语言的控件</param>
        /// <param name="baseName">基于的基础名</param>
        public void Change(object control, string baseName)
        {
            // MyWindowBar instances also pass this cast, since MyWindowBar derives from WindowBar.
            var ctl = (AntdUI.WindowBar)control;

            var text = MultiLanguageManager.GetText(ctl.Text);
            if (text != null) ctl.Text = text;
        }

        /// <summary>
        /// 获取控件的所有子控件
        /// </summary>
        /// <param name="control">要获取子控件的控件</param>
        /// <param name="baseName">基础名称</param>
        /// <returns>包含所有子控件的数组</returns>
        public object[] Controls(object control, string baseName)
        {
            var ctl = (AntdUI.WindowBar)control;
            object[] controls = new object[ctl.Controls.Count];

            //将窗口栏内的所有控件加入数组
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        /// <summary>
        /// 返回指定控件的文本的多语言文本映射
        /// </summary>
        /// <param name="control">要获取多语言文本的控件</param>
        /// <param name="baseName">基础名</param>
        /// <returns>多语言文本集合</returns>
        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (AntdUI.WindowBar)control;

            // For the bar created in WindowBase, Name "myWindowBar" and initial Text "Title1" give
            // the key "<base>.myWindowBar.Text" with the value "Title1".
            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        /// <summary>
        /// 返回指定控件的名称
        /// </summary>
        public string Name(object control)
        {
            var ctl = (AntdUI.WindowBar)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }


    /// <summary>
    /// 实现Button控件的多语言功能
    /// </summary>
    class MultilingualButton : IMultiLanguageControl
    {
        /// <summary>
        /// 改变控件的语言
        /// </summary>
        /// <param name="control">需要改变语言的控件</param>
        /// <param name="baseName">基于的基础名</param>
        public void Change(object control, string baseName)
        {
            // Button resolves to AntdUI.Button because this file imports AntdUI but not
            // System.Windows.Forms; importing both would make the name ambiguous and stop
            // compilation.
            var ctl = (Button)control;

            var text = MultiLanguageManager.GetText(ctl.Text);
            if (text != null) ctl.Text = text;
        }

        /// <summary>
        /// 获取控件的所有子控件
        /// </summary>
        /// <param name="control">要获取子控件的控件</param>
        /// <param name="baseName">基础名称</param>
        /// <returns>包含所有子控件的数组</returns>
        public object[] Controls(object control, string baseName)
        {
            var ctl = (Button)control;
            object[] controls = new object[ctl.Controls.Count];

            //将按钮内的所有控件加入数组
            for (int i = 0; i < controls.Length; i++)
            {
                // The loop bound is the count read when the array was made, so the result is a
                // snapshot of the children at that moment.
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        /// <summary>
        /// 返回指定控件的文本的多语言文本映射
        /// </summary>
        /// <param name="control">要获取多语言文本的控件</param>
        /// <param name="baseName">基础名</param>
        /// <returns>多语言文本集合</returns>
        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (Button)control;

            // For a button named "btnOk" showing "OK", the single item is ("<base>.btnOk.Text",
            // "OK").
            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        /// <summary>
        /// 返回指定控件的名称
        /// </summary>
        public string Name(object control)
        {
            var ctl = (Button)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }

    /// <summary>
    /// 实现Label控件的多语言功能
    /// </summary>
    class MultilingualLabel : IMultiLanguageControl
    {
        /// <summary>
        /// 改变控件的语言
        /// </summary>
        /// <param name="control">需要改变语言的控件</param>
        /// <param name="baseName">基于的基础名</param>
        public void Change(object control, string baseName)
        {
            // Label, like Badge and Button, resolves to the AntdUI type under the current using
            // directives.
            var ctl = (Label)control;

            var text = MultiLanguageManager.GetText(ctl.Text);
            if (text != null) ctl.Text = text;
        }

        /// <summary>
        /// 获取控件的所有子控件
        /// </summary>
        /// <param name="control">要获取子控件的控件</param>
        /// <param name="baseName">基础名称</param>
        /// <returns>包含所有子控件的数组</returns>
        public object[] Controls(object control, string baseName)
        {
            var ctl = (Label)control;
            object[] controls = new object[ctl.Controls.Count];

            //将标签内的所有控件加入数组
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        /// <summary>
        /// 返回指定控件的文本的多语言文本映射
        /// </summary>
        /// <param name="control">要获取多语言文本的控件</param>
        /// <param name="baseName">基础名</param>
        /// <returns>多语言文本集合</returns>
        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (Label)control;

            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        /// <summary>
        /// 返回指定控件的名称
        /// </summary>
        public string Name(object control)
        {
            var ctl = (Label)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }

    class MultilingualInput : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            var ctl = (AntdUI.Input)control;
        }

        /// <summary>
        /// Child copying matches the other adapters, so controls placed inside an Input are still
        /// handed on.
        /// </summary>
        public object[] Controls(object control, string baseName)
        {
            var ctl = (AntdUI.Input)control;
            object[] controls = new object[ctl.Controls.Count];


            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (AntdUI.Input)control;

            return null;
        }

        public string Name(object control)
        {
            var ctl = (AntdUI.Input)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }

    /// <summary>
    /// Adapter for AntdUI.Dropdown; it follows the same Text lookup, single-key and child-copy
    /// pattern as the Button adapter.
    /// </summary>
    class MultilingualDropdown : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            var ctl = (AntdUI.Dropdown)control;

            var text = MultiLanguageManager.GetText(ctl.Text);
            if (text != null) ctl.Text = text;
        }

        public object[] Controls(object control, string baseName)
        {
            var ctl = (AntdUI.Dropdown)control;
            object[] controls = new object[ctl.Controls.Count];


            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (AntdUI.Dropdown)control;

            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        public string Name(object control)
        {
            var ctl = (AntdUI.Dropdown)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
   }

    /// <summary>
    /// Adapter for AntdUI.SelectMultiple; only its Text property takes part, so no other text the
    /// control holds is collected or translated here.
    /// </summary>
    class MultilingualSelectMultiple : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            var ctl = (AntdUI.SelectMultiple)control;

            var text = MultiLanguageManager.GetText(ctl.Text);
            if (text != null) ctl.Text = text;
        }

        public object[] Controls(object control, string baseName)
        {
            var ctl = (AntdUI.SelectMultiple)control;
            object[] controls = new object[ctl.Controls.Count];


            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (AntdUI.SelectMultiple)control;

            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        public string Name(object control)
        {
            var ctl = (AntdUI.SelectMultiple)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }

    /// <summary>
    /// Adapter for AntdUI.Segmented; as with SelectMultiple, translation covers only the control's
    /// Text property.
    /// </summary>
    class MultilingualSegmented : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            var ctl = (AntdUI.Segmented)control;

            var text = MultiLanguageManager.GetText(ctl.Text);
            if (text != null) ctl.Text = text;
        }

        public object[] Controls(object control, string baseName)
        {
            var ctl = (AntdUI.Segmented)control;
            object[] controls = new object[ctl.Controls.Count];


            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (AntdUI.Segmented)control;

            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        public string Name(object control)
        {
            var ctl = (AntdUI.Segmented)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }

    /// <summary>
    /// Adapter for AntdUI.Panel; Controls hands the panel's direct children to the caller, which is
    /// how controls placed inside a panel are reached.
    /// </summary>
    class MultilingualPanel : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            var ctl = (AntdUI.Panel)control;

            var text = MultiLanguageManager.GetText(ctl.Text);
            if (text != null) ctl.Text = text;
        }

        public object[] Controls(object control, string baseName)
        {
            var ctl = (AntdUI.Panel)control;
            // An empty panel yields a zero-length array.
            object[] controls = new object[ctl.Controls.Count];


            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = ctl.Controls[i];
            }

            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            var ctl = (AntdUI.Panel)control;

            // A panel named "panel1" gives the key "<base>.panel1.Text".
            return new List<LanguageItem> { new LanguageItem(baseName + "." + ctl.Name + ".Text", ctl.Text) };
        }

        public string Name(object control)
        {
            var ctl = (AntdUI.Panel)control;

            return ctl.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

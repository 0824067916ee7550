/*
 * Base window that hosts a MyWindowBar title bar and takes part in MultiLanguage switching as an
 * IMultiLanguageForm. When the window is first shown, it calls MultiLanguageManager.Apply with
 * itself. MultiLanguageControls supplies the objects to translate: the window, any controls a
 * subclass adds, and any extra text list a subclass supplies.
 */
using AntdUI;
using MultiLanguage;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MultiLanguage4AntdUI
{
    /// <summary>
    /// 基础窗口
    /// </summary>
    public partial class WindowBase : Window, IMultiLanguageForm
    {
        /// <summary>
        /// Reads and writes the bar's Text, which is what the bar displays; the window's own Text
        /// is a separate value.
        /// </summary>
        public string FormTitle
        {
            get
            {
                return this.myWindowBar.Text;
            }
            set
            {
                this.myWindowBar.Text = value;
            }
        }

        /// <summary>
        /// Forwards to myWindowBar.MaximizeBox, so the setting lives on the bar rather than on the
        /// window.
        /// </summary>
        public bool MaximizeBoxNew
        {
            get
            {
                return myWindowBar.MaximizeBox;
            }
            set
            {
                myWindowBar.MaximizeBox = value;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public WindowBase()
        {
            // Must run first, because it creates myWindowBar, which FormTitle and MaximizeBoxNew
            // dereference.
            this.InitializeComponent();

            this.Invalidate();      //强制重绘控件
            this.Shown += this.FormBase_Shown;  //不能显示文本是因为一开始窗口还没有显示
        }

        /// <summary>
        /// 启动的时候调用刷新多语言文本
        /// </summary>
        private void FormBase_Shown(object sender, EventArgs e)
        {
            // The base name is fixed, so every window derived from WindowBase uses the same base
            // name, and windows are told apart only by the Name segment of their keys.
            MultiLanguageManager.Apply("MultiLanguage4AntdUI", this);
        }


        /// <summary>
        /// 指定窗口所有的界面控件，包括子窗口的控件
        /// 注意：子窗口必须继承自IMultiLanguageForm接口，否则无法识别
        /// </summary>
        /// <returns>多语言窗口，控件数组</returns>
        public object[] MultiLanguageControls()
        {
            List<object> objs = new List<object>();
            // The window comes first; when both hooks return null, as they do by default, the
            // result is just { this }.
            objs.Add(this);
            try
            {
                object[] collection = MultiLanguageControlsEx();
                if (collection != null && collection.Length > 0)
                {
                    objs.AddRange(collection);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("MultiLanguageControlsEx error: " + ex.Message);
                // A bare throw rethrows after the message box without resetting the stack trace,
                // so the failure still reaches the caller.
                throw;
            }

            try
            {
                List<string> texts = MultiLanguageTextList();
                if (texts != null && texts.Count > 0)
                {
                    // The whole list is added as one element rather than spread, so consumers see
                    // a List<string> among the controls.
                    objs.Add(texts);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("MultiLanguageTextList error: " + ex.Message);
                throw;
            }

            return objs.ToArray();
        }

        /// <summary>
        /// 扩展函数。自动遍历控件一般情况下可以处理掉所有控件的多语言切换，特殊情况下可能需要自己扩展。
        /// 重载此函数来实现此功能
        /// </summary>
        /// <returns>被扩展的控件数组</returns>
        protected virtual object[] MultiLanguageControlsEx()
        {
            return null;
        }

        /// <summary>
        /// 扩展函数。添加多语言文本未抓出的文本
        /// </summary>
        /// <returns>添加的文本字符串数组</returns>
        protected virtual List<string> MultiLanguageTextList()
        {
            return null;
        }
    }
}

/*
 * Double-buffered Metro form base that applies translations when the form is first displayed. The
 * Shown handler passes the form to MultiLanguageManager.Apply, and MultiLanguageControls builds
 * the object array for it. The order is fixed: the form itself, then the extra objects from the
 * MultiLanguageControlsEx hook, then the MultiLanguageTextList strings added as one List<string>
 * element instead of being spread out. Both hooks return null in this class, so by default the
 * array holds only the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar
{
    public class MetroFormBase : DevComponents.DotNetBar.Metro.MetroForm, IMultiLanguageForm
    {
        private System.ComponentModel.IContainer components = null;

        public MetroFormBase()
        {
            InitializeComponent();

            this.Shown += FormBase_Shown;
        }

        private void FormBase_Shown(object sender, EventArgs e)
        {
            MultiLanguageManager.Apply(@"MultiLanguage4DotNetBar", this);
        }

        public object[] MultiLanguageControls()
        {
            List<object> controlsArray = new List<object>();

            controlsArray.Add(this);

            try
            {
                // A null or empty result from the hook is skipped. With two extra objects and a
                // three-string list, the array length is 1 + 2 + 1 = 4.
                object[] collection = MultiLanguageControlsEx();
                if (collection != null && collection.Length > 0)
                {
                    controlsArray.AddRange(collection);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"MultiLanguageControlsEx error: " + ex.Message);
                throw;
            }

            try
            {
                List<string> list = MultiLanguageTextList();
                if (list != null && list.Count > 0)
                {
                    controlsArray.Add(list);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"MultiLanguageTextList error: " + ex.Message);
                throw;
            }

            return controlsArray.ToArray();
        }

        protected virtual object[] MultiLanguageControlsEx()
        {
            return null;
        }

        protected virtual List<string> MultiLanguageTextList()
        {

            return null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null here because the designer code creates no container, so only
            // the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // FormBase
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            Margin = new Padding(5);
            Name = @"MetroFormBase";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }

}

/*
 * Metro application form base that plugs itself into the multilingual system. Once the form is
 * first shown it calls MultiLanguageManager.Apply with itself, and MultiLanguageControls assembles
 * the objects offered for translation. The array always starts with the form. Then come any
 * objects returned by the MultiLanguageControlsEx override, then the string list from
 * MultiLanguageTextList as a single element. Subclasses supply their extras by overriding those
 * two hooks, which both return null by default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar
{
    public class MetroAppFormBase : DevComponents.DotNetBar.Metro.MetroAppForm, IMultiLanguageForm
    {
        private System.ComponentModel.IContainer components = null;

        public MetroAppFormBase()
        {
            InitializeComponent();

            // Shown fires only on the first display, so Apply runs once per form instance, after
            // the constructor and designer setup have finished.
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
                object[] collection = MultiLanguageControlsEx();
                if (collection != null && collection.Length > 0)
                {
                    controlsArray.AddRange(collection);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"MultiLanguageControlsEx error: " + ex.Message);
                // The message box reports the failure, then the bare throw rethrows the original
                // exception with its stack, so callers still see it.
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

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            Margin = new Padding(5);
            Name = @"MetroAppFormBase";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}

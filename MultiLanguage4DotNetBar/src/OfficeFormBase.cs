/*
 * Office-style form base with the same translation wiring as the Metro bases. After the first
 * display it hands itself to MultiLanguageManager.Apply. MultiLanguageControls lists the form,
 * then any objects from the MultiLanguageControlsEx override, then the MultiLanguageTextList
 * result as one element. A failure in either hook shows a message box and is rethrown unchanged.
 * Subclasses add their own controls or strings by overriding the two protected hooks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar
{
    public class OfficeFormBase : OfficeForm, IMultiLanguageForm
    {
        private System.ComponentModel.IContainer components = null;

        public OfficeFormBase()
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
                    // The whole list is one entry in the array, so a consumer receives a
                    // List<string> object beside the controls, not separate strings.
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

        /// <summary>
        /// Returning null or an empty list leaves the text list out of the array entirely.
        /// </summary>
        protected virtual List<string> MultiLanguageTextList()
        {

            return null;
        }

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

using AntdUI;
using System.Windows.Forms;
namespace MultiLanguage4AntdUI
{
    partial class WindowBase
    {
        protected MyWindowBar myWindowBar;

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.myWindowBar = new MyWindowBar();
            this.SuspendLayout();

            // 
            // myWindowBar
            // 
            this.myWindowBar.Dock = DockStyle.Top;
            this.myWindowBar.Location = new System.Drawing.Point(0, 0);
            this.myWindowBar.Name = "myWindowBar";
            this.myWindowBar.Size = new System.Drawing.Size(800, 40);
            this.myWindowBar.SubText = "";
            this.myWindowBar.TabIndex = 1;
            this.myWindowBar.Text = "Title1";
            // 
            // WindowBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.myWindowBar);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WindowBase";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

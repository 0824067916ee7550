/*
 * Checks that MultiLanguage4AntdUIManager.Register hooks AntdUI controls into the shared manager.
 * When a WindowBase is shown, it then translates itself, its title bar and its registered
 * children, using keys of the form "MultiLanguage4AntdUI.<name>.Text". Also checks that
 * MyWindowBar's TitleColor triggers repainting and is the color used to paint the title.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MultiLanguage;
using MultiLanguage4AntdUI;
using Newtonsoft.Json;
using Xunit;

namespace MultiLanguage4AntdUI.Tests
{
    public class MultiLanguage4AntdUITests
    {
        class TestWindow : WindowBase
        {
            /// <summary>
            /// Exposes the protected myWindowBar so its MaximizeBox can be checked.
            /// </summary>
            public MyWindowBar Bar => myWindowBar;
        }

        static T Add<T>(Control parent, T child, string name) where T : Control
        {
            child.Name = name;
            child.Text = name;
            parent.Controls.Add(child);
            return child;
        }

        [Fact]
        public void ShownWindowTranslatesEachRegisteredControlTypeAndPassesOverOthers()
        {
            MultiLanguage4AntdUIManager.Register();
            // MaximizeBoxNew false is expected to reach the title bar's MaximizeBox once the
            // window is shown.
            var window = new TestWindow { FormTitle = "title", MaximizeBoxNew = false };
            var panel = Add(window, new AntdUI.Panel(), "panel");
            // After showing, each of these controls must have its Name in capitals as its Text.
            var controls = new Control[]
            {
                window, panel, Add(panel, new AntdUI.Button(), "button"), Add(panel, new AntdUI.Label(), "label"),
                Add(panel, new AntdUI.Dropdown(), "dropdown"), Add(panel, new AntdUI.Badge(), "badge"),
                Add(panel, new AntdUI.Segmented(), "segmented"), Add(panel, new AntdUI.SelectMultiple(), "selectMultiple"),
            };
            window.Text = "WindowBase";
            // The Input and the WinForms Label also have keys in the language, yet they keep their
            // own text after showing.
            var input = Add(panel, new AntdUI.Input(), "input");
            var plain = Add(panel, new Label(), "plain");
            // The title bar's key is what sets FormTitle.
            var language = new Dictionary<string, string> { ["MultiLanguage4AntdUI.myWindowBar.Text"] = "TITLE" };
            foreach (var c in new[] { "WindowBase", "panel", "button", "label", "dropdown", "badge", "segmented", "selectMultiple", "input", "plain" })
                language["MultiLanguage4AntdUI." + c + ".Text"] = c.ToUpper();
            var file = Path.GetTempFileName();
            File.WriteAllText(file, JsonConvert.SerializeObject(language));
            MultiLanguageManager.LoadLanguageFile(file);

            window.Show();
            // DoEvents lets the shown handling run before the assertions.
            Application.DoEvents();

            foreach (var c in controls) Assert.Equal(c.Name.ToUpper(), c.Text);
            Assert.Equal("TITLE", window.FormTitle);
            Assert.Equal(new[] { "input", "plain" }, new[] { input.Text, plain.Text });
            Assert.False(window.Bar.MaximizeBox);
            window.Close();
        }

        [Fact]
        public void TitleColorRepaintsOnlyOnChange()
        {
            var bar = new MyWindowBar();
            // CreateControl gives the bar a handle; without one, Invalidate raises no Invalidated
            // event.
            bar.CreateControl();
            int repaints = 0;
            bar.Invalidated += (s, e) => repaints++;

            // Red, Red, null, null: only the change to Red and the change back to null repaint,
            // giving 2.
            foreach (var color in new Color?[] { Color.Red, Color.Red, null, null }) bar.TitleColor = color;

            Assert.Equal(2, repaints);
        }

        [Fact]
        public void TitleIsPaintedInTitleColor()
        {
            // Black text and no icon mean nothing on the bar is red before TitleColor is set.
            using (var bar = new MyWindowBar { Text = "Title", Size = new Size(300, 40), ForeColor = Color.Black, ShowIcon = false })
            {
                Assert.False(HasRed(bar));
                bar.TitleColor = Color.Red;
                Assert.True(HasRed(bar));
            }
        }

        /// <summary>
        /// Draws the control into a bitmap and scans every pixel for a strong red: R above 200,
        /// with G and B both below 80.
        /// </summary>
        static bool HasRed(Control control)
        {
            using (var bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        var p = bitmap.GetPixel(x, y);
                        if (p.R > 200 && p.G < 80 && p.B < 80) return true;
                    }
                return false;
            }
        }
    }
}

/*
 * Exercises ControlLib's LayerUtils overlay and its helper classes on a real, shown form. Work
 * started through Show runs while the test pumps the message loop, so timer ticks and Invoke calls
 * from other threads reach the UI. Each test builds controls on _panel, drives them, and checks
 * what the user would see. The checks cover overlay visibility and callback order, text or image
 * mode, queued SetText messages, sizing from min and max, copied menus, stamped text lines and
 * picture box centring.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ControlLib.UControls;
using ControlLib.Utils;
using Xunit;

namespace ControlLib.Tests
{
    // Each test gets a shown 600x400 form whose client area a panel fills.
    public class ControlLibTests : IDisposable
    {
        /// <summary>
        /// The fixed 600x400 client area that the sizing and centring numbers below rely on.
        /// </summary>
        readonly Form _form = new Form { ClientSize = new Size(600, 400) };
        readonly Panel _panel = new Panel { Dock = DockStyle.Fill };

        public ControlLibTests()
        {
            _form.Controls.Add(_panel);
            // Showing the form creates the window handles that Invoke from another thread needs.
            _form.Show();
        }

        public void Dispose() => _form.Dispose();

        // Runs the UI thread's messages until done() holds, so worker threads' Invoke calls go through.
        static void Pump(Func<bool> done, int ms = 5000)
        {
            // When the limit is reached it returns quietly and leaves the failure to the asserts.
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                // DoEvents runs queued messages, Invoke calls included; the short sleep keeps the
                // loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // The overlay LayerUtils put on the panel, and its label or picture.
        Control Layer => _panel.Controls.Cast<Control>().SingleOrDefault(c => c is UserControl);
        /// <summary>
        /// The overlay's first child holds the label and picture box; Single fails unless exactly
        /// one of the type is there.
        /// </summary>
        T Inner<T>() where T : Control => Layer.Controls[0].Controls.OfType<T>().Single();

        [Fact]
        public void Show_CoversWhileActionRuns_ThenHidesCallsBackAndDisposeDetaches()
        {
            var layer = new LayerUtils();
            var release = new ManualResetEventSlim();
            var order = new List<string>();
            // The action blocks on release, so the overlay stays up until the test lets it finish.
            layer.Show(_panel, "working", actionDoThings: () => release.Wait(),
                actionBeforeHideCallback: () => order.Add("before:" + Layer.Visible),
                actionAfterHideCallback: () => order.Add("after:" + Layer.Visible));
            // Pumps for the full 200 ms, since the condition is never true.
            Pump(() => false, 200);
            Assert.True(Layer.Visible);
            Assert.Equal("working", Inner<Label>().Text);
            Assert.Empty(order);

            release.Set();
            // Each callback records Layer.Visible: the before-hide callback expects it still
            // shown, the after-hide one expects it hidden.
            Pump(() => order.Count == 2);
            Assert.Equal(new[] { "before:True", "after:False" }, order);
            // Hiding leaves the overlay on the panel; only Dispose removes it.
            Assert.NotNull(Layer);

            layer.Dispose();
            Assert.Null(Layer);
        }

        [Theory]
        [InlineData(LayerEnum.TextOnly, true, false)]
        [InlineData(LayerEnum.ImageOnly, false, true)]
        public void LayerMode_HidesTextOrImage(LayerEnum mode, bool text, bool image)
        {
            var layer = new LayerUtils(mode);
            // A bare null would match more than one Show overload, so the cast picks the
            // Action<Func<bool>> one.
            layer.Show(_panel, "x", actionDoThings: (Action<Func<bool>>)null);
            Assert.Equal(text, Inner<Label>().Visible);
            Assert.Equal(image, Inner<PictureBox>().Visible);
            layer.Dispose();
        }

        [Fact]
        public void SetText_ShowsQueuedMessagesOneATick()
        {
            var layer = new LayerUtils();
            var release = new ManualResetEventSlim();
            layer.Show(_panel, "start", actionDoThings: () =>
            {
                // The empty and null texts are queued too, but the expected sequence shows they
                // are never displayed.
                foreach (var text in new[] { "one", "", null, "two", "three" }) layer.SetText(text);
                release.Wait();
            });
            var label = Inner<Label>();
            var seen = new List<string>();
            var times = new List<long>();
            var sw = Stopwatch.StartNew();
            Pump(() =>
            {
                // Records only changes of text, each with its time, so a label polled many times
                // is logged once per message.
                if (seen.LastOrDefault() != label.Text)
                {
                    seen.Add(label.Text);
                    times.Add(sw.ElapsedMilliseconds);
                }
                return label.Text == "three";
            });
            release.Set();
            layer.Dispose();
            // times[1] is "one" and times[3] is "three": two 500 ms ticks give about 1000 ms, so
            // 800 to 1500 is allowed.
            Assert.Equal(new[] { "start", "one", "two", "three" }, seen);
            // The timer shows one message each 500 ms.
            Assert.InRange(times[3] - times[1], 800, 1500);
        }

        // 600x400 client area: the width is min/max of 600 (swapped when min > max, 2/3 when not
        // positive) and every margin is the side margin.
        [Theory]
        [InlineData(3, 2)]
        [InlineData(0, -1)]
        public void Show_SizesByMinMax_AndCloseDetaches(int min, int max)
        {
            // For (3, 2) the swap gives 2/3, and for (0, -1) the fallback gives 2/3; either way
            // the width is 400 of 600. The side margin is (600-400)/2 = 100, which used on all
            // sides gives a height of 400-200 = 200.
            var expected = new Rectangle(100, 100, 400, 200);
            var layer = new LayerUtils();
            layer.Show(_panel, null, min, max, (Action<Func<bool>>)null);
            Assert.Equal(expected, Layer.Bounds);
            layer.Dispose();

            // The two loading controls are expected to size the same way as the overlay.
            var loading = new UCLoading(1);
            loading.Show(_panel, min, max);
            Assert.Equal(expected, loading.Bounds);
            var onlyText = new UCLoadingOnlyText();
            onlyText.Show(_panel, "wait", min, max);
            Assert.Equal(expected, onlyText.Bounds);
            loading.Close();
            onlyText.Close();
            // LayerUtils was disposed above and both Close calls detach their controls, leaving
            // the panel empty.
            Assert.Empty(_panel.Controls);
        }

        [Fact]
        public void CopyToolStripMenuItem_CopiesTree_ClickAndActionOnlyOnTagged()
        {
            var root = new ToolStripMenuItem("root");
            var tagged = new ToolStripMenuItem("tagged") { Tag = 1 };
            tagged.DropDownItems.Add(new ToolStripMenuItem("leaf") { Tag = 2 });
            root.DropDownItems.Add(tagged);
            root.DropDownItems.Add(new ToolStripSeparator());
            // The tree is root > tagged > leaf, plus a separator and an untagged "plain" item.
            root.DropDownItems.Add(new ToolStripMenuItem("plain"));
            var clicked = new List<string>();
            var tags = new List<object>();

            var copy = ToolStripMenuHelper.CopyToolStripMenuItem(root, (s, e) => clicked.Add(((ToolStripItem)s).Text),
                (tag, item) => tags.Add(tag + ":" + item.Text));

            Assert.NotSame(root, copy);
            var items = new List<ToolStripMenuItem> { copy };
            // Walks the copy breadth-first; Cast would throw on a separator, so the copy is
            // expected to carry none.
            for (int i = 0; i < items.Count; i++) items.AddRange(items[i].DropDownItems.Cast<ToolStripMenuItem>());
            Assert.Equal(new[] { "root", "tagged", "plain", "leaf" }, items.Select(i => i.Text));
            foreach (var item in items) item.PerformClick();
            // Only the tagged items get the click handler.
            Assert.Equal(new[] { "tagged", "leaf" }, clicked);
            // The tag action is expected to run for the child before its parent.
            Assert.Equal(new object[] { "2:leaf", "1:tagged" }, tags);
        }

        [Fact]
        public void AddText_FromWorkerAppendsStampedLines_IgnoresEmpty()
        {
            var box = new RichTextBox();
            _panel.Controls.Add(box);
            var worker = new Thread(() =>
            {
                // An empty string adds nothing.
                RichTextBoxHelper.AddText(box, "");
                RichTextBoxHelper.AddText(box, "one");
                RichTextBoxHelper.AddText(box, "two", addTime: false);
            });
            worker.Start();
            Pump(() => !worker.IsAlive);
            var lines = box.Lines;
            // Every added line ends with a line break, so Lines ends with an empty entry.
            Assert.Equal(3, lines.Length);
            Assert.EndsWith("  one", lines[0]);
            // A stamped line is the time, two spaces, then the text; dropping the five characters
            // "  one" must leave a parseable date.
            Assert.True(DateTime.TryParse(lines[0].Substring(0, lines[0].Length - 5), out _));
            Assert.Equal(new[] { "two", "" }, lines.Skip(1));
        }

        [Fact]
        public void SetImage_CentresSmallerAxes_NullHides()
        {
            var box = new PictureBox();
            _panel.Controls.Add(box);
            PictureBoxHelper.SetImage(box, new Bitmap(200, 100));
            // 200x100 in 600x400 is centred on both axes: x = (600-200)/2 = 200, y = (400-100)/2 =
            // 150.
            Assert.Equal(new Rectangle(200, 150, 200, 100), box.Bounds);
            PictureBoxHelper.SetImage(box, new Bitmap(700, 100));
            // A 700-wide image is wider than the panel, so x stays 0 while y is still centred.
            Assert.Equal(new Rectangle(0, 150, 700, 100), box.Bounds);
            Assert.True(box.Visible);
            // With no image the box is cleared and hidden.
            PictureBoxHelper.SetImage(box);
            Assert.Null(box.Image);
            Assert.False(box.Visible);
        }
    }
}

/*
 * Sets up four panels, a log and a menu, and does the rest from the Shown handler. It copies the
 * File menu and clicks through the copy, puts a drawn ellipse in a picture box, and swaps two
 * loading controls on a one-second timer. It also runs four steps behind a LayerUtils layer on the
 * work panel. The layer's last callback shows a message box from a background thread, then closes
 * the form through ControlHelper, which ends Application.Run. A separate three-second timer closes
 * the first open form that isn't the main one.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ControlLib;
using ControlLib.UControls;
using ControlLib.Utils;

namespace Examples
{
    // ControlLib: a layer over a panel while a worker runs, the loading controls, thread-safe logging,
    // a centred picture, a copied menu and a message box from a worker. Ends by itself.
    public static class ControlLibExample
    {
        public static void Run(string[] args)
        {
            var form = new Form { Text = "ControlLib example", ClientSize = new Size(820, 620) };
            var log = new RichTextBox { Dock = DockStyle.Bottom, Height = 190 };
            var work = new Panel { Location = new Point(10, 35), Size = new Size(390, 260), BackColor = Color.LightSteelBlue };
            var side = new Panel { Location = new Point(420, 35), Size = new Size(390, 260), BackColor = Color.Wheat };
            var picture = new Panel { Location = new Point(10, 305), Size = new Size(800, 110), BackColor = Color.White };
            var box = new PictureBox();
            picture.Controls.Add(box);
            var menu = new MenuStrip();
            var file = new ToolStripMenuItem("File");
            var open = new ToolStripMenuItem("Open") { Tag = "open" };
            // Open holds a nested Recent item, and the third item has no Tag, so the copy's three
            // kinds of item differ.
            open.DropDownItems.Add(new ToolStripMenuItem("Recent") { Tag = "recent" });
            file.DropDownItems.Add(open);
            file.DropDownItems.Add(new ToolStripMenuItem("(no tag)"));
            menu.Items.Add(file);
            form.Controls.AddRange(new Control[] { work, side, picture, log, menu });

            Action<string> say = text =>
            {
                Console.WriteLine(text);
                RichTextBoxHelper.AddText(log, text);
            };

            form.Shown += (s, e) =>
            {
                // The copy gets the click handler on its tagged items only.
                var copy = ToolStripMenuHelper.CopyToolStripMenuItem(file, (o, a) => say("clicked " + ((ToolStripItem)o).Tag),
                    (tag, item) => item.Text += " (copy)");
                // The copy is renamed and added next to the original. Every item in its drop-down
                // is clicked, and then the nested Recent item is clicked by index.
                copy.Text = "File (copy)";
                menu.Items.Add(copy);
                foreach (ToolStripMenuItem item in copy.DropDownItems) item.PerformClick();
                ((ToolStripMenuItem)copy.DropDownItems[0]).DropDownItems[0].PerformClick();

                var bitmap = new Bitmap(120, 80);
                // The ellipse spans 0 to 119 by 0 to 79, inside the 120 by 80 bitmap. The using
                // block disposes the Graphics.
                using (var g = Graphics.FromImage(bitmap)) g.FillEllipse(Brushes.SeaGreen, 0, 0, 119, 79);
                PictureBoxHelper.SetImage(box, bitmap);
                say("picture at " + box.Location);

                var loading = new UCLoading(1);
                loading.Show(side, 2, 3);
                say("UCLoading shown at " + loading.Bounds);
                var onlyText = new UCLoadingOnlyText();
                var timer = new System.Windows.Forms.Timer { Interval = 1000 };
                timer.Tick += (o, a) =>
                {
                    // The first tick finds the loading control still shown and replaces it with
                    // the text-only one. The else branch runs only once Close has left parent null
                    // or disposed the control. It stops the timer and closes the text-only
                    // control.
                    if (loading.parent != null && !loading.IsDisposed)
                    {
                        loading.Close();
                        onlyText.Show(side, "Text only...", 2, 3);
                        say("UCLoading closed, UCLoadingOnlyText shown at " + onlyText.Bounds);
                    }
                    else
                    {
                        timer.Stop();
                        onlyText.Close();
                        say("UCLoadingOnlyText closed");
                    }
                };
                timer.Start();

                var layer = new LayerUtils(LayerEnum.TextAndImage, LayerImageEnum.Loading1);
                // The first delegate updates the layer text between 600 ms sleeps, about 2.4 s in
                // all. The other two only log, and the last one goes on to the message box.
                layer.Show(work, "Starting...", 1, 1, () =>
                {
                    for (int i = 1; i <= 4; i++)
                    {
                        layer.SetText("Step " + i + " of 4");
                        Thread.Sleep(600);
                    }
                }, () => say("work done, hiding the layer"), () =>
                {
                    // work.Controls[0] is taken to be the layer's control; FindLabel below
                    // searches the same control.
                    say("layer hidden: " + !work.Controls[0].Visible);
                    layer.Dispose();
                    // The message box is shown off the UI thread, and the form is closed from that
                    // thread through RunInvokeMethod. IsBackground keeps this thread from holding
                    // the process open.
                    new Thread(() =>
                    {
                        say("message box from a worker thread");
                        MessageBoxHelper.Show(form, "ControlLib example done");
                        say("message box closed");
                        ControlHelper.RunInvokeMethod(form, () => form.Close());
                    }) { IsBackground = true }.Start();
                });
                // Logs the layer's text as the queued steps appear.
                var label = FindLabel(work.Controls[0]);
                // Only changes are logged. last holds the text seen on the previous 50 ms tick,
                // and the steps change every 600 ms.
                var last = label.Text;
                var watch = new System.Windows.Forms.Timer { Interval = 50 };
                watch.Tick += (o, a) =>
                {
                    // Polling stops once the label is disposed.
                    if (label.IsDisposed) watch.Stop();
                    else if (label.Text != last) say("layer text: " + (last = label.Text));
                };
                watch.Start();
            };
            // Closes the message box after 3 s where it is one of the application's forms (Mono).
            var closer = new System.Windows.Forms.Timer { Interval = 3000 };
            closer.Tick += (s, e) =>
            {
                // Closes at most one form per tick, the first one that isn't the main form. The
                // timer is never stopped, so it checks again every 3 s.
                foreach (Form open in Application.OpenForms)
                    if (open != form) { open.Close(); break; }
            };
            closer.Start();
            Application.Run(form);
        }

        /// <summary>
        /// Depth-first: each child is tested and then searched before its next sibling. Returns
        /// null when no Label lies under the control.
        /// </summary>
        static Label FindLabel(Control control)
        {
            foreach (Control child in control.Controls)
            {
                var label = child as Label ?? FindLabel(child);
                if (label != null) return label;
            }
            return null;
        }
    }
}

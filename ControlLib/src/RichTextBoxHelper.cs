/*
 * Appends text to a RichTextBox from any thread, optionally ending it with a newline, putting the
 * current local time in front and scrolling to the end.
 */
using System;
using System.Windows.Forms;

namespace ControlLib
{
    public static class RichTextBoxHelper
    {
        /// <summary>
        /// 新增一行文字
        /// </summary>
        /// <param name="richTextBox"></param>
        /// <param name="context"></param>
        /// <param name="newLine"></param>
        /// <param name="addTime"></param>
        public static void AddText(RichTextBox richTextBox, string context, bool newLine = true, bool addTime = true, bool scrollToCaret = true)
        {
            if (!string.IsNullOrEmpty(context) && richTextBox != null)
            {
                try
                {
                    // The newline is added before the time stamp, so "done" becomes the time, two
                    // spaces, "done", then the newline.
                    if (newLine) context += Environment.NewLine;
                    if (addTime) context = DateTime.Now.ToString() + "  " + context;
                    // The text is built on the caller's thread; only the control updates are
                    // marshalled.
                    if (richTextBox.InvokeRequired)
                    {
                        richTextBox.Invoke(new MethodInvoker(() =>
                        {
                            // The whole Text is replaced by old text plus the new line, so each
                            // call costs time in proportion to what the box already holds.
                            richTextBox.Text += context;
                            if (scrollToCaret)
                            {
                                // Putting the caret at the very end lets ScrollToCaret bring the
                                // newest line into view.
                                richTextBox.SelectionStart = richTextBox.Text.Length;
                                richTextBox.ScrollToCaret();
                            }
                        }));
                    }
                    else
                    {
                        richTextBox.Text += context;
                        if (scrollToCaret)
                        {
                            richTextBox.SelectionStart = richTextBox.Text.Length;
                            richTextBox.ScrollToCaret();
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}

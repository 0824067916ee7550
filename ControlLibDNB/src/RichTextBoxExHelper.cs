/*
 * Appends a log-style entry to a DotNetBar RichTextBoxEx from any thread. The entry can be stamped
 * with the current time, and the box can scroll it into view. A null box or empty text is ignored,
 * and exceptions are swallowed.
 */
using System;
using System.Windows.Forms;

namespace ControlLibDNB
{
    public static class RichTextBoxExHelper
    {
        public static void AddText(DevComponents.DotNetBar.Controls.RichTextBoxEx richTextBox, string context, bool newLine = true, bool addTime = true, bool scrollToCaret = true)
        {
            if (string.IsNullOrEmpty(context) || richTextBox == null)
            {

            }
            else
            {
                try
                {
                    // The newline is appended before the time is prefixed, giving "<time>
                    // message" followed by a newline. DateTime.Now.ToString() uses the current
                    // culture's format.
                    if (newLine) context += Environment.NewLine;

                    if (addTime) context = DateTime.Now.ToString() + "  " + context;

                    if (richTextBox.InvokeRequired)
                    {
                        richTextBox.Invoke(new MethodInvoker(() =>
                        {
                            // Appending through Text rewrites the whole content on every call, so
                            // the cost grows with the size of the log.
                            richTextBox.Text += context;
                            if (scrollToCaret)
                            {
                                // Moving the caret to the end before ScrollToCaret brings the
                                // newest entry into view.
                                richTextBox.SelectionStart = richTextBox.Text.Length;
                                richTextBox.ScrollToCaret();
                            }
                        }
                            ));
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

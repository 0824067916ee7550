using System;
using System.Linq;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// Builds a separate menu tree from an existing menu item.
    /// </summary>
    public static class ToolStripMenuHelper
    {
        /// <summary>
        /// 复制菜单, 并将子菜单也复制
        /// </summary>
        /// <param name="ori_timi"></param>
        /// <param name="click"></param>
        /// <param name="action"></param>
        public static ToolStripMenuItem CopyToolStripMenuItem(ToolStripMenuItem ori_timi, EventHandler click,
            Action<object, ToolStripMenuItem> action = null)
        {
            // ori_timi must not be null: this initializer runs outside the try. Only these five
            // properties are carried over.
            var timi = new ToolStripMenuItem
            {
                Tag = ori_timi.Tag,
                Name = ori_timi.Name,
                Text = ori_timi.Text,
                Image = ori_timi.Image,
                ForeColor = ori_timi.ForeColor,
            };

            try
            {
                if (ori_timi.DropDownItems != null)
                {
                    foreach (var item in ori_timi.DropDownItems.OfType<ToolStripMenuItem>())
                    {
                        // Menu children are copied recursively with the same click handler and
                        // action; separators and other non-menu items are skipped.
                        timi.DropDownItems.Add(CopyToolStripMenuItem(item, click, action));
                    }
                }
                // Only items with a Tag get the click handler and the action, so untagged items
                // are left without one.
                if (click != null && ori_timi.Tag != null) timi.Click += click;
                if (ori_timi.Tag != null) action?.Invoke(ori_timi.Tag, timi);
            }
            catch
            {
            }
            // Any failure in the try still returns the copy made so far.
            return timi;
        }
    }
}

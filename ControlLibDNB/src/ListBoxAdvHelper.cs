/*
 * Creates and reads checkable ListBoxItem entries in a DevComponents ListBoxAdv. The setters
 * rewrite the CheckState of every item from a list of Text or Tag values. The getters scan Items
 * in order and collect Text, Tag, or Tag-to-Text pairs from items whose CheckState is Checked.
 * Every method casts each entry of Items with as ListBoxItem and then uses it without a null
 * check, so listBoxAdv must be non-null and hold only ListBoxItem entries.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ControlLibDNB
{
    /// <summary>
    /// ListBoxAdv多选列表项创建、初始化处理
    /// </summary>
    public static class ListBoxAdvHelper
    {
        /// <summary>
        /// 创建ListBoxItem
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tag"></param>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static ListBoxItem NewItem(string text, object tag, bool isChecked, Image img = null)
        {
            // isChecked maps only to Checked or Unchecked; this factory never produces the
            // Indeterminate state.
            return new ListBoxItem()
            {
                Text = text,
                Tag = tag,
                Image = img,
                CheckState = isChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked
            };
        }

        /// <summary>
        /// 设置已选对象（传入Text列表）
        /// </summary>
        /// <param name="listBoxAdv"></param>
        /// <param name="selecteditem"></param>
        public static void SetItemSelectedByText(ListBoxAdv listBoxAdv, List<string> selecteditem)
        {
            // A null or empty list leaves every item as it is; a non-empty list checks each match
            // and unchecks all other items, replacing the earlier selection.
            if (selecteditem != null && selecteditem.Count > 0)
            {
                for (int i = 0; i < listBoxAdv.Items.Count; i++)
                {
                    ListBoxItem item = listBoxAdv.Items[i] as ListBoxItem;

                    // Matching is exact, case-sensitive string equality through List.Contains.
                    if (selecteditem.Contains(item.Text))
                        item.CheckState = System.Windows.Forms.CheckState.Checked;
                    else
                        item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 设置已选项（传入Tag列表）
        /// </summary>
        /// <param name="listBoxAdv"></param>
        /// <param name="selecteditem"></param>
        public static void SetItemSelectedByTag<T>(ListBoxAdv listBoxAdv, List<T> selecteditem)
        {
            if (selecteditem != null && selecteditem.Count > 0)
            {
                for (int i = 0; i < listBoxAdv.Items.Count; i++)
                {
                    ListBoxItem item = listBoxAdv.Items[i] as ListBoxItem;

                    // The tag is cast to T before the lookup and nothing here catches a failed
                    // cast, so a tag that is not a T, or a null tag when T is a value type, throws
                    // out of the method and leaves later items unchanged.
                    if (selecteditem.Contains((T)item.Tag))
                        item.CheckState = System.Windows.Forms.CheckState.Checked;
                    else
                        item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 获得已选项的Text值集合
        /// </summary>
        /// <param name="listBoxAdv"></param>
        /// <returns></returns>
        public static List<string> GetTextOfSelectedItems(ListBoxAdv listBoxAdv)
        {
            List<string> list = new List<string>();

            for (int i = 0; i < listBoxAdv.Items.Count; i++)
            {
                ListBoxItem item = listBoxAdv.Items[i] as ListBoxItem;

                // Only Checked counts; Indeterminate items are left out.
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    list.Add(item.Text);
            }

            return list;
        }

        /// <summary>
        /// 获得已选项的Tag值集合
        /// </summary>
        /// <param name="listBoxAdv"></param>
        /// <returns></returns>
        public static List<T> GetTagOfSelectedItems<T>(ListBoxAdv listBoxAdv)
        {
            List<T> list = new List<T>();

            for (int i = 0; i < listBoxAdv.Items.Count; i++)
            {
                ListBoxItem item = listBoxAdv.Items[i] as ListBoxItem;

                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    // Each cast is tried on its own, so an item whose tag is not a T is dropped
                    // and the scan continues; with a reference-type T a null tag is added as null.
                    try
                    {
                        list.Add((T)item.Tag);
                    }
                    catch { }
                }
            }

            return list;
        }

        /// <summary>
        /// 获得已选项的Tag值与Text值集合
        /// </summary>
        /// <param name="listBoxAdv"></param>
        /// <returns></returns>
        public static Dictionary<T, string> GetTagAndTextOfSelectedItems<T>(ListBoxAdv listBoxAdv)
        {
            Dictionary<T, string> tagTexts = new Dictionary<T, string>();

            for (int i = 0; i < listBoxAdv.Items.Count; i++)
            {
                ListBoxItem item = listBoxAdv.Items[i] as ListBoxItem;

                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    try
                    {
                        // Dictionary.Add throws on a repeated or null key and the catch drops that
                        // item, so the first checked item wins: two checked items tagged 3 with
                        // texts A and B give {3: A}.
                        tagTexts.Add((T)item.Tag, item.Text);
                    }
                    catch { }
                }
            }

            return tagTexts;
        }
    }
}

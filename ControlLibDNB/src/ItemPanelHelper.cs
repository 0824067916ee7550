using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ControlLibDNB
{
    /// <summary>
    /// ItemPanel初始化、Item创建类
    /// </summary>
    public static class ItemPanelHelper
    {
        /// <summary>
        /// 创建ButtonItem
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tag"></param>
        /// <param name="group"></param>
        /// <param name="img"></param>
        /// <param name="tooltip"></param>
        /// <returns></returns>
        public static ButtonItem NewItem(string text, object tag = null, string group = "", System.Drawing.Image img = null, string tooltip = "")
        {
            // group becomes OptionGroup; items sharing a non-empty group are meant to act as one
            // choice set.
            var item = new ButtonItem()
            {
                Text = text,
                Tag = tag,
                OptionGroup = group,
            };
            
            if (img != null)
                item.Image = img;

            if (!string.IsNullOrEmpty(tooltip))
                item.Tooltip = tooltip;

            return item;
        }

        /// <summary>
        /// 设置按钮项选中
        /// </summary>
        /// <param name="itemPanel"></param>
        /// <param name="text"></param>
        /// <param name="tag"></param>
        public static void SetItemSelected(ItemPanel itemPanel, string text = null, string tag = null)
        {
            if (itemPanel != null && itemPanel.Items != null && itemPanel.Items.Count > 0)
            {
                try
                {
                    // text takes priority: when both are given, tag is never compared.
                    if (!string.IsNullOrEmpty(text) || !string.IsNullOrEmpty(tag))
                    {
                        for (int i = 0; i < itemPanel.Items.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(text))
                            {
                                // The first item whose Text matches wins; later duplicates are not
                                // checked.
                                if (itemPanel.Items[i].Text == text)
                                {
                                    ButtonItem buttonItem = itemPanel.Items[i] as ButtonItem;
                                    buttonItem.Checked = true;
                                    return;
                                }
                            }
                            else
                            {
                                // Comparison uses Tag.ToString(), so tag must be the string form
                                // of the stored Tag, for example "5" for an int 5. An item with a
                                // null Tag does not match.
                                if (itemPanel.Items[i].Tag?.ToString() == tag)
                                {
                                    ButtonItem buttonItem = itemPanel.Items[i] as ButtonItem;
                                    buttonItem.Checked = true;
                                    return;
                                }
                            }
                        }
                    }

                    // When nothing matched, or neither text nor tag was given, the first item is
                    // checked as a fallback.
                    ButtonItem buttonItem0 = itemPanel.Items[0] as ButtonItem;
                    // If the first item is not a ButtonItem the cast gives null and the exception
                    // is swallowed, leaving nothing checked.
                    buttonItem0.Checked = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// 获得已选中的item的Tag属性
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="itemPanel"></param>
        /// <returns></returns>
        public static T GetSelectedItemTag<T>(ItemPanel itemPanel)
        {
            // Returns default(T) when no item is selected, the Tag is null, or the Tag is not a T.
            if (itemPanel != null && itemPanel.SelectedItem != null)
            {
                try
                {
                    var baseItem = itemPanel.SelectedItem;
                    if (baseItem.Tag != null)
                    {
                        return (T)baseItem.Tag;
                    }
                }
                catch { }
            }

            return default(T);
        }

        /// <summary>
        /// 创建CheckBoxItem
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tag"></param>
        /// <param name="tooltip"></param>
        /// <returns></returns>
        public static CheckBoxItem NewCheckBoxItem(string text, object tag, string tooltip = "")
        {
            var item = new CheckBoxItem()
            {
                Text = text,
                Tag = tag,
            };

            if (!string.IsNullOrEmpty(tooltip))
                item.Tooltip = tooltip;

            return item;
        }

        /// <summary>
        /// 设置多选按钮项选中
        /// </summary>
        /// <param name="itemPanel"></param>
        /// <param name="textList"></param>
        /// <param name="tagList"></param>
        public static void SetItemsChecked(ItemPanel itemPanel, List<string> textList = null, List<string> tagList = null)
        {
            // Does nothing unless at least one of the lists has entries; items are only ever
            // checked here, never unchecked.
            if (itemPanel != null && itemPanel.Items != null && itemPanel.Items.Count > 0 && ((textList != null && textList.Count > 0) || (tagList != null && tagList.Count > 0)))
            {
                try
                {
                    for (int i = 0; i < itemPanel.Items.Count; i++)
                    {
                        // textList takes priority, so tagList is ignored whenever textList has
                        // entries.
                        if (textList != null && textList.Count > 0)
                        {
                            if (textList.Contains(itemPanel.Items[i].Text))
                            {
                                CheckBoxItem checkBoxItem = itemPanel.Items[i] as CheckBoxItem;
                                checkBoxItem.Checked = true;
                            }
                        }
                        else
                        {
                            // Tags are matched by their ToString() form; a null Tag does not
                            // match. A non-CheckBoxItem stops the loop via the catch, leaving
                            // later items unchanged.
                            if (tagList.Contains(itemPanel.Items[i].Tag?.ToString()))
                            {
                                CheckBoxItem checkBoxItem = itemPanel.Items[i] as CheckBoxItem;
                                checkBoxItem.Checked = true;
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// 获得已选中的item的Tag属性集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="itemPanel"></param>
        /// <returns></returns>
        public static List<T> GetCheckedItemTag<T>(ItemPanel itemPanel)
        {
            List<T> list = new List<T>();

            if (itemPanel != null)
            {
                try
                {
                    // Items that are not a CheckBoxItem are passed over; a checked Tag that is
                    // not a T aborts the loop, and items found before it are still returned.
                    for (int i = 0; i < itemPanel.Items.Count; i++)
                    {
                        CheckBoxItem checkBoxItem = itemPanel.Items[i] as CheckBoxItem;
                        if (checkBoxItem != null && checkBoxItem.Checked)
                        {
                            list.Add((T)checkBoxItem.Tag);
                        }
                    }
                }
                catch { }
            }

            return list;
        }
    }
}

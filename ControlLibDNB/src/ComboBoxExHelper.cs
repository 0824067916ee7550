/*
 * Builds DotNetBar ComboItem entries, and reads or sets the selection of a ComboBoxEx by item
 * text, tag, image or typed text. Lists filled through NewItem carry the Text and Tag that
 * SetItemSelected matches and GetSelectedItemTag returns. Each method that takes a control accepts
 * null and then does nothing or returns an empty value. SetItemSelected and the tag and image
 * readers swallow any exception.
 */
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System;
using System.Drawing;

namespace ControlLibDNB
{
    public static class ComboBoxExHelper
    {
        public static ComboItem NewItem(string text, object tag = null, Image img = null)
        {
            ComboItem item = new ComboItem
            {
                Text = text,
                Tag = tag
            };
            // The image is assigned only when one is given; otherwise the item keeps its default
            // image.
            if (img != null) item.Image = img;

            return item;
        }

        public static void SetItemSelected(ComboBoxEx comboBoxEx, string text = null, string tag = null)
        {
            try
            {
                if (comboBoxEx != null && comboBoxEx.Items.Count > 0)
                {
                    // With neither text nor tag given, the first item is selected, so a call with
                    // no arguments picks index 0.
                    if (string.IsNullOrEmpty(text) && string.IsNullOrEmpty(tag))
                    {
                        comboBoxEx.SelectedIndex = 0;
                    }
                    else
                    {
                        for (int i = 0; i < comboBoxEx.Items.Count; i++)
                        {
                            // Text wins over tag: when both are given, the tag is ignored.
                            // Matching is exact and case-sensitive, and the first match is
                            // selected.
                            if (!string.IsNullOrEmpty(text))
                            {
                                if (((ComboItem)comboBoxEx.Items[i]).Text == text)
                                {
                                    comboBoxEx.SelectedIndex = i;
                                    break;
                                }
                            }
                            else
                            {
                                // The tag is compared through ToString, so a tag of 5 matches "5".
                                // A null tag, or an entry that is not a ComboItem, throws into the
                                // catch, which ends the search and leaves the selection unchanged.
                                if (((ComboItem)comboBoxEx.Items[i]).Tag.ToString() == tag)
                                {
                                    comboBoxEx.SelectedIndex = i;
                                    break;
                                }
                            }


                        }
                    }
                }
            }
            catch
            {

            }
        }

        public static T GetSelectedItemTag<T>(ComboBoxEx comboBoxEx)
        {
            if (comboBoxEx != null && comboBoxEx.SelectedItem != null)
            {
                try
                {
                    ComboItem item = comboBoxEx.SelectedItem as ComboItem;
                    if (item != null && item.Tag != null)
                    {
                        // Unboxing needs the exact stored type: a Tag holding int 3 read with T =
                        // long throws, and the catch makes the method return default(T), which is
                        // 0.
                        return (T)item.Tag;
                    }
                }
                catch
                {

                }

            }
            return default(T);
        }
        public static String GetSelectedItemText(ComboBoxEx comboBoxEx)
        {
            if (comboBoxEx != null)
            {
                if (comboBoxEx.SelectedItem != null)
                {
                    // A selected item takes priority over the edit text. Typed text is returned
                    // only when nothing is selected, and an empty string when there is neither.
                    return comboBoxEx.SelectedItem.ToString();
                }
                else if (!string.IsNullOrEmpty(comboBoxEx.Text))
                {
                    return comboBoxEx.Text;
                }
            }
            return string.Empty;
        }
        public static Image GetSelectedItemImage(ComboBoxEx comboBoxEx)
        {
            if (comboBoxEx != null && comboBoxEx.SelectedItem != null)
            {
                try
                {
                    ComboItem item = comboBoxEx.SelectedItem as ComboItem;
                    return item?.Image;
                }
                catch
                {
                }
            }
            return null;
        }
        public static Boolean IsNullItemOrEmptyText(ComboBoxEx comboBoxEx)
        {
            if (comboBoxEx != null)
            {
                // Uses the same checks as GetSelectedItemText: the result is true when the control
                // is null or has neither a selection nor any text.
                if (comboBoxEx.SelectedItem != null || !string.IsNullOrEmpty(comboBoxEx.Text))
                {
                    return false;
                }
            }
            return true;
        }

    }


}

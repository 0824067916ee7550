/*
 * Adapts a DotNetBar ControlContainerItem: Change translates Text and Tooltip in place, Controls
 * returns the sub-items as children, and LanguageItems emits Text and Tooltip entries keyed under
 * baseName and the item name.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualControlContainerItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ControlContainerItem;
			string s = null;
			// Text and Tooltip are looked up separately, and each is replaced only when GetText
			// returns a non-null value.
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
			if (null != (s = MultiLanguageManager.GetText(c.Tooltip))) c.Tooltip = s;
		}

		public object[] Controls(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ControlContainerItem;
			// The array is sized from SubItems.Count, so an item without sub-items yields an empty
			// array rather than null.
			object[] os = new object[c.SubItems.Count];
			for (int i = 0; i < os.Length; i++)
			{
				os[i] = c.SubItems[i];
			}
			return os;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ControlContainerItem;
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text),
				new LanguageItem($"{baseName}.{c.Name}.Tooltip", c.Tooltip)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.ControlContainerItem;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

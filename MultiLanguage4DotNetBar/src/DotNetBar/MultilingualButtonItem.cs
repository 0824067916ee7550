/*
 * Adapts a DotNetBar ButtonItem for translation: Change replaces Text and Tooltip with their
 * translations, Controls hands back the sub-items in collection order, and LanguageItems builds
 * one entry per property under a dotted key.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualButtonItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ButtonItem;
			string s = null;
			// The current text itself is the lookup input; a null result leaves the property as it
			// was.
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
			if (null != (s = MultiLanguageManager.GetText(c.Tooltip))) c.Tooltip = s;
		}

		public object[] Controls(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ButtonItem;
			object[] os = new object[c.SubItems.Count];
			for (int i = 0; i < os.Length; i++)
			{
				os[i] = c.SubItems[i];
			}
			return os;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ButtonItem;
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text),
				new LanguageItem($"{baseName}.{c.Name}.Tooltip", c.Tooltip)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.ButtonItem;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

/*
 * Adapts a DotNetBar ComboBoxItem: Change translates Text and Tooltip in place, the item has no
 * child objects, and LanguageItems builds two keyed entries.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualComboBoxItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ComboBoxItem;
			string s = null;
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
			if (null != (s = MultiLanguageManager.GetText(c.Tooltip))) c.Tooltip = s;
		}

		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ComboBoxItem;
			// Unlike the other Text and Tooltip adapters here, the Tooltip entry comes before the
			// Text entry; the keys follow the same baseName.Name.Property pattern.
			var li = new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Tooltip", c.Tooltip),
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text)
			};
			return li;
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.ComboBoxItem;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

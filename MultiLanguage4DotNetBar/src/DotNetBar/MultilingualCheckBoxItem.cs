/*
 * Adapts a DotNetBar CheckBoxItem: Change translates Text and Tooltip in place, LanguageItems
 * returns their two keyed entries, and the item reports no child objects.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualCheckBoxItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.CheckBoxItem;
			string s = null;
			// Each property is looked up and written separately, so Text can change while Tooltip
			// keeps its value.
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
			if (null != (s = MultiLanguageManager.GetText(c.Tooltip))) c.Tooltip = s;
		}

		/// <summary>
		/// Returns null, not an empty array, so the item reports no children.
		/// </summary>
		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.CheckBoxItem;
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text),
				new LanguageItem($"{baseName}.{c.Name}.Tooltip", c.Tooltip)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.CheckBoxItem;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

/*
 * Adapts a DotNetBar CircularProgressItem for translation through its Text and Tooltip; it reports
 * no child objects and ExtendBaseName returns false.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualCircularProgressItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.CircularProgressItem;
			string s = null;
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
			if (null != (s = MultiLanguageManager.GetText(c.Tooltip))) c.Tooltip = s;
		}

		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.CircularProgressItem;
			// Two entries in fixed order, Text then Tooltip; with baseName Main and name progress1
			// the keys are Main.progress1.Text and Main.progress1.Tooltip.
			return new List<LanguageItem>()
			{ 
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text),
				new LanguageItem($"{baseName}.{c.Name}.Tooltip", c.Tooltip)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.CircularProgressItem;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

/*
 * Adapts a DotNetBar ColorPickerDropDown: Text and Tooltip are translated in place through
 * MultiLanguageManager and exported as two keyed LanguageItems, and no child objects are reported.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualColorPickerDropDown : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			// The as-cast gives null for any other control type, and the next member access then
			// throws, so only ColorPickerDropDown instances may be passed.
			var c = control as DevComponents.DotNetBar.ColorPickerDropDown;
			string s = null;
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
			if (null != (s = MultiLanguageManager.GetText(c.Tooltip))) c.Tooltip = s;
		}

		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ColorPickerDropDown;
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text),
				new LanguageItem($"{baseName}.{c.Name}.Tooltip", c.Tooltip)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.ColorPickerDropDown;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

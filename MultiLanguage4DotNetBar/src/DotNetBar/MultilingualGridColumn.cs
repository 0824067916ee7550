/*
 * Adapts a SuperGrid GridColumn: HeaderText and ToolTip are translated in place and exported as
 * two keyed entries, the column has no children, and ExtendBaseName returns true.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar.SuperGrid;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualGridColumn : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as GridColumn;
			string s = null;
			// HeaderText and ToolTip are each replaced only when GetText returns a non-null value.
			if (null != (s = MultiLanguageManager.GetText(c.HeaderText))) c.HeaderText = s;
			if (null != (s = MultiLanguageManager.GetText(c.ToolTip))) c.ToolTip = s;
		}

		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as GridColumn;
			// A column named Price under baseName Grid gives Grid.Price.HeaderText and
			// Grid.Price.ToolTip.
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.HeaderText", c.HeaderText),
				new LanguageItem($"{baseName}.{c.Name}.ToolTip", c.ToolTip)
			};
		}

		public string Name(object control)
		{
			var c = control as GridColumn;
			return c.Name;
		}

		public bool ExtendBaseName() => true;
	}
}

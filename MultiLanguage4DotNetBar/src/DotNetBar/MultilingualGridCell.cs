/*
 * Adapts a SuperGrid GridCell, translating its Value when it holds a reference type such as a
 * string; cells are named by column index and have no children.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar.SuperGrid;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualGridCell : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as GridCell;
			// Only non-null reference values such as strings are handled; value types such as
			// numbers are skipped.
			if (null == c.Value || c.Value.GetType().IsValueType) return;
			string s = null;
			// A found translation replaces Value with a string, whatever reference type it held
			// before.
			if (null != (s = MultiLanguageManager.GetText(c.Value?.ToString()))) c.Value = s;
		}

		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as GridCell;
			if (null == c.Value || c.Value.GetType().IsValueType) return null;
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{Name(c)}.Value", c.Value?.ToString())
			};
		}

		public string Name(object control)
		{
			var c = control as GridCell;
			// ColumnIndex 2 gives Cell2, so the exported key is baseName.Cell2.Value.
			return $"Cell{c.ColumnIndex.ToString()}";
		}

		public bool ExtendBaseName() => false;
	}
}

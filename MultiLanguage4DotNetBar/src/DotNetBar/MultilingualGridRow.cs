/*
 * Treats a SuperGrid GridRow as a container of its cells: it translates nothing, names itself Row
 * plus its index, and ExtendBaseName returns true.
 */
using System;
using System.Collections.Generic;

using DevComponents.DotNetBar.SuperGrid;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualGridRow : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
		}

		public object[] Controls(object control, string baseName)
		{
			var c = control as GridRow;
			// The cells are copied in collection order, so array position i holds Cells[i].
			object[] os = new object[c.Cells.Count];
			for (int i = 0; i < os.Length; i++)
			{
				os[i] = c.Cells[i];
			}
			return os;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			return null;
		}

		public string Name(object control)
		{
			var c = control as GridRow;
			// A row with Index 4 gets the name Row4.
			return $"Row{c.Index.ToString()}";
		}

		public bool ExtendBaseName() => true;
	}
}

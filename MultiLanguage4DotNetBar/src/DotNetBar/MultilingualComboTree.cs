/*
 * Treats a ComboTree purely as a container: it translates and exports no text of its own, Controls
 * returns its nodes and columns, and ExtendBaseName returns true.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualComboTree : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
		}

		public object[] Controls(object control, string baseName)
		{
			var c = control as ComboTree;

			// Nodes fill the first slots and columns follow, so 3 nodes and 2 columns give 5
			// slots, with the columns at 3 and 4.
			object[] os = new object[c.Nodes.Count + c.Columns.Count];
			for (int i = 0; i < c.Nodes.Count; i++)
			{
				os[i] = c.Nodes[i];
			}
			for (int j = 0; j < c.Columns.Count; j++)
			{
				os[c.Nodes.Count + j] = c.Columns[j];
			}
			return os;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			return null;
		}

		public string Name(object control)
		{
			var c = control as ComboTree;
			return c.Name;
		}

		public bool ExtendBaseName() => true;
	}
}

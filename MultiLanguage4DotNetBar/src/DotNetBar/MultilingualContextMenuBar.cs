/*
 * Treats a DotNetBar ContextMenuBar only as a container: it handles no text here, and Controls
 * returns its Items in collection order as children.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualContextMenuBar : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
		}

		public object[] Controls(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ContextMenuBar;
			object[] os = new object[c.Items.Count];
			for (int i = 0; i < os.Length; i++)
			{
				os[i] = c.Items[i];
			}
			return os;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			// Returns null, not an empty list, since the bar itself carries no keyed text.
			return null;
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.ContextMenuBar;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

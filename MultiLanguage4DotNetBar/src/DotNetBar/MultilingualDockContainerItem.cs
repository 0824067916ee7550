/*
 * Adapts a DotNetBar DockContainerItem: its Text and Tooltip are translated and exported like the
 * other item adapters, and the hosted control, when set, is its only child.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualDockContainerItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.DockContainerItem;
			string s = null;
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
			if (null != (s = MultiLanguageManager.GetText(c.Tooltip))) c.Tooltip = s;
		}

		public object[] Controls(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.DockContainerItem;
			// With no hosted control the method returns null instead of an array holding null.
			if (null == c.Control) return null;
			return new object[] { c.Control };
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.DockContainerItem;
			// For example, baseName Main and name dockItem1 give Main.dockItem1.Text and
			// Main.dockItem1.Tooltip.
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text),
				new LanguageItem($"{baseName}.{c.Name}.Tooltip", c.Tooltip)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.DockContainerItem;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

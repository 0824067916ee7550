/*
 * Adapts a DotNetBar DockSite: Change translates its Text, LanguageItems exports that one
 * property, and Controls copies its Controls collection into an array of children.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualDockSite : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var ds = control as DevComponents.DotNetBar.DockSite;
			string s = null;
			if (null != (s = MultiLanguageManager.GetText(ds.Text))) ds.Text = s;
		}

		public object[] Controls(object control, string baseName)
		{
			var ds = control as DevComponents.DotNetBar.DockSite;
			// The array length matches Controls.Count, so an empty site gives a zero-length array,
			// not null.
			object[] os = new object[ds.Controls.Count];
			for (int i = 0; i < os.Length; i++)
			{
				os[i] = ds.Controls[i];
			}
			return os;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var ds = control as DevComponents.DotNetBar.DockSite;
			// Only Text is exported, so a site named leftSite under Main gets the key
			// Main.leftSite.Text.
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{ds.Name}.Text", ds.Text)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.DockSite;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

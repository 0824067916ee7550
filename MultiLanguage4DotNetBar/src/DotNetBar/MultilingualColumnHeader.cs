/*
 * Adapts an AdvTree ColumnHeader by its Text only; it has no children and one LanguageItem keyed
 * by baseName and the header name.
 */
using System.Collections.Generic;

using DevComponents.AdvTree;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualColumnHeader : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as ColumnHeader;
			string s = null;
			// The lookup uses the header's current text, and a null result keeps that text
			// unchanged.
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
		}

		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as ColumnHeader;
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text)
			};
		}

		public string Name(object control)
		{
			var c = control as ColumnHeader;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

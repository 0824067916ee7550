/*
 * Adapts a CheckBoxX from DotNetBar.Controls through its Text alone: there is no Tooltip entry, no
 * children, and ExtendBaseName returns false.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar.Controls;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualCheckBoxX : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as CheckBoxX;
			string s = null;
			// A null from GetText means no translation, so Text is overwritten only when one is
			// found.
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
		}

		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as CheckBoxX;
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text)
			};
		}

		public string Name(object control)
		{
			var c = control as CheckBoxX;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

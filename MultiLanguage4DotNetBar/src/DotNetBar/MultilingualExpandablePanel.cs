/*
 * Adapts a DotNetBar ExpandablePanel: its TitleText is translated in place and exported under the
 * key baseName.Name.TitleText, and its child controls other than the title panel are returned as
 * children.
 */
using System.Collections.Generic;
using System.Linq;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualExpandablePanel : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ExpandablePanel;
			string s = null;
			// Only TitleText is handled; the panel's own Text property is neither translated nor
			// exported.
			if (null != (s = MultiLanguageManager.GetText(c.TitleText))) c.TitleText = s;
		}

		public object[] Controls(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ExpandablePanel;
			var objs = new List<object>();
			for (int i = 0; i < c.Controls.Count; i++)
			{
				var child = c.Controls[i];
				if (child == c.TitlePanel) continue; // skip TitlePanel
				objs.Add(child);
			}
			// A panel with no children other than the title panel gives an empty array, not null.
			return objs.ToArray();
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ExpandablePanel;
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.TitleText", c.TitleText)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.ExpandablePanel;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

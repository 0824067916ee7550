/*
 * Covers a TabControlPanel. Change translates its Text, LanguageItems exports that Text under
 * baseName.Name.Text, and Controls returns every child control, so the controls placed on the
 * panel are reported as its children.
 */
using DevComponents.DotNetBar;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualTabControlPanel : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			TabControlPanel tabControlPanel = (TabControlPanel)control;
			string text = MultiLanguageManager.GetText(tabControlPanel.Text);
			if (text != null) tabControlPanel.Text = text;
		}

		public object[] Controls(object control, string baseName)
		{
			TabControlPanel tabControlPanel = (TabControlPanel)control;
			// Children are copied in Controls order, and a panel with no controls yields an empty
			// array.
			object[] objs = new object[tabControlPanel.Controls.Count];
			for (int i = 0; i < objs.Length; i++)
			{
				objs[i] = tabControlPanel.Controls[i];
			}
			return objs;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			TabControlPanel tabControlPanel = (TabControlPanel)control;
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + tabControlPanel.Name + ".Text", tabControlPanel.Text)
			};
			return list;
		}

		public string Name(object control)
		{
			TabControlPanel tabControlPanel = (TabControlPanel)control;
			return tabControlPanel.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

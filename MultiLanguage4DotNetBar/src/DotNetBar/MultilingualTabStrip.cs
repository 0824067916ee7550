/*
 * Adapts a DotNetBar TabStrip. Change translates its Text, LanguageItems exports it as
 * baseName.Name.Text, and Controls returns its tabs so that each tab is reported as a child.
 */
using DevComponents.DotNetBar;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualTabStrip : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			TabStrip tabStrip = (TabStrip)control;
			string text = MultiLanguageManager.GetText(tabStrip.Text);
			if (text != null) tabStrip.Text = text;
		}

		public object[] Controls(object control, string baseName)
		{
			TabStrip tabStrip = (TabStrip)control;
			// The array mirrors Tabs one to one; a strip with no tabs gives an empty array.
			object[] objs = new object[tabStrip.Tabs.Count];
			for (int i = 0; i < objs.Length; i++)
			{
				objs[i] = tabStrip.Tabs[i];
			}
			return objs;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			TabStrip tabStrip = (TabStrip)control;
			// With baseName "MainForm" and Name "tabStrip1", the key is "MainForm.tabStrip1.Text".
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + tabStrip.Name + ".Text", tabStrip.Text)
			};
			return list;
		}

		public string Name(object control)
		{
			TabStrip tabStrip = (TabStrip)control;
			return tabStrip.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

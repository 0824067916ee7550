/*
 * Translates a DotNetBar TabControl's Text and exposes what sits inside it. Controls returns the
 * tabs first, then every child control except the TabStrip, so both the tab items and their panels
 * are reported as children.
 */
using DevComponents.DotNetBar;
using MultiLanguage;
using System.Collections.Generic;
using System.Windows.Forms;
using TabControl = DevComponents.DotNetBar.TabControl;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualTabControl : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			TabControl tabControl = (TabControl)control;
			string text = MultiLanguageManager.GetText(tabControl.Text);
			if (text != null) tabControl.Text = text;
		}

		public object[] Controls(object control, string baseName)
		{
			TabControl tabControl = (TabControl)control;
			// The size subtracts one for the TabStrip child that is skipped below. For example, 3
			// tabs and 4 children (a strip plus three panels) give 6 slots: tabs go in 0-2 and
			// panels in 3-5.
			object[] objs = new object[tabControl.Tabs.Count + tabControl.Controls.Count - 1];
			for (int i = 0; i < tabControl.Tabs.Count; i++)
			{
				objs[i] = tabControl.Tabs[i];
			}
			int controlCount = 0;
			for (int i = 0; i < tabControl.Controls.Count; i++)
			{
				Control childControl = tabControl.Controls[i];
				if (childControl is TabStrip) continue;
				// controlCount, not i, picks the slot, so the skipped strip leaves no gap in the
				// array.
				objs[tabControl.Tabs.Count + controlCount] = tabControl.Controls[i];
				controlCount++;
			}
			return objs;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			TabControl tabControl = (TabControl)control;
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + tabControl.Name + ".Text", tabControl.Text)
			};
			return list;
		}

		public string Name(object control)
		{
			TabControl tabControl = (TabControl)control;
			return tabControl.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

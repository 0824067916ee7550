/*
 * Adapts a DotNetBar SuperTabStrip to IMultiLanguageControl. Change swaps its Text for the
 * manager's translation, Controls hands back its tabs as children, LanguageItems lists one
 * key/text pair, and Name returns the control's Name that those keys are built from.
 */
using DevComponents.DotNetBar;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualSuperTabStrip : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			SuperTabStrip superTabStrip = (SuperTabStrip)control;
			string text = MultiLanguageManager.GetText(superTabStrip.Text);
			if (text != null) superTabStrip.Text = text;
		}

		public object[] Controls(object control, string baseName)
		{
			SuperTabStrip superTabStrip = (SuperTabStrip)control;
			// One slot per tab, in tab order; a strip with no tabs gives an empty array, not null.
			object[] objs = new object[superTabStrip.Tabs.Count];
			for (int i = 0; i < objs.Length; i++)
			{
				objs[i] = superTabStrip.Tabs[i];
			}
			return objs;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			SuperTabStrip superTabStrip = (SuperTabStrip)control;
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + superTabStrip.Name + ".Text", superTabStrip.Text)
			};
			return list;
		}

		public string Name(object control)
		{
			SuperTabStrip superTabStrip = (SuperTabStrip)control;
			return superTabStrip.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

/*
 * Translates a TabItem through its Text and Tooltip. LanguageItems exports the same two
 * properties, and Controls returns null, so no child objects are reported below a tab item.
 */
using DevComponents.DotNetBar;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualTabItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			TabItem tabItem = (TabItem)control;
			string text = MultiLanguageManager.GetText(tabItem.Text);
			if (text != null) tabItem.Text = text;

			// Tooltip is looked up separately, so an untranslated tooltip does not undo the Text
			// change above.
			text = MultiLanguageManager.GetText(tabItem.Tooltip);
			if (text != null) tabItem.Tooltip = text;
		}

		public object[] Controls(object control, string baseName)
		{
			return null;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			TabItem tabItem = (TabItem)control;
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + tabItem.Name + ".Text", tabItem.Text),
				new LanguageItem(baseName + "." + tabItem.Name + ".Tooltip", tabItem.Tooltip)
			};
			return list;
		}

		public string Name(object control)
		{
			TabItem tabItem = (TabItem)control;
			return tabItem.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

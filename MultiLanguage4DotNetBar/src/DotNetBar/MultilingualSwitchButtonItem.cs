/*
 * Handles a SwitchButtonItem, which carries four translatable strings: Text, OnText, OffText and
 * Tooltip. Change looks up each current value and overwrites only those that get a non-null
 * result. LanguageItems exports the same four with matching key suffixes, and Controls returns
 * null because the item reports no child objects.
 */
using DevComponents.DotNetBar;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualSwitchButtonItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			SwitchButtonItem switchButtonItem = (SwitchButtonItem)control;
			// Each property is looked up and set on its own, so a missing translation for one
			// still lets the others update.
			string text = MultiLanguageManager.GetText(switchButtonItem.Text);
			if (text != null) switchButtonItem.Text = text;

			text = MultiLanguageManager.GetText(switchButtonItem.OffText);
			if (text != null) switchButtonItem.OffText = text;

			text = MultiLanguageManager.GetText(switchButtonItem.OnText);
			if (text != null) switchButtonItem.OnText = text;

			text = MultiLanguageManager.GetText(switchButtonItem.Tooltip);
			if (text != null) switchButtonItem.Tooltip = text;
		}

		public object[] Controls(object control, string baseName)
		{
			return null;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			SwitchButtonItem switchButtonItem = (SwitchButtonItem)control;
			// There is one entry per property; with baseName "F" and Name "sw", the first key is
			// "F.sw.Text" and the last is "F.sw.Tooltip".
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + switchButtonItem.Name + ".Text", switchButtonItem.Text),
				new LanguageItem(baseName + "." + switchButtonItem.Name + ".OnText", switchButtonItem.OnText),
				new LanguageItem(baseName + "." + switchButtonItem.Name + ".OffText", switchButtonItem.OffText),
				new LanguageItem(baseName + "." + switchButtonItem.Name + ".Tooltip", switchButtonItem.Tooltip)
			};
			return list;
		}

		public string Name(object control)
		{
			SwitchButtonItem switchButtonItem = (SwitchButtonItem)control;
			return switchButtonItem.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

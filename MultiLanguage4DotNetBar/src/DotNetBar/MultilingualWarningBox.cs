/*
 * Adapts a WarningBox. Its Text and OptionsText are translated by Change and exported by
 * LanguageItems under keys ending in .Text and .OptionsText, and Controls returns null, so no
 * children are reported.
 */
using DevComponents.DotNetBar.Controls;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualWarningBox : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			WarningBox warningBox = (WarningBox)control;
			string text = MultiLanguageManager.GetText(warningBox.Text);
			if (text != null) warningBox.Text = text;
			// OptionsText is looked up on its own, and a null result keeps the current options
			// text.
			string options = MultiLanguageManager.GetText(warningBox.OptionsText);
			if (options != null) warningBox.OptionsText = options;
		}

		public object[] Controls(object control, string baseName)
		{
			return null;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			WarningBox warningBox = (WarningBox)control;
			// With baseName "F" and Name "warn", the keys are "F.warn.Text" and
			// "F.warn.OptionsText".
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + warningBox.Name + ".Text", warningBox.Text),
				new LanguageItem(baseName + "." + warningBox.Name + ".OptionsText", warningBox.OptionsText),
			};
			return list;
		}

		public string Name(object control)
		{
			WarningBox warningBox = (WarningBox)control;
			return warningBox.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

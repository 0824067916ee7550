/*
 * Lets a SwitchButton take part in translation. Change replaces OnText and OffText with looked-up
 * text, LanguageItems exports the same two properties under keys built from baseName and the
 * control's Name, and Controls reports no children.
 */
using DevComponents.DotNetBar.Controls;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualSwitchButton : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			SwitchButton switchButton = (SwitchButton)control;
			string text = MultiLanguageManager.GetText(switchButton.OnText);
			// The current OnText is itself the lookup value, and a null result keeps the existing
			// text.
			if (text != null) switchButton.OnText = text;

			text = MultiLanguageManager.GetText(switchButton.OffText);
			if (text != null) switchButton.OffText = text;
		}

		public object[] Controls(object control, string baseName)
		{
			return null;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			SwitchButton switchButton = (SwitchButton)control;
			// With baseName "MainForm" and Name "switchButton1", the first key reads
			// "MainForm.switchButton1.OnText".
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + switchButton.Name + ".OnText", switchButton.OnText),
				new LanguageItem(baseName + "." + switchButton.Name + ".OffText", switchButton.OffText)
			};
			return list;
		}

		public string Name(object control)
		{
			SwitchButton switchButton = (SwitchButton)control;
			return switchButton.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

/*
 * Adapts a TextBoxX whose translatable strings are its Text and its WatermarkText. Change and
 * LanguageItems both cover exactly these two properties, and Controls reports no children.
 */
using DevComponents.DotNetBar.Controls;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualTextBoxX : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			TextBoxX textBoxX = (TextBoxX)control;
			string text = MultiLanguageManager.GetText(textBoxX.Text);
			if (text != null) textBoxX.Text = text;
			// The watermark is looked up apart from Text, so either one can change without the
			// other.
			string watermarkText = MultiLanguageManager.GetText(textBoxX.WatermarkText);
			if (watermarkText != null) textBoxX.WatermarkText = watermarkText;
		}

		public object[] Controls(object control, string baseName)
		{
			return null;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			TextBoxX textBoxX = (TextBoxX)control;
			// With baseName "F" and Name "txt", the second key is "F.txt.WatermarkText".
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + textBoxX.Name + ".Text", textBoxX.Text),
				new LanguageItem(baseName + "." + textBoxX.Name + ".WatermarkText", textBoxX.WatermarkText),
			};
			return list;
		}

		public string Name(object control)
		{
			TextBoxX textBoxX = (TextBoxX)control;
			return textBoxX.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

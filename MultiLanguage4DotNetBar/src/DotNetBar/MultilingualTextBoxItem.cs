/*
 * Handles a TextBoxItem by translating its Text and Tooltip, using each current value as the
 * lookup value, and by exporting both as key/text pairs. Controls returns null, so the item
 * reports no children.
 */
using DevComponents.DotNetBar;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualTextBoxItem : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			TextBoxItem textBoxItem = (TextBoxItem)control;
			string text = MultiLanguageManager.GetText(textBoxItem.Text);
			if (text != null) textBoxItem.Text = text;

			// A null lookup leaves the Tooltip as it was.
			text = MultiLanguageManager.GetText(textBoxItem.Tooltip);
			if (text != null) textBoxItem.Tooltip = text;
		}

		public object[] Controls(object control, string baseName)
		{
			return null;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			TextBoxItem textBoxItem = (TextBoxItem)control;
			// There are two entries, with suffixes .Text and .Tooltip after baseName and the
			// item's Name.
			List<LanguageItem> list = new List<LanguageItem>()
			{
				new LanguageItem(baseName + "." + textBoxItem.Name + ".Text", textBoxItem.Text),
				new LanguageItem(baseName + "." + textBoxItem.Name + ".Tooltip", textBoxItem.Tooltip),
			};
			return list;
		}

		public string Name(object control)
		{
			TextBoxItem textBoxItem = (TextBoxItem)control;
			return textBoxItem.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

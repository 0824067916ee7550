/*
 * Adapts a DotNetBar ButtonX the same way as the ButtonItem adapter: Text and Tooltip are
 * translated in place, sub-items are exposed as children, and ExtendBaseName returns false.
 */
using System.Collections.Generic;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualButtonX : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ButtonX;
			string s = null;
			if (null != (s = MultiLanguageManager.GetText(c.Text))) c.Text = s;
			if (null != (s = MultiLanguageManager.GetText(c.Tooltip))) c.Tooltip = s;
		}

		public object[] Controls(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ButtonX;
			object[] os = new object[c.SubItems.Count];
			for (int i = 0; i < os.Length; i++)
			{
				os[i] = c.SubItems[i];
			}
			return os;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.ButtonX;
			// Keys join baseName, the control name and the property, so baseName Form1 and name
			// btnOk give Form1.btnOk.Text and Form1.btnOk.Tooltip.
			return new List<LanguageItem>()
			{
				new LanguageItem($"{baseName}.{c.Name}.Text", c.Text),
				new LanguageItem($"{baseName}.{c.Name}.Tooltip", c.Tooltip)
			};
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.ButtonX;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

using System.Collections.Generic;
using System.Linq;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	/// <summary>
	/// Adapter for ComboBoxEx that translates each ComboItem's text in place.
	/// </summary>
	class MultilingualComboBoxEx : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.Controls.ComboBoxEx;
			if (null != c.Items)
			{
				for (int i = 0; i < c.Items.Count; i++)
				{
					// Entries that are not ComboItem, such as plain strings, are skipped.
					var cb = c.Items[i] as DevComponents.Editors.ComboItem;
					if (null != cb)
					{
						// As in the other adapters, an item with no translation keeps its text.
						cb.Text = MultiLanguageManager.GetText(cb.Text) ?? cb.Text;
					}
				}
			}
		}

		public object[] Controls(object control, string baseName) => null;

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			var c = control as DevComponents.DotNetBar.Controls.ComboBoxEx;
			var list = new List<LanguageItem>();
			if (null != c.Items)
			{
				// Keys are positional, for example "Form1.cbo.Items0", so reordering the items
				// changes which translation each one receives.
				int i = 0;
				try
				{
					// Entries that are not ComboItem, such as plain strings, are skipped, as in Change.
					foreach (var cb in c.Items.OfType<DevComponents.Editors.ComboItem>())
					{
						list.Add(new LanguageItem($"{baseName}.{c.Name}.Items{i++}", cb?.Text));
					}
				}
				catch { }
			}
			return list;
		}

		public string Name(object control)
		{
			var c = control as DevComponents.DotNetBar.Controls.ComboBoxEx;
			return c.Name;
		}

		public bool ExtendBaseName() => false;
	}
}

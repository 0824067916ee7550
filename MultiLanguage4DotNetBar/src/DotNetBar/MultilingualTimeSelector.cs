/*
 * Registers TimeSelector with the translation contract while translating nothing. Change is empty,
 * Controls and LanguageItems return null, and only Name reads the control.
 */
using DevComponents.Editors.DateTimeAdv;
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	internal class MultilingualTimeSelector : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
		}

		public object[] Controls(object control, string baseName)
		{
			return null;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			// Returns null rather than an empty list, so no key/text pairs are exported.
			return null;
		}

		public string Name(object control)
		{
			TimeSelector timeSelector = (TimeSelector)control;
			return timeSelector.Name;
		}
		public bool ExtendBaseName()
		{
			return false;
		}
	}
}

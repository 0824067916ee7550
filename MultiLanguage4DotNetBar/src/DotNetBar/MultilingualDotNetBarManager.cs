/*
 * Treats a DotNetBarManager purely as a source of dock sites: it has no name, no text and nothing
 * to change, and Controls gathers its nine dock-site properties as children.
 */
using System.Collections.Generic;
using System.Linq;

using DevComponents.DotNetBar;
using MultiLanguage;

namespace MultiLanguage4DotNetBar.DotNetBar
{
	class MultilingualDotNetBarManager : IMultiLanguageControl
	{
		public void Change(object control, string baseName)
		{
		}

		public object[] Controls(object control, string baseName)
		{
			var dm = control as DevComponents.DotNetBar.DotNetBarManager;
			var objs = new List<object>();
			objs.Add(dm.LeftDockSite);
			objs.Add(dm.RightDockSite);
			objs.Add(dm.TopDockSite);
			objs.Add(dm.BottomDockSite);
			objs.Add(dm.ToolbarLeftDockSite);
			objs.Add(dm.ToolbarRightDockSite);
			objs.Add(dm.ToolbarTopDockSite);
			objs.Add(dm.ToolbarBottomDockSite);
			objs.Add(dm.FillDockSite);
			// Null entries are removed walking backward, so RemoveAt never shifts an index that is
			// still to be checked.
			for (int i = objs.Count - 1; i >= 0; i--)
			{
				if (null == objs[i]) objs.RemoveAt(i);
			}
			// If all nine dock sites are null, the method returns null instead of an empty array.
			if (objs.Count > 0) return objs.ToArray(); else return null;
		}

		public List<LanguageItem> LanguageItems(object control, string baseName)
		{
			return null;
		}

		public string Name(object control)
		{
			return null;
		}

		public bool ExtendBaseName() => false;
	}
}

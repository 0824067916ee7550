/*
 * Adapts a DotNetBar MetroTileItem, which has three translatable strings: Text, TitleText and
 * Tooltip. LanguageItems exports the three under keys ending in their property names. Change
 * translates each one from its own current value and keeps it when GetText returns null. Controls
 * returns the tile's Frames, so the frames are walked next.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar.Metro;
using MultiLanguage;
using DevComponents.DotNetBar;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualMetroTileItem : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            MetroTileItem tileItem = (MetroTileItem)control;

            string newText = MultiLanguageManager.GetText(tileItem.Text);
            if (newText != null) tileItem.Text = newText;
            newText = MultiLanguageManager.GetText(tileItem.TitleText);
            if (newText != null) tileItem.TitleText = newText;
            newText = MultiLanguageManager.GetText(tileItem.Tooltip);
            if (newText != null) tileItem.Tooltip = newText;
        }

        public object[] Controls(object control, string baseName)
        {
            MetroTileItem tileItem = (MetroTileItem)control;
            // There is one slot per frame, filled in order, so a tile with no frames gives an
            // empty array.
            object[] controls = new object[tileItem.Frames.Count];
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i] = tileItem.Frames[i];
            }
            return controls;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            MetroTileItem tileItem = (MetroTileItem)control;
            List<LanguageItem> items = new List<LanguageItem>();
            // With baseName "App" and Name "tile1" the keys are "App.tile1.Text",
            // "App.tile1.TitleText" and "App.tile1.Tooltip".
            items.Add(new LanguageItem(baseName + "." + tileItem.Name + ".Text", tileItem.Text));
            items.Add(new LanguageItem(baseName + "." + tileItem.Name + ".TitleText", tileItem.TitleText));
            items.Add(new LanguageItem(baseName + "." + tileItem.Name + ".Tooltip", tileItem.Tooltip));

            return items;
        }

        public string Name(object control)
        {
            MetroTileItem tileItem = (MetroTileItem)control;
            return tileItem.Name;
        }

        public bool ExtendBaseName()
        {
            return false;
        }
    }
}

/*
 * Adapts a DotNetBar SuperGridControl. Its Text is exported and translated, and Controls flattens
 * the primary grid's columns and rows into one array. Among these adapters, it is the only one
 * whose ExtendBaseName returns true.
 */
using MultiLanguage;
using System.Collections.Generic;

namespace MultiLanguage4DotNetBar.DotNetBar
{
    class MultilingualSuperGridControl : IMultiLanguageControl
    {
        public void Change(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl c = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)control;
            // The current Text is the lookup key; a null result keeps it unchanged.
            string str = MultiLanguageManager.GetText(c.Text);
            if (str != null) c.Text = str;
        }

        public object[] Controls(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl c = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)control;

            // There is one slot per column plus one per row, counting only PrimaryGrid's own
            // Columns and Rows.
            object[] buff = new object[c.PrimaryGrid.Columns.Count + c.PrimaryGrid.Rows.Count];

            for (int i = 0; i < c.PrimaryGrid.Columns.Count; i++)
            {
                buff[i] = c.PrimaryGrid.Columns[i];
            }

            // Rows go after all columns. With 2 columns and 3 rows, columns fill slots 0–1 and
            // rows fill slots 2–4.
            for (int i = 0; i < c.PrimaryGrid.Rows.Count; i++)
            {
                buff[i + c.PrimaryGrid.Columns.Count] = c.PrimaryGrid.Rows[i];
            }
            return buff;
        }

        public List<LanguageItem> LanguageItems(object control, string baseName)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl c = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)control;

            return new List<LanguageItem>
            {
                new LanguageItem(baseName + "." + c.Name + ".Text", c.Text)
            };
        }

        public string Name(object control)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl c = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)control;
            return c.Name;
        }
        public bool ExtendBaseName() { return true; }
    }
}

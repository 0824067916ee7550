/*
 * Checks that MultiLanguage4DotNetBarManager.Register lets the shared manager handle DotNetBar
 * forms, controls, items, grids and trees. A test writes a form's texts to JSON with Written and
 * builds a language from them with Load. It then calls Show, so the form base applies the
 * translations when shown. Keys begin with "MultiLanguage4DotNetBar". TestForm fills the two hooks
 * a form base offers for objects and texts beyond its controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using MultiLanguage;
using Newtonsoft.Json;
using Xunit;

namespace MultiLanguage4DotNetBar.Tests
{
    // The manager is static, so every test lives in this one class and runs in turn.
    public class MultiLanguage4DotNetBarTests
    {
        class TestForm : MetroFormBase
        {
            /// <summary>
            /// Returned by MultiLanguageControlsEx; the last test shows that null adds nothing.
            /// </summary>
            public object[] Extra;
            /// <summary>
            /// Returned by MultiLanguageTextList; the last test shows that null adds nothing.
            /// </summary>
            public List<string> Texts;
            protected override object[] MultiLanguageControlsEx() => Extra;
            protected override List<string> MultiLanguageTextList() => Texts;
        }

        static MultiLanguage4DotNetBarTests()
        {
            // Runs once for the class, since the manager it fills is static.
            MultiLanguage4DotNetBarManager.Register();
        }

        static Dictionary<string, string> Written(string baseName, IMultiLanguageForm form)
        {
            var file = Path.GetTempFileName();
            // Deleted so WriteLanguageFile starts with no existing keys to keep.
            File.Delete(file);
            MultiLanguageManager.WriteLanguageFile(baseName, form, file);
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file));
        }

        static void Load(Dictionary<string, string> language)
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, JsonConvert.SerializeObject(language));
            MultiLanguageManager.LoadLanguageFile(file);
        }

        static void Show(Form form)
        {
            form.Show();
            // DoEvents lets the shown handling translate the form before Close.
            Application.DoEvents();
            form.Close();
        }

        /// <summary>
        /// Two columns, the second with a tooltip. Rows are "row0", "row1" and so on, each with a
        /// DayOfWeek cell, so Grid(2) holds Sunday and Monday in its second column.
        /// </summary>
        static SuperGridControl Grid(int rows)
        {
            var grid = new SuperGridControl { Name = "grid", Text = "grid" };
            grid.PrimaryGrid.Columns.Add(new GridColumn { Name = "name", HeaderText = "name" });
            grid.PrimaryGrid.Columns.Add(new GridColumn { Name = "day", HeaderText = "day", ToolTip = "tip" });
            for (int i = 0; i < rows; i++) grid.PrimaryGrid.Rows.Add(new GridRow("row" + i, (DayOfWeek)i));
            return grid;
        }

        [Theory]
        [InlineData(typeof(MetroFormBase))]
        [InlineData(typeof(MetroAppFormBase))]
        [InlineData(typeof(OfficeFormBase))]
        public void EachFormBaseTranslatesItselfAndItsControlsOnShown(Type type)
        {
            // Each form base keys its own text by its Name, so the language key below is built
            // from form.Name.
            var form = (Form)Activator.CreateInstance(type);
            form.Text = "caption";
            var button = new ButtonX { Name = "ok", Text = "ok" };
            form.Controls.Add(button);
            Load(new Dictionary<string, string> { ["MultiLanguage4DotNetBar." + form.Name + ".Text"] = "CAPTION", ["MultiLanguage4DotNetBar.ok.Text"] = "OK" });

            Show(form);

            // Both the caption and the ButtonX on the form are translated.
            Assert.Equal(new[] { "CAPTION", "OK" }, new[] { form.Text, button.Text });
        }

        // Control, item, container, grid, tree and form adapters, all reached from the form; every
        // written text but "help" is given in capitals.
        [Fact]
        public void ShownFormTranslatesEveryRegisteredKindAndKeepsUntranslatedTexts()
        {
            // The form's Text and TitleText get separate keys.
            var form = new TestForm { Name = "form", Text = "form", TitleText = "title" };
            var ribbon = new RibbonControl { Name = "ribbon" };
            var bar = new RibbonBar { Name = "bar", Text = "bar" };
            var open = new ButtonItem { Name = "open", Text = "open", Tooltip = "open tip" };
            bar.Items.Add(open);
            var panel = new RibbonPanel { Name = "panel" };
            panel.Controls.Add(bar);
            // The tab reaches the ribbon bar through its panel.
            var tab = new RibbonTabItem { Name = "tab", Text = "tab", Panel = panel };
            ribbon.RibbonStrip.Items.Add(tab);
            var container = new ItemContainer { Name = "container", TitleText = "container" };
            var check = new CheckBoxItem { Name = "check", Text = "check" };
            container.SubItems.Add(check);
            var itemPanel = new ItemPanel { Name = "items" };
            itemPanel.Items.Add(container);
            var combo = new ComboBoxEx { Name = "combo" };
            var first = new ComboItem { Text = "first" };
            var second = new ComboItem { Text = "second" };
            // "second" is left out of the language below, so it must keep its lowercase text.
            combo.Items.AddRange(new object[] { first, second });
            var tree = new AdvTree { Name = "tree" };
            var node = new Node("node") { Name = "node" };
            var leaf = new Node("leaf") { Name = "leaf" };
            node.Nodes.Add(leaf);
            tree.Nodes.Add(node);
            var column = new DevComponents.AdvTree.ColumnHeader { Name = "column", Text = "column" };
            tree.Columns.Add(column);
            var grid = Grid(2);
            var help = new ButtonX { Name = "help", Text = "help" };
            form.Controls.AddRange(new Control[] { ribbon, itemPanel, combo, tree, grid, help });
            var written = Written("MultiLanguage4DotNetBar", form);
            // Columns and rows sit under the grid's name, text cells under their row's.
            Assert.Equal(new[] { "day", "row1" }, new[] { written["MultiLanguage4DotNetBar.grid.day.HeaderText"], written["MultiLanguage4DotNetBar.grid.Row1.Cell0.Value"] });
            // The filter also drops empty values; all other entries are put into capitals.
            var language = written.Where(t => !string.IsNullOrEmpty(t.Value) && t.Value != "help" && t.Value != "second")
                .ToDictionary(t => t.Key, t => t.Value.ToUpper());
            Load(language);

            Show(form);

            var texts = new[] { form.Text, form.TitleText, bar.Text, open.Text, open.Tooltip, tab.Text, container.TitleText, check.Text, first.Text,
                node.Text, leaf.Text, column.Text, grid.Text, grid.PrimaryGrid.Columns[1].HeaderText, grid.PrimaryGrid.Columns[1].ToolTip,
                ((GridRow)grid.PrimaryGrid.Rows[1]).Cells[0].Value, ribbon.SystemText.QatDialogCancelButton };
            // The list includes tooltips, header texts, a row's text cell, and one of the ribbon's
            // system texts, which the walk also reports.
            Assert.Equal(new object[] { "FORM", "TITLE", "BAR", "OPEN", "OPEN TIP", "TAB", "CONTAINER", "CHECK", "FIRST", "NODE", "LEAF", "COLUMN",
                "GRID", "DAY", "TIP", "ROW1", "CANCEL" }, texts);
            // Texts with no entry stay as they were, and the DayOfWeek cell, which is not text,
            // keeps Monday.
            Assert.Equal(new object[] { "help", "second", DayOfWeek.Monday }, new[] { help.Text, second.Text, ((GridRow)grid.PrimaryGrid.Rows[1]).Cells[1].Value });
        }

        // The hooks add objects that are not among the form's controls, and a text list; null hooks
        // add nothing.
        [Fact]
        public void FormBaseListsItselfThenHookObjectsThenTextList()
        {
            var item = new ButtonItem { Name = "menu", Text = "menu" };
            var texts = new List<string> { "Ready" };
            var form = new TestForm { Name = "form", Extra = new object[] { item }, Texts = texts };

            // The form comes first, then each hook object, then the text list as a single object.
            Assert.Equal(new object[] { form, item, texts }, form.MultiLanguageControls());
            var bare = new TestForm();
            // With both hooks null, only the form is listed.
            Assert.Equal(new object[] { bare }, bare.MultiLanguageControls());
        }
    }
}

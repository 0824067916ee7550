/*
 * Builds the same DemoForm twice. The first one only exports its texts and is disposed right
 * after. The second is run after the German file is loaded. The German file comes from the English
 * one: each key whose value appears in the word table is kept and mapped to the German word, and
 * keys with null or unknown values are dropped. The Shown handler added to the running form
 * exports the texts once more.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using MultiLanguage;
using MultiLanguage4DotNetBar;
using Newtonsoft.Json;

namespace Examples
{
    /// <summary>
    /// Registers the DotNetBar adapters, writes a form's texts to DotNetBar.en.json, writes a German
    /// copy (DotNetBar.de.json, "Help" left out), loads it and shows the form translated. Once
    /// shown, the form's texts are written again to DotNetBar.shown.json.
    /// Argument: the folder for the files (default: the current one).
    /// </summary>
    public static class MultiLanguageExample
    {
        public static void Run(string[] args)
        {
            // With no argument, the files go in the working directory.
            var folder = args.Length > 0 ? args[0] : ".";
            var english = Path.Combine(folder, "DotNetBar.en.json");
            var german = Path.Combine(folder, "DotNetBar.de.json");
            var shown = Path.Combine(folder, "DotNetBar.shown.json");
            MultiLanguage4DotNetBarManager.Register();

            // File.Delete doesn't throw when the file is missing, so the first run works too.
            File.Delete(english);
            using (var form = new DemoForm())
            {
                MultiLanguageManager.WriteLanguageFile("MultiLanguage4DotNetBar", form, english);
            }
            var words = new Dictionary<string, string>
            {
                ["Settings"] = "Einstellungen", ["Project settings"] = "Projekteinstellungen", ["Home"] = "Start",
                ["Start page"] = "Startseite", ["View"] = "Ansicht", ["File"] = "Datei", ["Open"] = "Öffnen",
                ["Save"] = "Speichern", ["Apply"] = "Übernehmen", ["Task"] = "Aufgabe", ["Day"] = "Tag",
                ["Backup"] = "Sicherung", ["Report"] = "Bericht", ["Folder"] = "Ordner", ["Documents"] = "Dokumente",
                ["Letters"] = "Briefe",
            };
            // The English file is read back as one flat object of string keys and values.
            var texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(english));
            // For example, a value of "Open" keeps its key and becomes "Öffnen". Null values are
            // filtered out before ContainsKey, which would throw on a null key. "Help" has no
            // word, so its key is absent.
            File.WriteAllText(german, JsonConvert.SerializeObject(texts.Where(t => t.Value != null && words.ContainsKey(t.Value)).ToDictionary(t => t.Key, t => words[t.Value]), Formatting.Indented));
            Console.WriteLine("wrote " + english + " and " + german);

            // The German file is loaded before the second form is built.
            MultiLanguageManager.LoadLanguageFile(german);
            var window = new DemoForm();
            // Added after the base form's own Shown handler, so it sees the translated texts.
            window.Shown += (s, e) =>
            {
                // Deleted first, like the English file, so each run writes it afresh.
                File.Delete(shown);
                MultiLanguageManager.WriteLanguageFile("MultiLanguage4DotNetBar", window, shown);
                Console.WriteLine("wrote " + shown);
            };
            Application.Run(window);
        }

        /// <summary>
        /// Every control, tab, button, column and node gets a Name. The texts are spread over the
        /// form title, the ribbon tabs and their tooltip, the buttons, the grid headers and cells,
        /// and the tree.
        /// </summary>
        class DemoForm : MetroFormBase
        {
            public DemoForm()
            {
                Name = "settings";
                Text = "Settings";
                TitleText = "Project settings";
                ClientSize = new Size(640, 420);

                var ribbon = new RibbonControl { Name = "ribbon", Dock = DockStyle.Top, Height = 150 };
                ribbon.RibbonStrip.Height = 50;
                var bar = new RibbonBar { Name = "fileBar", Text = "File", Dock = DockStyle.Fill };
                bar.Items.Add(new ButtonItem { Name = "open", Text = "Open" });
                bar.Items.Add(new ButtonItem { Name = "save", Text = "Save" });
                var panel = new RibbonPanel { Name = "homePanel", Dock = DockStyle.Fill };
                panel.Controls.Add(bar);
                ribbon.Controls.Add(panel);
                panel.BringToFront();
                ribbon.RibbonStrip.Items.Add(new RibbonTabItem { Name = "home", Text = "Home", Tooltip = "Start page", Panel = panel });
                ribbon.RibbonStrip.Items.Add(new RibbonTabItem { Name = "view", Text = "View" });

                var grid = new SuperGridControl { Name = "grid", Location = new Point(10, 160), Size = new Size(300, 120) };
                grid.PrimaryGrid.Columns.Add(new GridColumn { Name = "task", HeaderText = "Task" });
                grid.PrimaryGrid.Columns.Add(new GridColumn { Name = "day", HeaderText = "Day" });
                // Each row holds a string and a DayOfWeek. Only the strings Backup and Report have
                // German words.
                grid.PrimaryGrid.Rows.Add(new GridRow("Backup", DayOfWeek.Monday));
                grid.PrimaryGrid.Rows.Add(new GridRow("Report", DayOfWeek.Friday));

                var tree = new AdvTree { Name = "tree", Location = new Point(330, 160), Size = new Size(290, 120) };
                tree.Columns.Add(new DevComponents.AdvTree.ColumnHeader { Name = "folder", Text = "Folder" });
                var documents = new Node("Documents") { Name = "documents" };
                documents.Nodes.Add(new Node("Letters") { Name = "letters" });
                tree.Nodes.Add(documents);
                tree.ExpandAll();

                Controls.Add(new ButtonX { Name = "apply", Text = "Apply", Location = new Point(10, 300), Size = new Size(120, 30) });
                Controls.Add(new ButtonX { Name = "help", Text = "Help", Location = new Point(150, 300), Size = new Size(120, 30) });
                Controls.Add(grid);
                Controls.Add(tree);
                Controls.Add(ribbon);
            }
        }
    }
}

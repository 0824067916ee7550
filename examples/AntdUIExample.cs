/*
 * Runs a round trip through MultiLanguageManager with AntdUI controls. A throwaway DemoWindow is
 * written to an English JSON file, and a German file is derived from it by mapping known English
 * values through a fixed word table. A second DemoWindow is then shown once the German file is
 * loaded. Register runs before the first window is written, and the German file is loaded before
 * the second window is created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MultiLanguage;
using MultiLanguage4AntdUI;
using Newtonsoft.Json;

namespace Examples
{
    /// <summary>
    /// Registers the AntdUI adapters, writes a window's texts to AntdUI.en.json, writes a German
    /// copy (AntdUI.de.json, "Cancel" left out), loads it and shows the window translated.
    /// Argument: the folder for the two files (default: the current one).
    /// </summary>
    public static class AntdUIExample
    {
        public static void Run(string[] args)
        {
            var folder = args.Length > 0 ? args[0] : ".";
            var english = Path.Combine(folder, "AntdUI.en.json");
            var german = Path.Combine(folder, "AntdUI.de.json");
            MultiLanguage4AntdUIManager.Register();

            // The English file is removed first so the write starts with no file present.
            // File.Delete does nothing when the file is absent.
            File.Delete(english);
            // This window only supplies texts for the file, and the using block disposes of it
            // right after.
            using (var window = new DemoWindow())
            {
                MultiLanguageManager.WriteLanguageFile("MultiLanguage4AntdUI", window, english);
            }
            var words = new Dictionary<string, string>
            {
                ["Settings"] = "Einstellungen", ["Options"] = "Optionen", ["User name"] = "Benutzername",
                ["Save"] = "Speichern", ["Language"] = "Sprache", ["Daily"] = "Täglich", ["New"] = "Neu", ["Ready"] = "Bereit",
            };
            // The English file is read back as a flat JSON object mapping each key to its text.
            var texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(english));
            // Only entries whose English value is in the word table survive, and each keeps its
            // key with the German word as its value. For example, an entry whose value is "Save"
            // becomes "Speichern". Entries for "Cancel", "Plain WinForms label" and null values
            // are dropped.
            File.WriteAllText(german, JsonConvert.SerializeObject(texts.Where(t => t.Value != null && words.ContainsKey(t.Value)).ToDictionary(t => t.Key, t => words[t.Value]), Formatting.Indented));
            Console.WriteLine("wrote " + english + " and " + german);

            MultiLanguageManager.LoadLanguageFile(german);
            // Application.Run blocks until this window is closed.
            Application.Run(new DemoWindow());
        }

        class DemoWindow : WindowBase
        {
            private readonly AntdUI.Label status = new AntdUI.Label { Name = "status", Location = new Point(20, 300), AutoSize = true };

            public DemoWindow()
            {
                FormTitle = "Settings";
                myWindowBar.SubText = " - demo";
                myWindowBar.TitleColor = Color.SteelBlue;
                MaximizeBoxNew = false;
                var panel = new AntdUI.Panel { Name = "options", Text = "Options", Location = new Point(20, 60), Size = new Size(500, 220), BorderStyle = BorderStyle.FixedSingle };
                panel.Controls.Add(new AntdUI.Label { Name = "userName", Text = "User name", Location = new Point(10, 15), AutoSize = true });
                panel.Controls.Add(new AntdUI.Input { Name = "user", Location = new Point(150, 12), Width = 200 });
                panel.Controls.Add(new AntdUI.Dropdown { Name = "language", Text = "Language", Location = new Point(10, 55), Size = new Size(180, 30) });
                panel.Controls.Add(new AntdUI.Segmented { Name = "period", Text = "Daily", Location = new Point(210, 55), Size = new Size(140, 30) });
                panel.Controls.Add(new AntdUI.Badge { Name = "news", Text = "New", Location = new Point(370, 55), Size = new Size(100, 30) });
                panel.Controls.Add(new AntdUI.Button { Name = "save", Text = "Save", Location = new Point(10, 110), Size = new Size(120, 32) });
                panel.Controls.Add(new AntdUI.Button { Name = "cancel", Text = "Cancel", Location = new Point(150, 110), Size = new Size(120, 32) });
                panel.Controls.Add(new System.Windows.Forms.Label { Name = "plain", Text = "Plain WinForms label", Location = new Point(10, 170), AutoSize = true });
                Controls.Add(panel);
                Controls.Add(status);
                // The status text is set only when the window is first shown. It falls back to the
                // English "Ready" when GetText returns null.
                Shown += (s, e) => status.Text = MultiLanguageManager.GetText("Ready") ?? "Ready";
            }

            /// <summary>
            /// Supplies "Ready", a text that no control carries when the window is built, as the
            /// window's list of extra texts.
            /// </summary>
            protected override List<string> MultiLanguageTextList()
            {
                return new List<string> { "Ready" };
            }
        }
    }
}

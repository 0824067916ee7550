/*
 * Tests how MultiLanguageManager walks a form's objects. Each object goes to the adapter
 * registered for its nearest base type. That adapter reports the object's texts, its children, and
 * whether it extends the base name of the keys beneath it. Written saves what the walk reports to
 * a JSON file and reads it back. Load writes a dictionary to JSON and loads it, and Apply then
 * puts the loaded texts onto controls. The adapters are registered once, in the static
 * constructor.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MultiLanguage;
using Newtonsoft.Json;
using Xunit;

namespace MultiLanguage.Tests
{
    // The manager is static, so every test lives in this one class and runs in turn.
    public class MultiLanguageManagerTests
    {
        // Translates a Windows Forms control's Text; Panels extend the base name by their Name.
        class TextAdapter : IMultiLanguageControl
        {
            /// <summary>
            /// Set per registered type: true for Panel, false for plain controls.
            /// </summary>
            private readonly bool extend;
            public TextAdapter(bool extend) { this.extend = extend; }

            /// <summary>
            /// Looks up the control's current Text through GetText, and leaves the control
            /// unchanged when that returns null.
            /// </summary>
            public void Change(object control, string baseName)
            {
                var c = (Control)control;
                var text = MultiLanguageManager.GetText(c.Text);
                if (text != null) c.Text = text;
            }

            /// <summary>
            /// Every child control is handed back to the walk.
            /// </summary>
            public object[] Controls(object control, string baseName) => ((Control)control).Controls.Cast<object>().ToArray();

            /// <summary>
            /// One key per control, made of the base name, the control's Name and ".Text", with the
            /// current text as its value, e.g. "Base.grid.Text" → "Grid".
            /// </summary>
            public List<LanguageItem> LanguageItems(object control, string baseName) =>
                new List<LanguageItem> { new LanguageItem(baseName + "." + ((Control)control).Name + ".Text", ((Control)control).Text) };

            public string Name(object control) => ((Control)control).Name;

            public bool ExtendBaseName() => extend;
        }

        // Has neither texts nor children to report.
        class NullAdapter : IMultiLanguageControl
        {
            public void Change(object control, string baseName) { }
            /// <summary>
            /// Returning null children and null items stops the walk at this object and adds no
            /// keys, as the TextBox in the first test shows.
            /// </summary>
            public object[] Controls(object control, string baseName) => null;
            public List<LanguageItem> LanguageItems(object control, string baseName) => null;
            public string Name(object control) => null;
            public bool ExtendBaseName() => false;
        }

        /// <summary>
        /// Hands a fixed list of objects to the manager as if it were a form.
        /// </summary>
        class Objects : IMultiLanguageForm
        {
            private readonly object[] objects;
            public Objects(params object[] objects) { this.objects = objects; }
            public object[] MultiLanguageControls() => objects;
        }

        /// <summary>
        /// Adapters exist for Control, Panel and TextBox only, so a Form, Label or Button falls
        /// back to the Control adapter.
        /// </summary>
        static MultiLanguageManagerTests()
        {
            MultiLanguageManager.RegisterControl(typeof(Control), new TextAdapter(false));
            MultiLanguageManager.RegisterControl(typeof(Panel), new TextAdapter(true));
            MultiLanguageManager.RegisterControl(typeof(TextBox), new NullAdapter());
        }

        static T Add<T>(Control parent, T child, string name, string text) where T : Control
        {
            child.Name = name;
            child.Text = text;
            parent?.Controls.Add(child);
            return child;
        }

        static Dictionary<string, string> Written(string baseName, IMultiLanguageForm form)
        {
            var file = Path.GetTempFileName();
            // GetTempFileName creates the file. It is deleted because WriteLanguageFile keeps keys
            // already in a file, as the last test shows, and the result must hold only this walk's
            // keys.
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

        [Fact]
        public void WalkUsesNearestRegisteredTypeAndExtendsBaseNamesOfPanels()
        {
            // The tree is form → grid panel → Row3 panel → cell button, plus a text box and a
            // label directly on the form.
            var form = Add(null, new Form(), "Form", "Main");
            var grid = Add(form, new Panel(), "grid", "Grid");
            var row = Add(grid, new Panel(), "Row3", "");
            Add(row, new Button(), "cell", "Cell");
            Add(form, new TextBox(), "input", "typed");
            Add(form, new Label(), "label", "Name");

            // Also passes null, a string with no registered adapter, and a text list, to show
            // which of these produce keys.
            var written = Written("Base", new Objects(form, null, "no handler", new List<string> { "Ready" }));

            // Panels extend the base name for their children, giving "Base.grid.Row3.cell.Text".
            // The form does not, so its label stays "Base.label.Text". The text box, null and the
            // plain string add nothing, and the list item is keyed by its own text.
            Assert.Equal(new Dictionary<string, string>
            {
                ["Base.Form.Text"] = "Main",
                ["Base.grid.Text"] = "Grid",
                ["Base.grid.Row3.Text"] = "",
                ["Base.grid.Row3.cell.Text"] = "Cell",
                ["Base.label.Text"] = "Name",
                ["Ready"] = "Ready",
            }, written);
        }

        [Fact]
        public void ApplyTranslatesEachTextThroughItsKey()
        {
            var open1 = Add(null, new Button(), "open1", "Open");
            var open2 = Add(null, new Button(), "open2", "Open");
            var open3 = Add(null, new Button(), "open3", "Open");
            // The three buttons share the text "Open", but only two of them have keys.
            Load(new Dictionary<string, string> { ["B.open1.Text"] = "Öffnen", ["B.open2.Text"] = "Aufmachen", ["Ready"] = "Bereit" });

            MultiLanguageManager.Apply("B", new Objects(open1, open2, open3, new List<string> { "Ready" }));

            // Each button gets its own key's text even though all share "Open"; open3 has no key
            // and keeps its text.
            Assert.Equal(new[] { "Öffnen", "Aufmachen", "Open" }, new[] { open1.Text, open2.Text, open3.Text });
            Assert.Equal("Bereit", MultiLanguageManager.GetText("Ready"));
            // A text that was never loaded gives null.
            Assert.Null(MultiLanguageManager.GetText("never shown"));
        }

        [Fact]
        public void WrittenFileLoadsBackByKeyAndKeepsOtherKeys()
        {
            var file = Path.GetTempFileName();
            // The file already holds a key that belongs to another form.
            File.WriteAllText(file, "{\"Other.form.Text\":\"Other\"}");
            var save = Add(null, new Button(), "save", "Save");
            MultiLanguageManager.WriteLanguageFile("B", new Objects(save), file);

            // The text is changed after writing, so Apply must restore "Save" from the file.
            save.Text = "Sichern";
            MultiLanguageManager.LoadLanguageFile(file);
            MultiLanguageManager.Apply("B", new Objects(save));

            Assert.Equal("Save", save.Text);
            // Writing kept the other form's key.
            Assert.Equal("Other", JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file))["Other.form.Text"]);
        }
    }
}

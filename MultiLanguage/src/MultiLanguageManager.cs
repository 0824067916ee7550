using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace MultiLanguage
{
    /// <summary>
    /// Holds the handler of each registered control type and the loaded language (key -> text),
    /// walks a form's objects through those handlers and translates them.
    /// </summary>
    public static class MultiLanguageManager
    {
        private static readonly Dictionary<Type, IMultiLanguageControl> handlers = new Dictionary<Type, IMultiLanguageControl>();
        private static Dictionary<string, string> language = new Dictionary<string, string>();
        // Text shown -> loaded text, filled by Apply before each Change.
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public static void RegisterControl(Type type, IMultiLanguageControl handler)
        {
            handlers[type] = handler;
        }

        /// <summary>
        /// The loaded language's text for a text now shown, or null when there is none.
        /// </summary>
        public static string GetText(string text)
        {
            return text != null && texts.TryGetValue(text, out var result) ? result : null;
        }

        /// <summary>
        /// Translates every object of the form whose type (or a base type) has a handler.
        /// </summary>
        public static void Apply(string baseName, IMultiLanguageForm form)
        {
            Walk(baseName, form, (handler, control, name) =>
            {
                foreach (var item in handler.LanguageItems(control, name) ?? new List<LanguageItem>())
                {
                    Map(item.Text, item.Key);
                }
                handler.Change(control, name);
            }, list => list.ForEach(text => Map(text, text)));
        }

        /// <summary>
        /// Loads a language file written by WriteLanguageFile (a JSON object, key -> text).
        /// </summary>
        public static void LoadLanguageFile(string fileName)
        {
            language = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(fileName));
            texts.Clear();
        }

        /// <summary>
        /// Writes the form's texts (key -> current text, extra texts keyed by themselves) to the
        /// file, keeping the keys of other forms already in it.
        /// </summary>
        public static void WriteLanguageFile(string baseName, IMultiLanguageForm form, string fileName)
        {
            var items = File.Exists(fileName) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(fileName)) : new Dictionary<string, string>();
            Walk(baseName, form, (handler, control, name) =>
            {
                foreach (var item in handler.LanguageItems(control, name) ?? new List<LanguageItem>())
                {
                    items[item.Key] = item.Text;
                }
            }, list => list.ForEach(text => items[text] = text));
            File.WriteAllText(fileName, JsonConvert.SerializeObject(items, Formatting.Indented));
        }

        private static void Map(string text, string key)
        {
            if (text == null) return;
            if (language.TryGetValue(key, out var translation)) texts[text] = translation;
            else texts.Remove(text);
        }

        private static void Walk(string baseName, IMultiLanguageForm form, Action<IMultiLanguageControl, object, string> visit, Action<List<string>> visitTexts)
        {
            foreach (var obj in form.MultiLanguageControls())
            {
                if (obj is List<string> list) visitTexts(list);
                else Walk(baseName, obj, visit);
            }
        }

        private static void Walk(string baseName, object control, Action<IMultiLanguageControl, object, string> visit)
        {
            var handler = Find(control?.GetType());
            if (handler == null) return;
            visit(handler, control, baseName);
            var childBaseName = handler.ExtendBaseName() ? baseName + "." + handler.Name(control) : baseName;
            foreach (var child in handler.Controls(control, baseName) ?? new object[0])
            {
                Walk(childBaseName, child, visit);
            }
        }

        // The handler of the type's nearest registered type, walking up its base types.
        private static IMultiLanguageControl Find(Type type)
        {
            for (; type != null; type = type.BaseType)
            {
                if (handlers.TryGetValue(type, out var handler)) return handler;
            }
            return null;
        }
    }
}

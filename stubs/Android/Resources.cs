// Stand-in for Android's resources: the framework's own ids (Android.Resource) and the lookup of
// the app's ids, by way of the Resource class that ResourceDesignerAttribute names, to the files
// and values under Resources/ in the output folder. A missing resource throws NotFoundException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Runtime;

namespace Android
{
    /// <summary>The framework's own resource ids.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }

        public static class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<int, (string Type, string Name)> names = new();
        static readonly Dictionary<(string Type, string Name), int> ids = new();
        static Dictionary<string, XElement> values;

        /// <summary>Reads the ids of the app's Resource class and the framework's own.</summary>
        internal static void Load(Assembly app)
        {
            var designer = app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName, true);
            foreach (var (owner, prefix) in new[] { (designer, ""), (typeof(Android.Resource), "android:") })
                foreach (var type in owner.GetNestedTypes())
                    foreach (var field in type.GetFields().Where(f => f.IsLiteral))
                    {
                        int id = (int)field.GetRawConstantValue();
                        names[id] = (type.Name, prefix + field.Name);
                        ids[(type.Name, prefix + field.Name)] = id;
                    }
        }

        internal static (string Type, string Name) Entry(int id) =>
            names.TryGetValue(id, out var entry) ? entry : throw new NotFoundException($"Resource ID #0x{id:x}");

        internal static string Name(int id) => Entry(id).Name;

        static string NameOf(int id, string type)
        {
            var (kind, name) = Entry(id);
            return kind == type ? name : throw new NotFoundException($"Resource ID #0x{id:x} is a {kind}, not a {type}");
        }

        internal static int? FindId(string type, string name) => ids.TryGetValue((type, name), out var id) ? id : null;

        /// <summary>The file of a layout, drawable, anim, raw or menu id; null for the framework's own.</summary>
        internal static string File(int id, string type)
        {
            var name = NameOf(id, type);
            if (name.StartsWith("android:"))
                return null;
            var folder = Path.Combine(Root, Folder(type));
            return (Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*").FirstOrDefault() : null)
                ?? throw new NotFoundException($"{type} resource {name}");
        }

        static string Folder(string type) => type == "Animation" ? "anim" : type.ToLowerInvariant();

        /// <summary>How a layout names a file resource, as @drawable/x: the screen shows it so.</summary>
        internal static string Reference(int id, string type)
        {
            File(id, type);
            return $"@{Folder(type)}/{Name(id)}";
        }

        /// <summary>A value of values/*.xml: kind is string, string-array or style.</summary>
        internal static XElement Value(string kind, string name)
        {
            values ??= Directory.GetFiles(Path.Combine(Root, "values"), "*.xml")
                .SelectMany(f => XDocument.Load(f).Root.Elements())
                .ToDictionary(e => e.Name.LocalName + "/" + (string)e.Attribute("name"));
            return values.TryGetValue(kind + "/" + name, out var value) ? value : throw new NotFoundException($"{kind} resource {name}");
        }

        internal static string GetString(int id) => Unescape(Value("string", NameOf(id, "String")).Value);

        internal static string[] GetStringArray(int id) =>
            Value("string-array", NameOf(id, "Array")).Elements("item").Select(i => Unescape(i.Value)).ToArray();

        static string Unescape(string text) => text.Trim().Replace("\\'", "'").Replace("\\n", "\n");

        /// <summary>
        /// Resolves a reference such as @string/x, @+id/x, @drawable/x or @style/x, as a layout or
        /// an [Activity] names it, and gives its id (0 for a style); @android: ones are the framework's own.
        /// </summary>
        internal static int Resolve(string reference)
        {
            var match = Regex.Match(reference, @"^@\+?(android:)?(\w+)/(.+)$");
            if (!match.Success)
                throw new NotFoundException(reference);
            if (match.Groups[1].Success)
                return 0;
            string kind = match.Groups[2].Value, name = match.Groups[3].Value;
            if (kind == "style")
            {
                Value("style", name);
                return 0;
            }
            string type = kind == "anim" ? "Animation" : char.ToUpperInvariant(kind[0]) + kind.Substring(1);
            int id = FindId(type, name) ?? throw new NotFoundException(reference);
            if (type == "String")
                GetString(id);
            else if (type != "Id")
                File(id, type);
            return id;
        }

        /// <summary>A layout's text attribute: a literal or a @string reference.</summary>
        internal static string Text(string text) => text.StartsWith("@string/") ? GetString(Resolve(text)) : text;
    }
}

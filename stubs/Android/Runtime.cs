// Stand-in for Android: Mono.Android's runtime pieces that the app names (Java.Lang and
// Android.Runtime), and the namespaces that its `using` lines name but whose types it never calls.
using System;

namespace Java.Lang
{
    /// <summary>The base of Android's objects; a string converts to one, as in Mono.Android.</summary>
    public class Object : IDisposable
    {
        readonly string text;

        public Object() { }

        Object(string text) { this.text = text; }

        public static implicit operator Object(string value) => new Object(value);

        public override string ToString() => text ?? base.ToString();

        public void Dispose() { }
    }

    public static class JavaSystem
    {
        /// <summary>Ends the app at once: nothing after the call runs.</summary>
        public static void Exit(int status) => throw new Android.AppExit(status);
    }
}

namespace Android.Runtime
{
    /// <summary>Names the app's generated Resource class, whose constants map ids to names.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }
}

// Named by `using` lines only; each holds an empty marker so that the namespace exists.
namespace Java.IO { internal static class Namespace { } }
namespace Java.Text { internal static class Namespace { } }
namespace Java.Util { internal static class Namespace { } }
namespace Android.Database { internal static class Namespace { } }
namespace Android.Provider { internal static class Namespace { } }
namespace Android.Text { internal static class Namespace { } }
namespace Android.Text.Method { internal static class Namespace { } }
namespace Android.Support.V4.App { internal static class Namespace { } }
namespace Android.Support.V4.Content { internal static class Namespace { } }
namespace Android.Support.V4.View { internal static class Namespace { } }
namespace Android.Support.V7.View.Menu { internal static class Namespace { } }

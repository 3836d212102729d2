// Stand-in for Android: Android.Views and Android.Views.Animations. Layouts are read from
// Resources/layout and built into a tree of the stand-in's views; tag names map case-insensitively
// to the view classes (short names for Android.Views and Android.Widget, full names otherwise).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views.Animations;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Gone = 8 }

    public class View : Java.Lang.Object
    {
        internal ViewGroup Parent;
        string background, animation;

        public int Id { get; set; } = -1;

        public ViewStates Visibility { get; set; }

        public int PaddingLeft { get; private set; }

        public int PaddingRight { get; private set; }

        public event EventHandler Click;

        /// <summary>
        /// Top and bottom are dropped and only left and right are kept, unlike Android, which
        /// stores all four.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingRight = right;
        }

        public void SetBackgroundResource(int resid) => background = Resources.Reference(resid, "Drawable");

        public void StartAnimation(Animation animation) => this.animation = animation.Name;

        /// <summary>
        /// Both overloads do nothing here, whereas on Android they schedule a redraw.
        /// </summary>
        public void Invalidate() { }

        public void Invalidate(Rect dirty) { }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        /// <summary>Depth first; no view answers to -1, the id of a view without one.</summary>
        internal virtual View Find(int id) => id != -1 && Id == id ? this : null;

        internal virtual void Tap() => Click?.Invoke(this, EventArgs.Empty);

        /// <summary>What the screen shows of this view after its class and id.</summary>
        internal virtual string State() =>
            (background == null ? "" : " background " + background) + (animation == null ? "" : " anim " + animation);
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new();

        public int IndexOfChild(View child) => Children.IndexOf(child);

        internal void AddView(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        /// <summary>The children on screen.</summary>
        internal virtual IEnumerable<View> Shown => Children;

        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }

    public class LayoutInflater
    {
        static Dictionary<string, Type> tags;

        internal LayoutInflater() { }

        /// <summary>
        /// root and attachToRoot are ignored, so the view is never attached, unlike Android, which
        /// adds it to root when attachToRoot is true.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var file = Resources.File(resource, "Layout");
            // The framework's own spinner rows are a single text view.
            return file == null ? new TextView() : Build(XDocument.Load(file).Root);
        }

        static View Build(XElement element)
        {
            tags ??= typeof(View).Assembly.GetTypes().Where(t => typeof(View).IsAssignableFrom(t))
                .SelectMany(t => new[] { t.FullName, t.Namespace is "Android.Views" or "Android.Widget" ? t.Name : t.FullName }
                    .Distinct().Select(name => (Tag: name.ToLowerInvariant(), Type: t)))
                .ToDictionary(p => p.Tag, p => p.Type);
            if (!tags.TryGetValue(element.Name.LocalName.ToLowerInvariant(), out var type))
                throw new InflateException("Error inflating class " + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type);
            string Attribute(string name) => (string)element.Attribute(Resources.AndroidNs + name);
            if (Attribute("id") is string id)
                view.Id = Resources.Resolve(id);
            if (Attribute("text") is string text)
                ((TextView)view).Text = Resources.Text(text);
            if (Attribute("src") is string src)
                ((ImageView)view).SetImageResource(Resources.Resolve(src));
            if (view is EditText edit)
                edit.Number = Attribute("inputType") == "number";
            if (view is SeekBar bar)
            {
                bar.Max = int.Parse(Attribute("max") ?? "100");
                bar.Progress = int.Parse(Attribute("progress") ?? "0");
            }
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }

    public interface IMenu { }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    internal sealed class Menu : IMenu
    {
        internal readonly List<IMenuItem> Items = new();
    }

    internal sealed class MenuItem : IMenuItem
    {
        public MenuItem(int itemId) { ItemId = itemId; }

        public int ItemId { get; }
    }

    public class MenuInflater
    {
        internal MenuInflater() { }

        /// <summary>
        /// Only the id of each top-level item is read, and titles, icons and other attributes are
        /// ignored, unlike Android.
        /// </summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in XDocument.Load(Resources.File(menuRes, "Menu")).Root.Elements("item"))
                ((Menu)menu).Items.Add(new MenuItem(Resources.Resolve((string)item.Attribute(Resources.AndroidNs + "id"))));
        }
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2 }

    public class MotionEvent
    {
        readonly float x, y;

        internal MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            this.x = x;
            this.y = y;
        }

        public MotionEventActions Action { get; }

        public float GetX() => x;

        public float GetY() => y;
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>The stand-in phone's screen: 1080 x 1920 pixels.</summary>
    public class Display
    {
        public int Width => 1080;

        public int Height => 1920;
    }

    internal sealed class DefaultWindowManager : IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }
}

namespace Android.Views.Animations
{
    public class Animation
    {
        internal string Name;
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation { Name = Resources.Reference(id, "Animation") };
    }
}

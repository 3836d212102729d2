// The stand-in device: it plays the phone for the app. It keeps the activity stack and runs the
// activities' lifecycle, takes the typed commands of DESIGN.md (tap, type, seek, select, draw,
// button, back, up, menu, wait, snap, screen) and gives the screen after each, as text. The
// console (stubs/Device) and the tests drive the app through it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Media;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SkiaSharp;

namespace Android
{
    /// <summary>Thrown by JavaSystem.Exit: the app ends at once.</summary>
    internal sealed class AppExit : Exception
    {
        public AppExit(int status) { Status = status; }

        public int Status { get; }
    }

    public sealed class Device
    {
        /// <summary>A command that cannot apply: the device says so and goes on.</summary>
        sealed class CommandError : Exception
        {
            public CommandError(string message) : base(message) { }
        }

        readonly Assembly app;
        readonly List<Activity> stack = new();
        readonly Queue<Action> later = new();
        readonly ConcurrentQueue<Action> posted = new();
        readonly List<string> notes = new();
        internal readonly List<MediaPlayer> Players = new();
        Thread uiThread;

        public Device(Assembly app)
        {
            this.app = app;
            // Android's personal folder is the app's home; .NET on Linux would take $HOME/Documents.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Environment.GetEnvironmentVariable("HOME"));
            Resources.Load(app);
        }

        public bool Closed { get; private set; }

        public int ExitCode { get; private set; }

        public Activity Top => stack.LastOrDefault();

        /// <summary>Starts the activity marked MainLauncher and gives the screen.</summary>
        public string Start()
        {
            var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return Do("start " + launcher.Name, () => Launch(new Intent(null, launcher)));
        }

        /// <summary>Runs one typed command and gives the screen; a blank or comment line gives nothing.</summary>
        public string Run(string line)
        {
            line = Regex.Replace(line, @"(^|\s)#.*$", "").Trim();
            return line.Length == 0 || Closed ? "" : Do(line, () => Command(line));
        }

        string Do(string line, Action action)
        {
            uiThread = Thread.CurrentThread;
            var screen = new StringBuilder($"> {line}\n");
            try
            {
                RunPosted();
                action();
                Settle();
            }
            catch (CommandError e)
            {
                screen.Append($"error: {e.Message}\n");
            }
            catch (AppExit e)
            {
                Close(e.Status);
            }
            catch (Exception e)
            {
                // An exception that the app does not catch ends it, as on a phone.
                Console.Error.WriteLine(e);
                screen.Append($"crash: {e.GetType().Name}: {e.Message}\n");
                Close(1);
            }
            return screen.Append(Screen()).ToString();
        }

        internal void Later(Action action) => later.Enqueue(action);

        internal void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == uiThread)
                action();
            else
                posted.Enqueue(action);
        }

        internal void Note(string line) => notes.Add(line);

        void RunPosted()
        {
            while (!Closed && posted.TryDequeue(out var action))
            {
                action();
                Settle();
            }
        }

        /// <summary>
        /// Runs the starts and finishes that the callbacks asked for, then lets each spinner on
        /// screen report its first selection, as Android does once a screen is laid out.
        /// </summary>
        void Settle()
        {
            while (!Closed)
            {
                if (later.Count > 0)
                    later.Dequeue()();
                else if (Visible(Top?.Content).OfType<Spinner>().FirstOrDefault(s => s.Selected < 0 && s.Adapter?.Count > 0) is Spinner spinner)
                    spinner.Select(0);
                else
                    break;
            }
        }

        internal void Launch(Intent intent)
        {
            // Android would resolve an implicit intent to a matching app, or throw
            // ActivityNotFoundException when none matches. Here the intent is only noted on the
            // next screen, and nothing starts.
            if (intent.Component == null)
            {
                // An intent with an action and no class goes to another app.
                Note("intent: " + intent);
                return;
            }
            var attribute = intent.Component.GetCustomAttribute<ActivityAttribute>();
            foreach (var reference in new[] { attribute?.Theme, attribute?.Icon }.Where(r => r != null))
                Resources.Resolve(reference);
            var previous = Top;
            if (previous != null)
                Pause(previous);
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Device = this;
            activity.Intent = intent;
            stack.Add(activity);
            // OnCreate always receives a null bundle here, and there is no OnStart step. Android
            // calls onStart between onCreate and onResume, and it passes saved state when it
            // recreates an activity.
            activity.OnCreate(null);
            activity.OnCreateOptionsMenu(activity.Menu);
            Resume(activity);
            if (previous == null)
                return;
            Stop(previous);
            if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Remove(previous);
        }

        /// <summary>
        /// When the top activity finishes, Android pauses it, resumes the one beneath, and only
        /// then stops and destroys it. Here the stop and destroy come first, and the resume
        /// follows.
        /// </summary>
        internal void Remove(Activity activity)
        {
            if (!stack.Contains(activity))
                return;
            bool wasTop = activity == Top;
            Stop(activity);
            activity.OnDestroy();
            stack.Remove(activity);
            if (stack.Count == 0)
                Close(0);
            else if (wasTop)
                Resume(Top);
        }

        static void Pause(Activity activity)
        {
            if (activity.Paused)
                return;
            activity.Paused = true;
            activity.OnPause();
        }

        static void Stop(Activity activity)
        {
            Pause(activity);
            if (activity.Stopped)
                return;
            activity.Stopped = true;
            activity.OnStop();
        }

        static void Resume(Activity activity)
        {
            activity.Paused = activity.Stopped = false;
            activity.OnResume();
        }

        void Close(int status)
        {
            Closed = true;
            ExitCode = status;
            stack.Clear();
            later.Clear();
            Players.Clear();
        }

        void Command(string line)
        {
            var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string verb = words[0], target = words.ElementAtOrDefault(1), rest = words.ElementAtOrDefault(2) ?? "";
            var top = Top;
            var dialog = top.Dialogs.LastOrDefault();
            if (dialog != null && verb is "tap" or "type" or "seek" or "select" or "draw" or "up" or "menu")
                throw new CommandError("a dialog is open: " + dialog.Title);
            switch (verb)
            {
                case "tap":
                    Find<View>(target).Tap();
                    break;
                case "type":
                    Find<EditText>(target).Type(rest);
                    break;
                case "seek":
                    Find<SeekBar>(target).Drag(Number(rest));
                    break;
                case "select":
                    var spinner = Find<Spinner>(target);
                    int position = Number(rest);
                    if (!(position >= 0 && position < spinner.Adapter?.Count))
                        throw new CommandError($"{target} has no item {position}");
                    spinner.Select(position);
                    break;
                case "draw":
                    Draw(target, rest);
                    break;
                case "button":
                    string label = line.Substring(verb.Length).Trim();
                    if (dialog == null || !dialog.Buttons.Any(b => b.Text == label))
                        throw new CommandError("no dialog button " + label);
                    dialog.Buttons.First(b => b.Text == label).Handler?.Invoke(dialog, new DialogClickEventArgs());
                    top.Dialogs.Remove(dialog);
                    break;
                case "back":
                    if (dialog != null)
                        top.Dialogs.Remove(dialog);
                    else
                        top.OnBackPressed();
                    break;
                case "up":
                    if ((top as AppCompatActivity)?.SupportActionBar?.Up != true)
                        throw new CommandError("no up arrow on screen");
                    top.OnOptionsItemSelected(new MenuItem(Resource.Id.Home));
                    break;
                case "menu":
                    top.OnOptionsItemSelected(top.Menu.Items.FirstOrDefault(i => i.ItemId == Id(target))
                        ?? throw new CommandError("no menu item " + target));
                    break;
                case "wait":
                    var until = DateTime.UtcNow.AddMilliseconds(Number(target));
                    while (DateTime.UtcNow < until && !Closed)
                    {
                        RunPosted();
                        Thread.Sleep(10);
                    }
                    RunPosted();
                    break;
                case "snap":
                    var bitmap = Find<ImageView>(target).Bitmap ?? throw new CommandError(target + " shows no bitmap");
                    using (var file = File.Create(rest))
                        bitmap.SK.Encode(file, SKEncodedImageFormat.Png, 100);
                    break;
                case "screen":
                    break;
                default:
                    throw new CommandError("unknown command " + verb);
            }
        }

        /// <summary>A finger stroke: down at the first point, moves, up at the last.</summary>
        void Draw(string target, string points)
        {
            var at = Regex.Matches(points, @"(-?[\d.]+),(-?[\d.]+)")
                .Select(m => (X: float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), Y: float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)))
                .ToList();
            if (at.Count == 0)
                throw new CommandError("draw needs points X,Y");
            Func<MotionEvent, bool> touch = target == "screen" ? Top.OnTouchEvent : Find<View>(target).OnTouchEvent;
            touch(new MotionEvent(MotionEventActions.Down, at[0].X, at[0].Y));
            foreach (var (x, y) in at.Skip(1).SkipLast(1))
                touch(new MotionEvent(MotionEventActions.Move, x, y));
            touch(new MotionEvent(MotionEventActions.Up, at[^1].X, at[^1].Y));
        }

        static int Number(string text) => int.TryParse(text, out int n) ? n : throw new CommandError($"not a number: {text}");

        static int Id(string name) => Resources.FindId("Id", name ?? "") ?? throw new CommandError("unknown id " + name);

        /// <summary>The first view on screen with the id; PARENT/ID looks inside the view PARENT.</summary>
        T Find<T>(string path) where T : View
        {
            IEnumerable<View> scope = Visible(Top.Content);
            View view = null;
            foreach (var name in (path ?? "").Split('/'))
            {
                int id = Id(name);
                view = scope.FirstOrDefault(v => v.Id == id) ?? throw new CommandError($"no {path} on screen");
                scope = Visible(view).Skip(1);
            }
            return view as T ?? throw new CommandError($"{path} is a {view.GetType().Name}, not a {typeof(T).Name}");
        }

        static IEnumerable<View> Visible(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewGroup group)
                foreach (var child in group.Shown)
                    foreach (var shown in Visible(child))
                        yield return shown;
        }

        string Screen()
        {
            var screen = new StringBuilder();
            if (Top is Activity top)
            {
                screen.Append($"== {top.GetType().Name} ==\n");
                if ((top as AppCompatActivity)?.SupportActionBar is ActionBar bar)
                    screen.Append($"toolbar: {bar.Title}{(bar.Up ? " (up)" : "")}")
                        .Append(top.Menu.Items.Count == 0 ? "" : " menu: " + string.Join(" ", top.Menu.Items.Select(i => Resources.Name(i.ItemId))))
                        .Append('\n');
                foreach (var view in Visible(top.Content))
                    screen.Append(' ', 2 * Depth(view)).Append(view.GetType().Name)
                        .Append(view.Id == -1 ? "" : "#" + Resources.Name(view.Id)).Append(view.State()).Append('\n');
                if (top.Dialogs.LastOrDefault() is AlertDialog dialog)
                    screen.Append($"dialog: {dialog.Title} | {dialog.Message?.Replace("\n", "\\n")}")
                        .Append(string.Concat(dialog.Buttons.Select((b, i) => (i == 0 ? " | " : " ") + $"[{b.Text}]"))).Append('\n');
            }
            foreach (var note in notes)
                screen.Append(note).Append('\n');
            notes.Clear();
            foreach (var player in Players.Where(p => p.Playing))
                screen.Append($"player: {player.Name} playing\n");
            return screen.Append(Closed ? "app closed\n" : "").ToString();
        }

        static int Depth(View view) => view.Parent == null ? 1 : 1 + Depth(view.Parent);
    }
}

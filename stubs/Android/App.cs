// Stand-in for Android: Android.App, Android.Content, Android.Content.PM and Android.OS, with the
// members that the app calls. Starting and finishing go to the device (Device.cs), which runs them
// once the current callback has returned, as Android does.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content
{
    public class Context
    {
        internal Device Device;
    }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        internal readonly Type Component;
        readonly string action;
        string mimeType;
        readonly Dictionary<string, object> extras = new();

        /// <summary>
        /// The context is ignored in this stub and only the class is kept. Android uses the context
        /// to supply the component's package.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public Intent(string action) { this.action = action; }

        public Intent PutExtra(string name, long value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        /// <summary>
        /// If a value of another type is stored under the name, this stub throws
        /// InvalidCastException. Android instead logs a warning and returns defaultValue.
        /// </summary>
        public long GetLongExtra(string name, long defaultValue) => extras.TryGetValue(name, out var value) ? (long)value : defaultValue;

        public Intent SetType(string type) { mimeType = type; return this; }

        public override string ToString() =>
            action + (mimeType == null ? "" : " type=" + mimeType)
            + string.Concat(extras.Select(e => $" {e.Key}=\"{e.Value.ToString().Replace("\n", "\\n")}\""));
    }

    public class DialogClickEventArgs : EventArgs { }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity : Context
    {
        internal View Content;
        internal readonly Menu Menu = new();
        internal readonly List<Android.Support.V7.App.AlertDialog> Dialogs = new();
        internal bool Paused, Stopped;

        public Intent Intent { get; set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        protected internal virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }

        protected internal virtual void OnResume() { }

        protected internal virtual void OnPause() { }

        protected internal virtual void OnStop() { }

        protected internal virtual void OnDestroy() { }

        public virtual void OnBackPressed() => Finish();

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public LayoutInflater LayoutInflater => new LayoutInflater();

        public MenuInflater MenuInflater => new MenuInflater();

        public IWindowManager WindowManager => new DefaultWindowManager();

        public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null, false);

        public T FindViewById<T>(int id) where T : View => (T)Content?.Find(id);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public void StartActivity(Intent intent) => Device.Later(() => Device.Launch(intent));

        public void Finish() => Device.Later(() => Device.Remove(this));

        public void RunOnUiThread(Action action) => Device.RunOnUiThread(action);
    }
}

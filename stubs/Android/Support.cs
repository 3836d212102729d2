// Stand-in for Android's v7 support library (appcompat): AppCompatActivity with its toolbar as
// the action bar, and AlertDialog. A shown dialog stays on its activity until a button or Back
// closes it; while it is open it takes the taps (see Device.cs).
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Support.V7.Widget;

namespace Android.Support.V7.Widget
{
    public class Toolbar : Android.Views.ViewGroup { }
}

namespace Android.Support.V7.App
{
    public class ActionBar
    {
        internal bool Up;

        public string Title { get; set; }

        public float Elevation { get; set; }

        /// <summary>
        /// Does nothing here, unlike appcompat, where it enables the home button.
        /// </summary>
        public void SetHomeButtonEnabled(bool enabled) { }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => Up = showHomeAsUp;
    }

    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }

        /// <summary>
        /// The toolbar is ignored and each call gives a fresh ActionBar with an empty title and no
        /// up arrow.
        /// </summary>
        public void SetSupportActionBar(Toolbar toolbar) => SupportActionBar = new ActionBar();
    }

    public class AlertDialog
    {
        internal Activity Owner;
        internal string Title, Message;
        internal (string Text, EventHandler<DialogClickEventArgs> Handler)[] Buttons;

        public void Show() => Owner.Dialogs.Add(this);

        public class Builder
        {
            readonly Activity context;
            string title, message;
            (string, EventHandler<DialogClickEventArgs>)? positive, neutral;

            /// <summary>
            /// Casts to Activity, so a Context that is not one throws here, whereas appcompat takes
            /// any Context.
            /// </summary>
            public Builder(Context context) { this.context = (Activity)context; }

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetMessage(int messageId) => SetMessage(Resources.GetString(messageId));

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                positive = (text, handler);
                return this;
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                neutral = (text, handler);
                return this;
            }

            public AlertDialog Create() => new()
            {
                Owner = context,
                Title = title,
                Message = message,
                Buttons = new[] { neutral, positive }.Where(b => b != null).Select(b => b.Value).ToArray(),
            };

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}

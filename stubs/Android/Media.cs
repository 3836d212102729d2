// Stand-in for Android: Android.Media's MediaPlayer. There is no sound device: a player opens its
// raw resource and keeps its state, and the device's screen lists the players that are playing
// until they are released.
using System;
using Android.Content;
using Android.Content.Res;

namespace Android.Media
{
    public class MediaPlayer
    {
        internal string Name;
        Device device;
        internal bool Playing;
        bool stopped;

        /// <summary>Raised when a track plays to its end; the silent placeholders never do.</summary>
        public event EventHandler Completion;

        public static MediaPlayer Create(Context context, int resid)
        {
            Resources.File(resid, "Raw");
            var player = new MediaPlayer { Name = Resources.Name(resid), device = context.Device };
            context.Device.Players.Add(player);
            return player;
        }

        /// <summary>A stopped player must be prepared again, which the app never does.</summary>
        public void Start() => Playing = !stopped;

        public void Pause() => Playing = false;

        public void Stop()
        {
            Playing = false;
            stopped = true;
        }

        public void Release()
        {
            Playing = false;
            device.Players.Remove(this);
        }
    }
}

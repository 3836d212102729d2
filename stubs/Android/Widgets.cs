// Stand-in for Android: Android.Widget, with the members that the app calls. The device drives the
// widgets through their internal members (a tap, typing, a drag, a pick), as a finger would.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Empty here, unlike Android, whose Orientation has Horizontal and Vertical.
    /// </summary>
    public enum Orientation { }

    public class LinearLayout : ViewGroup { }

    public class ScrollView : ViewGroup { }

    public class TextView : View
    {
        public string Text { get; set; } = "";

        /// <summary>
        /// This setter and the two below do nothing here, so font, size and colour never reach the
        /// screen, whereas on Android they restyle the text.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }

        public void SetTextSize(ComplexUnitType unit, float size) { }

        public void SetTextColor(Color color) { }

        internal override string State() => $" \"{Text.Replace("\n", "\\n")}\"" + base.State();
    }

    public class Button : TextView { }

    public class EditText : TextView
    {
        internal bool Number;

        /// <summary>Typing replaces the text; a number field's keyboard gives digits only.</summary>
        internal void Type(string text) => Text = Number ? string.Concat(text.Where(char.IsDigit)) : text;
    }

    public class RadioButton : Button
    {
        internal bool Checked;

        /// <summary>A tap checks the button and unchecks the others of its group.</summary>
        internal override void Tap()
        {
            if (Parent is RadioGroup group)
                foreach (var button in group.Children.OfType<RadioButton>())
                    button.Checked = false;
            Checked = true;
            base.Tap();
        }

        internal override string State() => base.State() + (Checked ? " checked" : "");
    }

    public class RadioGroup : LinearLayout
    {
        public int CheckedRadioButtonId => Children.OfType<RadioButton>().FirstOrDefault(b => b.Checked)?.Id ?? -1;
    }

    public class ImageView : View
    {
        string image;
        internal Bitmap Bitmap;

        public void SetImageResource(int resId)
        {
            image = Resources.Reference(resId, "Drawable");
            Bitmap = null;
        }

        public void SetImageBitmap(Bitmap bm)
        {
            Bitmap = bm;
            image = null;
        }

        internal override string State() =>
            (image != null ? " image " + image : Bitmap != null ? $" bitmap {Bitmap.Width}x{Bitmap.Height}" : "") + base.State();
    }

    public class ImageButton : ImageView { }

    public class SeekBar : View
    {
        public interface IOnSeekBarChangeListener
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }

        IOnSeekBarChangeListener listener;

        public int Max { get; set; }

        public int Progress { get; set; }

        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l) => listener = l;

        /// <summary>A finger drags the thumb to a value within 0..Max.</summary>
        internal void Drag(int progress)
        {
            listener?.OnStartTrackingTouch(this);
            Progress = Math.Clamp(progress, 0, Max);
            listener?.OnProgressChanged(this, Progress, true);
            listener?.OnStopTrackingTouch(this);
        }

        internal override string State() => $" {Progress}/{Max}" + base.State();
    }

    public class ViewFlipper : ViewGroup
    {
        string inAnimation, outAnimation;

        public int DisplayedChild { get; set; }

        public void SetInAnimation(Context context, int resourceID) => inAnimation = Resources.Reference(resourceID, "Animation");

        public void SetOutAnimation(Context context, int resourceID) => outAnimation = Resources.Reference(resourceID, "Animation");

        internal override IEnumerable<View> Shown => Children.Skip(DisplayedChild).Take(1);

        internal override string State() => (inAnimation == null ? "" : $" in {inAnimation} out {outAnimation}") + base.State();
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly string[] items;
        readonly int resource;

        ArrayAdapter(string[] items, int resource)
        {
            this.items = items;
            this.resource = resource;
        }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter(Resources.GetStringArray(textArrayResId), textViewResId);

        /// <summary>
        /// Only checks that the layout exists and keeps nothing, whereas on Android the adapter
        /// uses it for its drop-down rows.
        /// </summary>
        public void SetDropDownViewResource(int resource) => Resources.File(resource, "Layout");

        public override int Count => items.Length;

        public override Java.Lang.Object GetItem(int position) => items[position];

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var row = (TextView)(convertView ?? new LayoutInflater().Inflate(resource, parent, false));
            row.Text = items[position];
            return row;
        }
    }

    public class AdapterView : ViewGroup
    {
        public class ItemSelectedEventArgs : EventArgs
        {
            internal ItemSelectedEventArgs(int position) { Position = position; }

            public int Position { get; }
        }
    }

    public class Spinner : AdapterView
    {
        internal int Selected = -1;

        public BaseAdapter Adapter { get; set; }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public long GetItemIdAtPosition(int position) => Adapter.GetItemId(position);

        /// <summary>Shows the adapter's row for the position and reports the selection.</summary>
        internal void Select(int position)
        {
            Selected = position;
            var row = Adapter.GetView(position, Children.FirstOrDefault(), this);
            Children.Clear();
            AddView(row);
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }

        internal override string State() => (Selected < 0 ? "" : $" \"{Adapter.GetItem(Selected)}\"") + base.State();
    }

    public enum ToastLength { Short, Long }

    public class Toast
    {
        readonly Context context;
        readonly string text;

        Toast(Context context, string text)
        {
            this.context = context;
            this.text = text;
        }

        /// <summary>
        /// duration is ignored here, whereas on Android it sets how long the toast stays on screen.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text);

        public void Show() => context.Device.Note("toast: " + text);
    }
}

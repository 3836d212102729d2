/*
 * Lets the user pick a negative emotion from a spinner of faces and passes the choice on to the
 * next game step. OnCreate shows the instructions and binds the nested MyAdapter, which builds
 * each row from two static parallel arrays of drawables and labels. On every selection it records
 * the chosen item's id in index. The button sends that id as the Emoji extra to Game2 and closes
 * this screen. The toolbar menu shows the instructions again or closes the screen.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;
using Android.Content.PM;
using Android.Content;
using Android.Views;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace StressAppTest
{
    [Activity(Label = "Game", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Game : AppCompatActivity
    {
        Toolbar mToolbar;
        /// <summary>
        /// Holds the id of the selected spinner item; it starts at 0, the first entry, and is read
        /// only when the button is pressed.
        /// </summary>
        long index;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Game);

            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Replace";
            SupportActionBar.Elevation = 15f;
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);


            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle("Instructions of Game");
            builder.SetMessage("Identify a predominant negative emotion that you are experiencing recently or since the past 6 weeks.");
            builder.SetPositiveButton("OK", (sender, e) =>
            {
            });
            builder.Show();

            ImageView imageView1 = FindViewById<ImageView>(Resource.Id.imageView1);

            Spinner spinner = FindViewById<Spinner>(Resource.Id.spinner1);

            MyAdapter myAdapter = new MyAdapter(this);

            spinner.Adapter = myAdapter;

            spinner.ItemSelected += (sender, e) =>
            {
                // The adapter's GetItemId returns the position unchanged, so the stored id equals
                // the row number.
                index = spinner.GetItemIdAtPosition(e.Position);
            };

            Android.Widget.Button button = FindViewById<Android.Widget.Button>(Resource.Id.button2);
            button.Click += delegate
            {
                Intent intent = new Intent(this, typeof(Game2));

                // index = 0 (angry), 1 (sad ), 2(irrete), 3(frus), 4(dep) 5(low), 6(gloom)

                intent.PutExtra("Emoji", index);

                this.StartActivity(intent);
                // Finishing here means Back from Game2 does not return to this picker.
                this.Finish();

            };


        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.right_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    return true;

                case Resource.Id.action_info:
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);

                    builder.SetTitle("Instructions of Game");
                    builder.SetMessage("Identify a predominant negative emotion that you are experiencing recently or since the past 6 weeks.");
                    builder.SetPositiveButton("OK", (sender, e) =>
                    {
                    });
                    builder.Show();
                    return true;


            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Drawables in the same order as spinnerValues: position n uses image n and label n, so
        /// both arrays must keep the same length and order.
        /// </summary>
        static int[] total_images = { Resource.Drawable.angry,
                                         Resource.Drawable.sad,
                                         Resource.Drawable.irritated,
                                         Resource.Drawable.frustrated,
                                         Resource.Drawable.depressed,
                                         Resource.Drawable.low,
                                         Resource.Drawable.gloomy, };


        /// <summary>
        /// Count is taken from this array, so positions run from 0 to 6 and also index
        /// total_images.
        /// </summary>
        static string[] spinnerValues = { "Angry",
                                          "Sad",
                                    "Irritated",
                                      "Frustrated",
                                        "Depressed",
                                        "Low",
                                        "Gloomy",};

        /// <summary>
        /// Spinner adapter; it keeps the activity only to reach its LayoutInflater.
        /// </summary>
        public class MyAdapter : BaseAdapter
        {
            Android.App.Activity _activity;

            public MyAdapter(Android.App.Activity activity)
            {
                _activity = activity;
            }

            public override int Count
            {
                get
                {
                    return spinnerValues.Length;
                }
            }

            /// <summary>
            /// The C# string becomes a Java.Lang.Object through Xamarin's implicit conversion.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return spinnerValues[position];
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // A recycled row is reused when the spinner passes one in. Otherwise
                // spinner_layout is inflated without attaching to the parent, because the spinner
                // attaches it itself. BaseAdapter builds its drop-down view from this method too,
                // so the open list and the closed spinner look the same.
                View row = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.spinner_layout, parent, false);

                ImageView imageView = row.FindViewById<ImageView>(Resource.Id.face_image);
                TextView textView = row.FindViewById<TextView>(Resource.Id.face_text);
                for (int i = 0; i < total_images.Length; i++)
                {

                    imageView.SetImageResource(total_images[position]);
                    textView.Text = spinnerValues[position];
                }

                return row;
            }
        }
    }
}

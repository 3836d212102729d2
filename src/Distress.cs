/*
 * Menu screen of the de-stress section. After it sets up the toolbar with an Up button, it wires
 * two text views to open the doodle screen and the emotion-picking screen. The Up button closes
 * this screen.
 */
using Android.App;
using Android.Support.V7.App;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace StressAppTest
{
    [Activity(Label = "Distress", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Distress : AppCompatActivity
    {
        Toolbar mToolbar;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Distress);

            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "De-Stress";
            SupportActionBar.Elevation = 15f;
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            TextView tv1 = FindViewById<TextView>(Resource.Id.textView5);
            TextView tv2 = FindViewById<TextView>(Resource.Id.textView6);

            // Each tap starts a new activity while this one stays open, so Back returns here.
            tv1.Click += (sender, e) =>
            {

                StartActivity(typeof(Draw));
            };

            tv2.Click += (sender, e) =>
            {
                StartActivity(typeof(Game));
            };

           
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            // Only the Up button is handled here; any other item is passed to the base class.
            if (id == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}

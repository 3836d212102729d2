/*
 * Builds the assessment menu screen. OnCreate inflates the Assessment layout and wires eleven
 * TextViews, ids as_3 to as_13, each to start its matching As_N activity. It then installs the
 * layout's toolbar as the support action bar and shows an up arrow. OnOptionsItemSelected turns
 * that arrow into Finish, so this screen is removed and the activity beneath it shows again.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace StressAppTest
{
    /// <summary>
    /// Menu of the self-assessment scales: each label opens its scale, launched on top of this
    /// screen, so up or back in the scale returns here.
    /// </summary>
    [Activity(Label = "Assessment", MainLauncher = false, Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Assessment : AppCompatActivity
    {
        private Toolbar mToolbar;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // SetContentView has to come before every FindViewById below, because the lookups
            // search the inflated layout. Without it, each lookup gives null and the first Click
            // += throws.
            SetContentView(Resource.Layout.Assessment);
            //Opening the scale as its clicked
            TextView alcohol = FindViewById<TextView>(Resource.Id.as_3);
            // Ids and scale classes are paired by number, from as_3 with As_3 to as_13 with As_13.
            // If an id is missing from the layout, FindViewById gives null and subscribing to
            // Click throws. The handler starts the scale without finishing this menu, so the menu
            // stays beneath it.
            alcohol.Click += delegate
            {
                StartActivity(typeof(As_3));
            };
            TextView insomnia = FindViewById<TextView>(Resource.Id.as_4);
            insomnia.Click += delegate
            {
                StartActivity(typeof(As_4));
            };
            TextView stress = FindViewById<TextView>(Resource.Id.as_5);
            stress.Click += delegate
            {
                StartActivity(typeof(As_5));
            };
            TextView selfEsteem = FindViewById<TextView>(Resource.Id.as_6);
            selfEsteem.Click += delegate
            {
                StartActivity(typeof(As_6));
            };
            TextView fatigue = FindViewById<TextView>(Resource.Id.as_7);
            fatigue.Click += delegate
            {
                StartActivity(typeof(As_7));
            };
            TextView anger = FindViewById<TextView>(Resource.Id.as_8);
            anger.Click += delegate
            {
                StartActivity(typeof(As_8));
            };
            TextView exam = FindViewById<TextView>(Resource.Id.as_9);
            exam.Click += delegate
            {
                StartActivity(typeof(As_9));
            };
            TextView sexual = FindViewById<TextView>(Resource.Id.as_10);
            sexual.Click += delegate
            {
                StartActivity(typeof(As_10));
            };
            TextView depression = FindViewById<TextView>(Resource.Id.as_11);
            depression.Click += delegate
            {
                StartActivity(typeof(As_11));
            };
            TextView anxiety = FindViewById<TextView>(Resource.Id.as_12);
            anxiety.Click += delegate
            {
                StartActivity(typeof(As_12));
            };
            TextView couple = FindViewById<TextView>(Resource.Id.as_13);
            couple.Click += delegate
            {
                StartActivity(typeof(As_13));
            };
            // SupportActionBar is read only after SetSupportActionBar has made this toolbar the
            // action bar. The layout must therefore contain a view with the id toolbar.
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Assessment";
            // The action bar's elevation is in pixels; the int 15 is widened to float.
            SupportActionBar.Elevation = 15;
            SupportActionBar.SetHomeButtonEnabled(true);
            // The up arrow shown here reports its taps to OnOptionsItemSelected with the item id
            // Android.Resource.Id.Home.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        //Providing functionality according to the layout ids
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Up closes this screen and returns to the home screen.
                case Android.Resource.Id.Home:
                    Finish();
                    // Returning true marks the tap as handled, so the base class does not act on
                    // it as well.
                    return true;
            }
            // Any item other than home goes to the base implementation, so its default handling is
            // kept.
            return base.OnOptionsItemSelected(item);
        }
    }
}

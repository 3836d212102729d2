using Android.App;
using Android.Support.V7.App;
using Android.OS;
using Android.Content.PM;
using Android.Views;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace StressAppTest
{
    /// <summary>
    /// A scrolling page with a short article on stress; the layout shows the string articles.
    /// </summary>
    [Activity(Label = "Articles", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Articles : AppCompatActivity
    {
        Toolbar mToolbar;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Articles);

            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Articles";
            SupportActionBar.Elevation = 15f;
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        /// <summary>
        /// The Home button in the action bar closes this screen and returns to the one before it.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            if (id == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}

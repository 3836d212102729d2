/*
 * Builds the app's portrait-only home screen. OnCreate inflates the Main_page layout, wires each
 * menu view so a click starts a separate activity, then installs the layout's toolbar as the
 * support action bar. Pressing Back ends the whole process instead of closing just this screen.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SupportAction = Android.Support.V7.App.ActionBar;
using SupportActionMenu = Android.Support.V7.View.Menu;
using SupportToolbar = Android.Support.V7.Widget.Toolbar;

namespace StressAppTest
{
    /// <summary>
    /// MainLauncher is false, so this activity is not registered as the app's launcher entry point.
    /// </summary>
    [Activity(Label = "Stress Therapy", Icon = "@drawable/icon", Theme = "@style/MyTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        private SupportToolbar mToolbar;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main_page);

            //Click for Did You know
            TextView didYouKnow = FindViewById<TextView>(Resource.Id.DidYouKnowBtn);
            // Each lookup assumes the id exists in Main_page; a missing id yields null and the
            // Click subscription then throws.
            didYouKnow.Click += delegate { StartActivity(typeof(DidYouKnow)); };

            //Click for Music
            TextView music = FindViewById<TextView>(Resource.Id.MusicBtn);
            // MusicBtn opens Maf_Main, while the separate MusicBtn1 below opens Music.
            music.Click += delegate { StartActivity(typeof(Maf_Main)); };

            //Btn to rate yourself
            TextView rateBtn = FindViewById<TextView>(Resource.Id.RateBtn);
            rateBtn.Click += delegate { StartActivity(typeof(Assessment)); };

            //Btn to find stress solutions
            TextView findSolutions = FindViewById<TextView>(Resource.Id.SolutionBtn);
            findSolutions.Click += delegate { StartActivity(typeof(FindSolution)); };

            //Btn to check yourself for distress
            TextView checkDistress = FindViewById<TextView>(Resource.Id.CheckDistress);
            checkDistress.Click += delegate { StartActivity(typeof(Distress)); };

            //Btn for Articles
            TextView articleBtn = FindViewById<TextView>(Resource.Id.ArticleBtn);
            articleBtn.Click += delegate { StartActivity(typeof(Articles)); };

            //Click for Music
            TextView musicBtn = FindViewById<TextView>(Resource.Id.MusicBtn1);
            musicBtn.Click += delegate { StartActivity(typeof(Music)); };

            // Click for ContactFormBtn
             Button contactForm = FindViewById<Button>(Resource.Id.ContactFormBtn);
             // This view is fetched as a Button rather than a TextView.
             contactForm.Click += delegate { StartActivity(typeof(ContactForm)); };

            //Toolbar modification
            mToolbar = FindViewById<SupportToolbar>(Resource.Id.toolbar);
            // This must run before SupportActionBar is read, otherwise that property has no
            // toolbar behind it.
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Stress Therapy";
            SupportActionBar.Elevation = 15;

        }
        public override void OnBackPressed()
        {
            // Exits the process with status 0 rather than using the default back navigation.
            Java.Lang.JavaSystem.Exit(0);
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // No menu is inflated here, so only what the base class adds appears.
            return base.OnCreateOptionsMenu(menu);
            }
    }
}

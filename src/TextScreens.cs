/*
 * A base activity shows one layout under a toolbar that has a title and an up arrow; three
 * subclasses each pass their own layout resource and title to it. Android creates activities
 * through their parameterless constructor, so each subclass forwards its fixed values to the base
 * constructor, and OnCreate reads them later. Tapping up finishes the page.
 */
using Android.App;
using Android.Support.V7.App;
using Android.OS;
using Android.Content.PM;
using Android.Views;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace StressAppTest
{
    /// <summary>
    /// A scrolling page of text: its layout shows a string resource, under a toolbar with the
    /// page's title and an up arrow.
    /// </summary>
    public abstract class TextScreen : AppCompatActivity
    {
        Toolbar mToolbar;
        /// <summary>
        /// Both fields are set once in the constructor, before Android calls OnCreate, which
        /// inflates the layout and shows the title.
        /// </summary>
        readonly int layout;
        readonly string title;

        protected TextScreen(int layout, string title)
        {
            this.layout = layout;
            this.title = title;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(layout);

            // All three subclass layouts share this lookup, so each must contain a view with the
            // id toolbar.
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = title;
            SupportActionBar.Elevation = 15f;
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            // Home is the id of the up arrow. Finishing the page returns to whichever activity
            // started it.
            if (id == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            // Other items fall through to the base class, which keeps its default handling.
            return base.OnOptionsItemSelected(item);
        }
    }

    /// <summary>A few plain facts on stress (string did_you_know).</summary>
    [Activity(Label = "Did You Know?", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DidYouKnow : TextScreen
    {
        /// <summary>
        /// The parameterless constructor that Android calls; it supplies the DidYouKnow layout and
        /// title to TextScreen.
        /// </summary>
        public DidYouKnow() : base(Resource.Layout.DidYouKnow, "Did You Know?") { }
    }

    /// <summary>A short article on stress (string articles).</summary>
    [Activity(Label = "Articles", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Articles : TextScreen
    {
        public Articles() : base(Resource.Layout.Articles, "Articles") { }
    }

    /// <summary>Stress-management tips (string find_solution).</summary>
    [Activity(Label = "Find Solutions", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FindSolution : TextScreen
    {
        public FindSolution() : base(Resource.Layout.FindSolution, "Find Solutions") { }
    }
}

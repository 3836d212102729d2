/*
 * Shows a main list of four myth entries inside a ViewFlipper. Tapping an entry slides in its fact
 * panel. A matching b entry, the back key or the up arrow slides the list back. The displayed
 * child of the flipper is the single piece of navigation state shared by every handler. Each
 * transition sets the in and out animations before switching children, so forward and return moves
 * slide in opposite directions.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;

namespace StressAppTest
{
    [Activity (
        Label = "Anger",
        Theme = "@style/MyTheme",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait
    )]
    public class Anger : AppCompatActivity
    {
		private global::Android.Support.V7.Widget.Toolbar mToolbar;
		/// <summary>
		/// Container whose direct children are Main and fact1 to fact4; its DisplayedChild decides
		/// which page is visible.
		/// </summary>
		private global::Android.Widget.ViewFlipper vf;
		/// <summary>
		/// List page; its index in vf is the reference point for the back and up checks.
		/// </summary>
		private global::Android.Widget.ScrollView Main;
		private global::Android.Widget.LinearLayout fact1;
		private global::Android.Widget.LinearLayout fact2;
		private global::Android.Widget.LinearLayout fact3;
		private global::Android.Widget.LinearLayout fact4;
		/// <summary>
		/// Entries on the list; the number in each name picks the fact panel it opens.
		/// </summary>
		private global::Android.Widget.TextView myth1;
		private global::Android.Widget.TextView myth2;
		private global::Android.Widget.TextView myth3;
		private global::Android.Widget.TextView myth4;
		/// <summary>
		/// Return entries placed on the fact panels; each flips to Main.
		/// </summary>
		private global::Android.Widget.TextView b1;
		private global::Android.Widget.TextView b2;
		private global::Android.Widget.TextView b3;
		private global::Android.Widget.TextView b4;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Inflates the views that the lookups below search. An id missing from this layout
			// gives null, and the later Click += fails.
			this.SetContentView (Resource.Layout.anger);
			mToolbar = FindViewById<global::Android.Support.V7.Widget.Toolbar> (Resource.Id.toolbar);
			// Installs the toolbar as the action bar. The SupportActionBar calls after this depend
			// on it, so they cannot move above.
			SetSupportActionBar (mToolbar);
			SupportActionBar.Title = "Anger";
			SupportActionBar.Elevation = 15.0f;
			SupportActionBar.SetHomeButtonEnabled (true);
			// Enables the up arrow that OnOptionsItemSelected handles under
			// Android.Resource.Id.Home.
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			vf = FindViewById<global::Android.Widget.ViewFlipper> (Resource.Id.vf);
			Main = FindViewById<global::Android.Widget.ScrollView> (Resource.Id.Main);
			fact1 = FindViewById<global::Android.Widget.LinearLayout> (Resource.Id.fact1);
			fact2 = FindViewById<global::Android.Widget.LinearLayout> (Resource.Id.fact2);
			fact3 = FindViewById<global::Android.Widget.LinearLayout> (Resource.Id.fact3);
			fact4 = FindViewById<global::Android.Widget.LinearLayout> (Resource.Id.fact4);
			myth1 = FindViewById<global::Android.Widget.TextView> (Resource.Id.myth1);
			myth2 = FindViewById<global::Android.Widget.TextView> (Resource.Id.myth2);
			myth3 = FindViewById<global::Android.Widget.TextView> (Resource.Id.myth3);
			myth4 = FindViewById<global::Android.Widget.TextView> (Resource.Id.myth4);
			b1 = FindViewById<global::Android.Widget.TextView> (Resource.Id.b1);
			b2 = FindViewById<global::Android.Widget.TextView> (Resource.Id.b2);
			b3 = FindViewById<global::Android.Widget.TextView> (Resource.Id.b3);
			b4 = FindViewById<global::Android.Widget.TextView> (Resource.Id.b4);
			// Each myth handler slides its fact panel in from the right and the list out to the
			// left.
			myth1.Click += delegate {
				// The direction has to be reset on every tap, because the last return move left
				// the flipper holding the left-to-right pair.
				vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_right);
				vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_left);
				// This works only if fact1 is a direct child of vf. With children Main, fact1,
				// fact2, fact3, fact4, this selects index 1.
				vf.DisplayedChild = vf.IndexOfChild(fact1);  
			};
			myth2.Click += delegate {
				vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_right);
				vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_left);
				vf.DisplayedChild = vf.IndexOfChild(fact2);  
			};
			myth3.Click += delegate {
				vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_right);
				vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_left);
				vf.DisplayedChild = vf.IndexOfChild(fact3);  
			};
			myth4.Click += delegate {
				vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_right);
				vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_left);
				vf.DisplayedChild = vf.IndexOfChild(fact4);  
			};
			// Return handlers use the opposite pair, the list in from the left and the panel out
			// to the right, so the move reads as going back.
			b1.Click += delegate {
				vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_left);
				vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_right);
				vf.DisplayedChild = vf.IndexOfChild(Main);  
			};
			b2.Click += delegate {
				vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_left);
				vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_right);
				vf.DisplayedChild = vf.IndexOfChild(Main);  
			};
			b3.Click += delegate {
				vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_left);
				vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_right);
				vf.DisplayedChild = vf.IndexOfChild(Main);  
			};
			b4.Click += delegate {
				vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_left);
				vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_right);
				vf.DisplayedChild = vf.IndexOfChild(Main);  
			};
		}

        /// <summary>
        /// From a fact panel, back returns to the list and keeps the activity open. From Main it
        /// defers to the base handling.
        /// </summary>
        public override void OnBackPressed()
        {
            if (this.vf.DisplayedChild == this.vf.IndexOfChild(this.Main))
            {
                base.OnBackPressed();
                // Stops here so the flip to Main below does not also run.
                return;
            }
            vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_left);
            vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_right);
            vf.DisplayedChild = vf.IndexOfChild(Main);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Up arrow follows the back key's rule, but on Main it calls Finish itself.
                case global::Android.Resource.Id.Home:
                    {
                        if (this.vf.DisplayedChild == this.vf.IndexOfChild(this.Main))
                        {
                            Finish();
                        }
                        else
                        {
                            vf.SetInAnimation(this, global::StressAppTest.Resource.Animation.slide_in_from_left);
                            vf.SetOutAnimation(this, global::StressAppTest.Resource.Animation.slide_out_to_right);
                            vf.DisplayedChild = vf.IndexOfChild(Main);
                        }
                        // The tap counts as handled in either branch, so the base class is not
                        // consulted.
                        return true;
                    }
                default:
                    break;
            }

            // Every other item id goes to the base class.
            return base.OnOptionsItemSelected(item);
        }
    }
}

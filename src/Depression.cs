/*
 * Shows the Depression myths-and-facts screen as a single ViewFlipper whose pages are a scrolling
 * myth list and three fact panels. Tapping a myth entry flips to its fact panel. Tapping a back
 * label, pressing the device Back button or pressing the toolbar Up arrow flips to the list again.
 * Every handler finds its target page with IndexOfChild rather than a fixed position.
 * OnBackPressed and OnOptionsItemSelected read vf and Main, which only OnCreate assigns.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Java.Text;
using Java.Util;
using Java.IO;
using SQLite;
using Android.Content.Res;
using Orientation = Android.Widget.Orientation;
using Android.Views;
using Android.Media;
using Android.Text;
using Android.Text.Method;
using Android.Provider;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using Environment = System.Environment;


namespace StressAppTest
{
    /// <summary>
    /// The portrait lock means turning the device does not recreate the activity, so the page the
    /// flipper shows is kept.
    /// </summary>
    [Activity(Label = "Depression", MainLauncher = false,Theme = "@style/MyTheme",ScreenOrientation=ScreenOrientation.Portrait)]
    public class Depression : AppCompatActivity
    {
        /// <summary>
        /// Installed as the support action bar so that its Up arrow reaches OnOptionsItemSelected.
        /// </summary>
        private Toolbar mToolbar;
        //Adding ViewFlipper and views to the flipper
        private ViewFlipper vf;
        /// <summary>
        /// The myth list page, which every back path compares against or returns to.
        /// </summary>
        private ScrollView Main;
        /// <summary>
        /// Each fact panel must be a direct child of vf, since IndexOfChild searches only direct
        /// children.
        /// </summary>
        private LinearLayout fact1, fact2, fact3;
        /// <summary>
        /// myth1 to myth3 open fact1 to fact3 in that pairing; b1 to b3 all lead back to Main.
        /// </summary>
        private TextView myth1, myth2, myth3, b1, b2, b3;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before the FindViewById calls below, which search this
            // content view.
            SetContentView(Resource.Layout.MythFact);
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // SupportActionBar refers to this toolbar only after this call, so the title and Up
            // settings below depend on this order.
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Depression";
            SupportActionBar.Elevation = 15;
            SupportActionBar.SetHomeButtonEnabled(true);
            // Shows the Up arrow, whose press arrives as Android.Resource.Id.Home in
            // OnOptionsItemSelected.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            //Accessing ViewFlipper from layout
            vf = FindViewById<ViewFlipper>(Resource.Id.viewFlipper1);
            Main = FindViewById<ScrollView>(Resource.Id.scrollView1);
            //Resource IDs for layouts shown in particular cases
            fact1 = FindViewById<LinearLayout>(Resource.Id.fact1);
            fact2 = FindViewById<LinearLayout>(Resource.Id.fact2);
            fact3 = FindViewById<LinearLayout>(Resource.Id.fact3);
            myth1 = FindViewById<TextView>(Resource.Id.myth_1);
            myth2 = FindViewById<TextView>(Resource.Id.myth_2);
            myth3 = FindViewById<TextView>(Resource.Id.myth_3);
            b1 = FindViewById<TextView>(Resource.Id.back_main);
            b2 = FindViewById<TextView>(Resource.Id.back_main_1);
            b3 = FindViewById<TextView>(Resource.Id.back_main_2);
            myth1.Click += delegate
            {
                // Both animations are set before DisplayedChild changes because the flipper plays
                // whichever pair is set at the moment of the switch.
                vf.SetInAnimation(this, Resource.Animation.in_animation);
                vf.SetOutAnimation(this, Resource.Animation.out_animation);
                // For example, if Main is child 0 and fact1 is child 1, this sets DisplayedChild
                // to 1.
                vf.DisplayedChild = vf.IndexOfChild(fact1);
            };
            myth2.Click += delegate
            {
                vf.SetInAnimation(this, Resource.Animation.in_animation);
                vf.SetOutAnimation(this, Resource.Animation.out_animation);
                vf.DisplayedChild = vf.IndexOfChild(fact2);
            };
            myth3.Click += delegate
            {
                vf.SetInAnimation(this, Resource.Animation.in_animation);
                vf.SetOutAnimation(this, Resource.Animation.out_animation);
                vf.DisplayedChild = vf.IndexOfChild(fact3);
            };
            b1.Click += delegate
            {
                // Replaces the forward pair left by a myth click, which would otherwise still be
                // in force for this switch.
                vf.SetInAnimation(this, Resource.Animation.in_from_right);
                vf.SetOutAnimation(this, Resource.Animation.out_to_left);
                vf.DisplayedChild = vf.IndexOfChild(Main);
            };
            b2.Click += delegate
            {
                vf.SetInAnimation(this, Resource.Animation.in_from_right);
                vf.SetOutAnimation(this, Resource.Animation.out_to_left);
                vf.DisplayedChild = vf.IndexOfChild(Main);
            };
            b3.Click += delegate
            {
                vf.SetInAnimation(this, Resource.Animation.in_from_right);
                vf.SetOutAnimation(this, Resource.Animation.out_to_left);
                vf.DisplayedChild = vf.IndexOfChild(Main);
            };

        }

        //Calling OnBackPressed() as soon as back button pressed
        public override void OnBackPressed()
        {
            // On the list page Back leaves the activity as usual; on a fact page it only flips to
            // the list, so two presses are needed to leave from a fact panel.
            if (vf.DisplayedChild == vf.IndexOfChild(Main))
            {
                base.OnBackPressed();
            }
            else
            {
                vf.SetInAnimation(this, Resource.Animation.in_from_right);
                vf.SetOutAnimation(this, Resource.Animation.out_to_left);
                vf.DisplayedChild = vf.IndexOfChild(Main);
            }
        }
        //Providing functionality according to the layout ids
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    //Checking if this is a Main layout
                    if (vf.DisplayedChild == vf.IndexOfChild(Main))
                    {
                        // Closes the activity outright, as base Back does on the list page.
                        Finish();

                    }
                    else //Switching back to main layout containing categories
                    {
                        vf.SetInAnimation(this, Resource.Animation.in_from_right);
                        vf.SetOutAnimation(this, Resource.Animation.out_to_left);
                        vf.DisplayedChild = vf.IndexOfChild(Main);
                    }
                    // True marks the Up press as handled in both branches, so the base class does
                    // not act on it too.
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}

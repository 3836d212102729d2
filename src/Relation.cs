/*
 * Shows the Relationships myths-and-facts screen on a ViewFlipper holding a scrolling myth list
 * and three fact panels. A tap on a myth entry flips to its fact panel. A back label, the device
 * Back button or the toolbar Up arrow flips to the list again. Each switch sets its animations and
 * then looks up the target page with IndexOfChild. The back and Up handlers rely on vf and Main
 * having been filled by OnCreate.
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
    /// With orientation fixed to portrait, turning the device does not recreate the activity, so
    /// the flipper keeps its current page.
    /// </summary>
    [Activity(Label = "Relation", MainLauncher = false,Theme = "@style/MyTheme",ScreenOrientation=ScreenOrientation.Portrait)]
    public class Relation : AppCompatActivity
    {
        /// <summary>
        /// Becomes the support action bar, so its Up arrow is routed to OnOptionsItemSelected.
        /// </summary>
        private Toolbar mToolbar;
        //Adding ViewFlipper and views to the flipper
        private ViewFlipper vf;
        /// <summary>
        /// The myth list; every return path compares against it or flips to it.
        /// </summary>
        private ScrollView Main;
        /// <summary>
        /// Each panel has to be a direct child of vf, because IndexOfChild looks only at direct
        /// children.
        /// </summary>
        private LinearLayout fact1, fact2, fact3;
        /// <summary>
        /// myth1 to myth3 open fact1 to fact3 in that order; b1 to b3 all return to Main.
        /// </summary>
        private TextView myth1, myth2, myth3, b1, b2, b3;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Must come before the lookups below, since FindViewById searches this content view.
            SetContentView(Resource.Layout.MythFact_3);
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // The title, elevation and Up settings that follow apply to this toolbar only once
            // this call has run.
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Relationships";
            SupportActionBar.Elevation = 15;
            SupportActionBar.SetHomeButtonEnabled(true);
            // Enables the Up arrow, reported as Android.Resource.Id.Home in OnOptionsItemSelected.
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
                // The pair is set before the switch because the flipper uses whatever animations
                // are set when DisplayedChild changes.
                vf.SetInAnimation(this, Resource.Animation.in_animation);
                vf.SetOutAnimation(this, Resource.Animation.out_animation);
                // If fact2 were child 2, tapping myth2 would set DisplayedChild to 2 in the same
                // way.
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
                // Overrides the forward pair that a myth click left on the flipper, which would
                // otherwise still apply here.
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
            // Leaves the activity only from the list page; from a fact panel the first Back just
            // flips to the list.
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
                        // Ends the activity directly when the list is already showing.
                        Finish();

                    }
                    else //Switching back to main layout containing categories
                    {
                        vf.SetInAnimation(this, Resource.Animation.in_from_right);
                        vf.SetOutAnimation(this, Resource.Animation.out_to_left);
                        vf.DisplayedChild = vf.IndexOfChild(Main);
                    }
                    // Both branches count as handled, so the base class never also receives this
                    // Up press.
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}

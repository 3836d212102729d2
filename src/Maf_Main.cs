/*
 * Shows the Myths And Facts menu, a layout of topic labels that each start their own activity,
 * under a toolbar whose Up arrow closes this menu. Each handler calls StartActivity with a type,
 * so the launched screen opens above this one and Back from it returns here. Topic screens such as
 * Depression, Relation and Stress each switch between their own myth list and fact panels.
 */
using System;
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
    [Activity(Label = "Maf_Main", MainLauncher = false,Theme = "@style/MyTheme1",ScreenOrientation=ScreenOrientation.Portrait)]
    public class Maf_Main : AppCompatActivity
    {
        private Toolbar mToolbar;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be in place before the lookups below; a null result from
            // FindViewById would make its Click subscription throw.
            SetContentView(Resource.Layout.main_4);
            //Opening the category as its clicked
            TextView counseling = FindViewById<TextView>(Resource.Id.myth_counselling);
            // Each label gets its own handler, so tapping it twice starts two copies of the same
            // screen.
            counseling.Click += delegate
            {
                StartActivity(typeof(Counselling));
            };
            TextView mental= FindViewById<TextView>(Resource.Id.myth_mental);
            mental.Click += delegate
            {
                StartActivity(typeof(Mental));
            };
            TextView anger = FindViewById<TextView>(Resource.Id.myth_anger);
            anger.Click += delegate
            {
                StartActivity(typeof(Anger));
            };
            TextView depression = FindViewById<TextView>(Resource.Id.myth_depression);
            depression.Click += delegate
            {
                StartActivity(typeof(Depression));
            };
            TextView addiction = FindViewById<TextView>(Resource.Id.myth_addiction);
            addiction.Click += delegate
            {
                StartActivity(typeof(Addiction));
            };
            TextView suicide = FindViewById<TextView>(Resource.Id.myth_suicide);
            suicide.Click += delegate
            {
                StartActivity(typeof(Stress));
            };
            TextView marriage = FindViewById<TextView>(Resource.Id.myth_marriage);
            marriage.Click += delegate
            {
                StartActivity(typeof(Relation));
            };
            // Set up after the click handlers, which is harmless since none of them use the
            // toolbar.
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Myths And Facts";
            SupportActionBar.Elevation = 15;
            SupportActionBar.SetHomeButtonEnabled(true);
            // The Up arrow's press reaches OnOptionsItemSelected as Android.Resource.Id.Home.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

        }

        //Initialization of options menu
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // No menu is inflated here, so the toolbar carries only its title and the Up arrow.
            return base.OnCreateOptionsMenu(menu);
        }
        //Providing functionality according to the layout ids
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Closes this menu and returns to whichever screen started it; returning true
                    // stops the base class from handling the press.
                    Finish();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}

/*
 * Two portrait screens. Mental shows a scrolling list of myths inside a ViewFlipper: tapping myth
 * N flips to fact panel N, and tapping any back label in a fact panel flips back to the list. Back
 * and the Up arrow follow the same rule, returning from a fact panel to the list and leaving the
 * screen only from the list. Music plays one bundled track through a single toggle button. The
 * button icon and a boolean flag are kept in step with the player across taps, pauses and track
 * completion.
 */
using System;
using Android.App;
using Android.Support.V7.App;
using Android.OS;
using Android.Views;
using Android.Content.PM;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Media;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using String = System.String;


namespace StressAppTest
{
	// <summary>
	// Mental and well being page activity page.
	// </summary>
	[Activity (Label = "Mental", Theme = "@style/MyTheme", ScreenOrientation= ScreenOrientation.Portrait)]
	public class Mental : AppCompatActivity
	{
		Toolbar mToolbar;

		/// <summary>
		/// The flipper holds Main and the nine fact panels as children. Every switch finds its
		/// target with IndexOfChild, so the order of the children in the layout does not matter
		/// here.
		/// </summary>
		ViewFlipper vf;
		ScrollView Main;
		/// <summary>
		/// Fact panels, myth labels and back labels are matched by number: myth N opens fact N, and
		/// back label N returns from it to Main.
		/// </summary>
		LinearLayout fact1, fact2, fact3, fact4, fact5, fact6, fact7, fact8, fact9;

		TextView myth1, myth2, myth3, myth4,myth5,myth6,myth7,myth8,myth9;
		TextView b1, b2, b3, b4, b5, b6, b7, b8, b9;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.e_mental);

			//Setup Toolbar
			mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(mToolbar);
			SupportActionBar.Title = "Mental Health and Well Being";
			SupportActionBar.Elevation = 15;

			//Toolbar ActionBar Code
			SupportActionBar.SetHomeButtonEnabled(true);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			vf = FindViewById<ViewFlipper>(Resource.Id.flip);
			Main = FindViewById<ScrollView>(Resource.Id.scrollView);

			fact1 = FindViewById<LinearLayout> (Resource.Id.fact1);
			fact2 = FindViewById<LinearLayout> (Resource.Id.fact2);
			fact3 = FindViewById<LinearLayout> (Resource.Id.fact3);
			fact4 = FindViewById<LinearLayout> (Resource.Id.fact4);
			fact5 = FindViewById<LinearLayout> (Resource.Id.fact5);
			fact6 = FindViewById<LinearLayout> (Resource.Id.fact6);
			fact7 = FindViewById<LinearLayout> (Resource.Id.fact7);
			fact8 = FindViewById<LinearLayout> (Resource.Id.fact8);
			fact9 = FindViewById<LinearLayout> (Resource.Id.fact9);

			myth1 = FindViewById<TextView> (Resource.Id.myth1);
			myth2 = FindViewById<TextView> (Resource.Id.myth2);
			myth3 = FindViewById<TextView> (Resource.Id.myth3);
			myth4 = FindViewById<TextView> (Resource.Id.myth4);
			myth5 = FindViewById<TextView> (Resource.Id.myth5);
			myth6 = FindViewById<TextView> (Resource.Id.myth6);
			myth7 = FindViewById<TextView> (Resource.Id.myth7);
			myth8 = FindViewById<TextView> (Resource.Id.myth8);
			myth9 = FindViewById<TextView> (Resource.Id.myth9);

			b1 = FindViewById<TextView> (Resource.Id.back1);
			b2 = FindViewById<TextView> (Resource.Id.back2);
			b3 = FindViewById<TextView> (Resource.Id.back3);
			b4 = FindViewById<TextView> (Resource.Id.back4);
			b5 = FindViewById<TextView> (Resource.Id.back5);
			b6 = FindViewById<TextView> (Resource.Id.back6);
			b7 = FindViewById<TextView> (Resource.Id.back7);
			b8 = FindViewById<TextView> (Resource.Id.back8);
			b9 = FindViewById<TextView> (Resource.Id.back9);

			// Each myth handler sets the fab in and out animations before changing DisplayedChild,
			// because the flipper uses whichever animations are set at the moment of the switch.
			// Without this, the slide animations left by the back handlers would be reused.
			myth1.Click += delegate 
			{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);

				vf.DisplayedChild = vf.IndexOfChild(fact1);
			};

			myth2.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);
				vf.DisplayedChild = vf.IndexOfChild(fact2);
				};

			myth3.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);
				vf.DisplayedChild = vf.IndexOfChild(fact3);

				};

			myth4.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);
				vf.DisplayedChild = vf.IndexOfChild(fact4);
				};

			myth5.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);
				vf.DisplayedChild = vf.IndexOfChild(fact5);
				};

			myth6.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);
				vf.DisplayedChild = vf.IndexOfChild(fact6);
				};

			myth7.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);
				vf.DisplayedChild = vf.IndexOfChild(fact7);
				};

			myth8.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);
				vf.DisplayedChild = vf.IndexOfChild(fact8);
				};

			myth9.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_fab_in);
				vf.SetOutAnimation(this, Resource.Animation.design_fab_out);
				vf.DisplayedChild = vf.IndexOfChild(fact9);
				};
			// All nine back labels behave identically: set the slide animations, then show Main.
			b1.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};
			b2.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};
			b3.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};
			b4.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};
			b5.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};
			b6.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};
			b7.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};
			b8.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};
			b9.Click += delegate
				{
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
				};



		}
		/// <summary>
		/// When the list is showing, the default back behaviour closes the activity. Otherwise back
		/// only returns to the list, so leaving from a fact panel takes two presses.
		/// </summary>
		public override void OnBackPressed()
		{
			if (vf.DisplayedChild == vf.IndexOfChild(Main)) {
				base.OnBackPressed ();             
			}
			else {
				vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
				vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
				vf.DisplayedChild = vf.IndexOfChild(Main);
			}

		}

		/// <summary>
		/// Up mirrors OnBackPressed, except that it calls Finish itself when the list is shown. It
		/// always reports the item as handled.
		/// </summary>
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {
			case Android.Resource.Id.Home:


				if (vf.DisplayedChild == vf.IndexOfChild(Main)) {
					this.Finish ();             
				}
				else {
					vf.SetInAnimation(this, Resource.Animation.design_bottom_sheet_slide_in);
					vf.SetOutAnimation(this, Resource.Animation.design_bottom_sheet_slide_out);
					vf.DisplayedChild = vf.IndexOfChild(Main);
				}


				return true;

			default:
				return base.OnOptionsItemSelected (item);
			}

		}

	}

	// <summary>
	// Music and playlist activity page.
	// </summary>


	
	[Activity (Label = "Music", Theme = "@style/MyTheme1", ScreenOrientation= ScreenOrientation.Portrait)]			
	public class Music : AppCompatActivity
	{
		/// <summary>
		/// Created in OnCreate before the layout is set and released in OnDestroy. OnPause and
		/// OnStop pause it, which keeps the playback position.
		/// </summary>
		private MediaPlayer _player;
		Toolbar mToolbar;
		/// <summary>
		/// Set false in OnResume, which runs right after OnCreate and after every pause, when the
		/// player is never playing, so the first tap there starts playback.
		/// </summary>
		private bool isPlaying = true;

		protected override void OnCreate (Bundle bundle)
		{

			base.OnCreate (bundle);
			_player = MediaPlayer.Create(this, Resource.Raw.cold);
			SetContentView (Resource.Layout.playlist);

			mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(mToolbar);
			SupportActionBar.Title = "Music";
			SupportActionBar.Elevation = 15;

			//Toolbar ActionBar Code
			SupportActionBar.SetHomeButtonEnabled(true);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);



			ImageButton playButton = FindViewById<ImageButton> (Resource.Id.imageButton1);
			// Start runs before the flag is checked, so the flag alone decides the result: true
			// pauses and shows the play icon, false keeps playing and shows the pause icon. The
			// flag then flips. After OnResume the flag is false, so the first tap plays and sets
			// it to true, and the next tap pauses and sets it back to false.
			playButton.Click += delegate {

				_player.Start();

				if (isPlaying) {
					playButton.SetImageResource (Resource.Drawable.Play1);
					_player.Pause ();
				} else {
					playButton.SetImageResource (Resource.Drawable.Pause1);
					_player.Start ();
				}

				isPlaying = !isPlaying;

			};

			// At the end of the track the icon reverts to play and the flag flips. After a
			// tap-to-play it goes from true to false, so the next tap starts the track again.
			_player.Completion += delegate {
					playButton.SetImageResource (Resource.Drawable.Play1);
					isPlaying = !isPlaying;
			};
		}

		/// <summary>
		/// OnPause and OnStop both pause and show the play icon, which matches OnResume setting the
		/// flag to false.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();
			_player.Pause();
			ShowPlayIcon ();
		}
		protected override void OnStop()
		{
			base.OnStop();
			_player.Pause();
			ShowPlayIcon ();
		}
		protected override void OnResume()
		{
			base.OnResume();
			// OnPause has paused the player, or it has not started yet.
			isPlaying = false;
		}
		/// <summary>
		/// Release frees the native player, so the field must not be used after this point.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			_player.Release();
		}
		/// <summary>
		/// Stops the track and finishes without calling the base handler.
		/// </summary>
		public override void OnBackPressed()
		{
			_player.Stop();
			this.Finish ();
		}
		/// <summary>
		/// Looks the button up on every call rather than keeping a reference. It changes only the
		/// icon, never the player or the flag.
		/// </summary>
		public void ShowPlayIcon()
		{
			ImageButton playButton = FindViewById<ImageButton> (Resource.Id.imageButton1);
			playButton.SetImageResource (Resource.Drawable.Play1);

		}

		/// <summary>
		/// Up finishes the screen and stops playback, and any other menu item goes to the base
		/// class.
		/// </summary>
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {

			case Android.Resource.Id.Home:
				this.Finish ();
				_player.Stop ();
				return true;

			default:
				return base.OnOptionsItemSelected (item);
			}

		}
	}
}

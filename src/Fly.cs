/*
 * Two portrait screens run the balloon exercise. Game2 reads an emotion number passed in under
 * "Emoji" and lets the user pick a balloon colour from a spinner, previewing it as they go. It
 * then starts Fly with both numbers as long extras and closes itself. Fly maps those two numbers
 * to a small balloon image, a background and an emotion label. It plays a sound track while in the
 * foreground, and on a button tap sends the balloon off with one of four animations before
 * swapping the layout background.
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
using Android.Views.Animations;
using System.Timers;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using String = System.String;



namespace StressAppTest
{
	// <summary>
	// Game Interactivity Guide.
	// </summary>

	[Activity (Label = "Game2", Theme = "@style/MyTheme", ScreenOrientation= ScreenOrientation.Portrait)]
	public class Game2 : AppCompatActivity
	{
		Toolbar mToolbar;
		/// <summary>
		/// Last spinner item id, kept in a field so the button handler can forward it. It stays 0
		/// until the spinner reports a selection, and 0 maps to the orange balloon in Fly.
		/// </summary>
		private long index;
		/// <summary>
		/// Emotion number from the starting intent, 0 when the extra is absent. Game2 never reads
		/// it itself and passes it on unchanged to Fly.
		/// </summary>
		private long emoji;
		protected override void OnCreate (Bundle bundle)
		{

			base.OnCreate (bundle);

			emoji = Intent.GetLongExtra ("Emoji", 0);

			SetContentView (Resource.Layout.game2);

			mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(mToolbar);
			SupportActionBar.Title = "Replace";
			SupportActionBar.Elevation = 15;

			//Toolbar ActionBar Code
			SupportActionBar.SetHomeButtonEnabled(true);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			// The instructions dialog appears each time the screen is created, and OK only
			// dismisses it. The same text is repeated in the help menu handler, so both places
			// must be edited together.
			AlertDialog.Builder alert = new AlertDialog.Builder (this);
			alert.SetTitle ("Instructions of Game");
			alert.SetMessage("Now select a colour for the balloon that relates most closely to your current emotion.");
			alert.SetPositiveButton ("OK", (senderAlert, args) => {
			});

			alert.Show ();

			ImageView ball = FindViewById<ImageView> (Resource.Id.emotion);
			Android.Widget.Spinner spinner = FindViewById<Android.Widget.Spinner> (Resource.Id.spinner1);
			// Spinner entries come from the emotion_array resource, and their order must match the
			// 0 to 4 colour cases here and in Fly.
			var adapter = ArrayAdapter.CreateFromResource (
				this, Resource.Array.emotion_array, Android.Resource.Layout.SimpleSpinnerItem);

			adapter.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
			spinner.Adapter = adapter;

			spinner.ItemSelected += delegate(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
			{

				// For an array-backed adapter the item id equals the position, so the first entry
				// gives 0, the second 1, and so on.
				index = spinner.GetItemIdAtPosition(e.Position);

				// Values outside 0 to 4 leave the preview image as it was, but the value is still
				// forwarded to Fly by the button.
				if ((index <= 4) && (index >= 0)) {
					switch (index) {
					case 0: 
						ball.SetImageResource (Resource.Drawable.orange);
						break;
					case 1: 
						ball.SetImageResource (Resource.Drawable.blue);
						break;
					case 2: 
						ball.SetImageResource (Resource.Drawable.purple);
						break;
					case 3: 
						ball.SetImageResource (Resource.Drawable.red);
						break;
					case 4: 
						ball.SetImageResource (Resource.Drawable.black);
						break;

					}
				}
			};

			Button btn = FindViewById<Button>(Resource.Id.button1);

			btn.Click += delegate
			{
					// Hands both numbers to Fly as long extras and finishes Game2, so going back
					// from Fly does not return to the colour picker.
					Intent i = new Intent(this, typeof(Fly));
					i.PutExtra("Emoji", emoji);
					i.PutExtra("Color", index);
					this.StartActivity(i);
					this.Finish();
				};
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			this.MenuInflater.Inflate (Resource.Menu.main, menu);
			return base.OnCreateOptionsMenu (menu);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Up closes the screen, and the help item re-shows the same instructions as OnCreate.
			// Any other item falls through to the base class.
			switch (item.ItemId) {
			case Android.Resource.Id.Home:
				this.Finish ();
				return true;
			case Resource.Id.logHelp: 
				AlertDialog.Builder alert = new AlertDialog.Builder (this);
				alert.SetTitle ("Instructions of Game");
				alert.SetMessage("Now select a colour for the balloon that relates most closely to your current emotion.");
				alert.SetPositiveButton ("OK", (senderAlert, args) => {
				});

				alert.Show ();
				return true;
			default:
				return base.OnOptionsItemSelected (item);
			}
		}

		
	}
	 
	// <summary>
	// Fly Activity - Try to exercise your abilty to transform your emotions.
	// </summary>

	[Activity (Label = "Fly", Theme = "@style/MyTheme", ScreenOrientation= ScreenOrientation.Portrait)]
	public class Fly : AppCompatActivity
	{
		/// <summary>
		/// Created and started in OnCreate, paused in OnPause and OnStop, started again in OnResume
		/// and released in OnDestroy, so sound plays only while the screen is in the foreground.
		/// </summary>
		private  MediaPlayer _player;
		private long emotion_index;
		private long color_index;
		Toolbar mToolbar;
		
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			emotion_index = Intent.GetLongExtra ("Emoji", 0);
			color_index = Intent.GetLongExtra ("Color", 0);

			SetContentView (Resource.Layout.game3);

			mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(mToolbar);
			SupportActionBar.Title = "Emotion";
			SupportActionBar.Elevation = 15;

			//Toolbar ActionBar Code
			SupportActionBar.SetHomeButtonEnabled(true);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			LinearLayout main = FindViewById<LinearLayout> (Resource.Id.main);
			// System.Timers.Timer raises Elapsed on a thread-pool thread, so the background change
			// is sent back to the UI thread with RunOnUiThread. Nothing starts the timer except
			// the release button.
			var timer = new System.Timers.Timer();
			timer.Interval = 2500;
			timer.Elapsed += delegate {
				RunOnUiThread (() => main.SetBackgroundResource (Resource.Drawable.sky));
			};

			// The instructions come in two steps. The first OK handler reuses the same builder
			// with new text and shows a second dialog, whose OK just closes it.
			AlertDialog.Builder alert = new AlertDialog.Builder (this);
			alert.SetTitle ("Instructions of Game");
			alert.SetMessage("Now sit back and while looking at the balloon, think about the experience that reminds you of this emotion the most. Notice how this negative experience has impacted you.");
			alert.SetPositiveButton ("OK", (senderAlert, args) => {
				alert.SetTitle ("Instructions of Game");
				alert.SetMessage("Our negative emotions are a result of us holding on these negative memories and experiences. Thus, inorder to transform your emotions we need to let go of these negative emotions.\n\nClick on the button to release the balloon in which you are holding on to your negative emotions.");
				alert.SetPositiveButton ("OK", (sender, e) => {
				
				});
				alert.Show ();

			});

			alert.Show ();

			ImageView ball = FindViewById<ImageView>(Resource.Id.ball);
			ImageView bg = FindViewById<ImageView> (Resource.Id.game3bg);
			TextView emotionName = FindViewById<TextView> (Resource.Id.backy);
			LinearLayout emotion = FindViewById<LinearLayout> (Resource.Id.emotion);
			// The four animations are loaded up front. The release button picks one at random and
			// applies that same animation to both the balloon and the emotion label container.
			Android.Views.Animations.Animation slideanim=AnimationUtils.LoadAnimation(this,Resource.Animation.game3animation);
			Android.Views.Animations.Animation slideanim1=AnimationUtils.LoadAnimation(this,Resource.Animation.game3animation1);
			Android.Views.Animations.Animation slideanim2=AnimationUtils.LoadAnimation(this,Resource.Animation.game3animation2);
			Android.Views.Animations.Animation slideanim3=AnimationUtils.LoadAnimation(this,Resource.Animation.game3animation3);
			_player = MediaPlayer.Create (this, Resource.Raw.th_0_3min);
			_player.Start();

			Button btn = FindViewById<Button>(Resource.Id.button1);
			btn.Click += delegate
				{
					// Next(4) yields 0 to 3, one case per animation, so each of the four is
					// equally likely on a tap.
					Random rnd = new Random();
					switch (rnd.Next(4))
					{
						case 0:
							ball.StartAnimation(slideanim);
							emotion.StartAnimation(slideanim);
						  break;
						case 1:
							ball.StartAnimation(slideanim1);
							emotion.StartAnimation(slideanim1);
						break;
						case 2:
							ball.StartAnimation(slideanim2);
							emotion.StartAnimation(slideanim2);
						  break;
						case 3:
							ball.StartAnimation(slideanim3);
							emotion.StartAnimation(slideanim3);
						  break;
					}
					// Starts the 2500 ms countdown. With AutoReset false, Elapsed is raised once,
					// so the sky background is set a single time, 2.5 seconds after the tap.
					timer.Enabled = true;
					timer.AutoReset = false;
					// Hiding the button prevents a second release, so the animation and the timer
					// start at most once per screen.
					btn.Visibility = ViewStates.Gone;
				};

			// Colour numbers follow Game2's spinner order, from 0 for orange to 4 for black. Any
			// other value keeps whatever balloon image the layout defines.
			if ((color_index <= 4) && (color_index >= 0)) {
				switch (color_index) {
				case 0: 
					ball.SetImageResource (Resource.Drawable.orangeSmall);
					break;
				case 1: 
					ball.SetImageResource (Resource.Drawable.blueSmall);
					break;
				case 2: 
					ball.SetImageResource (Resource.Drawable.purpleSmall);
					break;
				case 3: 
					ball.SetImageResource (Resource.Drawable.redSmall);
					break;
				case 4: 
					ball.SetImageResource (Resource.Drawable.blackSmall);
					break;

				}
			}

			// Each emotion number from 0 to 6 picks a background and a label; for example, 2 gives
			// game3bg2 with "Irritated". A missing "Emoji" extra reads as 0 and so shows Angry,
			// while values outside 0 to 6 leave both views as the layout defines them.
			if ((emotion_index <= 6) && (emotion_index >= 0)) {
				switch (emotion_index) {
				case 0: 
					bg.SetImageResource (Resource.Drawable.game3bg);
					emotionName.Text = "Angry";
					break;
				case 1: 
					bg.SetImageResource (Resource.Drawable.game3bg1);
					emotionName.Text = "Sad";
					break;
				case 2: 
					bg.SetImageResource (Resource.Drawable.game3bg2);
					emotionName.Text = "Irritated";
					break;
				case 3: 
					bg.SetImageResource (Resource.Drawable.game3bg3);
					emotionName.Text = "Frustrated";
					break;
				case 4: 
					bg.SetImageResource (Resource.Drawable.game3bg4);
					emotionName.Text = "Depressed";
					break;
				case 5: 
					bg.SetImageResource (Resource.Drawable.game3bg5);
					emotionName.Text = "Low";
					break;
				case 6: 
					bg.SetImageResource (Resource.Drawable.game3bg6);
					emotionName.Text = "Gloomy";
					break;
					
				}
			}

		}
		protected override void OnPause()
		{
			base.OnPause();
			_player.Pause();
		}
		protected override void OnStop()
		{
			base.OnStop();
			_player.Pause();
		}
		protected override void OnResume()
		{
			base.OnResume();
			_player.Start();
		}
		protected override void OnDestroy()
		{
			base.OnDestroy();
			_player.Release();
		}
		/// <summary>
		/// Stops playback and finishes directly without calling the base handler. OnDestroy still
		/// releases the player afterwards.
		/// </summary>
		public override void OnBackPressed()
		{
			_player.Stop();
			this.Finish ();
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			this.MenuInflater.Inflate (Resource.Menu.main, menu);
			return base.OnCreateOptionsMenu (menu);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Up stops the sound before closing, as the back button does. The help item re-shows
			// only the first instruction text.
			switch (item.ItemId) {
			case Android.Resource.Id.Home:
				_player.Stop();
				this.Finish ();
				return true;
			case Resource.Id.logHelp: 
				AlertDialog.Builder alert = new AlertDialog.Builder (this);
				alert.SetTitle ("Instructions of Game");
				alert.SetMessage("Now sit back and while looking at the balloon, think about the experience that reminds you of this emotion the most. Notice how this negative experience has impacted you.");
				alert.SetPositiveButton ("OK", (senderAlert, args) => {
				});

				alert.Show ();
				return true;
			default:
				return base.OnOptionsItemSelected (item);
			}
		}
	}
}

/*
 * Runs a ten-question exam stress screen. Ten seek bars each feed a numbered label through one
 * OnProgressChanged handler that the activity registers on every bar. On submit, the labels are
 * parsed, summed and matched against score bands to choose the alert message, and a low total is
 * treated as unanswered questions. The toolbar's Up arrow finishes the activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using Android.Content.PM;
using Android.Widget;


namespace StressAppTest
{
	/// <summary>
	/// Portrait-only activity that acts as the change listener for all of its own seek bars.
	/// </summary>
	[Activity (Label = "As_9", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait)]
	//Exam Stress Scale
	public class As_9 : AppCompatActivity,SeekBar.IOnSeekBarChangeListener
	{
		private Android.Support.V7.Widget.Toolbar mToolbar;
		/// <summary>
		/// Bars and _no labels pair by number, and the score is taken from the labels, not from the
		/// bars' Progress.
		/// </summary>
		private SeekBar _seekBar1;
		private SeekBar _seekBar2;
		private SeekBar _seekBar3;
		private SeekBar _seekBar4;
		private SeekBar _seekBar5;
		private SeekBar _seekBar6;
		private SeekBar _seekBar7;
		private SeekBar _seekBar8;
		private SeekBar _seekBar9;
		private SeekBar _seekBar10;
		private TextView _no1;
		private TextView _no2;
		private TextView _no3;
		private TextView _no4;
		private TextView _no5;
		private TextView _no6;
		private TextView _no7;
		private TextView _no8;
		private TextView _no9;
		private TextView _no10;
		protected override void OnCreate (Bundle bundle)
		{
			// These locals are captured by the Click delegate; every press overwrites all ten
			// before ans is computed.
			int t1;
			int t2;
			int t3;
			int t4;
			int t5;
			int t6;
			int t7;
			int t8;
			int t9;
			int t10;
			int ans;

			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Exam);
			mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mToolbar);
			// Setting the toolbar as support action bar must come before the SupportActionBar
			// calls that follow.
			SetSupportActionBar (mToolbar);
			SupportActionBar.Title = "Exam Stress Scale";
			SupportActionBar.Elevation = 15f;
			SupportActionBar.SetHomeButtonEnabled (true);
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);

			_seekBar1 = FindViewById<SeekBar> (Resource.Id.seekBar1);
			_seekBar2 = FindViewById<SeekBar> (Resource.Id.seekBar2);
			_seekBar3 = FindViewById<SeekBar> (Resource.Id.seekBar3);
			_seekBar4 = FindViewById<SeekBar> (Resource.Id.seekBar4);
			_seekBar5 = FindViewById<SeekBar> (Resource.Id.seekBar5);
			_seekBar6 = FindViewById<SeekBar> (Resource.Id.seekBar6);
			_seekBar7 = FindViewById<SeekBar> (Resource.Id.seekBar7);
			_seekBar8 = FindViewById<SeekBar> (Resource.Id.seekBar8);
			_seekBar9 = FindViewById<SeekBar> (Resource.Id.seekBar9);
			_seekBar10 = FindViewById<SeekBar> (Resource.Id.seekBar10);
			_no1 = FindViewById<TextView> (Resource.Id.no1);
			_no2 = FindViewById<TextView> (Resource.Id.no2);
			_no3 = FindViewById<TextView> (Resource.Id.no3);
			_no4 = FindViewById<TextView> (Resource.Id.no4);
			_no5 = FindViewById<TextView> (Resource.Id.no5);
			_no6 = FindViewById<TextView> (Resource.Id.no6);
			_no7 = FindViewById<TextView> (Resource.Id.no7);
			_no8 = FindViewById<TextView> (Resource.Id.no8);
			_no9 = FindViewById<TextView> (Resource.Id.no9);
			_no10 = FindViewById<TextView> (Resource.Id.no10);

			// The shared listener registration is what copies each bar's position into its label.
			_seekBar1.SetOnSeekBarChangeListener (this);
			_seekBar2.SetOnSeekBarChangeListener (this);
			_seekBar3.SetOnSeekBarChangeListener (this);
			_seekBar4.SetOnSeekBarChangeListener (this);
			_seekBar5.SetOnSeekBarChangeListener (this);
			_seekBar6.SetOnSeekBarChangeListener (this);
			_seekBar7.SetOnSeekBarChangeListener (this);
			_seekBar8.SetOnSeekBarChangeListener (this);
			_seekBar9.SetOnSeekBarChangeListener (this);
			_seekBar10.SetOnSeekBarChangeListener (this);

			var calculate = FindViewById<Button> (Resource.Id.submit);

			// Convert.ToInt16 needs integer text in every label, or the press throws. For example,
			// ten answers of 3 give 30, which falls in the 20 to 35 band.
			calculate.Click += delegate {
				t1 = Convert.ToInt16(_no1.Text);
				t2 = Convert.ToInt16(_no2.Text);
				t3 = Convert.ToInt16(_no3.Text);
				t4 = Convert.ToInt16(_no4.Text);
				t5 = Convert.ToInt16(_no5.Text);
				t6 = Convert.ToInt16(_no6.Text);
				t7 = Convert.ToInt16(_no7.Text);
				t8 = Convert.ToInt16(_no8.Text);
				t9 = Convert.ToInt16(_no9.Text);
				t10 = Convert.ToInt16(_no10.Text);
				ans = t1+t2+t3+t4+t5+t6+t7+t8+t9+t10;
				Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder (this);
				alert.SetTitle ("Result");
				// A total under 10 counts as incomplete. Ten answers of 1 each sum to exactly 10,
				// the lowest complete total.
				if (ans < 10) {
					alert.SetMessage ("Please answer all the questions");
				} else if (ans >= 10 && ans <= 19) {
					{
						alert.SetMessage ("Your scores suggest that You do not suffer from test anxiety and are fairly relaxed before or during an exam.");
					}
				} else if (ans >= 20 && ans <= 35) {
					// Totals 20 through 35 land here; 36 is the first total in the top band.
					alert.SetMessage ("Your scores suggest that You exhibit some of the characteristics of test anxiety, the level of stress and tension is probably healthy.");
				} else if (ans >= 36 && ans <= 50) {
					alert.SetMessage ("Your scores suggest that You are experiencing an unhealthy level of anxiety. It is recommended that you should evaluate the root cause of your anxiety with the help of a Psychologist.");
				
				}
				// Click handlers already run on the UI thread, so Show executes at once.
				RunOnUiThread (() => alert.Show ());
			};
		}
		public void OnStartTrackingTouch (SeekBar seekBar)
		{
		}

		public void OnStopTrackingTouch (SeekBar seekBar)
		{
		}

		/// <summary>
		/// One user drag on any bar refreshes every label from its own bar; the passed bar and
		/// progress are not used. Changes with fromUser false, such as those set in code, leave the
		/// labels as they are.
		/// </summary>
		public void OnProgressChanged (SeekBar _seekBar, int progress, bool fromUser)
		{
			if (fromUser) {
				_no1.Text = String.Format ("{0}", _seekBar1.Progress);
				_no2.Text = String.Format ("{0}", _seekBar2.Progress);
				_no3.Text = String.Format ("{0}", _seekBar3.Progress);
				_no4.Text = String.Format ("{0}", _seekBar4.Progress);
				_no5.Text = String.Format ("{0}", _seekBar5.Progress);
				_no6.Text = String.Format ("{0}", _seekBar6.Progress);
				_no7.Text = String.Format ("{0}", _seekBar7.Progress);
				_no8.Text = String.Format ("{0}", _seekBar8.Progress);
				_no9.Text = String.Format ("{0}", _seekBar9.Progress);
				_no10.Text = String.Format ("{0}", _seekBar10.Progress);
			}
		}
		/// <summary>
		/// Pressing the Up arrow, which arrives as the Home id, finishes the activity and returns
		/// true; other items go to the base handler.
		/// </summary>
		public override bool OnOptionsItemSelected (Android.Views.IMenuItem item)
		{
			var id = item.ItemId;
			if (id == Android.Resource.Id.Home) {
				Finish ();
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}
	}
}

/*
 * Runs a twelve-question self-rating screen in which each of twelve seek bars is paired with a
 * numbered text label, and the activity itself listens to every bar. When the user drags any bar,
 * OnProgressChanged rewrites all twelve labels from their bars' current progress, so the labels
 * hold the answers as text. Pressing submit parses the labels back to integers, sums them and
 * picks one of four result messages by range for an alert dialog. The toolbar's Up arrow closes
 * the activity.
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
	/// Portrait-only activity that is also the change listener for its own seek bars, so one
	/// OnProgressChanged serves every bar.
	/// </summary>
	[Activity (Label = "As_10", Theme = "@style/MyTheme4", ScreenOrientation = ScreenOrientation.Portrait)]
	//Sexual Satisfaction Scale
	public class As_10 : AppCompatActivity,SeekBar.IOnSeekBarChangeListener
	{
		private Android.Support.V7.Widget.Toolbar mToolbar;
		/// <summary>
		/// The bars and the _no labels pair up by number: bar N feeds label N, and the submit
		/// handler reads label N as answer N rather than reading the bars.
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
		private SeekBar _seekBar11;
		private SeekBar _seekBar12;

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
		private TextView _no11;
		private TextView _no12;

		protected override void OnCreate (Bundle bundle)
		{
			// These locals are declared in OnCreate but captured by the Click delegate, so they
			// live on with the closure; each click reassigns all of them before summing, so
			// nothing carries over between presses.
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
			int t11;
			int t12;

			int ans;
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.SSS);
			mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mToolbar);
			// The toolbar has to become the support action bar before the following lines touch
			// SupportActionBar.
			SetSupportActionBar (mToolbar);
			SupportActionBar.Title = "Sexual Satisfaction Scale";
			SupportActionBar.Elevation = 15f;
			SupportActionBar.SetHomeButtonEnabled (true);
			// Shows the Up arrow, whose press arrives in OnOptionsItemSelected as the Home item
			// id.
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
			_seekBar11 = FindViewById<SeekBar> (Resource.Id.seekBar11);
			_seekBar12 = FindViewById<SeekBar> (Resource.Id.seekBar12);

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
			_no11 = FindViewById<TextView> (Resource.Id.no11);
			_no12 = FindViewById<TextView> (Resource.Id.no12);

			// Registering the activity on each bar is what keeps the labels in step with the bars.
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
			_seekBar11.SetOnSeekBarChangeListener (this);
			_seekBar12.SetOnSeekBarChangeListener (this);

			var calculate = FindViewById<Button> (Resource.Id.submit);

			// Each label is parsed with Convert.ToInt16, so every label must hold integer text
			// when the button is pressed or the conversion throws. The total then picks the
			// message: for example, twelve answers of 3 give 36, which lands in the 28 to 43 band.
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
				t11 = Convert.ToInt16(_no11.Text);
				t12 = Convert.ToInt16(_no12.Text);    
				ans = t1+t2+t3+t4+t5+t6+t7+t8+t9+t10+t11+t12;
				Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder (this);
				alert.SetTitle ("Result");
				// A total of 11 or less is read as unanswered questions, since twelve answers of
				// at least 1 each cannot sum below 12.
				if (ans <= 11) {
					alert.SetMessage ("Please answer all the questions");
				} else if (ans >= 12 && ans <= 27) {
					alert.SetMessage ("Your scores suggest that you are currently Dissatisfied with your sexual life. A number of times physical dissatisfaction also arises due to emotional dissatisfaction. Thus, consider seeking help from a Relationship Expert or a Sexologist, in case you feel there could be issues other than emotional intimacy");
				} else if (ans >= 28 && ans <= 43) {
					alert.SetMessage ("Your scores suggest that you are Moderately satisfied with your sexual life. Hence, it is always a good idea to understand and communicate each others physical needs and desires and then act on them. If you feel you are unable to express, consider speaking to a Counselor");
				} else if (ans >= 44 && ans <= 60) {
					alert.SetMessage ("Your scores suggest that you are Extremely Satisfied with your sexual life. Keep it up !High sexual satisfaction is often a determinant of a good and healthy relationship.");
				
				}
				// Click handlers already run on the UI thread, so RunOnUiThread calls Show at once
				// rather than queueing it.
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
		/// Whichever bar moved, all twelve labels are rewritten from their own bars, so the
		/// _seekBar and progress arguments go unused. The fromUser check skips changes made in
		/// code, which leave the labels as they were.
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
				_no11.Text = String.Format ("{0}", _seekBar11.Progress);
				_no12.Text = String.Format ("{0}", _seekBar12.Progress);
			}
		}
		/// <summary>
		/// The Up arrow finishes this activity and returns true to mark the event handled; any
		/// other item goes to the base implementation.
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

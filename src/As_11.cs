/*
 * Runs a ten-question depression screen: ten seek bars, each mirrored into a numbered label by one
 * shared OnProgressChanged handler that the activity registers on every bar. The submit button
 * parses the ten labels, adds them and picks one of four severity messages by range for an alert
 * dialog. The toolbar's Up arrow finishes the activity.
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
	/// Portrait-only activity that serves as the change listener for all ten of its seek bars.
	/// </summary>
	[Activity (Label = "As_11", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
	//Depression Scale

	public class As_11 : AppCompatActivity, SeekBar.IOnSeekBarChangeListener
	{
		private Android.Support.V7.Widget.Toolbar mToolbar;
		/// <summary>
		/// Bar N and label _noN form one answer; the submit handler reads only the labels.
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
			// Captured by the Click delegate below, these locals outlive OnCreate; each click
			// assigns all ten before summing.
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
			SetContentView (Resource.Layout.Depression);
			mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mToolbar);
			// SupportActionBar is only usable after the toolbar is set as the action bar here.
			SetSupportActionBar (mToolbar);
			SupportActionBar.Title = "Depression Score";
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

			// Without this registration, dragging a bar would not update any label, and the old
			// label text would be summed.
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

			// Each label's text goes through Convert.ToInt16, so non-numeric label text throws
			// here. Worked example: ten answers of 2 sum to 20, the lowest total in the mild band.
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
				// No check for unanswered questions is made here: any total of 19 or below,
				// including 0, gives the no-signs message.
				if (ans <= 19) {
					alert.SetMessage ("Your scores suggest that No signs of clinical depression are evident.");
				} else if (ans >= 20 && ans <= 24) {
					alert.SetMessage ("Your scores suggest that you may be suffering from MILD DEPRESSION. However, further evaluation is needed.");
				} else if (ans >= 25 && ans <= 29) {
					alert.SetMessage ("Your scores suggest that you may be suffering from MODERATE DEPRESSION. However, further evaluation is a must.");
				} else if (ans >= 30 && ans <= 50) {
					alert.SetMessage ("Your scores suggest that that you may be suffering from SEVERE DEPRESSION and need clinical attention immediately. It is strongly recommended to visit a mental health professional personally for further evaluation and treatment. ");		
				}
				// Because Click is raised on the UI thread, RunOnUiThread runs Show immediately.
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
		/// Any user drag refreshes all ten labels from their own bars, which is why the incoming
		/// bar and progress values go unused. Changes made in code have fromUser false and leave
		/// the labels untouched.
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
		/// Home is the id of the Up arrow enabled in OnCreate; finishing the activity and returning
		/// true marks the press handled, while other items fall through to the base class.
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

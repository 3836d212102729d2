/*
 * Shows fourteen sliders, each paired with a text label showing its value, and on submit adds the
 * fourteen label values and shows a result dialog chosen by the band the total falls in. The
 * activity is the change listener of every slider, so a user drag on any slider rewrites all
 * fourteen labels from the sliders' current positions. The submit handler reads the labels, not
 * the sliders, so the label text is the state that gets scored. After a restore,
 * OnRestoreInstanceState refreshes the labels the same way, and the toolbar's up arrow closes the
 * screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.OS;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using Android.Views;
using Java.Lang;
using static Android.Views.View;

namespace StressAppTest
{
    [Activity(Label = "As_5", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class As_5 : AppCompatActivity, SeekBar.IOnSeekBarChangeListener
    {
        Android.Support.V7.Widget.Toolbar mToolbar;
        /// <summary>
        /// The fourteen sliders; OnCreate registers this activity as the listener of each one.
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
        private SeekBar _seekBar13;
        private SeekBar _seekBar14;
        /// <summary>
        /// Labels paired with the sliders by number: _no1 shows _seekBar1, and so on up to _no14.
        /// The submit handler parses their Text with Convert.ToInt16, which throws FormatException
        /// on text that is not a whole number.
        /// </summary>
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
        private TextView _no13;
        private TextView _no14;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Scale_UI5);
            mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);

            SupportActionBar.Title = "Personal Stress Scale";
            SupportActionBar.Elevation = 15;

            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _seekBar1 = FindViewById<SeekBar>(Resource.Id.seekBar1);
            _seekBar2 = FindViewById<SeekBar>(Resource.Id.seekBar2);
            _seekBar3 = FindViewById<SeekBar>(Resource.Id.seekBar3);
            _seekBar4 = FindViewById<SeekBar>(Resource.Id.seekBar4);
            _seekBar5 = FindViewById<SeekBar>(Resource.Id.seekBar5);
            _seekBar6 = FindViewById<SeekBar>(Resource.Id.seekBar6);
            _seekBar7 = FindViewById<SeekBar>(Resource.Id.seekBar7);
            _seekBar8 = FindViewById<SeekBar>(Resource.Id.seekBar8);
            _seekBar9 = FindViewById<SeekBar>(Resource.Id.seekBar9);
            _seekBar10 = FindViewById<SeekBar>(Resource.Id.seekBar10);
            _seekBar11 = FindViewById<SeekBar>(Resource.Id.seekBar11);
            _seekBar12 = FindViewById<SeekBar>(Resource.Id.seekBar12);
            _seekBar13 = FindViewById<SeekBar>(Resource.Id.seekBar13);
            _seekBar14 = FindViewById<SeekBar>(Resource.Id.seekBar14);

            // OnProgressChanged writes each slider's value into the label field with the same
            // number, so the order of these lookups fixes which label shows which slider.
            _no1 = FindViewById<TextView>(Resource.Id.textView3);
            _no2 = FindViewById<TextView>(Resource.Id.textView6);
            _no3 = FindViewById<TextView>(Resource.Id.textView9);
            _no4 = FindViewById<TextView>(Resource.Id.textView12);
            _no5 = FindViewById<TextView>(Resource.Id.textView15);
            _no6 = FindViewById<TextView>(Resource.Id.textView19);
            _no7 = FindViewById<TextView>(Resource.Id.textView22);
            _no8 = FindViewById<TextView>(Resource.Id.textView25);
            _no9 = FindViewById<TextView>(Resource.Id.textView28);
            _no10 = FindViewById<TextView>(Resource.Id.textView31);
            _no11 = FindViewById<TextView>(Resource.Id.textView34);
            _no12 = FindViewById<TextView>(Resource.Id.textView37);
            _no13 = FindViewById<TextView>(Resource.Id.textView39);
            _no14 = FindViewById<TextView>(Resource.Id.textView42);

            // With the activity itself as the listener, one OnProgressChanged serves all fourteen
            // sliders.
            _seekBar1.SetOnSeekBarChangeListener(this);
            _seekBar2.SetOnSeekBarChangeListener(this);
            _seekBar3.SetOnSeekBarChangeListener(this);
            _seekBar4.SetOnSeekBarChangeListener(this);
            _seekBar5.SetOnSeekBarChangeListener(this);
            _seekBar6.SetOnSeekBarChangeListener(this);
            _seekBar7.SetOnSeekBarChangeListener(this);
            _seekBar8.SetOnSeekBarChangeListener(this);
            _seekBar9.SetOnSeekBarChangeListener(this);
            _seekBar10.SetOnSeekBarChangeListener(this);
            _seekBar11.SetOnSeekBarChangeListener(this);
            _seekBar12.SetOnSeekBarChangeListener(this);
            _seekBar13.SetOnSeekBarChangeListener(this);
            _seekBar14.SetOnSeekBarChangeListener(this);

            Button as_5 = FindViewById<Button>(Resource.Id.submit);
            as_5.Click += delegate
            {
                // Scores come from the label text, so a slider moved only by code (fromUser false)
                // does not count until a user drag or a restore rewrites the labels. A parse
                // failure here throws before the dialog is built.
                int t1 = System.Convert.ToInt16(_no1.Text);
                int t2 = System.Convert.ToInt16(_no2.Text);
                int t3 = System.Convert.ToInt16(_no3.Text);
                int t4 = System.Convert.ToInt16(_no4.Text);
                int t5 = System.Convert.ToInt16(_no5.Text);
                int t6 = System.Convert.ToInt16(_no6.Text);
                int t7 = System.Convert.ToInt16(_no7.Text);
                int t8 = System.Convert.ToInt16(_no8.Text);
                int t9 = System.Convert.ToInt16(_no9.Text);
                int t10 = System.Convert.ToInt16(_no10.Text);
                int t11 = System.Convert.ToInt16(_no11.Text);
                int t12 = System.Convert.ToInt16(_no12.Text);
                int t13 = System.Convert.ToInt16(_no13.Text);
                int t14 = System.Convert.ToInt16(_no14.Text);
                // For example, seven labels at 3 and seven at 2 give 21 + 14 = 35, which falls in
                // the moderate band.
                int ans = t1 + t2 + t3 + t4 + t5 + t6 + t7 + t8 + t9 + t10 + t11 + t12 + t13 + t14;
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                alert.SetTitle("Result");
                // The bands run 0 to 19, 20 to 39 and 40 to 56, where 56 is 14 × 4. A total
                // outside them sets no message, and the dialog then shows only its title.
                if (ans >= 0 && ans <= 19)
                {
                    alert.SetMessage("Your scores indicate thatyou have LOW STRESS levels. Keep up the good work and keep following your current stress management techniques consistently, to ensure continued healthy results");
                }
                else if (ans >= 20 && ans <=39)
                {
                    alert.SetMessage("Your scores indicate that, your stress levels are of Moderate intensity and you may need some to begin doing or increase your stress management activities such as yoga, exercise, relaxation etc. Consider seeking professional help for tips on managing your stress levels better");
                }
                else if (ans >= 40 && ans <= 56)
                {
                    alert.SetMessage("Your scores indicate that you have HIGH STRESS levels. It is strongly recommended that you seek professional help froma a psychologist inorder to manage your stress better. ");
                }
                // RunOnUiThread runs the action immediately when called from the UI thread, where
                // Click handlers run, so the dialog appears at once.
                RunOnUiThread(() => { alert.Show(); });
            };
           
        }

        /// <summary>
        /// This member is required by SeekBar.IOnSeekBarChangeListener and does nothing when a drag
        /// starts; OnStopTrackingTouch below likewise does nothing when a drag ends.
        /// </summary>
        public void OnStartTrackingTouch(SeekBar seekBar)
        {
        }

        public void OnStopTrackingTouch(SeekBar seekBar)
        {
        }

        /// <summary>
        /// Runs for every progress change on any of the fourteen sliders, and changes made by code
        /// arrive with fromUser false and are ignored. For a user change, it rewrites every label
        /// from each slider's current Progress instead of using the bar and progress passed in, so
        /// a single call with fromUser true brings all labels up to date.
        /// </summary>
        public void OnProgressChanged(SeekBar _seekBar, int progress, bool fromUser)
        {
            if (fromUser)
            {
                _no1.Text = string.Format("{0}", _seekBar1.Progress);
                _no2.Text = string.Format("{0}", _seekBar2.Progress);
                _no3.Text = string.Format("{0}", _seekBar3.Progress);
                _no4.Text = string.Format("{0}", _seekBar4.Progress);
                _no5.Text = string.Format("{0}", _seekBar5.Progress);
                _no6.Text = string.Format("{0}", _seekBar6.Progress);
                _no7.Text = string.Format("{0}", _seekBar7.Progress);
                _no8.Text = string.Format("{0}", _seekBar8.Progress);
                _no9.Text = string.Format("{0}", _seekBar9.Progress);
                _no10.Text = string.Format("{0}", _seekBar10.Progress);
                _no11.Text = string.Format("{0}", _seekBar11.Progress);
                _no12.Text = string.Format("{0}", _seekBar12.Progress);
                _no13.Text = string.Format("{0}", _seekBar13.Progress);
                _no14.Text = string.Format("{0}", _seekBar14.Progress);
            }

        }

        /// <summary>
        /// Android gives the sliders their saved progress back without fromUser, so the labels
        /// are rewritten from them here, as a drag would.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // Only the first slider is passed, but OnProgressChanged reads every slider, so this
            // one call refreshes all fourteen labels; passing true lets the call past the fromUser
            // check.
            OnProgressChanged(_seekBar1, _seekBar1.Progress, true);
        }

        /// <summary>
        /// Home is the up arrow enabled in OnCreate; Finish closes this screen and returning true
        /// marks the tap as handled. Other items go to the base implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    {
                        this.Finish();
                        return true;
                    }

                default:
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}

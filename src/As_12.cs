/*
 * Runs a seven-question questionnaire screen in which each question is a slider. Every slider
 * movement the user makes copies all seven slider positions into seven number labels. Pressing
 * submit reads those labels back as numbers, adds them, and shows a dialog whose message depends
 * on the score band the total falls in. The labels are the only state the button reads, so they
 * must stay in step with the sliders; restoring saved state re-syncs them, and the toolbar's up
 * arrow closes the screen.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;
using Android.Content.PM;
using Android.Support.V4.View;
using Android.Runtime;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Java.IO;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;


namespace StressAppTest
{
    /// <summary>
    /// Portrait-locked activity that is also the change listener for its own sliders, so one set of
    /// callbacks serves every question.
    /// </summary>
    [Activity(Label = "As_12", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/MyTheme1")]
    public class As_12 : AppCompatActivity, SeekBar.IOnSeekBarChangeListener
    {
        private Toolbar mToolbar;

        /// <summary>
        /// One slider per question; each is registered with this activity as its listener in
        /// OnCreate.
        /// </summary>
        private SeekBar _seekBar1;
        private SeekBar _seekBar2;
        private SeekBar _seekBar3;
        private SeekBar _seekBar4;
        private SeekBar _seekBar5;
        private SeekBar _seekBar6;
        private SeekBar _seekBar7;

        /// <summary>
        /// Labels showing each slider's value as text; the submit handler parses these, not the
        /// sliders, to get the score.
        /// </summary>
        private TextView _no1;
        private TextView _no2;
        private TextView _no3;
        private TextView _no4;
        private TextView _no5;
        private TextView _no6;
        private TextView _no7;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The layout must be inflated before any FindViewById call, otherwise every lookup
            // below returns null.
            SetContentView(Resource.Layout.As_12);

            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // Installing the toolbar as the action bar makes SupportActionBar usable below and
            // routes its up arrow to OnOptionsItemSelected.
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Anxiety Asessment Scale";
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



            _no1 = FindViewById<TextView>(Resource.Id.no1);
            _no2 = FindViewById<TextView>(Resource.Id.no2);
            _no3 = FindViewById<TextView>(Resource.Id.no3);
            _no4 = FindViewById<TextView>(Resource.Id.no4);
            _no5 = FindViewById<TextView>(Resource.Id.no5);
            _no6 = FindViewById<TextView>(Resource.Id.no6);
            _no7 = FindViewById<TextView>(Resource.Id.no7);


            // Registering the activity itself means a single OnProgressChanged handles all seven
            // sliders.
            _seekBar1.SetOnSeekBarChangeListener(this);
            _seekBar2.SetOnSeekBarChangeListener(this);
            _seekBar3.SetOnSeekBarChangeListener(this);
            _seekBar4.SetOnSeekBarChangeListener(this);
            _seekBar5.SetOnSeekBarChangeListener(this);
            _seekBar6.SetOnSeekBarChangeListener(this);
            _seekBar7.SetOnSeekBarChangeListener(this);


            Button calculate = FindViewById<Button>(Resource.Id.submit);

            calculate.Click += (object sender, EventArgs e) =>
            {
                int t1, t2, t3, t4, t5, t6, t7, ans;

                // Values come from the label text, which OnProgressChanged fills with plain
                // integers, so parsing yields the same numbers the sliders hold.
                t1 = Convert.ToInt16(_no1.Text);
                t2 = Convert.ToInt16(_no2.Text);
                t3 = Convert.ToInt16(_no3.Text);
                t4 = Convert.ToInt16(_no4.Text);
                t5 = Convert.ToInt16(_no5.Text);
                t6 = Convert.ToInt16(_no6.Text);
                t7 = Convert.ToInt16(_no7.Text);

                // Example: label values 1, 1, 2, 0, 1, 1, 0 sum to 6, which lands in the second
                // band below.
                ans = t1 + t2 + t3 + t4 + t5 + t6 + t7;

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Result");

                // Bands are tested from lowest upward: 5 or less, 6 to 10, 11 to 15, then 16 to
                // 21.
                if (ans <= 5)
                {
                    alert.SetMessage("Your scores suggest that you may be suffering from MILD Anxiety however further evaluation is needed.");

                }
                else if (ans >= 6 && ans <= 10)
                {
                    alert.SetMessage("Your scores suggest that you may be suffering from MODERATE Anxiety. Though ,further evaluation is needed, a visit to a psychologist may be very beneficial for you");
                }
                else if (ans >= 11 && ans <= 15)
                {
                    alert.SetMessage("Your scores suggest that you may be suffering from SEVERE Anxiety. It is recommended that you visit a mental health professional at the earliest and seek help. ");
                }
                else if (ans>=16 && ans<=21)
                {
                    alert.SetMessage("Your scores suggest that you exhibit certain signs of Anxiety Disorder.");
                }
                // Click events already arrive on the UI thread, where RunOnUiThread runs the
                // action at once.
                RunOnUiThread(() =>
                {
                    alert.Show();
                });
            };
        }


        /// <summary>
        /// Required by the listener interface; starting and stopping a touch needs no action here.
        /// </summary>
        public void OnStartTrackingTouch(SeekBar seekBar)
        {

        }

        public void OnStopTrackingTouch(SeekBar seekBar)
        {

        }

        /// <summary>
        /// Any user drag on any slider refreshes all seven labels from current progress, so the
        /// slider and progress arguments go unused. Changes made from code, with fromUser false,
        /// leave the labels untouched.
        /// </summary>
        public void OnProgressChanged(SeekBar _seekBar, int progress, bool fromUser)
        {
            if (fromUser)
            {
                _no1.Text = String.Format("{0}", _seekBar1.Progress);
                _no2.Text = String.Format("{0}", _seekBar2.Progress);
                _no3.Text = String.Format("{0}", _seekBar3.Progress);
                _no4.Text = String.Format("{0}", _seekBar4.Progress);
                _no5.Text = String.Format("{0}", _seekBar5.Progress);
                _no6.Text = String.Format("{0}", _seekBar6.Progress);
                _no7.Text = String.Format("{0}", _seekBar7.Progress);

            }
        }

        /// <summary>
        /// Android gives the sliders their saved progress back without fromUser, so the labels
        /// are rewritten from them here, as a drag would.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // Passing true gets past the fromUser check, and because the slider argument is
            // ignored, this one call refreshes all seven labels.
            OnProgressChanged(_seekBar1, _seekBar1.Progress, true);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;

            // The up arrow enabled in OnCreate arrives under the platform Home id; finishing
            // closes this screen, and returning true marks the item handled.
            if (id == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}

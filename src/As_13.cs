/*
 * Runs a seven-question relationship questionnaire with one slider per question. Each user drag on
 * a slider copies every slider's position into its matching number label. The submit button parses
 * those labels, sums them, and picks a result message from three score bands before showing it in
 * a dialog. Restoring saved state re-syncs the labels with the restored sliders, and the toolbar's
 * up arrow closes the screen.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace StressAppTest
{
    /// <summary>
    /// Portrait-locked activity that acts as the change listener for all its sliders.
    /// </summary>
    [Activity(Label = "As_13", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/MyTheme1")]
    public class As_13 : AppCompatActivity, SeekBar.IOnSeekBarChangeListener
    {
        private Toolbar mToolbar;

        /// <summary>
        /// One slider per question, each wired to this activity as listener in OnCreate.
        /// </summary>
        private SeekBar _seekBar1;
        private SeekBar _seekBar2;
        private SeekBar _seekBar3;
        private SeekBar _seekBar4;
        private SeekBar _seekBar5;
        private SeekBar _seekBar6;
        private SeekBar _seekBar7;

        /// <summary>
        /// Text copies of slider values; the score is computed from these labels, not from the
        /// sliders directly.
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

            // Layout inflation must come first, or the FindViewById lookups that follow return
            // null.
            SetContentView(Resource.Layout.As_13);
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // Making the toolbar the action bar gives SupportActionBar a value and sends up-arrow
            // taps to OnOptionsItemSelected.
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Couple Compatibility Scale";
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


            // With the activity as the shared listener, one OnProgressChanged serves every slider.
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

                // Label text holds integers written by OnProgressChanged, so these parse back to
                // the slider values.
                t1 = Convert.ToInt16(_no1.Text);
                t2 = Convert.ToInt16(_no2.Text);
                t3 = Convert.ToInt16(_no3.Text);
                t4 = Convert.ToInt16(_no4.Text);
                t5 = Convert.ToInt16(_no5.Text);
                t6 = Convert.ToInt16(_no6.Text);
                t7 = Convert.ToInt16(_no7.Text);

                // Example: values 2, 3, 3, 4, 3, 4, 3 give 22, the top of the middle band.
                ans = t1 + t2 + t3 + t4 + t5 + t6 + t7;

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Result");

                // Bands run 11 or less, 12 to 22, then 23 to 35, checked in that order.
                if (ans <= 11)
                {
                    alert.SetMessage("Your scores indicate that your relationship may not be at the best stages at this point and thus, major assistance from a professional relationship therapist is needed as soon as possible.");

                }
                else if (ans >= 12 && ans <= 22)
                {
                    alert.SetMessage("Your scores indicate that you are moderately satisfied in your relationship. That is you have equal number of strengths and weaknesses. Your relationship is at a good stage and may benefit with little consistent efforts");
                }
                else if (ans >= 23 && ans <=35)
                {
                    alert.SetMessage("Your scores indicate that Your relationship is doing very well and you seem to be very satisfied with your partner. Keep up the good work!");
                }
                // Click handlers already run on the UI thread, where this executes the show
                // immediately.
                RunOnUiThread(() =>
                {
                    alert.Show();
                });
            };
        }


        /// <summary>
        /// Interface requirement; touch start and stop need no handling.
        /// </summary>
        public void OnStartTrackingTouch(SeekBar seekBar)
        {

        }

        public void OnStopTrackingTouch(SeekBar seekBar)
        {

        }

        /// <summary>
        /// A user drag on any slider rewrites all seven labels from current progress, ignoring
        /// which slider moved; code-driven changes with fromUser false are skipped.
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
            // Passing true clears the fromUser check, and since the slider argument is unused, one
            // call re-syncs every label.
            OnProgressChanged(_seekBar1, _seekBar1.Progress, true);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;

            // The up arrow arrives as the platform Home id; finishing closes this screen, and true
            // reports the item handled.
            if (id == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}

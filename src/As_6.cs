/*
 * Runs a ten-item questionnaire screen. While the user drags any seek bar, the bar positions are
 * copied into matching labels. When the button is pressed, those labels are read back as numbers
 * and added up, and a dialog shows a message chosen by the band the total falls in. OnCreate wires
 * the views and the click handler, OnProgressChanged keeps the labels in step with the bars, and
 * OnOptionsItemSelected closes the screen from the toolbar's up arrow.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Widget;
using SQLite;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Graphics;


namespace StressAppTest
{
    /// <summary>
    /// The screen is locked to portrait, so turning the device does not rotate it.
    /// </summary>
    [Activity(Label = "As_6", Theme = "@style/MyTheme", ScreenOrientation=ScreenOrientation.Portrait)]
    public class As_6 : AppCompatActivity, SeekBar.IOnSeekBarChangeListener
    {

        /// <summary>
        /// The layout's toolbar is installed as the support action bar, which lets OnCreate set its
        /// title and up arrow.
        /// </summary>
        private Android.Support.V7.Widget.Toolbar mToolbar;

        /// <summary>
        /// Bar n pairs with label _no n, and both lists keep the same order.
        /// </summary>
        SeekBar _seekBar1, _seekBar2, _seekBar3, _seekBar4, _seekBar5, _seekBar6, _seekBar7, _seekBar8, _seekBar9, _seekBar10;

        /// <summary>
        /// These labels hold the scores the click handler adds up; the handler reads their text,
        /// never the bars directly.
        /// </summary>
        TextView _no1, _no2, _no3, _no4, _no5, _no6, _no7, _no8, _no9, _no10;

        private ColorDrawable colorDrawable = new ColorDrawable(Android.Graphics.Color.Transparent);

        protected override void OnCreate(Bundle bundle)
        {
            
            base.OnCreate(bundle);

            // The layout must be set before any FindViewById call, or those lookups find no views.
            SetContentView(Resource.Layout.layout_as6);

            mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mToolbar);
            // This call must come before SupportActionBar is used, because the following lines
            // read it as the toolbar just installed.
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Self-Esteem Scale";
            SupportActionBar.Elevation = 15;
            SupportActionBar.SetHomeButtonEnabled(true);
            // The up arrow shown here reports taps as Android.Resource.Id.Home, which
            // OnOptionsItemSelected handles.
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

            _no1 = FindViewById<TextView>(Resource.Id.no1);
            _no2 = FindViewById<TextView>(Resource.Id.no2);
            _no3 = FindViewById<TextView>(Resource.Id.no3);
            _no4 = FindViewById<TextView>(Resource.Id.no4);
            _no5 = FindViewById<TextView>(Resource.Id.no5);
            _no6 = FindViewById<TextView>(Resource.Id.no6);
            _no7 = FindViewById<TextView>(Resource.Id.no7);
            _no8 = FindViewById<TextView>(Resource.Id.no8);
            _no9 = FindViewById<TextView>(Resource.Id.no9);
            _no10 = FindViewById<TextView>(Resource.Id.no10);

            // The activity is the single listener for all ten bars, so one OnProgressChanged
            // serves every bar.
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


            Button button = FindViewById<Button>(Resource.Id.b1);
            button.Click += (sender, e) =>
            {

                int t1, t2, t3, t4, t5, t6, t7, t8, t9, t10;
                int ans;

                // Each label's text is parsed back to a number. A label only shows a bar's
                // Progress after a user drag; until then it keeps whatever text the layout gave
                // it.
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

                // For example, with all ten bars at 2 the total is 20, which selects the middle
                // message.
                ans = t1 + t2 + t3 + t4 + t5 + t6 + t7 + t8 + t9 + t10;

                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);

                alert.SetTitle("Result");

                // The bands are 14 or less, 15 to 25, and 26 to 30, tested in that order.
                if (ans <= 14)
                {

                    alert.SetMessage("Your scores suggest that you have low self-esteem, and hence it is recommended that you should visit a counselor in order to" + " " + "understand yourself in a better light.");
                }

                else if(ans >= 15 && ans <= 25)
                {

                    alert.SetMessage("Your scores indicate that are within normal range; that is neither do you have a high self-esteem nor low. Your self-esteem is" + " " + "more situational and varies across different situations. ");
                }

                else if(ans >= 26 && ans <= 30)
                {

                    alert.SetMessage("Your scores indicate that you have a high self- esteem. Congratulations and keep up the good work! Its always good to love oneself.");
                }





                // Click handlers already run on the UI thread, so RunOnUiThread runs this
                // immediately and the dialog appears at once.
                RunOnUiThread(() => {

                    alert.Show();
                
                });


            }; 

        }

        public void OnStartTrackingTouch(SeekBar seekBar)
        {
            
        }

        public void OnStopTrackingTouch(SeekBar seekBar)
        {
            
        }

        /// <summary>
        /// On any user move of any bar, all ten labels are rewritten from all ten bars, so which
        /// bar fired does not matter. Changes made in code arrive with fromUser false and leave the
        /// labels untouched.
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
                _no8.Text = String.Format("{0}", _seekBar8.Progress);
                _no9.Text = String.Format("{0}", _seekBar9.Progress);
                _no10.Text = String.Format("{0}", _seekBar10.Progress);
            
            }
        }







        /// <summary>
        /// Tapping the toolbar's up arrow finishes this activity; every other menu item goes to the
        /// base class.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            var id = item.ItemId;
            if (id == Android.Resource.Id.Home)
            {
                this.Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
} 

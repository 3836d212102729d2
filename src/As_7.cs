/*
 * Runs a nine-item questionnaire screen with the same flow as the ten-item one. Dragging any seek
 * bar copies all bar positions into their labels. Pressing the button parses the nine labels, adds
 * them, and shows a dialog with one of two messages chosen by a single threshold on the total. The
 * toolbar's up arrow finishes the activity.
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
    /// This screen uses the MyTheme1 style and is locked to portrait.
    /// </summary>
    [Activity(Label = "As_7", Theme = "@style/MyTheme1", ScreenOrientation =ScreenOrientation.Portrait)]
    public class As_7 : AppCompatActivity, SeekBar.IOnSeekBarChangeListener
    {

        /// <summary>
        /// The layout's toolbar becomes the support action bar so its title and up arrow can be
        /// set.
        /// </summary>
        private Android.Support.V7.Widget.Toolbar mToolbar;

        /// <summary>
        /// There are nine bars; bar n is mirrored into label _no n.
        /// </summary>
        SeekBar _seekBar1, _seekBar2, _seekBar3, _seekBar4, _seekBar5, _seekBar6, _seekBar7, _seekBar8, _seekBar9;

        /// <summary>
        /// The click handler sums these labels, so their text, not the bars, is what gets scored.
        /// </summary>
        TextView _no1, _no2, _no3, _no4, _no5, _no6, _no7, _no8, _no9;

        private ColorDrawable colorDrawable = new ColorDrawable(Android.Graphics.Color.Transparent);

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            // The content view must be set first, because every FindViewById below searches this
            // layout.
            SetContentView(Resource.Layout.layout_as7);

            mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mToolbar);
            // SupportActionBar refers to this toolbar only after this call, so the title and arrow
            // settings must follow it.
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Fatigue Severity Scale";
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

            _no1 = FindViewById<TextView>(Resource.Id.no1);
            _no2 = FindViewById<TextView>(Resource.Id.no2);
            _no3 = FindViewById<TextView>(Resource.Id.no3);
            _no4 = FindViewById<TextView>(Resource.Id.no4);
            _no5 = FindViewById<TextView>(Resource.Id.no5);
            _no6 = FindViewById<TextView>(Resource.Id.no6);
            _no7 = FindViewById<TextView>(Resource.Id.no7);
            _no8 = FindViewById<TextView>(Resource.Id.no8);
            _no9 = FindViewById<TextView>(Resource.Id.no9);
         

            // All nine bars report to this activity, so changes on every bar go through the one
            // OnProgressChanged.
            _seekBar1.SetOnSeekBarChangeListener(this);
            _seekBar2.SetOnSeekBarChangeListener(this);
            _seekBar3.SetOnSeekBarChangeListener(this);
            _seekBar4.SetOnSeekBarChangeListener(this);
            _seekBar5.SetOnSeekBarChangeListener(this);
            _seekBar6.SetOnSeekBarChangeListener(this);
            _seekBar7.SetOnSeekBarChangeListener(this);
            _seekBar8.SetOnSeekBarChangeListener(this);
            _seekBar9.SetOnSeekBarChangeListener(this);
            


            Button button = FindViewById<Button>(Resource.Id.b1);
            button.Click += (sender, e) =>
            {

                int t1, t2, t3, t4, t5, t6, t7, t8, t9;
                int ans;

                // Each label is parsed with Convert.ToInt16 and widened to int. Before any drag,
                // the text is still the layout's initial value.
                t1 = Convert.ToInt16(_no1.Text);
                t2 = Convert.ToInt16(_no2.Text);
                t3 = Convert.ToInt16(_no3.Text);
                t4 = Convert.ToInt16(_no4.Text);
                t5 = Convert.ToInt16(_no5.Text);
                t6 = Convert.ToInt16(_no6.Text);
                t7 = Convert.ToInt16(_no7.Text);
                t8 = Convert.ToInt16(_no8.Text);
                t9 = Convert.ToInt16(_no9.Text);
                

                // The total is the plain sum of the nine scores; no item is weighted or reversed.
                ans = t1 + t2 + t3 + t4 + t5 + t6 + t7 + t8 + t9 ;
                
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);

                alert.SetTitle("Result");

                // The threshold is 36. For example, nine bars at 4 give 36 and the second message,
                // while eight at 4 and one at 3 give 35 and the first.
                if (ans < 36)
                {

                    alert.SetMessage("Your scores suggest that you may not be suffering from fatigue, however if you still feel low and tired constantly, considering seeking help from a psychologist. ");
                }

                else if (ans >= 36)
                {

                    alert.SetMessage("Your scores suggest that you exhibit certain symptoms of being fatigues and hence, may need further evaluation by a physician.");
                }

               


                // The click already runs on the UI thread, so the dialog is shown straight away.
                RunOnUiThread(() =>
                {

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
        /// Any user drag refreshes all nine labels from their bars. Updates with fromUser false,
        /// such as progress set in code, are ignored.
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
                

            }
        }

        /// <summary>
        /// The up arrow maps to Android.Resource.Id.Home and closes this screen; other items fall
        /// through to the base class.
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

/*
 * Shows a nine-question radio-button questionnaire and, when the submit button is clicked, turns
 * each question's checked button into a score, adds the scores and shows a result dialog whose
 * message depends on the band the total falls in. The click handler set up in OnCreate does all
 * the work. It reads every group's checked button and compares it by reference with five buttons
 * looked up once at creation. It then writes the scores into fields that persist between clicks.
 * OnOptionsItemSelected closes the screen when the toolbar's up arrow is tapped.
 */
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

namespace StressAppTest
{
    [Activity(Label = "As_3", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class As_3 : AppCompatActivity
    {
        /// <summary>
        /// Toolbar from the layout, installed as the action bar so the title and up arrow set below
        /// appear on it.
        /// </summary>
        Android.Support.V7.Widget.Toolbar mToolbar;
        /// <summary>
        /// Per-question scores, kept as fields so they survive from one submit click to the next.
        /// Each is set only when its group's checked button matches one of rd1 to rd5; otherwise it
        /// keeps its earlier value, which is 0 before the first click.
        /// </summary>
        int v1, v2, v3, v4, v5, v6, v7, v8, v9;
        /// <summary>
        /// Total of v1 to v9, recomputed on every click before the result band is chosen.
        /// </summary>
        int ans = 0;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Scale_UI3);
            mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            // SetSupportActionBar has to run before the SupportActionBar lines below, because they
            // configure the toolbar it installs.
            SetSupportActionBar(mToolbar);

            SupportActionBar.Title = "Alcohol Dependency Scale";
            SupportActionBar.Elevation = 15;

            // These two calls show the up arrow in the toolbar, and a tap on it reaches
            // OnOptionsItemSelected as Android.Resource.Id.Home.
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The five answer buttons are looked up once. FindViewById searches the whole layout
            // and returns the first view with the given ID, so a checked button whose ID is R1
            // resolves to the same object as rd1, which makes the == checks below work. rd4 and
            // rd5 come from R11 and R12 and score 3 and 4.
            RadioButton rd1 = FindViewById<RadioButton>(Resource.Id.R1);
            RadioButton rd2 = FindViewById<RadioButton>(Resource.Id.R2);
            RadioButton rd3 = FindViewById<RadioButton>(Resource.Id.R3);
            RadioButton rd4 = FindViewById<RadioButton>(Resource.Id.R11);
            RadioButton rd5 = FindViewById<RadioButton>(Resource.Id.R12);
            Button as_3 = FindViewById<Button>(Resource.Id.submit);
            as_3.Click += delegate
            {
                // When nothing is chosen, CheckedRadioButtonId is -1 and the lookup yields null,
                // which matches none of rd1 to rd5 in the chains below.
                RadioGroup group1 = FindViewById<RadioGroup>(Resource.Id.group1);
                RadioButton radio1 = FindViewById<RadioButton>(group1.CheckedRadioButtonId);
                RadioGroup group2 = FindViewById<RadioGroup>(Resource.Id.group2);
                RadioButton radio2 = FindViewById<RadioButton>(group2.CheckedRadioButtonId);
                RadioGroup group3 = FindViewById<RadioGroup>(Resource.Id.group3);
                RadioButton radio3 = FindViewById<RadioButton>(group3.CheckedRadioButtonId);
                RadioGroup group4 = FindViewById<RadioGroup>(Resource.Id.group4);
                RadioButton radio4 = FindViewById<RadioButton>(group4.CheckedRadioButtonId);
                RadioGroup group5 = FindViewById<RadioGroup>(Resource.Id.group5);
                RadioButton radio5 = FindViewById<RadioButton>(group5.CheckedRadioButtonId);
                RadioGroup group6 = FindViewById<RadioGroup>(Resource.Id.group6);
                RadioButton radio6 = FindViewById<RadioButton>(group6.CheckedRadioButtonId);
                RadioGroup group7 = FindViewById<RadioGroup>(Resource.Id.group7);
                RadioButton radio7 = FindViewById<RadioButton>(group7.CheckedRadioButtonId);
                RadioGroup group8 = FindViewById<RadioGroup>(Resource.Id.group8);
                RadioButton radio8 = FindViewById<RadioButton>(group8.CheckedRadioButtonId);
                RadioGroup group9 = FindViewById<RadioGroup>(Resource.Id.group9);
                RadioButton radio9 = FindViewById<RadioButton>(group9.CheckedRadioButtonId);
                // Questions 1 to 7 map R1, R2, R3, R11 and R12 to 0, 1, 2, 3 and 4; for example, a
                // checked R3 in group 1 sets v1 to 2.
                if(radio1 == rd1)
                {
                    v1 = 0;
                }
                else if (radio1 == rd2)
                {
                    v1 = 1;
                }
                else if (radio1 == rd3)
                {
                    v1 = 2;
                }
                else if (radio1 == rd4)
                {
                    v1 = 3;
                }
                else if (radio1 == rd5)
                {
                    v1 = 4;
                }
                if (radio2 == rd1)
                {
                    v2 = 0;
                }
                else if (radio2 == rd2)
                {
                    v2 = 1;
                }
                else if (radio2 == rd3)
                {
                    v2 = 2;
                }
                else if (radio2 == rd4)
                {
                    v2 = 3;
                }
                else if (radio2 == rd5)
                {
                    v2 = 4;
                }
                if (radio3 == rd1)
                {
                    v3 = 0;
                }
                else if (radio3 == rd2)
                {
                    v3 = 1;
                }
                else if (radio3 == rd3)
                {
                    v3 = 2;
                }
                else if (radio3 == rd4)
                {
                    v3 = 3;
                }
                else if (radio3 == rd5)
                {
                    v3 = 4;
                }
                if (radio4 == rd1)
                {
                    v4 = 0;
                }
                else if (radio4 == rd2)
                {
                    v4 = 1;
                }
                else if (radio4 == rd3)
                {
                    v4 = 2;
                }
                else if (radio4 == rd4)
                {
                    v4 = 3;
                }
                else if (radio4 == rd5)
                {
                    v4 = 4;
                }
                if (radio5 == rd1)
                {
                    v5 = 0;
                }
                else if (radio5 == rd2)
                {
                    v5 = 1;
                }
                else if (radio5 == rd3)
                {
                    v5 = 2;
                }
                else if (radio5 == rd4)
                {
                    v5 = 3;
                }
                else if (radio5 == rd5)
                {
                    v5 = 4;
                }
                if (radio6 == rd1)
                {
                    v6 = 0;
                }
                else if (radio6 == rd2)
                {
                    v6 = 1;
                }
                else if (radio6 == rd3)
                {
                    v6 = 2;
                }
                else if (radio6 == rd4)
                {
                    v6 = 3;
                }
                else if (radio6 == rd5)
                {
                    v6 = 4;
                }
                if (radio7 == rd1)
                {
                    v7 = 0;
                }
                else if (radio7 == rd2)
                {
                    v7 = 1;
                }
                else if (radio7 == rd3)
                {
                    v7 = 2;
                }
                else if (radio7 == rd4)
                {
                    v7 = 3;
                }
                else if (radio7 == rd5)
                {
                    v7 = 4;
                }
                // Questions 8 and 9 test only rd1 to rd3, so they score 0 to 2, and a checked R11
                // or R12 in these groups leaves the score unchanged.
                if (radio8 == rd1)
                {
                    v8 = 0;
                }
                else if (radio8 == rd2)
                {
                    v8 = 1;
                }
                else if (radio8 == rd3)
                {
                    v8 = 2;
                }
                if (radio9 == rd1)
                {
                    v9 = 0;
                }
                else if (radio9 == rd2)
                {
                    v9 = 1;
                }
                else if (radio9 == rd3)
                {
                    v9 = 2;
                }
                // The highest possible total is 7*4 + 2*2 = 32. For example, answers scoring
                // 2,1,0,3,2,1,0,2,1 add to 12, which lands in the 8 to 15 band.
                ans = v1 + v2 + v3 + v4 + v5 + v6 + v7 + v8 + v9;
                // A fresh builder per click keeps each dialog limited to this click's message.
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                alert.SetTitle("Result");
                // No score is negative and the bands run on from 0 with the last one open-ended,
                // so exactly one message is set for any total.
                if(ans >= 0 && ans <= 7)
                {
                    alert.SetMessage("Your scores indicate that Your alcohol intake is healthy.");
                }
                else if(ans >= 8 && ans <= 15)
                {
                    alert.SetMessage("Your scores indicate that your alcohol intake level is slightly higher than normal and You may need to reduce your alcohol intake.");
                }
                else if(ans >= 16 && ans <= 19)
                {
                    alert.SetMessage("Your scores indicate that your alcohol intake is high and you may need brief counseling and continued monitoring.");
                }
                else if(ans >= 20)
                {
                    alert.SetMessage("Your scores indicate that your alcohol intake is very high and may have started impacting various spheres of your life such as work, family, relationships etc., however you may require a further diagnostic evaluation.");
                }
                // RunOnUiThread runs the action at once when it is called from the UI thread,
                // where Click handlers run, so Show builds and displays the dialog straight away.
                RunOnUiThread(() => { alert.Show(); });
            };
        }

        /// <summary>
        /// The Home ID is the up arrow enabled in OnCreate; Finish closes this screen and returning
        /// true marks the tap as handled. Any other item falls through to the base implementation.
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

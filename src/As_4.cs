/*
 * Shows a seven-question radio-button questionnaire, scores it when the submit button is clicked
 * and shows a dialog with the message for the band the total falls in. The click handler set up in
 * OnCreate reads each group's checked button and matches it by reference against five buttons
 * found once at creation. It stores the scores in fields that persist between clicks, sums them
 * and builds the dialog. OnOptionsItemSelected closes the screen when the toolbar's up arrow is
 * tapped.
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

namespace StressAppTest
{
    [Activity(Label = "As_4", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class As_4 : AppCompatActivity
    {
        /// <summary>
        /// Toolbar from the layout, installed as the action bar so the title and up arrow appear on
        /// it.
        /// </summary>
        Android.Support.V7.Widget.Toolbar mToolbar;
        /// <summary>
        /// Scores for questions 1 to 7, held as fields rather than locals, so a group with no
        /// checked button keeps the value it had after the last click, which is 0 the first time.
        /// </summary>
        int v1, v2, v3, v4, v5, v6, v7;
        /// <summary>
        /// Sum of v1 to v7, overwritten on each click.
        /// </summary>
        int ans = 0;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Scale_UI4);
            mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            // The toolbar is installed as the action bar first so that the title, elevation and
            // up-arrow settings that follow apply to it.
            SetSupportActionBar(mToolbar);

            SupportActionBar.Title = "Insomnia Severity Index";
            SupportActionBar.Elevation = 15;

            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The buttons are found once. FindViewById searches the whole layout and returns the
            // first view with a matching ID, so the view found for a group's checked ID is the
            // same object as rd1 when that ID is R1, which is what the == checks rely on.
            RadioButton rd1 = FindViewById<RadioButton>(Resource.Id.R1);
            RadioButton rd2 = FindViewById<RadioButton>(Resource.Id.R2);
            RadioButton rd3 = FindViewById<RadioButton>(Resource.Id.R3);
            RadioButton rd4 = FindViewById<RadioButton>(Resource.Id.R11);
            RadioButton rd5 = FindViewById<RadioButton>(Resource.Id.R12);
            Button as_4 = FindViewById<Button>(Resource.Id.submit);
            as_4.Click += delegate
            {
                // With nothing selected, CheckedRadioButtonId is -1 and the lookup yields null,
                // which equals none of rd1 to rd5, so the score is left as it was.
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
               
                // Every question scores 0 to 4 using all five buttons (R1, R2, R3, R11, R12).
                if (radio1 == rd1)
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
                // For example, a checked R2 in group 2 sets v2 to 1, while a checked R12 sets it
                // to 4.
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
                // Maximum total is 7*4 = 28, e.g. every highest choice gives 28, which falls in
                // the 22+ band.
                ans = v1 + v2 + v3 + v4 + v5 + v6 + v7;
                // A new builder per click keeps text from earlier clicks out of this dialog.
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);
                alert.SetTitle("Result");
                // The bands cover 0 to 7, 8 to 14, 15 to 21 and 22 upward, and the total is never
                // negative, so every reachable total gets one message. For example, answers
                // 2,2,1,3,2,2,2 sum to 14 and give the sub-threshold text; one more point, 15,
                // moves to the moderate one.
                if(ans >= 0 && ans <= 7)
                {
                    alert.SetMessage("Your scores indicate that you do not have clinically significant insomnia.");
                }
                else if(ans >= 8 && ans <= 14)
                {
                    alert.SetMessage("Your scores indicate that you have Sub threshold insomnia, that is there may be times you have a difficulty with your sleep, however it is within the manageable limits. Some of the probable reasons could be stress, tiredness, worry, excitement etc. ");
                }
                else if(ans >= 15 && ans <= 21)
                {
                    alert.SetMessage("Your scores indicate that you have Clinical insomnia (moderate severity). Consider seeking professional help from a Psychologist");
                }
                else if(ans >= 22)
                {
                    alert.SetMessage("Your scores indicate that you have Severe Clinical insomnia, which needs medical attention immediately. Consider seeking help from a psychologist who can guide you further in terms of the next steps.");
                }
                // RunOnUiThread runs the action immediately when called from the UI thread, where
                // Click handlers run, so the dialog appears at once.
                RunOnUiThread(() => { alert.Show(); });
            };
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

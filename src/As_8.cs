/*
 * Runs an eight-item questionnaire screen built from radio groups. When the button is pressed,
 * each group's checked button is compared with the five buttons rd1 to rd5 and scored 0 to 4. The
 * eight scores are added up and shown as one of three messages in a dialog. The scores and the
 * total are instance fields, so they carry over from one button press to the next. The toolbar's
 * up arrow closes the activity.
 */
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
    /// The screen uses MyTheme and is locked to portrait.
    /// </summary>
    [Activity(Label = "As_8", Theme = "@style/MyTheme", ScreenOrientation =ScreenOrientation.Portrait)]
	public class As_8 : AppCompatActivity
	{

        /// <summary>
        /// The layout's toolbar is installed as the support action bar for the title and up arrow.
        /// </summary>
        private Android.Support.V7.Widget.Toolbar mToolbar;

		/// <summary>
		/// These are the per-group scores, one for each of the eight radio groups. As fields they
		/// start at 0 and keep their last value between clicks; a group whose checked button
		/// matches none of rd1 to rd5 leaves its score unchanged.
		/// </summary>
		int v1, v2, v3, v4, v5, v6, v7, v8;
		/// <summary>
		/// This total is recomputed on each click from v1 to v8.
		/// </summary>
		int ans;
		protected override void OnCreate(Bundle bundle)
		{

			base.OnCreate(bundle);

			// The layout must be set before the lookups below, which search it.
			SetContentView(Resource.Layout.layout_as8);

            mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.mToolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Anger Assessment Scale";
            SupportActionBar.Elevation = 15;
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // These five buttons are looked up once. Their order rd1 to rd5 defines the scores 0
            // to 4 that every group's answer is compared against.
            RadioButton rd1 = FindViewById<RadioButton>(Resource.Id.rd1);
            RadioButton rd2 = FindViewById<RadioButton>(Resource.Id.rd2);
            RadioButton rd3 = FindViewById<RadioButton>(Resource.Id.rd3);
            RadioButton rd4 = FindViewById<RadioButton>(Resource.Id.rd4);
            RadioButton rd5 = FindViewById<RadioButton>(Resource.Id.rd5);


            Button button = FindViewById<Button>(Resource.Id.b1);
            button.Click += (sender, e) =>
            {


                // The groups and their checked buttons are looked up on every click, so the
                // current selections are always the ones scored.
                RadioGroup rg1 = FindViewById<RadioGroup>(Resource.Id.radiogroup1);
                RadioButton rb1 = FindViewById<RadioButton>(rg1.CheckedRadioButtonId);

                RadioGroup rg2 = FindViewById<RadioGroup>(Resource.Id.radiogroup2);
                RadioButton rb2 = FindViewById<RadioButton>(rg2.CheckedRadioButtonId);

                RadioGroup rg3 = FindViewById<RadioGroup>(Resource.Id.radiogroup3);
                RadioButton rb3 = FindViewById<RadioButton>(rg3.CheckedRadioButtonId);

                RadioGroup rg4 = FindViewById<RadioGroup>(Resource.Id.radiogroup4);
                RadioButton rb4 = FindViewById<RadioButton>(rg4.CheckedRadioButtonId);

                RadioGroup rg5 = FindViewById<RadioGroup>(Resource.Id.radiogroup5);
                RadioButton rb5 = FindViewById<RadioButton>(rg5.CheckedRadioButtonId);

                RadioGroup rg6 = FindViewById<RadioGroup>(Resource.Id.radiogroup6);
                RadioButton rb6 = FindViewById<RadioButton>(rg6.CheckedRadioButtonId);

                RadioGroup rg7 = FindViewById<RadioGroup>(Resource.Id.radiogroup7);
                RadioButton rb7 = FindViewById<RadioButton>(rg7.CheckedRadioButtonId);

                RadioGroup rg8 = FindViewById<RadioGroup>(Resource.Id.radiogroup8);
                RadioButton rb8 = FindViewById<RadioButton>(rg8.CheckedRadioButtonId);

                // The first match in the chain sets the score. For example, if the checked button
                // is rd3, v1 becomes 2. If nothing matches, v1 keeps its previous value.
                if (rb1 == rd1)
                {

                    v1 = 0;
                }


                else if (rb1 == rd2)
                {

                    v1 = 1;

                }

                else if (rb1 == rd3)
                {

                    v1 = 2;

                }

                else if (rb1 == rd4)
                {

                    v1 = 3;
                }

                else if (rb1 == rd5)
                {

                    v1 = 4;
                }

                // Groups 2 to 8 repeat the same mapping, each writing its own field.
                if (rb2 == rd1)
                {

                    v2 = 0;
                }


                else if (rb2 == rd2)
                {

                    v2 = 1;

                }

                else if (rb2 == rd3)
                {

                    v2 = 2;

                }

                else if (rb2 == rd4)
                {

                    v2 = 3;
                }

                else if (rb2 == rd5)
                {

                    v2 = 4;
                }

                if (rb3 == rd1)
                {

                    v3 = 0;
                }


                else if (rb3 == rd2)
                {

                    v3 = 1;

                }

                else if (rb3 == rd3)
                {

                    v3 = 2;

                }

                else if (rb3 == rd4)
                {

                    v3 = 3;
                }

                else if (rb3 == rd5)
                {

                    v3 = 4;
                }

                if (rb4 == rd1)
                {

                    v4 = 0;
                }


                else if (rb4 == rd2)
                {

                    v4 = 1;

                }

                else if (rb4 == rd3)
                {

                    v4 = 2;

                }

                else if (rb4 == rd4)
                {

                    v4 = 3;
                }

                else if (rb4 == rd5)
                {

                    v4 = 4;
                }

                if (rb5 == rd1)
                {

                    v5 = 0;
                }


                else if (rb5 == rd2)
                {

                    v5 = 1;

                }

                else if (rb5 == rd3)
                {

                    v5 = 2;

                }

                else if (rb5 == rd4)
                {

                    v5 = 3;
                }

                else if (rb5 == rd5)
                {

                    v5 = 4;
                }

                if (rb6 == rd1)
                {

                    v6 = 0;
                }


                else if (rb6 == rd2)
                {

                    v6 = 1;

                }

                else if (rb6 == rd3)
                {

                    v6 = 2;

                }

                else if (rb6 == rd4)
                {

                    v6 = 3;
                }

                else if (rb6 == rd5)
                {

                    v6 = 4;
                }

                if (rb7 == rd1)
                {

                    v7 = 0;
                }


                else if (rb7 == rd2)
                {

                    v7 = 1;

                }

                else if (rb7 == rd3)
                {

                    v7 = 2;

                }

                else if (rb7 == rd4)
                {

                    v7 = 3;
                }

                else if (rb7 == rd5)
                {

                    v7 = 4;
                }

                if (rb8 == rd1)
                {

                    v8 = 0;
                }


                else if (rb8 == rd2)
                {

                    v8 = 1;

                }

                else if (rb8 == rd3)
                {

                    v8 = 2;

                }

                else if (rb8 == rd4)
                {

                    v8 = 3;
                }

                else if (rb8 == rd5)
                {

                    v8 = 4;
                }

                // The total ranges from 0 to 32. For example, answering rd3 in all eight groups
                // gives 16, and answering rd5 in all eight gives 32.
                ans = v1 + v2 + v3 + v4 + v5 + v6 + v7 + v8;






                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this);

                alert.SetTitle("Result");

                // The branches are tested in order, so a total of 25 is caught by the 16 to 25
                // branch and the last branch effectively begins at 26. Lower totals lead to the
                // messages about higher anger.
                if (ans >= 0 && ans <= 15)
                {

                    alert.SetMessage("Your scores suggest that your anger levels may be higher than usual and you may need some help to manage your anger effectively. It will be" + " " + "good if you can visit a psychologist and seek few sessions to help you with anger management");
                }

                else if (ans >= 16 && ans <= 25)
                {

                    alert.SetMessage("Your scores indicate that While you do have some ability to handle your anger, it appears that you may want to make some" + " " + "changes. Consider visiting a psychologist for learning tips to manage anger effectively. ");
                }

                else if (ans >= 25 && ans <= 32)
                {

                    alert.SetMessage("Your scores indicate that, you seem to be able to handle your anger effectively. Keep up the good work and continue" + " " + "practicing the same strategies that are helping you control your anger! ");
                }





                // The handler is already on the UI thread, so this shows the dialog immediately.
                RunOnUiThread(() => {

                    alert.Show();

                });


            };

        }

        /// <summary>
        /// The up arrow arrives as Android.Resource.Id.Home and finishes the activity; any other
        /// item is handled by the base class.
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

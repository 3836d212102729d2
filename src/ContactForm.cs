/*
 * Contact screen. OnCreate sets up a toolbar with an up arrow and looks up the name, email and
 * message fields. The send button's handler validates those fields, builds an ACTION_SEND intent
 * with a subject and body made from them, starts it and finishes this screen. The fields are kept
 * as instance fields, so the click delegate reads their text when the button is tapped, not at
 * setup.
 */
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace StressAppTest
{
    /// <summary>
    /// Contact form: checks the fields as Registration does, then hands the message to the phone's
    /// mail app and closes.
    /// </summary>
    [Activity(Label = "Contact Us", Theme = "@style/MyTheme1", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactForm : AppCompatActivity
    {
        Toolbar mToolbar;
        EditText txtName;
        EditText txtEmail;
        EditText txtMessage;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ContactForm);

            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Contact Us";
            SupportActionBar.Elevation = 15f;
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            txtName = FindViewById<EditText>(Resource.Id.txtName);
            txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);
            txtMessage = FindViewById<EditText>(Resource.Id.txtMessage);
            Button btnSend = FindViewById<Button>(Resource.Id.btnSend);

            btnSend.Click += delegate
            {
                // The same checks, in the same order, as the registration form.
                string strCheckEmailRegx = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
                // Only zero-length text counts as empty here. A field of spaces passes this check;
                // for the email field, the pattern below then rejects it.
                if (txtName.Text == "" || txtEmail.Text == "" || txtMessage.Text == "")
                {
                    Toast.MakeText(this, "Fill Up All Fields", ToastLength.Long).Show();
                    return;
                }
                if (!Regex.IsMatch(txtEmail.Text, strCheckEmailRegx))
                {
                    Toast.MakeText(this, "Enter Proper Information", ToastLength.Long).Show();
                    return;
                }
                // The mail app takes over from here; the form is done.
                Intent email = new Intent(Intent.ActionSend);
                email.PutExtra(Intent.ExtraSubject, "Stress Therapy: message from " + txtName.Text);
                email.PutExtra(Intent.ExtraText, txtMessage.Text + "\n\n" + txtName.Text + " <" + txtEmail.Text + ">");
                // The message/rfc822 type asks Android for apps that take mail messages. No
                // recipient extra is put, so the address is left to the mail app.
                email.SetType("message/rfc822");
                // If no installed app can take the intent, Android throws
                // ActivityNotFoundException here, and Finish is never reached.
                StartActivity(email);
                Finish();
            };
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The up arrow closes the form without sending anything.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}

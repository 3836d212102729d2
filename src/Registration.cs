/*
 * Collects a name, age, email and city, and when they pass its checks saves them as one Person row
 * in the local SQLite file and moves on to MainActivity. All the work runs in the button's click
 * handler. Empty fields stop it first. Then the email pattern and the age parse must both succeed
 * before the database is opened, written to and closed within the same click.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Java.Text;
using Java.Util;
using Environment = System.Environment;
using Android.Support.V7.App;
using System.Net.Mail;
using SQLite;
using System.Text.RegularExpressions;


namespace StressAppTest
{
	[Activity (Label = "Registration",MainLauncher=false,Theme = "@android:style/Theme.DeviceDefault.NoActionBar",ScreenOrientation=ScreenOrientation.Portrait)]			
	public class Registration : Activity
	{
		EditText txtName;
		EditText txtAge;
		EditText txtEmail;
		EditText txtCity;
		Button imgAdd;
        /// <summary>
        /// File name only; the handler joins it to the app's Personal folder.
        /// </summary>
        private string DbName = "Detail_DB.db";
        private bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.ModifyUser);
            //Inserting values into the database:-
            imgAdd = FindViewById<Button>(Resource.Id.imgAdd);
			txtAge = FindViewById<EditText>(Resource.Id.txtAge);
			txtEmail = FindViewById<EditText> (Resource.Id.txtEmail);
			txtName = FindViewById<EditText> (Resource.Id.txtName);
			txtCity = FindViewById<EditText> (Resource.Id.txtCity);

			imgAdd.Click += delegate
			{
                string strCheckEmailRegx = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
                // An empty field shows a toast and returns before the pattern or parse run, so
                // nothing is written.
                if (txtName.Text == "" || txtEmail.Text == "" || txtAge.Text == "" || txtCity.Text == "")
                {
                    Toast toast = Toast.MakeText(this, "Fill Up All Fields", ToastLength.Long);
                    toast.Show();
                    return;
                }
                // An age that is not a whole number that fits an int is improper information too.
                if (Regex.IsMatch(txtEmail.Text, strCheckEmailRegx) && int.TryParse(txtAge.Text, out int age))
                {
                    var path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    var conn = new SQLiteConnection(System.IO.Path.Combine(path, DbName), false);
                    // Creates the Person table if it does not exist yet, so the first registration
                    // has a table to insert into; existing rows are kept.
                    conn.CreateTable<Person>();
                    var p = new Person();
                    p.Name = txtName.Text;
                    p.Email = txtEmail.Text;
                    p.Age = age;
                    p.City = txtCity.Text;
                    conn.Insert(p);
                    // The connection lives only for this one insert and is not held by the
                    // activity between clicks.
                    conn.Close();

                    Toast toast = Toast.MakeText(this, "Registration Sucessful", ToastLength.Long);
                    toast.Show();
                    StartActivity(typeof(MainActivity));
                    // Finishing removes the form from the back stack, so Back from MainActivity
                    // does not show it again.
                    Finish();
                }
                else
                {
                    Toast toast = Toast.MakeText(this, "Enter Proper Information", ToastLength.Long);
                    toast.Show();
                }
			};
				

		}

	}
}

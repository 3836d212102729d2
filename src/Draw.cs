/*
 * Lets the user draw a doodle on a signature pad and save it as a PNG for the scratch board.
 * OnCreate styles the pad and shows the instructions. The Send button either warns that the pad is
 * blank or renders the pad to a bitmap, writes it to external storage, opens Deed and closes this
 * screen. Deed reads the same file, so the two screens depend on the folder and file name built
 * here. The toolbar menu shows the instructions again, and the Up button closes the screen.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using SignaturePad;
using System.IO;

namespace StressAppTest
{
    [Activity(Label = "Draw", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Draw : AppCompatActivity
    {
        Toolbar mToolbar;
        System.Drawing.PointF[] points1;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Draw);
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Doodle";
            SupportActionBar.Elevation = 15f;
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            AlertDialog.Builder builder = new AlertDialog.Builder(this);

            builder.SetTitle("Instructions of Game");
            builder.SetMessage(Resource.String.draw);
            builder.SetPositiveButton("OK", (sender, e) =>
            {
            });
            builder.Show();

            SignaturePadView signature = FindViewById<SignaturePadView>(Resource.Id.signaturePad);

            signature.Caption.Text = "Draw Your Doodle Here";

            signature.Caption.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);

            signature.Caption.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);

            signature.Caption.SetTextColor(Color.MediumBlue);

            // A single space leaves the prompt with no visible text.
            signature.SignaturePrompt.Text = " ";

            signature.BackgroundColor = Color.WhiteSmoke;

            signature.StrokeColor = Color.MediumBlue;

            signature.StrokeWidth = 10f;

            // The signature line takes the background colour, so it does not show on the pad.
            signature.SignatureLineColor = Color.WhiteSmoke;

            // Left and right padding are kept; only the top and bottom padding change, to 1 and 25
            // pixels.
            signature.Caption.SetPadding(signature.Caption.PaddingLeft, 1, signature.Caption.PaddingRight, 25);

            Android.Widget.Button button = FindViewById<Android.Widget.Button>(Resource.Id.Send);

            button.Click += delegate
            {
                // An empty pad shows a message instead of saving, and the screen stays open so the
                // user can draw.
                if (signature.IsBlank == true)
                {
                    AlertDialog.Builder dialog2 = new AlertDialog.Builder(this);

                    dialog2.SetMessage("No signature to save.");

                    dialog2.SetNeutralButton("Okay", delegate
                    {
                    });

                    dialog2.Create().Show();
                }
                else
                {

                    // Keeps the pad's stroke points as they stand at the moment of saving.
                    points1 = signature.Points;

                    try
                    {

                        //    Convert Signature bitmap to .png image and save it.
                        string dir = "/mnt/sdcard/Application/Draw";
                        // The parts are joined without a separator, so the file is
                        // Drawsignature.png in the Application folder, which is the exact path
                        // Deed decodes.
                        string path = dir + "signature.png";
                        Bitmap signatureBitmap = signature.GetImage(true, true);
                        // The folder is created when it is absent; CreateDirectory also makes any
                        // missing parent folders.
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }

                        // Create truncates, so no bytes of an older, larger image remain.
                        using (var fileStream = new FileStream(path, FileMode.Create))
                        {
                            // PNG is lossless, so Android ignores the quality value of 100.
                            signatureBitmap.Compress(Bitmap.CompressFormat.Png, 100, fileStream);
                        }
                        // Deed starts only after the using block has closed the file, so it reads
                        // the complete image; finishing this screen removes it from the back
                        // stack, so Back from Deed skips it.
                        StartActivity(typeof(Deed));
                        this.Finish();
                    }
                    catch (Exception)
                    {
                        // Any failure while creating the folder or writing the file shows a short
                        // retry message, and no scratch board opens; the screen stays for the retry.
                        Toast.MakeText(this, "Try Once Again", ToastLength.Short).Show();// handle/suppress exception
                    }
                   
                }
            };

            button.Dispose();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.right_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    return true;

                // Info shows the same instructions as OnCreate again; the OK handler is empty
                // because the button dismisses the dialog by itself.
                case Resource.Id.action_info:
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);

                    builder.SetTitle("Instructions of Game");
                    builder.SetMessage(Resource.String.draw);
                    builder.SetPositiveButton("OK", (sender, e) =>
                    {
                    });
                    builder.Show();
                    return true;


            }

            return base.OnOptionsItemSelected(item);
        }
    }
}

/*
 * Launcher screen that waits 2.5 seconds, opens the local SQLite database and checks whether a
 * Person table has any columns. If it has none, the user goes to Registration; otherwise to
 * MainActivity.
 */
using System;

using Android.App;
using Android.OS;
using Android.Content.PM;
using System.Threading;

namespace StressAppTest
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, Icon = "@drawable/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        string DbName = "Detail_DB.db";
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The sleep blocks the UI thread, so the splash theme stays on screen for that time.
            Thread.Sleep(2500);
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var cn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folderPath, DbName), false);
            var info = cn.GetTableInfo("Person");
            cn.Close();

            if (info.Count == 0)
            {
                StartActivity(typeof(Registration));
            }
            else
            {
                StartActivity(typeof(MainActivity));
            }
        }
    }
}

/*
 * Turns the doodle saved by the drawing screen into a scratch-off board. OnCreate builds a
 * full-display ARGB bitmap filled with WhiteSmoke and paints the saved PNG onto it 300 pixels
 * down. It shows that bitmap in the ImageView and sets a drawable as the view's background behind
 * it. OnTouchEvent traces the finger into a Path and draws it with a Clear-mode paint, so each
 * stroke makes the bitmap transparent and the background shows through. The toolbar menu shows the
 * instructions again or closes the screen.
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

namespace StressAppTest
{
    [Activity(Label = "Deed", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Deed : AppCompatActivity
    {

        ImageView _drawBoard;
        Toolbar mToolbar;


        Bitmap _bitmap;
        Canvas _canvas;
        Paint _paint;
        /// <summary>
        /// Holds the whole stroke since the last finger-down; it stays null until the first Down,
        /// and OnTouchEvent draws only once it is set.
        /// </summary>
        Path _path;
        /// <summary>
        /// The previous touch position; together with _curPoint it bounds the area redrawn after
        /// each move.
        /// </summary>
        PointF _curPoint;
        PointF _lastPoint;
        int _displayWidth, _displayHeight;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Deed);
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "Doodle";
            SupportActionBar.Elevation = 15f;

            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            AlertDialog.Builder builder = new AlertDialog.Builder(this);

            builder.SetTitle("Instructions of Game");
            builder.SetMessage(Resource.String.deed);
            builder.SetPositiveButton("OK", (sender, e) =>
            {
            });
            builder.Show();
            _drawBoard = FindViewById<ImageView>(Resource.Id.draw_board);

            Display display = WindowManager.DefaultDisplay;  //Android.Views

            _displayWidth = display.Width;

            _displayHeight = display.Height;
            Bitmap bg = BitmapFactory.DecodeFile("/mnt/sdcard/Application/Drawsignature.png");
            // Argb8888 keeps an alpha channel, which the Clear-mode paint needs in order to leave
            // transparent pixels.
            _bitmap = Bitmap.CreateBitmap(_displayWidth,
                _displayHeight, Bitmap.Config.Argb8888);

            _canvas = new Canvas(_bitmap);

            _drawBoard.SetImageBitmap(_bitmap);

            _canvas.DrawColor(Color.WhiteSmoke);

            _canvas.DrawBitmap(bg, 0, 300, null);

            _paint = new Paint();
            _paint.SetStyle(Paint.Style.Stroke);
            _paint.StrokeWidth = 200;
            // Clear mode writes transparent pixels instead of colour, so with a 200-pixel stroke
            // each swipe wipes a wide band and reveals the background set on the next line.
            _paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.Clear));
            _drawBoard.SetBackgroundResource(Resource.Drawable.back000);

        }


        public override bool OnTouchEvent(MotionEvent e)
        {

            _curPoint = new PointF(e.GetX(), e.GetY());

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    // Each finger-down starts a fresh path at the touch point, so earlier strokes
                    // survive only as pixels that are already cleared.
                    _path = new Path();
                    _path.MoveTo(_curPoint.X, _curPoint.Y);

                    _lastPoint = new PointF(_curPoint.X, _curPoint.Y);
                    break;
                case MotionEventActions.Move:
                case MotionEventActions.Up:
                    _path.LineTo(_curPoint.X, _curPoint.Y);

                    break;
            }

            if (_path != null)
            {
                // The whole path is drawn again on every event; clearing pixels that are already
                // clear changes nothing.
                _canvas.DrawPath(_path, _paint);

                if (e.Action != MotionEventActions.Up)
                {
                    int strokeWidth = (int)_paint.StrokeWidth;
                    // The dirty area runs from the last point to the current one, grown by the
                    // stroke width on each side; for last (100,100), current (150,120) and width
                    // 200 it is (-100,-100) to (350,320).
                    Rect rect = new Rect((int)_lastPoint.X - strokeWidth,
                    (int)_lastPoint.Y - strokeWidth,
                    (int)_curPoint.X + strokeWidth,
                    (int)_curPoint.Y + strokeWidth);
                    _drawBoard.Invalidate(rect);


                }
                else
                {
                    // On finger-up the whole view is redrawn.
                    _drawBoard.Invalidate();
                }
                _lastPoint.Set(_curPoint);
            }




            return true;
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

                case Resource.Id.action_info:
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);

                    builder.SetTitle("Instructions of Game");
                    builder.SetMessage(Resource.String.deed);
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

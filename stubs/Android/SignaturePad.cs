// Stand-in for Xamarin's SignaturePad control: it collects the finger strokes drawn on it and
// renders them, in its stroke colour on its background colour, through the real SkiaSharp.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SkiaSharp;

namespace SignaturePad
{
    public class SignaturePadView : ViewGroup
    {
        readonly List<List<System.Drawing.PointF>> strokes = new();

        public SignaturePadView()
        {
            AddView(SignaturePrompt);
            AddView(Caption);
        }

        public TextView Caption { get; } = new();

        public TextView SignaturePrompt { get; } = new();

        public Color BackgroundColor { get; set; }

        public Color StrokeColor { get; set; }

        public Color SignatureLineColor { get; set; }

        public float StrokeWidth { get; set; }

        public bool IsBlank => strokes.Count == 0;

        /// <summary>The points of every stroke, one after the other.</summary>
        public System.Drawing.PointF[] Points => strokes.SelectMany(s => s).ToArray();

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
                strokes.Add(new());
            strokes[^1].Add(new System.Drawing.PointF(e.GetX(), e.GetY()));
            return true;
        }

        /// <summary>
        /// The drawing on the pad's background; cropped to the strokes (and half a stroke around
        /// them) when shouldCrop is set, else the size of the display.
        /// </summary>
        public Bitmap GetImage(bool shouldCrop, bool keepAspectRatio)
        {
            var points = Points;
            float half = StrokeWidth / 2;
            var bounds = shouldCrop
                ? new SKRect(points.Min(p => p.X) - half, points.Min(p => p.Y) - half, points.Max(p => p.X) + half, points.Max(p => p.Y) + half)
                : new SKRect(0, 0, new Display().Width, new Display().Height);
            var image = Bitmap.CreateBitmap((int)Math.Ceiling(bounds.Width), (int)Math.Ceiling(bounds.Height), Bitmap.Config.Argb8888);
            using var canvas = new SKCanvas(image.SK);
            canvas.Clear(BackgroundColor.SK);
            canvas.Translate(-bounds.Left, -bounds.Top);
            using var paint = new SKPaint
            {
                Color = StrokeColor.SK, StrokeWidth = StrokeWidth, Style = SKPaintStyle.Stroke,
                StrokeCap = SKStrokeCap.Round, StrokeJoin = SKStrokeJoin.Round, IsAntialias = true,
            };
            foreach (var stroke in strokes)
            {
                using var path = new SKPath();
                path.AddPoly(stroke.Select(p => new SKPoint(p.X, p.Y)).ToArray(), false);
                canvas.DrawPath(path, paint);
            }
            return image;
        }

        internal override string State() => (IsBlank ? " blank" : $" strokes {strokes.Count}") + base.State();
    }
}

// Stand-in for Android: Android.Graphics (with Drawables) and Android.Util, with the members that
// the app calls. Bitmaps, canvases, paints and paths are handed on to the real SkiaSharp.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        Color(SKColor sk) { SK = sk; }

        internal SKColor SK { get; }

        public static Color Transparent => new(SKColors.Transparent);

        public static Color WhiteSmoke => new(new SKColor(245, 245, 245));

        public static Color MediumBlue => new(new SKColor(0, 0, 205));
    }

    public class Bitmap : Java.Lang.Object
    {
        public enum Config { Argb8888 }

        public enum CompressFormat { Png }

        internal readonly SKBitmap SK;

        internal Bitmap(SKBitmap sk) { SK = sk; }

        internal int Width => SK.Width;

        internal int Height => SK.Height;

        public static Bitmap CreateBitmap(int width, int height, Config config) =>
            new(new SKBitmap(new SKImageInfo(width, height, SKColorType.Rgba8888, SKAlphaType.Premul)));

        public bool Compress(CompressFormat format, int quality, Stream stream) => SK.Encode(stream, SKEncodedImageFormat.Png, quality);
    }

    public static class BitmapFactory
    {
        /// <summary>Null when the file is absent or not an image.</summary>
        public static Bitmap DecodeFile(string pathName) =>
            File.Exists(pathName) && SKBitmap.Decode(pathName) is SKBitmap sk ? new Bitmap(sk) : null;
    }

    public class Canvas
    {
        readonly SKCanvas sk;

        public Canvas(Bitmap bitmap) { sk = new SKCanvas(bitmap.SK); }

        /// <summary>Fills the whole bitmap, over what is there (Android's SrcOver).</summary>
        public void DrawColor(Color color) => sk.DrawColor(color.SK, SKBlendMode.SrcOver);

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) => sk.DrawBitmap(bitmap.SK, left, top, paint?.SK);

        public void DrawPath(Path path, Paint paint) => sk.DrawPath(path.SK, paint.SK);
    }

    public class Paint
    {
        public enum Style { Fill, Stroke }

        internal readonly SKPaint SK = new();

        public float StrokeWidth { get => SK.StrokeWidth; set => SK.StrokeWidth = value; }

        public void SetStyle(Style style) => SK.Style = (SKPaintStyle)style;

        public Xfermode SetXfermode(Xfermode xfermode)
        {
            SK.BlendMode = xfermode.Mode;
            return xfermode;
        }
    }

    public class Xfermode
    {
        internal SKBlendMode Mode;
    }

    public class PorterDuff
    {
        public enum Mode { Clear }
    }

    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode) { Mode = (SKBlendMode)mode; }
    }

    public class Path
    {
        internal readonly SKPath SK = new();

        public void MoveTo(float x, float y) => SK.MoveTo(x, y);

        public void LineTo(float x, float y) => SK.LineTo(x, y);
    }

    public class PointF
    {
        public float X;
        public float Y;

        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public void Set(PointF p)
        {
            X = p.X;
            Y = p.Y;
        }
    }

    public class Rect
    {
        /// <summary>
        /// The edges are dropped in this stub, unlike Android's Rect, which keeps them in its left,
        /// top, right and bottom fields.
        /// </summary>
        public Rect(int left, int top, int right, int bottom) { }
    }

    public class Typeface
    {
        /// <summary>
        /// An empty object here, unlike Android's Typeface.SERIF, which selects a serif font.
        /// </summary>
        public static Typeface Serif { get; } = new();
    }

    public enum TypefaceStyle { Bold }
}

namespace Android.Graphics.Drawables
{
    public class ColorDrawable
    {
        /// <summary>
        /// The color is ignored here, whereas Android's ColorDrawable paints it wherever the
        /// drawable is drawn.
        /// </summary>
        public ColorDrawable(Color color) { }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Sp }
}

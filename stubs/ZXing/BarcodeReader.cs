// Stand-in for ZXing.Net's Android BarcodeReader, whose Android build is not served: it reads an
// Android.Graphics.Bitmap by handing its ARGB pixels to the package's RGBLuminanceSource, and all
// decoding stays ZXing.Net's.
using System;
using Android.Graphics;

namespace ZXing
{
    internal class BarcodeReader : BarcodeReader<Bitmap>
    {
        public BarcodeReader(Reader reader, Func<Bitmap, LuminanceSource> createLuminanceSource, Func<LuminanceSource, Binarizer> createBinarizer)
            : base(reader, createLuminanceSource ?? CreateLuminanceSourceOf, createBinarizer)
        {
        }

        private static LuminanceSource CreateLuminanceSourceOf(Bitmap bitmap)
        {
            int[] pixels = new int[bitmap.Width * bitmap.Height];
            bitmap.GetPixels(pixels, 0, bitmap.Width, 0, 0, bitmap.Width, bitmap.Height);
            // An ARGB int lies in memory as B, G, R, A.
            byte[] bytes = new byte[pixels.Length * 4];
            Buffer.BlockCopy(pixels, 0, bytes, 0, bytes.Length);
            return new RGBLuminanceSource(bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
        }
    }
}

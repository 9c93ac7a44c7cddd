// Stand-in for Android's Android.Graphics.Bitmap, which runs only on an Android device: a bitmap of
// ARGB pixels with just the members that this project calls, under Android's own names.
using System;

namespace Android.Graphics
{
    public class Bitmap
    {
        public enum Config { Argb8888 }

        private int[] mPixels;

        public int Width { get; private set; }
        public int Height { get; private set; }

        public static Bitmap CreateBitmap(int[] colors, int width, int height, Config config)
        {
            return new Bitmap { mPixels = (int[])colors.Clone(), Width = width, Height = height };
        }

        public void GetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
            {
                Array.Copy(mPixels, (y + row) * Width + x, pixels, offset + row * stride, width);
            }
        }
    }
}

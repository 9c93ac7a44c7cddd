/*
 * Prints the module count GetDimension gives for the first argument, writes its QR and PDF417
 * pictures to qr.bmp and pdf417.bmp, then loads qr.bmp back and reads it through ExtractData
 * twice: as a grey byte frame and as an ARGB bitmap.
 */
using System;
using System.IO;
using com.pelrotec.qr;

// Calls every helper of the library on the text it is given and prints what comes back.
class Program
{
    static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: dotnet run --project example -- \"some text\"");
            return;
        }
        String text = args[0];
        Console.WriteLine("QR size: " + KGQRCode.GetDimension(text) + " modules");
        File.WriteAllBytes("qr.bmp", KGQRCode.qrCode(text, 300, 300));
        File.WriteAllBytes("pdf417.bmp", KGQRCode.pdf417Code(text, 400, 150));
        Console.WriteLine("wrote qr.bmp and pdf417.bmp");

        var picture = new System.Drawing.Bitmap("qr.bmp");
        int[] argb = new int[picture.Width * picture.Height];
        byte[] grey = new byte[argb.Length];
        for (int i = 0; i < argb.Length; i++)
        {
            argb[i] = picture.GetPixel(i % picture.Width, i / picture.Width).ToArgb();
            // Casting keeps the low byte of the ARGB int, the blue channel, which for a grey pixel
            // equals its grey level; white gives 255.
            grey[i] = (byte)argb[i];
        }
        Console.WriteLine("qr.bmp as a grey frame: " + ZXing.QRCode.ExtractData(grey, picture.Width, picture.Height));
        var bitmap = Android.Graphics.Bitmap.CreateBitmap(argb, picture.Width, picture.Height, Android.Graphics.Bitmap.Config.Argb8888);
        Console.WriteLine("qr.bmp as a bitmap: " + ZXing.QRCode.ExtractData(bitmap));
    }
}

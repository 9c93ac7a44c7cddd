/*
 * xUnit tests that read the library's pictures back to their text with ZXing. The QR and PDF417
 * bytes are loaded through System.Drawing after a BMP signature check. ExtractData is fed the same
 * 120 by 120 QR picture, or an all-white one, both as an ARGB bitmap and as a grey byte frame, and
 * must return null for the blank one.
 */
using System;
using System.IO;
using System.Linq;
using com.pelrotec.qr;
using Xunit;
using ZXing;
using AndroidBitmap = Android.Graphics.Bitmap;

public class QRTests
{
    /// <summary>
    /// Accented and CJK characters check that non-ASCII text survives encoding and decoding.
    /// </summary>
    const string Text = "héllo, 世界";

    static System.Drawing.Bitmap Picture(byte[] bmp)
    {
        Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(bmp, 0, 2));
        return new System.Drawing.Bitmap(new MemoryStream(bmp));
    }

    // The ARGB pixels of the QR picture that qrCode makes, or of a blank one.
    static int[] Pixels(bool blank)
    {
        // -1 is 0xFFFFFFFF, opaque white, so the blank picture holds no code.
        if (blank) return Enumerable.Repeat(-1, 120 * 120).ToArray();
        var picture = Picture(KGQRCode.qrCode(Text, 120, 120));
        return Enumerable.Range(0, 120 * 120).Select(i => picture.GetPixel(i % 120, i / 120).ToArgb()).ToArray();
    }

    [Fact]
    public void GetDimensionIsTheModuleCountOfTheSmallestQRCode()
    {
        Assert.Equal(21, KGQRCode.GetDimension("hello"));
    }

    [Fact]
    public void QrCodeIsAPictureOfTheSizeAskedThatReadsBack()
    {
        var picture = Picture(KGQRCode.qrCode(Text, 200, 150));
        Assert.Equal(new[] { 200, 150 }, new[] { picture.Width, picture.Height });
        var result = new BarcodeReader().Decode(picture);
        Assert.Equal(BarcodeFormat.QR_CODE, result.BarcodeFormat);
        Assert.Equal(Text, result.Text);
    }

    [Fact]
    public void Pdf417CodeReadsBack()
    {
        var result = new BarcodeReader().Decode(Picture(KGQRCode.pdf417Code("PDF417 text", 300, 100)));
        Assert.Equal(BarcodeFormat.PDF_417, result.BarcodeFormat);
        Assert.Equal("PDF417 text", result.Text);
    }

    [Fact]
    public void ExtractDataReadsABitmap()
    {
        Func<bool, AndroidBitmap> bitmap = blank => AndroidBitmap.CreateBitmap(Pixels(blank), 120, 120, AndroidBitmap.Config.Argb8888);
        Assert.Equal(Text, ZXing.QRCode.ExtractData(bitmap(false)));
        // A picture with no code gives null rather than an exception.
        Assert.Null(ZXing.QRCode.ExtractData(bitmap(true)));
        Assert.Throws<ArgumentNullException>(() => ZXing.QRCode.ExtractData(null));
    }

    [Fact]
    public void ExtractDataReadsAGreyFrame()
    {
        // Only the low byte, blue, is kept, so white -1 becomes 255.
        Func<bool, byte[]> grey = blank => Pixels(blank).Select(argb => (byte)argb).ToArray();
        Assert.Equal(Text, ZXing.QRCode.ExtractData(grey(false), 120, 120));
        Assert.Null(ZXing.QRCode.ExtractData(grey(true), 120, 120));
    }
}

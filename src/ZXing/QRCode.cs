/*
 * Decodes QR code text from either an Android bitmap or a raw grayscale preview buffer, each
 * through a reader built only with a QR decoder, and returns null when nothing decodes or the
 * result is not QR.
 */
using System;
using System.Text;
using ZXing;
using ZXing.Common;
using ZXing.Aztec;
using Android.Graphics;

namespace ZXing
{
    public static class QRCode  
    {
        public static String ExtractData(Bitmap aImage)
        {
            // A null bitmap throws at once, while the byte-array overload has no such check.
            if (aImage == null) throw new ArgumentNullException();

            String ret = null;
            BarcodeReader Decoder = new BarcodeReader(new QrCode.QRCodeReader(), null, null);
            Result res = Decoder.Decode(aImage);
            if ((res != null) && (res.BarcodeFormat == BarcodeFormat.QR_CODE))
            {
                ret = res.Text;
            }

            return ret;
        }
        public static String ExtractData(byte[] vbPreviewBits, int nWidth, int nHeight)
        {
            String ret = null;

            // Gray8 reads one byte per pixel, so a 640x480 frame needs 307200 bytes.
            RGBLuminanceSource lum = new RGBLuminanceSource(vbPreviewBits, nWidth, nHeight, RGBLuminanceSource.BitmapFormat.Gray8);
            BarcodeReader Decoder = new BarcodeReader(new QrCode.QRCodeReader(), null, null);
            Result res = Decoder.Decode(lum);

            if ((res != null) && (res.BarcodeFormat == BarcodeFormat.QR_CODE))
            {
                ret = res.Text;
            }

            return ret;
        }
    }
}

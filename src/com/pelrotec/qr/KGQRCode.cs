/*
 * Produces barcode images as BMP-encoded byte arrays, and reports the module size of a QR code.
 * Each method builds the same hints (lowest error correction, UTF-8 text, no margin). It then
 * encodes the content into a BitMatrix with MultiFormatWriter. For images, BarcodeWriter renders
 * that matrix to a Bitmap, which is saved into a memory stream. The methods share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using com.pelrotec.qr;
using ZXing.Common;
using ZXing.QrCode.Internal;
namespace com.pelrotec.qr
{
    public class KGQRCode
    {
        public static int GetDimension(String content)
        {
            var hints = new Dictionary<EncodeHintType, object>();
            // Level L is the lowest QR recovery level, so the code needs the fewest modules for
            // given content.
            hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.L); //设置二维码容错率
            hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            // A zero margin drops the quiet zone, so the matrix holds only code modules.
            hints.Add(EncodeHintType.MARGIN, 0);//设置边距


            MultiFormatWriter multiFormatWriter = new MultiFormatWriter();
            // With a requested size of zero, the writer keeps the code's natural size, so
            // Dimension is its module count per side, e.g. 21 for a version 1 code.
            BitMatrix bitMatrix = multiFormatWriter.encode(content, BarcodeFormat.QR_CODE,0, 0, hints);
            return  bitMatrix.Dimension;  


        }
        public static byte[] qrCode(String content, int width, int height)
        {
            var hints = new Dictionary<EncodeHintType, object>();
            hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.L); //设置二维码容错率
            hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            hints.Add(EncodeHintType.MARGIN, 0);//设置边距


            MultiFormatWriter multiFormatWriter = new MultiFormatWriter();
            MemoryStream stream = new MemoryStream();

            // The matrix is scaled up to the requested width and height. A size below the natural
            // module count leaves the code at its natural size.
            BitMatrix bitMatrix = multiFormatWriter.encode(content, BarcodeFormat.QR_CODE, width, height, hints);

            BarcodeWriter writer = new BarcodeWriter();
            writer.Options = new EncodingOptions
            {
                Height = height,
                Width = width
            };
            Bitmap bitmap = writer.Write(bitMatrix);//生成bitmap
            // The bitmap is saved as BMP and disposed before the stream's bytes are copied out.
            bitmap.Save(stream, ImageFormat.Bmp);
            bitmap.Dispose();

            return stream.ToArray();
        }

        public static byte[] pdf417Code(String content, int width, int height)
        {
            var hints = new Dictionary<EncodeHintType, Object>();
            hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.L); //设置二维码容错率
            hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            hints.Add(EncodeHintType.MARGIN, 0);//设置边距

            MultiFormatWriter multiFormatWriter = new MultiFormatWriter();
            MemoryStream stream = new MemoryStream();

            BitMatrix bitMatrix = multiFormatWriter.encode(content, BarcodeFormat.PDF_417, width, height, hints);

            BarcodeWriter writer = new BarcodeWriter();
            Bitmap bitmap = writer.Write(bitMatrix);//生成bitmap
            bitmap.Save(stream, ImageFormat.Bmp);
            bitmap.Dispose();
            return stream.ToArray();
        }
    }
}

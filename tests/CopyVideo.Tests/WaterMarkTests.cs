/*
 * Checks the two ways CopyVideoCommon produces a watermark picture file: drawing text as a PNG,
 * and copying a chosen or built-in picture. Each test opens the returned path as a bitmap and
 * deletes the file afterwards.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace CopyVideo.Tests
{
    public class WaterMarkTests
    {
        [Fact]
        public void TextBecomesAPictureOfTheTextOnTransparency()
        {
            string file = CopyVideoCommon.GenerateStringWaterMark("Lesson 水印", FontFamily.GenericSansSerif.Name, "小初", Color.Red);
            using (Bitmap mark = new Bitmap(file))
            {
                Assert.Equal(ImageFormat.Png, mark.RawFormat);
                Assert.InRange(mark.Height, 36, 100);
                // The corner pixel has zero alpha, so the background is left transparent and not
                // filled.
                Assert.Equal(0, mark.GetPixel(0, 0).A);
                bool red = false;
                for (int x = 0; x < mark.Width; x++)
                {
                    for (int y = 0; y < mark.Height; y++)
                    {
                        Color pixel = mark.GetPixel(x, y);
                        // Any fully opaque, strongly red pixel counts as drawn text, which allows
                        // for softened edges around the letters.
                        red |= pixel.A == 255 && pixel.R > 200 && pixel.G < 50;
                    }
                }
                Assert.True(red);
            }
            File.Delete(file);
        }

        [Fact]
        public void WithoutALicenceTheBuiltInPictureIsUsedAndAMissingPictureFails()
        {
            // With the flag false, the built-in resource is copied in place of the chosen file, so
            // its size matches the resource.
            string file = CopyVideoCommon.CopyWaterMark("chosen.png", false);
            using (Bitmap mark = new Bitmap(file))
            {
                Assert.Equal(ImageFormat.Png, mark.RawFormat);
                Assert.Equal(Properties.Resources.WaterMark.Size, mark.Size);
            }
            File.Delete(file);
            // With the flag true, a picture that does not exist gives an empty path.
            Assert.Equal(string.Empty, CopyVideoCommon.CopyWaterMark("missing.png", true));
        }
    }
}

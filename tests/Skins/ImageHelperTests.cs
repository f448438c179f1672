/*
 * Downloads avatars from the stub server through ImageHelper. It checks that the same URL in any
 * letter case gives one cached image, and that a resized copy keeps the picture's layout. A
 * missing image gives the error picture with an error text. A failed read of a local file does not
 * stop a later read, and one download does not stall the next.
 */
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace BridaLio.Tests.Skins
{
    [Collection("stub")]
    public class ImageHelperTests
    {
        [Fact]
        public void ServedAvatarsAreCachedAndResizedAndABadUrlGivesTheErrorImage()
        {
            string url = Constants.HOST + "static/avatar1.png";
            var full = ImageHelper.GetHeadPicture(url, 64, 64);
            // A URL that differs only in letter case returns the very same image object.
            Assert.Same(full, ImageHelper.GetHeadPicture(url.Replace("avatar1", "AVATAR1"), 64, 64));
            var small = ImageHelper.GetHeadPicture(url, 40, 40);
            Assert.Equal(new Size(40, 40), small.Size);
            // Scaling 64 to 40 maps (32, 56) to (20, 35), since 32×40/64 is 20 and 56×40/64 is 35.
            Assert.Equal(full.GetPixel(32, 56).ToArgb(), small.GetPixel(20, 35).ToArgb());

            string error;
            Assert.Same(ImageHelper.GetPicture(url, out error), ImageHelper.GetPicture(url, out error));
            Assert.Equal("", error);

            // A missing file still gives an image of the requested size. GetPicture gives null for
            // it and fills error.
            var bad = ImageHelper.GetHeadPicture(Constants.HOST + "static/missing.png", 30, 30);
            Assert.Equal(new Size(30, 30), bad.Size);
            Assert.Null(ImageHelper.GetPicture(Constants.HOST + "static/missing.png", out error));
            Assert.NotEmpty(error);

            // A failed download is not remembered: once the picture is there, it is read.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // The file does not exist yet, so this first read fails.
            Assert.Null(ImageHelper.GetPicture(new Uri(path).AbsoluteUri, out error));
            new Bitmap(4, 4).Save(path, ImageFormat.Png);
            Assert.Equal(4, ImageHelper.GetPicture(new Uri(path).AbsoluteUri, out error).Width);
            File.Delete(path);

            // Each download frees its connection, so a later one is served and not timed out.
            var second = ImageHelper.GetHeadPicture(url.Replace("avatar1", "avatar2"), 30, 30);
            // The second avatar differs both from the error picture and from the first avatar.
            Assert.NotEqual(bad.GetPixel(15, 28).ToArgb(), second.GetPixel(15, 28).ToArgb());
            Assert.NotEqual(full.GetPixel(32, 56).ToArgb(), second.GetPixel(15, 28).ToArgb());
        }
    }
}

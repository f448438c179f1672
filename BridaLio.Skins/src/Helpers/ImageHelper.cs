/*
 * Downloads images from URLs and keeps them in memory, with one cache for general images and one
 * for head pictures. Both public getters key their cache by url.LowerCase(true) and fetch misses
 * through LoadImage. That fetch runs inside LoadingHelper.Load, which shows the loading animation
 * only when an owner form is passed. GetPicture reports failures through its error text and a null
 * result, while GetHeadPicture reports nothing and returns a placeholder scaled to the requested
 * size instead. Entries are only ever added, never removed.
 */
using BridaLio.Tools;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    public static class ImageHelper
    {
        /// <summary>
        /// Holds each head picture at its downloaded size; scaling happens per call, so one entry
        /// serves every requested size.
        /// </summary>
        private static ConcurrentDictionary<string, Bitmap> _HeadPictures = new ConcurrentDictionary<string, Bitmap>();
        private static ConcurrentDictionary<string, Image> _OtherImages = new ConcurrentDictionary<string, Image>();

        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="url">图片URL</param>
        /// <param name="error">错误信息</param>
        /// <param name="owner">所属窗体</param>
        /// <returns>图片</returns>
        public static Image GetPicture(string url, out string error, Form owner = null)
        {
            error = string.Empty;
            try
            {
                if (!url.IsValid())
                {
                    error = "无效的URL地址。";
                    return null;
                }

                // URLs that give the same LowerCase(true) result share one cache entry.
                var key = url.LowerCase(true);
                if (_OtherImages.ContainsKey(key))
                {
                    return _OtherImages[key];
                }

                string errMsg = null;
                var image = LoadingHelper.Load(owner, () => LoadImage(url, out errMsg), owner != null);
                // A failed load is not cached, so the next call with that URL tries the download
                // again.
                if (image != null)
                {
                    _OtherImages.AddOrUpdate(key, image, (k, v) => image);
                }
                error = errMsg;
                return image;
            }
            catch (Exception e)
            {
                error = e.Message;
                return null;
            }
        }

        /// <summary>
        /// 获取头像
        /// </summary>
        /// <param name="url">图片URL</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="owner">所属窗体</param>
        /// <returns>图片</returns>
        public static Bitmap GetHeadPicture(string url, int width, int height, Form owner = null)
        {
            try
            {
                if (!url.IsValid())
                {
                    return GetErrorImage(width, height);
                }

                var key = url.LowerCase(true);
                Bitmap bmp = null;
                if (_HeadPictures.ContainsKey(key))
                {
                    bmp = _HeadPictures[key];
                }
                else
                {
                    string errMsg = null;
                    var image = LoadingHelper.Load(owner, () => LoadImage(url, out errMsg), owner != null);
                    bmp = new Bitmap(image);
                    _HeadPictures.AddOrUpdate(key, bmp, (k, v) => bmp);
                }

                if (bmp == null)
                {
                    return GetErrorImage(width, height);
                }

                // When the cached bitmap already has the requested size, the cached instance
                // itself is returned, not a copy.
                if (bmp.Width == width && bmp.Height == height)
                {
                    return bmp;
                }

                // Otherwise a new bitmap is drawn; e.g. a cached 100×100 picture requested at
                // 40×40 yields a fresh 40×40 scaled copy, while the cache keeps the 100×100
                // original.
                return ResizeImage(bmp, width, height);
            }
            catch (Exception)
            {
                // Any exception thrown along the way is turned into the placeholder image.
                return GetErrorImage(width, height);
            }
        }

        /// <summary>
        /// 获取错误图片
        /// </summary>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        private static Bitmap GetErrorImage(int width, int height)
        {
            // The bundled error image goes through the same scaling, so the placeholder matches
            // the requested width and height.
            return ResizeImage(Properties.Resources.img_error, width, height);
        }

        /// <summary>
        /// 调整图片大小
        /// </summary>
        /// <param name="bmp">图片</param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        private static Bitmap ResizeImage(Bitmap bmp, int width, int height)
        {
            try
            {
                if (width == bmp.Width && height == bmp.Height)
                {
                    return bmp;
                }

                // Draws the whole source rectangle into the whole target rectangle, so the result
                // takes the requested width and height regardless of the source's aspect ratio.
                var newBmp = new Bitmap(width, height);
                var graphics = Graphics.FromImage(newBmp);
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(bmp, new Rectangle(0, 0, width, height), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                graphics.Dispose();
                return newBmp;
            }
            catch
            {
                // On any drawing failure the result is null, and GetHeadPicture passes that
                // straight to its caller.
                return null;
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="error">错误信息</param>
        private static Image LoadImage(string url, out string error)
        {
            Image image = null;
            error = string.Empty;
            try
            {
                // WebRequest.Create picks the request type from the URL scheme; an unsupported
                // scheme throws and lands in the catch below.
                var request = WebRequest.Create(url);
                if (request == null)
                {
                    error = "初始化请求失败。";
                    return null;
                }

                var response = request.GetResponse();
                if (response == null)
                {
                    error = "请求URL失败。";
                    return null;
                }

                var stream = response.GetResponseStream();
                if (response == null)
                {
                    error = "请求URL失败。";
                    return null;
                }

                // Copied out so that the response is closed and its connection freed; the image
                // keeps the copy.
                var memory = new MemoryStream();
                stream.CopyTo(memory);
                response.Close();
                image = Image.FromStream(memory);
            }
            catch (Exception e)
            {
                (e as WebException)?.Response?.Close();
                // Every failure, whether network or decoding, leaves image null and puts the
                // exception message in error.
                error = e.Message;
            }
            return image;
        }
    }
}

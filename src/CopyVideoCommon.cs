/*
 * Produces watermark image files and returns their paths. GenerateStringWaterMark renders a text
 * string into a transparent PNG sized to fit the text. CopyWaterMark either copies a
 * caller-supplied file or saves the WaterMark resource image as a PNG. Both methods write to a new
 * GUID-named file with no extension in the current working directory, and neither deletes it. On
 * any exception they log the message and stack trace under the "CopyWaterMark" logger and return
 * an empty string, so callers must check for empty before using the path.
 */
using LoggingExtensions.Logging;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using CopyVideo.Properties;

namespace CopyVideo
{
    class CopyVideoCommon
    {
        /// <summary>
        /// 把文字处理为图片
        /// </summary>
        public static string GenerateStringWaterMark(string WaterMarkString, string FontFamilyName, string FontSize, System.Drawing.Color FontColor)
        {
            // A bare GUID is a relative path, so the file lands in the working directory; PNG
            // format comes from the Save argument, not the name.
            string tempFile = System.Guid.NewGuid().ToString();
            try
            {
                using Bitmap bit = new Bitmap(500, 500);
                using Graphics g = Graphics.FromImage(bit);
                float points = 7.5f;
                // Maps Chinese type-size names to point sizes, e.g. "五号" gives 10.5pt; any other
                // value, including null, falls to the 7.5pt default.
                switch (FontSize)
                {
                    case "八号":
                        points = 5.00f;
                        break;
                    case "七号":
                        points = 5.5f;
                        break;
                    case "小六":
                        points = 6.5f;
                        break;
                    case "六号":
                        points = 7.5f;
                        break;
                    case "小五":
                        points = 9f;
                        break;
                    case "五号":
                        points = 10.5f;
                        break;
                    case "小四":
                        points = 12f;
                        break;
                    case "四号":
                        points = 14f;
                        break;
                    case "小三":
                        points = 15f;
                        break;
                    case "三号":
                        points = 16f;
                        break;
                    case "小二":
                        points = 18f;
                        break;
                    case "二号":
                        points = 22f;
                        break;
                    case "小一":
                        points = 24f;
                        break;
                    case "一号":
                        points = 26f;
                        break;
                    case "小初":
                        points = 36f;
                        break;
                    case "初号":
                        points = 42f;
                        break;
                    default:
                        points = 7.5f;
                        break;
                }
                using Font font = new Font(FontFamilyName, points, GraphicsUnit.Point);

                // The throwaway 500x500 bitmap is used only for measuring; Ceiling rounds up, e.g.
                // 83.2 becomes 84, so the last glyph column is not cut off.
                SizeF size = g.MeasureString(WaterMarkString, font);
                int width = (int)Math.Ceiling(size.Width);
                int height = (int)Math.Ceiling(size.Height);
                using Bitmap Shadebit = new Bitmap(width, height);
                using Graphics gShadeText = Graphics.FromImage(Shadebit);
                using Brush OverLayBrush = new SolidBrush(FontColor);
                gShadeText.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gShadeText.SmoothingMode = SmoothingMode.HighQuality; //高质量
                gShadeText.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // SourceCopy makes brush pixels replace the transparent background instead of
                // blending with it, so FontColor's alpha is written unchanged.
                gShadeText.CompositingMode = CompositingMode.SourceCopy; //颜色混合方式：颜色被合成且覆盖已经存在的背景色
                gShadeText.CompositingQuality = CompositingQuality.HighQuality;
                gShadeText.TextRenderingHint = TextRenderingHint.AntiAliasGridFit; //消除锯齿并且写入数据为int
                gShadeText.PageUnit = GraphicsUnit.Point;

                // Untouched pixels stay fully transparent, which the PNG keeps as its alpha
                // channel.
                gShadeText.Clear(Color.Transparent);
                gShadeText.DrawString(WaterMarkString, font, OverLayBrush, 0, 0);
                Shadebit.Save(tempFile, ImageFormat.Png);
            }
            catch (Exception ex)
            {
                // Any failure, such as an unknown font family or a zero-size bitmap, ends here
                // with an empty-string result.
                Log.GetLoggerFor("CopyWaterMark").Error(ex.Message);
                Log.GetLoggerFor("CopyWaterMark").Error(ex.StackTrace);
                return string.Empty;
            }
            return tempFile;
        }

        /// <summary>
        /// 否则从资源中加载，解决水印文件不存在的问题
        /// </summary>
        public static string CopyWaterMark(string WaterMarkPicPath, bool hasDog)
        {
            string tempFile = System.Guid.NewGuid().ToString();
            try
            {
                // When true, the caller's file is copied byte for byte and keeps its own format;
                // otherwise the embedded WaterMark image is written as PNG.
                if (hasDog)
                {
                    // Overwrite is allowed, though a fresh GUID name should not already exist.
                    File.Copy(WaterMarkPicPath, tempFile, true);
                }
                else
                {
                    Resources.WaterMark.Save(tempFile, ImageFormat.Png);
                }

            }
            catch (Exception ex)
            {
                Log.GetLoggerFor("CopyWaterMark").Error(ex.Message);
                Log.GetLoggerFor("CopyWaterMark").Error(ex.StackTrace);
                // A missing source file or an invalid path also returns empty here.
                return string.Empty;
            }
            return tempFile;
        }
    }
}

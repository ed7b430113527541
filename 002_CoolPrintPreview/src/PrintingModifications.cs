using System;
using System.Collections.Generic;
using System.Drawing;

namespace CoolPrintPreview
{
    internal static class PrintingModifications
    {
        /// <summary>
        /// Scales src to fit inside dest keeping aspect ratio; a 400x200 source into 100x100 gives
        /// 100x50. A zero source width or height gives an infinite or NaN ratio.
        /// </summary>
        public static Rectangle FitToBox(Rectangle src, Rectangle dest, bool centered)
        {
            var xratio = (double)dest.Width / src.Width;
            var yratio = (double)dest.Height / src.Height;
            var ratio = Math.Min(xratio, yratio);
            var width = (int)(src.Width * ratio);
            var height = (int)(src.Height * ratio);

            if (!centered)
                return new Rectangle(0, 0, width, height);

            // Centering offsets are relative to dest's size only and ignore dest.X and dest.Y.
            return new Rectangle((dest.Width - width) / 2, (dest.Height - height) / 2, width, height);
        }

        public static Image CreatePreviewPageByColRow(
            Size PageSize,
            Size ColRowTableSize,
            List<string> imagesPath,
            bool ToRotatePortraitImagesToLandscape,
            bool ToRotateLandScapeImagesToPortrait,
            Rectangle pageMargin)
        {
            // The page bitmap is 4% smaller than PageSize in each direction; 1000x1400 gives
            // 960x1344.
            var img = new Bitmap(PageSize.Width - ((PageSize.Width * 4) / 100), PageSize.Height - ((PageSize.Height * 4) / 100), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            var g = Graphics.FromImage(img);
            var L = pageMargin.Left;
            var T = pageMargin.Top;
            var cols = ColRowTableSize.Width;
            var rows = ColRowTableSize.Height;
            // Cell size is the margin area less 4%, split evenly; integer division drops any
            // remainder.
            var w = (pageMargin.Width - ((pageMargin.Width * 4) / 100)) / cols;
            var h = (pageMargin.Height - ((pageMargin.Height * 4) / 100)) / rows;
            var lh = h;// last height
            var lw = w;// last width
            g.Clear(Color.White);

            for (int col = 0; col < cols; col++)
            {
                for (int row = 0; row < rows; row++)
                {
                    var img_original = (System.Drawing.Image.FromFile(imagesPath[0]));
                    var cell = new Rectangle(col * w, row * h, w, h);
                    var src = new Rectangle(0, 0, img_original.Width, img_original.Height);
                    var LastSize = FitToBox(src, cell, false);
                    var img_Rect = new Rectangle((col * w) + LastSize.X + L, (row * h) + LastSize.Y + T, LastSize.Width, LastSize.Height);
                    // Each image steps by the grid cell; the Tag keeps the size of the last fitted
                    // image.
                    lh = img_Rect.Height;
                    lw = img_Rect.Width;
                    img.Tag = lw + "x" + lh;
                    g.DrawImage(img_original, img_Rect, src, GraphicsUnit.Pixel);
                    img_original.Dispose();
                    // Each drawn path is removed from the caller's list, so the list left behind
                    // holds only the images for later pages.
                    imagesPath.RemoveAt(0);
                    if (imagesPath.Count == 0)
                    {
                        // Setting col to cols and breaking ends both loops once the list is empty.
                        col = cols;
                        break;
                    }
                }
            }
            g.Dispose();
            return img;
        }

        public static Image CreatePreviewPage(Size PageSize, Size ImageSize, List<string> imagesPath, bool ToRotatePortraitImagesToLandscape, bool ToRotateLandScapeImagesToPortrait, Rectangle pageMargin)
        {
            var img = new Bitmap(PageSize.Width, PageSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            var L = pageMargin.Left;
            var T = pageMargin.Top;

            var g = Graphics.FromImage(img);

            while (imagesPath.Count > 0)
            {
                var img_original = (System.Drawing.Image.FromFile(imagesPath[0]));

                // Both rotation flags turn the image sideways, without mirroring it.
                if (ToRotatePortraitImagesToLandscape && img_original.Height > img_original.Width)
                {
                    img_original.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                if (ToRotateLandScapeImagesToPortrait && img_original.Height < img_original.Width)
                {
                    img_original.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }

                g.DrawImage(img_original, L, T, ImageSize.Width, ImageSize.Height);
                img_original.Dispose();
                imagesPath.RemoveAt(0);
                L += ImageSize.Width;
                // pageMargin's Width holds the right edge, so pageMargin.Right - pageMargin.Left - L
                // is the room left before it; a new row starts once less than one more image width
                // remains, and an image that fits exactly stays on the row.
                if (PageSize.Width - (PageSize.Width - pageMargin.Right + pageMargin.Left) - L < ImageSize.Width)
                {
                    T += ImageSize.Height;
                    L = pageMargin.Left;
                }
                // Same test for height, against the bottom edge that pageMargin's Height holds; the
                // loop stops without consuming the remaining paths, which the caller can pass in
                // again for the next page.
                if (PageSize.Height - (PageSize.Height - pageMargin.Bottom + pageMargin.Top) - T < ImageSize.Height)
                {
                    break;
                }
            }
            g.Dispose();
            return img;
        }

        /// <summary>
        /// Draws into bmp in place and returns the same instance.
        /// </summary>
        public static Image AddUnRegWaterMark(Image bmp, Size PaperSize)
        {
            // Add water mark to the image
            var text = "TRIAL TRIAL TRIAL TRIAL TRIAL";
            var brush = new SolidBrush(Color.FromArgb(170, Color.Indigo));

            var gr = Graphics.FromImage(bmp);

            //Font of text
            var font = new Font(FontFamily.GenericSerif, 28 + Convert.ToInt32(Math.Round((double)PaperSize.Height / 100)), FontStyle.Bold);

            // Transforms and rotation of Graphic object
            gr.TranslateTransform(PaperSize.Width / 2, PaperSize.Height / 3.4f);
            // Text is turned 35 degrees about the translated origin, giving the diagonal.
            gr.RotateTransform(35);

            // Measuring the width and height of  Text
            var textSize = gr.MeasureString(text, font);

            // Draw the Text on image
            gr.DrawString(text, font, brush, -textSize.Width / 2, -textSize.Height / 2, StringFormat.GenericDefault);

            // 2nd text
            gr.TranslateTransform(PaperSize.Width / 2, PaperSize.Height / 3);

            // Draw to Graphic Object 
            gr.DrawString(text, font, brush, -textSize.Width / 2, -textSize.Height / 2, StringFormat.GenericDefault);
            gr.Dispose();

            return bmp;
        }
    }
}

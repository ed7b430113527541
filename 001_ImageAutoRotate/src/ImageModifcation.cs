using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ImageAutoRotate
{
    /// <summary>
    /// The photo operations of one processing run. Each method returns a new or the same bitmap;
    /// the caller keeps the EXIF items it read before and writes them back at save time.
    /// </summary>
    class ImageModifcation
    {
        /// <summary>
        /// Turns the photo upright for EXIF orientation values 1 to 8 and sets the orientation tag
        /// of the result to 1, so that the tags written back at save time do not turn it again.
        /// </summary>
        public Bitmap AutomaticRotateBasedOnExif(Bitmap bmp, PropertyItem orientation)
        {
            RotateFlipType[] turns = { RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipX,
                                       RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate180FlipX, RotateFlipType.Rotate90FlipX,
                                       RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate270FlipX, RotateFlipType.Rotate270FlipNone };
            // The value is a short of 1 to 8. Mono gives its two bytes in the file's byte order,
            // Windows in the machine's, so the byte that is not 0 holds it either way.
            int value = orientation.Value[0] | orientation.Value[1];
            if (value < 2 || value > 8)
            {
                return bmp;
            }
            bmp.RotateFlip(turns[value]);
            orientation.Value = BitConverter.GetBytes((ushort)1);
            bmp.SetPropertyItem(orientation);
            return bmp;
        }

        /// <summary>
        /// Fits the photo into the resolution, keeping its proportions; a portrait photo is fitted
        /// into the turned resolution, so 1024x768 gives it at most 768x1024.
        /// </summary>
        public Bitmap resizeImage(Image img, Size resolution)
        {
            if ((img.Height > img.Width) != (resolution.Height > resolution.Width))
            {
                resolution = new Size(resolution.Height, resolution.Width);
            }
            double ratio = Math.Min((double)resolution.Width / img.Width, (double)resolution.Height / img.Height);
            return Redraw(img, new Size((int)(img.Width * ratio), (int)(img.Height * ratio)));
        }

        /// <summary>
        /// Reduces width and height by the percentage: 25 makes a 1000x800 photo 750x600.
        /// </summary>
        public Bitmap resizeImage(Image img, int percentageToReduce)
        {
            return Redraw(img, new Size(img.Width * (100 - percentageToReduce) / 100, img.Height * (100 - percentageToReduce) / 100));
        }

        /// <summary>
        /// Lays the frame image over the whole photo: the landscape frame on a landscape photo, and
        /// on a portrait photo the portrait frame, or the landscape frame turned when autoAdjust.
        /// A frame lies on the photo, so the photo keeps its size either way.
        /// </summary>
        public Bitmap DrawBorderFrames(Bitmap bmp, Image landscapeFrame, Image portraitFrame, bool autoAdjustToPortrait, bool preserveResolution)
        {
            Image frame = landscapeFrame;
            if (bmp.Height > bmp.Width)
            {
                frame = autoAdjustToPortrait ? (Image)landscapeFrame.Clone() : portraitFrame;
                if (autoAdjustToPortrait)
                {
                    frame.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
            }
            Bitmap result = Redraw(bmp, bmp.Size);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(frame, 0, 0, result.Width, result.Height);
            }
            return result;
        }

        /// <summary>
        /// Repeats the tile image, scaled to width x width, around the photo.
        /// </summary>
        public Bitmap DrawBorderTileBorder(Bitmap bmp, Image tile, int width, bool preserveResolution)
        {
            Rectangle inner;
            Bitmap result = BorderCanvas(bmp, width, preserveResolution, out inner);
            using (Graphics g = Graphics.FromImage(result))
            using (TextureBrush brush = new TextureBrush(tile))
            {
                brush.ScaleTransform((float)width / tile.Width, (float)width / tile.Height);
                g.FillRectangle(brush, 0, 0, result.Width, result.Height);
                g.DrawImage(bmp, inner);
            }
            return result;
        }

        /// <summary>
        /// Draws a border of the colour, width and style around the photo.
        /// </summary>
        public Bitmap DrawBorderWithStyles(Bitmap bmp, Color color, byte width, ButtonBorderStyle style, bool preserveResolution)
        {
            Rectangle inner;
            Bitmap result = BorderCanvas(bmp, width, preserveResolution, out inner);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(Color.White);
                g.DrawImage(bmp, inner);
                ControlPaint.DrawBorder(g, new Rectangle(0, 0, result.Width, result.Height), color, width, style, color, width, style, color, width, style, color, width, style);
            }
            return result;
        }

        /// <summary>
        /// Writes the text on the photo at the position (a ContentAlignment name such as
        /// "BottomRight"), kept margin pixels inside the border width b. Opacity runs from 0
        /// (invisible) to 1 (solid). With stroke the letters get an outline.
        /// </summary>
        public Bitmap mark(Bitmap bmp, string text, double opacity, int margin, Font font, Color color, string position, bool vertical, int b, bool allowStroke, Color strokeColor, int strokeWidth)
        {
            bmp = Drawable(bmp);
            using (Graphics g = Graphics.FromImage(bmp))
            using (GraphicsPath path = new GraphicsPath())
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                StringFormat format = new StringFormat(vertical ? StringFormatFlags.DirectionVertical : 0);
                path.AddString(text ?? "", font.FontFamily, (int)font.Style, g.DpiY * font.SizeInPoints / 72, new Point(0, 0), format);
                RectangleF bounds = path.GetBounds();
                Point place = Place(bmp.Size, Size.Ceiling(bounds.Size), position, margin + b);
                using (Matrix move = new Matrix())
                {
                    move.Translate(place.X - bounds.X, place.Y - bounds.Y);
                    path.Transform(move);
                }
                int alpha = (int)(Math.Max(0, Math.Min(1, opacity)) * 255);
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, color)))
                {
                    g.FillPath(brush, path);
                }
                if (allowStroke)
                {
                    using (Pen pen = new Pen(Color.FromArgb(alpha, strokeColor), strokeWidth))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// Draws the watermark image, scaled to resizePercentage of its own size, at the position
        /// with the opacity, as mark does with text. Font and colour belong to the text watermark.
        /// </summary>
        public Bitmap markImage(Bitmap bmp, Image waterMark, double opacity, int margin, Font font, Color color, string position, int b, int resizePercentage)
        {
            bmp = Drawable(bmp);
            Size size = new Size(Math.Max(1, waterMark.Width * resizePercentage / 100), Math.Max(1, waterMark.Height * resizePercentage / 100));
            Point place = Place(bmp.Size, size, position, margin + b);
            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix33 = (float)Math.Max(0, Math.Min(1, opacity));
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(bmp))
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(waterMark, new Rectangle(place, size), 0, 0, waterMark.Width, waterMark.Height, GraphicsUnit.Pixel, attributes);
            }
            waterMark.Dispose();
            return bmp;
        }

        /// <summary>
        /// The unregistered mark, drawn on the photo as the print designer draws it on pages.
        /// </summary>
        public Bitmap AddUnRegWaterMark(Bitmap bmp)
        {
            bmp = Drawable(bmp);
            return (Bitmap)CoolPrintPreview.PrintingModifications.AddUnRegWaterMark(bmp, bmp.Size);
        }

        /// <summary>
        /// The top-left corner of an item of the size at the ContentAlignment position, inset by
        /// inset pixels from the photo's edges.
        /// </summary>
        private static Point Place(Size photo, Size item, string position, int inset)
        {
            ContentAlignment align = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), position);
            int x = inset, y = inset;
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) { x = (photo.Width - item.Width) / 2; }
            if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) { x = photo.Width - item.Width - inset; }
            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) { y = (photo.Height - item.Height) / 2; }
            if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) { y = photo.Height - item.Height - inset; }
            return new Point(x, y);
        }

        /// <summary>
        /// A canvas for a border of the width: the photo's size with the photo shrunk inside the
        /// border when preserveResolution, else the photo grown by the border on every side.
        /// </summary>
        private static Bitmap BorderCanvas(Bitmap bmp, int width, bool preserveResolution, out Rectangle inner)
        {
            Size size = preserveResolution ? bmp.Size : new Size(bmp.Width + 2 * width, bmp.Height + 2 * width);
            inner = new Rectangle(width, width, size.Width - 2 * width, size.Height - 2 * width);
            return NewCanvas(size);
        }

        /// <summary>
        /// GDI+ cannot draw on an indexed bitmap (a GIF, say), so such a photo is copied to one
        /// that it can draw on.
        /// </summary>
        private static Bitmap Drawable(Bitmap bmp)
        {
            return (bmp.PixelFormat & PixelFormat.Indexed) != 0 ? Redraw(bmp, bmp.Size) : bmp;
        }

        /// <summary>
        /// A blank canvas that takes EXIF items: libgdiplus refuses SetPropertyItem on a bitmap
        /// made in memory and takes it on a decoded one, so the canvas is a decoded blank PNG. The
        /// stream stays open for the bitmap's life.
        /// </summary>
        private static Bitmap NewCanvas(Size size)
        {
            MemoryStream stream = new MemoryStream();
            using (Bitmap blank = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb))
            {
                blank.Save(stream, ImageFormat.Png);
            }
            return new Bitmap(stream);
        }

        private static Bitmap Redraw(Image img, Size size)
        {
            Bitmap result = NewCanvas(new Size(Math.Max(1, size.Width), Math.Max(1, size.Height)));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, 0, 0, result.Width, result.Height);
            }
            return result;
        }
    }
}

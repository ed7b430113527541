/*
 * Tests the photo processor end to end. Each test puts the settings into a known state and writes
 * sample photos into a new folder. It then either starts the program on that folder and lets its
 * automatic run finish, or calls RotateAndSaveImage through reflection on a fresh form and decodes
 * the file that call writes. Settings.Default and the static OptionProperties are shared by every
 * test, so each test calls SavedSettings first and only afterwards changes single options. Results
 * are judged by output size and by the colour at chosen pixels, which shows whether a photo was
 * turned, resized, framed or marked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Settings = ImageAutoRotator.Properties.Settings;

namespace ImageAutoRotate.Tests
{
    public class ProcessingTests
    {
        /// <summary>
        /// Folder the processed copies are expected in, directly inside the photo folder;
        /// StartTests expects the same name as the destination shown on the form.
        /// </summary>
        static readonly string CopyFolder = "Digital Image Auto Rotate & Edit - Copy Photos";

        /// <summary>
        /// The settings as after a first save in the Settings dialog: rotating into the copy
        /// folder, nothing else.
        /// </summary>
        static void SavedSettings()
        {
            // The options are read only after Save, so they come from the values just stored. A
            // test that changes Settings.Default afterwards saves again before starting the
            // program, as ABrokenPhotoIsReportedAndTheRunGoesOn does.
            Ui.Reset();
            Settings.Default.Reset();
            Settings.Default.FirstTimeUsing = false;
            Settings.Default.AllowRotating = true;
            Settings.Default.AllowSaveOnDifferentFolder = true;
            Settings.Default.Save();
            OptionProperties.ReadSettings();
            OptionProperties.RegisterType = OptionProperties.ReadCodeSettings();
        }

        /// <summary>
        /// Loose thresholds instead of exact colours, because JPEG output is lossy and shifts
        /// channels a little; a pixel counts as red with R above 200 and G and B under 60.
        /// </summary>
        static bool IsRed(Color c) { return c.R > 200 && c.G < 60 && c.B < 60; }
        static bool IsBlue(Color c) { return c.B > 200 && c.R < 60 && c.G < 60; }

        /// <summary>Runs RotateAndSaveImage as the worker does, into a new file.</summary>
        static Bitmap Process(string input)
        {
            // The output goes beside the input with an "out-" prefix, so the input stays untouched
            // for a later call in the same test.
            string output = Path.Combine(Path.GetDirectoryName(input), "out-" + Path.GetFileName(input));
            Ui.Call(new FormImageAutoRotator(new string[0]), "RotateAndSaveImage", input, output);
            // Image.FromFile keeps the file open while the image lives, so the pixels are copied
            // into a new Bitmap and the file is released when this block ends; the caller must
            // dispose the returned bitmap.
            using (Image saved = Image.FromFile(output))
            {
                return new Bitmap(saved);
            }
        }

        /// <summary>
        /// Full run over four files of different kinds, two carrying an orientation tag.
        /// Orientation 6 on an 800x600 photo must give a 600x800 copy. Orientation 3 keeps 800x600
        /// but turns the content, so the asserted colours trade corners. The untagged PNG and GIF
        /// must still be copied.
        /// </summary>
        [Fact]
        public void ProcessButtonRotatesEveryPhotoIntoTheCopyFolder()
        {
            SavedSettings();
            string folder = Ui.NewFolder();
            Ui.Photo(folder, "six.jpg", 800, 600, 6);
            Ui.Photo(folder, "three.jpg", 800, 600, 3);
            Ui.Photo(folder, "plain.png", 600, 800);
            Ui.Photo(folder, "anim.gif", 800, 600);
            FormImageAutoRotator form = Ui.StartProgram(folder);

            Assert.True(Ui.WaitFor(() => Ui.SawMessage("completed successfully")));
            // Waiting for the private imageProcessThreadRunning flag as well as the message keeps
            // the file checks from racing the end of the run.
            Assert.True(Ui.WaitFor(() => !(bool)Ui.Field(form, "imageProcessThreadRunning")));

            string copies = Path.Combine(folder, CopyFolder);
            using (Bitmap six = new Bitmap(Path.Combine(copies, "six.jpg")))
            using (Bitmap three = new Bitmap(Path.Combine(copies, "three.jpg")))
            {
                Assert.Equal(new Size(600, 800), six.Size);
                Assert.True(IsRed(six.GetPixel(5, 5)) && IsBlue(six.GetPixel(5, 794)));
                Assert.Equal(new Size(800, 600), three.Size);
                Assert.True(IsBlue(three.GetPixel(5, 5)) && IsRed(three.GetPixel(794, 5)));
            }
            Assert.True(File.Exists(Path.Combine(copies, "plain.png")) && File.Exists(Path.Combine(copies, "anim.gif")));
            // The counters must read 4 total and 4 processed, and the progress bar must end at its
            // maximum.
            Assert.Equal("Total Photos: 4| Photos Proccesed: 4| Photos Rotated: 1", Ui.Control<ToolStripStatusLabel>(form, "toolStripStatuslblInfo").Text);
            ProgressBar progress = Ui.Control<ProgressBar>(form, "progressBarImages");
            Assert.Equal(progress.Maximum, progress.Value);
            Ui.Close(form);
        }

        /// <summary>
        /// A file with a .jpg name but text content must be named in a reported message. The run
        /// must still complete, and the good photo must be rotated from 800x600 to 600x800.
        /// </summary>
        [Fact]
        public void ABrokenPhotoIsReportedAndTheRunGoesOn()
        {
            // Frames are off, so the portrait frame that no path names is not loaded either.
            SavedSettings();
            Settings.Default.AllowFrameAutoAdjustToPortrait = false;
            Settings.Default.Save();
            string folder = Ui.NewFolder();
            File.WriteAllText(Path.Combine(folder, "broken.jpg"), "not a photo");
            Ui.Photo(folder, "good.jpg", 800, 600, 6);
            FormImageAutoRotator form = Ui.StartProgram(folder);

            Assert.True(Ui.WaitFor(() => Ui.SawMessage("completed successfully")));
            Assert.True(Ui.SawMessage("broken.jpg"));
            using (Bitmap good = new Bitmap(Path.Combine(folder, CopyFolder, "good.jpg")))
            {
                Assert.Equal(new Size(600, 800), good.Size);
            }
            Ui.Close(form);
        }

        /// <summary>
        /// Input and output are one path, so the rotated photo must overwrite the original: 800x600
        /// with orientation 6 becomes 600x800 in place.
        /// </summary>
        [Fact]
        public void WithoutTheCopyFolderThePhotoIsReplacedInPlace()
        {
            SavedSettings();
            OptionProperties.AllowSaveOnDifferentFolder = false;
            string photo = Ui.Photo(Ui.NewFolder(), "in-place.jpg", 800, 600, 6);

            Ui.Call(new FormImageAutoRotator(new string[0]), "RotateAndSaveImage", photo, photo);

            using (Bitmap replaced = new Bitmap(photo))
            {
                Assert.Equal(new Size(600, 800), replaced.Size);
            }
        }

        /// <summary>
        /// Thirty 1600x1200 photos keep the run busy long enough for the second click to land while
        /// it is still working. The cancel counts as done when the button tooltip is back at its
        /// start text, fewer than 30 copies exist and no completion message was seen.
        /// </summary>
        [Fact]
        public void SecondClickCancelsAfterTheCurrentPhoto()
        {
            SavedSettings();
            string folder = Ui.NewFolder();
            for (int i = 0; i < 30; i++)
            {
                Ui.Photo(folder, "p" + i + ".jpg", 1600, 1200, 6);
            }
            // The folder is typed into the box after the start rather than passed as an argument,
            // so nothing runs before the clicks.
            FormImageAutoRotator form = Ui.StartProgram();
            Ui.Control<TextBox>(form, "textBoxImageFolder").Text = folder;
            ToolStripButton process = Ui.Control<ToolStripButton>(form, "toolStripButProcessImages");

            process.PerformClick();
            process.PerformClick();

            Assert.True(Ui.WaitFor(() => Ui.Control<ToolStripButton>(form, "toolStripButProcessImages").ToolTipText == "Start Process!"));
            Assert.True(Directory.GetFiles(Path.Combine(folder, CopyFolder)).Length < 30);
            Assert.False(Ui.SawMessage("completed successfully"));
            Ui.Close(form);
        }

        /// <summary>
        /// An empty box and a path that was never created under a fresh folder must each give their
        /// own message.
        /// </summary>
        [Fact]
        public void ProcessButtonRefusesAnEmptyOrMissingFolder()
        {
            SavedSettings();
            FormImageAutoRotator form = Ui.StartProgram();
            TextBox folderBox = Ui.Control<TextBox>(form, "textBoxImageFolder");
            ToolStripButton process = Ui.Control<ToolStripButton>(form, "toolStripButProcessImages");

            folderBox.Text = "";
            process.PerformClick();
            Assert.True(Ui.WaitFor(() => Ui.SawMessage("Please select directory of your photos.")));
            folderBox.Text = Path.Combine(Ui.NewFolder(), "missing");
            process.PerformClick();
            Assert.True(Ui.WaitFor(() => Ui.SawMessage("You photo directory does not exist.")));
            Ui.Close(form);
        }

        /// <summary>
        /// With FirstTimeUsing set again, the automatic run must stop at the welcome message,
        /// enable the settings blink timer and write no copy.
        /// </summary>
        [Fact]
        public void FirstUseBlinksSettingsAndProcessesNothing()
        {
            SavedSettings();
            Settings.Default.FirstTimeUsing = true;
            Settings.Default.Save();
            string folder = Ui.NewFolder();
            Ui.Photo(folder, "a.jpg", 80, 60, 6);
            FormImageAutoRotator form = Ui.StartProgram(folder);

            Assert.True(Ui.WaitFor(() => Ui.SawMessage("first reach into 'Settings'")));
            Assert.True(((System.Windows.Forms.Timer)Ui.Field(form, "timerSettingsBlink")).Enabled);
            Assert.False(File.Exists(Path.Combine(folder, CopyFolder, "a.jpg")));
            Ui.Close(form);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(8)]
        public void EachOrientationValueTurnsThePhotoUpright(int orientation)
        {
            // The photo as the camera shows it upright: red at the top-left corner only. Each
            // orientation stores it turned or mirrored, with the tag that undoes that.
            SavedSettings();
            string folder = Ui.NewFolder();
            string path = Ui.RedCorner(Path.Combine(folder, "o.jpg"), 400, 300, 100);
            // Transform that turns the upright photo into what a camera stores for each tag,
            // indexed by the orientation value itself; entry 0 only fills the unused slot. For
            // tags 5 to 8 the stored picture is 300x400, so processing must swap the sides back to
            // 400x300.
            RotateFlipType[] store = { 0, RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipX, RotateFlipType.Rotate180FlipNone, RotateFlipType.RotateNoneFlipY,
                                       RotateFlipType.Rotate90FlipX, RotateFlipType.Rotate270FlipNone, RotateFlipType.Rotate270FlipX, RotateFlipType.Rotate90FlipNone };
            byte[] jpeg;
            using (Bitmap stored = (Bitmap)Image.FromFile(path))
            using (MemoryStream buffer = new MemoryStream())
            {
                // libgdiplus flips only a decoded bitmap, so the upright photo is read back first.
                stored.RotateFlip(store[orientation]);
                stored.Save(buffer, System.Drawing.Imaging.ImageFormat.Jpeg);
                jpeg = buffer.ToArray();
            }
            byte[] tagged = File.ReadAllBytes(Ui.Photo(folder, "o.jpg", 1, 1, orientation));
            // The code takes the first segment after the two start bytes of the tagged file to be
            // APP1. Bytes 4 and 5 hold its big-endian length, which counts those two bytes but not
            // the two-byte marker, hence the + 2. A length of 0x00 0x40 gives 64 + 2 = 66 bytes to
            // copy.
            int app1Length = (tagged[4] << 8) + tagged[5] + 2;
            // The start bytes of the re-encoded photo, then the tag segment, then the rest of the
            // photo: the tag from the 1x1 file now rides on the full-size pixels.
            File.WriteAllBytes(path, jpeg.Take(2).Concat(tagged.Skip(2).Take(app1Length)).Concat(jpeg.Skip(2)).ToArray());

            using (Bitmap result = Process(path))
            {
                Assert.Equal(new Size(400, 300), result.Size);
                // For every tag, red must end up at the top-left only, and blue at the top-right
                // and bottom-left.
                Assert.True(IsRed(result.GetPixel(20, 20)));
                Assert.True(IsBlue(result.GetPixel(380, 20)) && IsBlue(result.GetPixel(20, 280)));
            }
        }
            /// <summary>
            /// ResizeMethod 0 fits the photo inside 1024x768, with the box turned for portraits.
            /// 2048x1024 scales by 0.5 to 1024x512, and 1500x2000 scales by 0.512 to 768x1024.
            /// ResizeMethod 1 shrinks each side by PercentageToReduce, so 25 turns 800x600 into
            /// 600x450.
            /// </summary>
            [Fact]
        public void ResizeFitsTheResolutionOrReducesByThePercentage()
        {
            SavedSettings();
            OptionProperties.AllowResize = true;
            OptionProperties.ResolutionSelected = (short)OptionProperties.resolutionEnum._1024x768;
            string folder = Ui.NewFolder();

            OptionProperties.ResizeMethod = 0;
            using (Bitmap landscape = Process(Ui.Photo(folder, "l.jpg", 2048, 1024)))
            using (Bitmap portrait = Process(Ui.Photo(folder, "p.jpg", 1500, 2000)))
            {
                Assert.Equal(new Size(1024, 512), landscape.Size);
                Assert.Equal(new Size(768, 1024), portrait.Size);
            }
            OptionProperties.ResizeMethod = 1;
            OptionProperties.PercentageToReduce = 25;
            using (Bitmap reduced = Process(Ui.Photo(folder, "r.png", 800, 600)))
            {
                Assert.Equal(new Size(600, 450), reduced.Size);
            }
        }

        /// <summary>
        /// A 20-pixel solid brush border grows the 800x600 photo to 840x640, with lime at x 5 and
        /// the photo from x 20. With PreservPhotoResolutionWithBorders the size stays 800x600 and
        /// the border is drawn inside it.
        /// </summary>
        [Fact]
        public void EachBorderKindFramesThePhoto()
        {
            SavedSettings();
            string folder = Ui.NewFolder();
            string photo = Ui.Photo(folder, "b.png", 800, 600);
            OptionProperties.AllowBorder = true;
            OptionProperties.AllowBrushBorder = true;
            OptionProperties.BorderColor = Color.Lime;
            OptionProperties.BorderWidth = 20;
            OptionProperties.BorderStyle = (byte)ButtonBorderStyle.Solid;

            using (Bitmap grown = Process(photo))
            {
                Assert.Equal(new Size(840, 640), grown.Size);
                Assert.Equal(Color.Lime.ToArgb(), grown.GetPixel(5, 320).ToArgb());
                Assert.True(IsRed(grown.GetPixel(30, 320)));
            }
            OptionProperties.PreservPhotoResolutionWithBorders = true;
            using (Bitmap kept = Process(photo))
            {
                Assert.Equal(new Size(800, 600), kept.Size);
                Assert.Equal(Color.Lime.ToArgb(), kept.GetPixel(5, 300).ToArgb());
            }

            OptionProperties.AllowBrushBorder = false;
            OptionProperties.AllowTileImageBorder = true;
            OptionProperties.BorderTileWidth = 30;
            // The tile and frame images are private fields of this one form, set by reflection, so
            // the later calls must use this form and not Process, which makes a new one.
            FormImageAutoRotator form = new FormImageAutoRotator(new string[0]);
            using (Bitmap tile = new Bitmap(10, 10))
            {
                Graphics.FromImage(tile).Clear(Color.Yellow);
                // new Bitmap(tile) gives the field a bitmap of its own, since tile is disposed
                // when the block ends.
                typeof(FormImageAutoRotator).GetField("ImageTileBorder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, new Bitmap(tile));
            }
            string output = Path.Combine(folder, "tile.png");
            Ui.Call(form, "RotateAndSaveImage", photo, output);
            using (Bitmap tiled = new Bitmap(output))
            {
                // The 30-pixel tile border keeps 800x600: yellow at x 10, and the photo again at x
                // 40.
                Assert.Equal(new Size(800, 600), tiled.Size);
                Assert.Equal(Color.Yellow.ToArgb(), tiled.GetPixel(10, 300).ToArgb());
                Assert.True(IsRed(tiled.GetPixel(40, 300)));
            }

            // A frame lies over the photo: the landscape frame turned on a portrait photo.
            OptionProperties.AllowTileImageBorder = false;
            OptionProperties.AllowImageFrameBorder = true;
            OptionProperties.AllowFrameAutoAdjustToPortrait = true;
            // The 400x300 frame has lime in its top 30 rows. Turned onto the 600x800 portrait,
            // that strip must run down the right edge while x 10 still shows the photo.
            using (Bitmap frame = new Bitmap(400, 300))
            {
                Graphics.FromImage(frame).FillRectangle(Brushes.Lime, 0, 0, 400, 30);
                typeof(FormImageAutoRotator).GetField("ImageLandScapeFrameBorder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, new Bitmap(frame));
            }
            Ui.Call(form, "RotateAndSaveImage", Ui.Photo(folder, "portrait.png", 600, 800), output);
            using (Bitmap framed = new Bitmap(output))
            {
                Assert.Equal(new Size(600, 800), framed.Size);
                Assert.Equal(Color.Lime.ToArgb(), framed.GetPixel(590, 400).ToArgb());
                Assert.True(IsRed(framed.GetPixel(10, 400)));
            }
        }

        /// <summary>
        /// The text mark must put lime somewhere in the bottom-right block of x 600 to 799 and y
        /// 500 to 599. It must put none in the top 100 rows, and none at 795,595 inside the
        /// 10-pixel margin.
        /// </summary>
        [Fact]
        public void WatermarksGoToTheirPositionAndTheUnregisteredMarkIsAdded()
        {
            SavedSettings();
            string folder = Ui.NewFolder();
            OptionProperties.AllowRotating = false;
            OptionProperties.AllowWaterMark = true;
            OptionProperties.ShowWhatWaterMark = 0;
            OptionProperties.WaterMarkText = "MARK";
            OptionProperties.WaterMarkColor = Color.Lime;
            OptionProperties.WaterMarkOpacity = 1;
            OptionProperties.WaterMarkPosition = "BottomRight";
            OptionProperties.WaterMarkMargin = 10;

            using (Bitmap text = Process(Ui.Photo(folder, "t.png", 800, 600)))
            {
                Func<int, int, bool> lime = (x, y) => text.GetPixel(x, y).ToArgb() == Color.Lime.ToArgb();
                // i walks the block row by row, with x = 600 + i % 200 and y = 500 + i / 200; for
                // example i = 250 checks pixel 650,501.
                Assert.Contains(Enumerable.Range(0, 200 * 100), i => lime(600 + i % 200, 500 + i / 200));
                // The same walk over 790 columns and the top 100 rows, starting at the top-left
                // corner.
                Assert.DoesNotContain(Enumerable.Range(0, 790 * 100), i => lime(i % 790, i / 790));
                Assert.True(text.GetPixel(795, 595).ToArgb() != Color.Lime.ToArgb());
                // The unregistered mark crosses the middle of the photo.
                Assert.Contains(Enumerable.Range(0, 800), x => !IsRed(text.GetPixel(x, 250)) && !IsBlue(text.GetPixel(x, 250)));
            }

            string logo = Path.Combine(folder, "logo.png");
            using (Bitmap mark = new Bitmap(100, 50))
            {
                Graphics.FromImage(mark).Clear(Color.Lime);
                mark.Save(logo);
            }
            OptionProperties.ShowWhatWaterMark = 1;
            OptionProperties.WaterMarkImageFile = logo;
            // The 100x50 logo at 50 percent becomes 50x25. TopLeft with a margin of 10 covers x 10
            // to 59 and y 10 to 34, so 12,12 and 58,33 are lime, while 62,12, 12,37 and 5,5 stay
            // photo.
            OptionProperties.WaterMarkImageResizePercentage = 50;
            OptionProperties.WaterMarkPosition = "TopLeft";
            using (Bitmap image = Process(Ui.Photo(folder, "i.png", 800, 600)))
            {
                Assert.Equal(Color.Lime.ToArgb(), image.GetPixel(12, 12).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), image.GetPixel(58, 33).ToArgb());
                Assert.True(IsRed(image.GetPixel(62, 12)) && IsRed(image.GetPixel(12, 37)) && IsRed(image.GetPixel(5, 5)));
            }
        }
    }
}

/*
 * Runs the main window of a batch photo tool. The user picks a folder, and a worker thread loads
 * each image found directly in it. Depending on the options, each image is rotated from its
 * orientation property, resized, given a border and watermarked through ImageModifcation, then
 * saved over the original or into a copy folder. Paths and options live in the static
 * OptionProperties and are mirrored into the saved application settings whenever the folder
 * changes. Load reads settings first, starts a background thread that records usage in a database
 * and compares versions, and starts a run at once when a folder came on the command line. The
 * process button starts a run or, during one, clears the shared imageProcessThreadRunning flag,
 * which the worker reads after each photo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Net;
using System.Diagnostics;
using System.Globalization;

using System.Linq;

namespace ImageAutoRotate
{
    public partial class FormImageAutoRotator : Form
    {
        #region Variable Declarations
        /// <summary>
        /// Paths found by the last folder scan. The worker thread walks this array, and its length
        /// becomes the progress bar maximum.
        /// </summary>
        string[] imgFiles = new string[] { };
        /// <summary>
        /// Counts photos in the current run whose size changed after rotation. It is reset to 0 on
        /// each start and shown in the status line.
        /// </summary>
        int imgRotatedCounter = 0;
        /// <summary>
        /// Set when the constructor got a folder argument, so Load starts a run without a click.
        /// </summary>
        bool isAutoExecuted = false;
        
        
        /// <summary>
        /// Drives the Settings button blink shown on first use. Opening Settings stops it.
        /// </summary>
        System.Windows.Forms.Timer timerSettingsBlink = new System.Windows.Forms.Timer();
        
        /// <summary>
        /// Loaded from the user's frame path at the start of a run and reused for every photo.
        /// DisposeUnusedObjects frees it and sets it back to null when the worker ends.
        /// </summary>
        Image ImageLandScapeFrameBorder = null;
        
        /// <summary>
        /// Loaded only when frames do not auto-adjust to portrait; otherwise it stays null when
        /// passed to DrawBorderFrames.
        /// </summary>
        Image ImagePortraitFrameBorder = null;
        /// <summary>
        /// Loaded only when tile borders are on, and freed with the frame images at the end of a
        /// run.
        /// </summary>
        Image ImageTileBorder = null;
        
        /// <summary>
        /// Shared by the UI thread and the worker: true while a run is going. The process button
        /// sets it to false, and the worker stops after its current photo.
        /// </summary>
        bool imageProcessThreadRunning = false;
        #endregion
        /// <summary>
        /// Only args[0] is used, and it is taken as the photo folder. InitializeComponent has
        /// already wired TextChanged, so setting the text box here also runs
        /// textBoxImageFolder_TextChanged, which stores the path and the copy folder.
        /// </summary>
        public FormImageAutoRotator(string[] args)
        {

            this.InitializeComponent();


            if (args.Count() > 0)
            {
                textBoxImageFolder.Text = args[0];
                isAutoExecuted = true;
                OptionProperties.DirectoryImagesPath = textBoxImageFolder.Text;
                
                // The folder is written to settings before Load runs, so the settings read in Load
                // hold this path.
                ImageAutoRotator.Properties.Settings.Default.DirectoryImagesPath = OptionProperties.DirectoryImagesPath;
                ImageAutoRotator.Properties.Settings.Default.Save();
                
            }

        }

        #region Form Events
        /// <summary>
        /// Runs once when the form first loads and ends with the automatic run for a command-line
        /// folder.
        /// </summary>
        private void FormImageAutoRotator_Load(object sender, EventArgs e)
        {
            // Settings must be read before initSoftware, which fills the folder boxes and the
            // status text from DirectoryImagesPath and RegisterType, and before the folder menu
            // is updated from AllowContextMenu.
            OptionProperties.ReadSettings();
            checkAndUpdateContextMenu();
            OptionProperties.RegisterType = OptionProperties.ReadCodeSettings();
            initSoftware();
            
            // The usage and version check runs on its own thread, so a slow database or web call
            // does not hold up the window. It writes to the status labels when it finishes.
            Thread ChkNewVersion = new Thread(new ThreadStart(checkForNewVersion));
            ChkNewVersion.Start();
           
            if (isAutoExecuted)
            {
                // Passes a null sender, which the click handler does not read.
                toolStripButProcessImages_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fills the title, the welcome text and both folder boxes from OptionProperties. A null
        /// RegisterType or the vn code produces the "(Unregistered)" text.
        /// </summary>
        private void initSoftware()
        {
            if (OptionProperties.SoftwareActive == 2)
            {
                this.toolStripImageAutoRotator.BackgroundImage = global::ImageAutoRotator.Properties.Resources.allphotoframe_strip;
               
               

            }
            Control.CheckForIllegalCrossThreadCalls = false;
                    toolStripStatusLabelLink.Text = "";
                    // The copy folder is always the photo folder plus the program name and " -
                    // Copy Photos", the same rule used by the folder handlers and the process
                    // button.
                    textBoxDestinationFolder.Text = Path.Combine(OptionProperties.DirectoryImagesPath, OptionProperties.SoftwareName + " - Copy Photos");
                    this.Text = OptionProperties.SoftwareName;
                    if (OptionProperties.RegisterType == null || OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.vn))
                    {
                        // Doubling "&" makes the status label show the character instead of
                        // treating it as a mnemonic marker.
                        toolStripStatuslblInfo.Text = "Welcome to " + OptionProperties.SoftwareName.Replace("&", "&&") + " Version " + OptionProperties.SoftwareVersion + " (Unregistered)";
                    }
                    else
                    {
                        toolStripStatuslblInfo.Text = "Welcome to " + OptionProperties.SoftwareName.Replace("&", "&&") + " Version " + OptionProperties.SoftwareVersion;
                    }
        
                    // Setting this text fires textBoxImageFolder_TextChanged, which saves the path
                    // to settings again and recomputes the destination box.
                    textBoxImageFolder.Text = OptionProperties.DirectoryImagesPath;
                    this.Text = OptionProperties.SoftwareName;
        }
        
        /// <summary>
        /// Applies the enabled steps to one photo in a fixed order: rotate, resize, border,
        /// unregistered mark, watermark, then save. The property items are read first and written
        /// back onto the final bitmap, so metadata survives steps that return a new bitmap. When no
        /// step is enabled, the file is copied unchanged if a copy folder is used; otherwise
        /// nothing is written.
        /// </summary>
        private void RotateAndSaveImage(string input, string output)
        {

            var imgModification = new ImageModifcation();

            Bitmap bitmp = (Bitmap)System.Drawing.Image.FromFile(input);



            // Kept so the code can tell, after rotation and again before saving, whether the
            // dimensions changed.
            Size OriginalSize = bitmp.Size;
            PropertyItem[] properties = bitmp.PropertyItems;
            PropertyItem PitemWidth = null;
            PropertyItem PitemHeight = null;
            PropertyItem Pitem = null;

            // Properties 40962 and 40963 are kept so their values can be rewritten with the new
            // width and height before saving.
            if (bitmp.PropertyIdList.Contains(40962))
            {
                PitemWidth = bitmp.GetPropertyItem(40962);
            }

            if (bitmp.PropertyIdList.Contains(40963))
            {
                PitemHeight = bitmp.GetPropertyItem(40963);
            }

            // Property 274 is read only when rotating is on. A photo without it is left as loaded.
            if (OptionProperties.AllowRotating)
            {
                if (bitmp.PropertyIdList.Contains(274))
                {
                    Pitem = bitmp.GetPropertyItem(274);
                }


                if (Pitem != null)
                {
                    bitmp = imgModification.AutomaticRotateBasedOnExif(bitmp, Pitem);
                    // A rotation counts only when the size changed, for example 4000x3000 becoming
                    // 3000x4000. A square 1000x1000 photo keeps its size after any turn and is not
                    // counted.
                    if (bitmp.Size != OriginalSize)
                    {
                        imgRotatedCounter++;
                    }
                    // The item list is taken again from the rotated bitmap, so the rotated
                    // bitmap's items are the ones written back at the end.
                    properties = bitmp.PropertyItems;
                }
            }

            //if we are asking for resizing

            if (OptionProperties.AllowResize)
            {
                // Method 0 fits a preset resolution and method 1 scales by a percentage. Any other
                // value leaves the size alone.
                if (OptionProperties.ResizeMethod == 0)
                {
                    bitmp = ResizeImage(0, bitmp);
                }
                else if (OptionProperties.ResizeMethod == 1)
                {
                    bitmp = ResizeImage(1, bitmp);
                }
            }

            if (OptionProperties.AllowBorder)
            {
                // Only one border kind is drawn, chosen by priority: frame image, then tile, then
                // brush.
                if (OptionProperties.AllowImageFrameBorder)
                {

                    bitmp = imgModification.DrawBorderFrames(bitmp, ImageLandScapeFrameBorder, ImagePortraitFrameBorder, OptionProperties.AllowFrameAutoAdjustToPortrait, OptionProperties.PreservPhotoResolutionWithBorders);
                }
                else if (OptionProperties.AllowTileImageBorder)
                {

                    bitmp = imgModification.DrawBorderTileBorder(bitmp, ImageTileBorder, OptionProperties.BorderTileWidth, OptionProperties.PreservPhotoResolutionWithBorders);



                }
                else if (OptionProperties.AllowBrushBorder)
                {

                    bitmp = imgModification.DrawBorderWithStyles(bitmp, OptionProperties.BorderColor, OptionProperties.BorderWidth, (System.Windows.Forms.ButtonBorderStyle)OptionProperties.BorderStyle, OptionProperties.PreservPhotoResolutionWithBorders);



                }
            }

            // The unregistered mark is added only when some change is made, so a plain copy stays
            // unmarked.
            if (OptionProperties.AllowResize || OptionProperties.AllowBorder || OptionProperties.AllowWaterMark || OptionProperties.AllowRotating)
            {
                // The v2 code is marked only when borders are on. A null code or vn is marked for
                // any change.
                if (OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.v2) && OptionProperties.AllowBorder)
                {
                    bitmp = imgModification.AddUnRegWaterMark(bitmp);
                }
                if (OptionProperties.RegisterType == null || OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.vn))
                {
                    bitmp = imgModification.AddUnRegWaterMark(bitmp);
                }

            }

           

            if (OptionProperties.AllowWaterMark)
            {
                // b carries the border thickness into the watermark call. Frame borders and no
                // border leave it at 0.
                int b = 0;
                if (OptionProperties.AllowBorder)
                {
                    if (OptionProperties.AllowBrushBorder)
                    {
                        b = OptionProperties.BorderWidth;
                    }
                    else if (OptionProperties.AllowTileImageBorder)
                    {
                        b = OptionProperties.BorderTileWidth;
                    }
                }

                // A value of 1 uses an image file, loaded again for each photo, and 0 uses text.
                // Any other value adds no watermark.
                if (OptionProperties.ShowWhatWaterMark == 1)
                {
                    bitmp = imgModification.markImage(bitmp, System.Drawing.Image.FromFile(OptionProperties.WaterMarkImageFile), OptionProperties.WaterMarkOpacity, OptionProperties.WaterMarkMargin, OptionProperties.WaterMarkFont, OptionProperties.WaterMarkColor, OptionProperties.WaterMarkPosition, b, OptionProperties.WaterMarkImageResizePercentage);
                }
                else if (OptionProperties.ShowWhatWaterMark == 0)
                {
                    bitmp = imgModification.mark(bitmp, OptionProperties.WaterMarkText, OptionProperties.WaterMarkOpacity, OptionProperties.WaterMarkMargin, OptionProperties.WaterMarkFont, OptionProperties.WaterMarkColor, OptionProperties.WaterMarkPosition, false, b, OptionProperties.WaterMarkAllowStroke, OptionProperties.WaterMarkStrokeColor, OptionProperties.WaterMarkStrokeWidth);
                }



            }






            if (OptionProperties.AllowResize || OptionProperties.AllowWaterMark || OptionProperties.AllowBorder || OptionProperties.AllowRotating)
            {
                // Copies the saved item list (from the original or from the rotated bitmap) onto
                // the final bitmap.
                foreach (var ppt in properties)
                {
                    bitmp.SetPropertyItem(ppt);
                }

                // Width and height items are rewritten only when the size changed. BitConverter
                // gives 4 bytes in the machine's byte order, so a width of 1024 becomes 00 04 00
                // 00 on a little-endian machine.
                if (PitemWidth != null && PitemHeight != null)
                {
                    if (bitmp.Size != OriginalSize)
                    {
                        PitemWidth.Value = BitConverter.GetBytes(bitmp.Width);
                        PitemHeight.Value = BitConverter.GetBytes(bitmp.Height);
                        bitmp.SetPropertyItem(PitemWidth);
                        bitmp.SetPropertyItem(PitemHeight);
                    }
                }
                // Quality 100 is passed to whichever encoder is picked. The encoder is chosen from
                // the output name.
                EncoderParameter myEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                EncoderParameters myEncoderParameters = new EncoderParameters(1);
                ImageCodecInfo myImageCodecInfo = null;
                // The tests run in this order on the lowercased file name, and the first one that
                // matches wins. ".tif" also matches ".tiff" names.
                if (Path.GetFileName(output).ToLower().Contains(".jpg") | Path.GetFileName(output).ToLower().Contains(".jpeg"))
                {
                    myImageCodecInfo = GetEncoderInfo("image/jpeg");
                }

                else if (Path.GetFileName(output).ToLower().Contains(".tif") | Path.GetFileName(output).ToLower().Contains(".tiff"))
                {
                    myImageCodecInfo = GetEncoderInfo("image/tiff");
                }

                else if (Path.GetFileName(output).ToLower().Contains(".gif"))
                {
                    myImageCodecInfo = GetEncoderInfo("image/gif");
                }

                else if (Path.GetFileName(output).ToLower().Contains(".bmp"))
                {
                    myImageCodecInfo = GetEncoderInfo("image/bmp");
                }

                else if (Path.GetFileName(output).ToLower().Contains(".png"))
                {
                    myImageCodecInfo = GetEncoderInfo("image/png");
                }

                myEncoderParameters.Param[0] = myEncoderParameter;
                bitmp.Save(output, myImageCodecInfo, myEncoderParameters);
            }
            else if (OptionProperties.AllowSaveOnDifferentFolder)
            {
               
                //just copying file since no modifications did on it
                
                if (File.Exists(output)) { File.Delete(output); }
                // Reached only when no step is enabled. The target is deleted first because
                // File.Copy with two arguments does not overwrite.
                File.Copy(input, output);

            }

            // The final bitmap is released and a collection is forced after each photo, so memory
            // from large images does not build up over a run.
            bitmp.Dispose();
            GC.Collect();

        }

        /// <summary>
        /// Searches the installed encoders in a linear pass for an exact MIME type match. Returns
        /// null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {//important to retain the original image format!
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Method 0 reads the preset from the resolutionEnum member's name: underscores are removed
        /// and the rest is split on "x", so a member named _800x600 gives a width of 800 and a
        /// height of 600. Method 1 passes PercentageToReduce. Any other method returns the image
        /// unchanged, cast to Bitmap.
        /// </summary>
        private Bitmap ResizeImage(short ResizeMethod, Image img )
        {
            ImageModifcation imgModification = new ImageModifcation();
            if (ResizeMethod == 0)
            {
                short rselected = OptionProperties.ResolutionSelected;
                string[] resolution = Enum.ToObject(typeof(OptionProperties.resolutionEnum), rselected).ToString().Replace("_", "").Split('x');

                System.Drawing.Size sizeResolution = new Size(Convert.ToInt32(resolution[0]), Convert.ToInt32(resolution[1]));
                img = imgModification.resizeImage(img, sizeResolution);
            }
            else if (ResizeMethod == 1)
            {
                img = imgModification.resizeImage(img, OptionProperties.PercentageToReduce);
            }
            return (Bitmap)img;
        }

        private void BlinkSettingsButton()
        {
            // Blinks every 250 ms. Setting Enabled to false and then calling Start restarts a
            // timer that is already running.
            timerSettingsBlink.Interval = 250;
            timerSettingsBlink.Enabled = false;
            timerSettingsBlink.Start();
            // A click before Settings is opened calls this again, so the handler is added once.
            timerSettingsBlink.Tick -= new EventHandler(timer_Tick);
            timerSettingsBlink.Tick += new EventHandler(timer_Tick);
        }
        /// <summary>
        /// Toggles the Settings button between #C0C0FF and light goldenrod yellow. Any other color
        /// goes to #C0C0FF on the next tick.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if(toolStripImageAutoRotator.Items["toolStripButtonOption"].BackColor == System.Drawing.ColorTranslator.FromHtml("#C0C0FF"))
            {
                toolStripImageAutoRotator.Items["toolStripButtonOption"].BackColor = System.Drawing.Color.LightGoldenrodYellow;
            }
            else
            {
                toolStripImageAutoRotator.Items["toolStripButtonOption"].BackColor = System.Drawing.ColorTranslator.FromHtml("#C0C0FF");
            }
        }

        #endregion

        #region Form Buttons




        /// <summary>
        /// The dialog result is not checked. Cancel returns the preset path, so the folder stays
        /// the same. Setting the text box also runs the TextChanged handler, which saves settings.
        /// </summary>
        private void buttonSelectFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialogImages.SelectedPath = OptionProperties.DirectoryImagesPath;
            folderBrowserDialogImages.ShowDialog();
            textBoxImageFolder.Text = folderBrowserDialogImages.SelectedPath;
            OptionProperties.DirectoryImagesPath = folderBrowserDialogImages.SelectedPath;
            ImageAutoRotator.Properties.Settings.Default.DirectoryImagesPath = folderBrowserDialogImages.SelectedPath;

                //if user change directory, change def save path
            textBoxDestinationFolder.Text = Path.Combine(OptionProperties.DirectoryImagesPath, OptionProperties.SoftwareName + " - Copy Photos");
           

        }

        /// <summary>
        /// Acts as a toggle. During a run it only clears the flag, and the worker stops after
        /// finishing its current photo.
        /// </summary>
        private void toolStripButProcessImages_Click(object sender, EventArgs e)
        {
            if (imageProcessThreadRunning) //if process running cancel it
            {
                imageProcessThreadRunning = false;
                return;
            }




            // Both checks read the text box, while the scan below reads DirectoryImagesPath. The
            // TextChanged handler keeps the two equal.
            if (textBoxImageFolder.Text == "") { MessageBox.Show("Please select directory of your photos.", "No photo directory selected", MessageBoxButtons.OK, MessageBoxIcon.Error); textBoxImageFolder.Focus(); return; }
            if (!Directory.Exists(textBoxImageFolder.Text)) { MessageBox.Show("You photo directory does not exist.", "Directory error", MessageBoxButtons.OK, MessageBoxIcon.Error); textBoxImageFolder.Focus(); return; }

            //create different dir for saving?
            if (OptionProperties.AllowSaveOnDifferentFolder)
            {
                // The copy folder is created on every start; CreateDirectory does nothing if it
                // already exists.
                string tempDic = Path.Combine(OptionProperties.DirectoryImagesPath, OptionProperties.SoftwareName + " - Copy Photos");
                System.IO.Directory.CreateDirectory(tempDic);
                ImageAutoRotator.Properties.Settings.Default.FolderToSaveImages = tempDic;
                OptionProperties.FolderToSaveImages = tempDic;
                ImageAutoRotator.Properties.Settings.Default.Save();
            }
            else //same folder
            {
                OptionProperties.FolderToSaveImages = OptionProperties.DirectoryImagesPath;
                ImageAutoRotator.Properties.Settings.Default.FolderToSaveImages = OptionProperties.FolderToSaveImages;
                ImageAutoRotator.Properties.Settings.Default.Save();
            }

            // On first use no photos are processed, although the save folder setting has already
            // been stored above.
            if (OptionProperties.FirstTimeUsing == true)
            {

                BlinkSettingsButton();
                MessageBox.Show("Welcome, please first reach into \'Settings\' to set your photo preferences.", "Welcome", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            statusStripImagesInfo.ResetText();
            imgRotatedCounter = 0;
            // The button becomes a cancel button until the worker restores the start icon at the
            // end of the run.
            toolStripButProcessImages.Image = global::ImageAutoRotator.Properties.Resources.button_cancel_icon;
            toolStripButProcessImages.ToolTipText = "Cancel Process!";
            toolStripButProcessImages.Checked = true;
            // Takes only files directly in the folder whose names end in one of these seven
            // extensions, in any letter case.
            var imgs = from s in Directory.GetFiles(OptionProperties.DirectoryImagesPath, "*.*", SearchOption.TopDirectoryOnly)
                       where s.ToLower().EndsWith(".tiff") | s.ToLower().EndsWith(".tif") | s.ToLower().EndsWith(".jpg") | s.ToLower().EndsWith(".jpeg") | s.ToLower().EndsWith(".bmp") | s.ToLower().EndsWith(".gif") | s.ToLower().EndsWith(".png")
                       select s;


            imgFiles = imgs.ToArray();

            // Maximum equals the file count, so the worker's one step per file ends with a full
            // bar.
            progressBarImages.Value = 0;
            progressBarImages.Maximum = imgFiles.Count();
            if (OptionProperties.AllowImageFrameBorder)
            {

                // Border images are loaded once per run on the UI thread, before the worker
                // starts, and shared by every photo.
                ImageLandScapeFrameBorder = Image.FromFile(OptionProperties.FrameLangscapeImageUserPath);
                
            }

            if (OptionProperties.AllowImageFrameBorder && !OptionProperties.AllowFrameAutoAdjustToPortrait)
            {
                 ImagePortraitFrameBorder = Image.FromFile(OptionProperties.FramePortraitImageUserPath);
            }

            if (OptionProperties.AllowTileImageBorder)
            {
                ImageTileBorder = Image.FromFile(OptionProperties.TileImageUserPath);
            }

            // Only a null RegisterType shows this dialog. It is modal, so the run starts after it
            // closes.
            if (OptionProperties.RegisterType == null) { UnRegisteredMessage unreg = new UnRegisteredMessage(); unreg.ShowDialog(); }

            // The flag is set before Start so a later click on the button is treated as a cancel.
            Thread t = new Thread(new ThreadStart(StartRotatingThread));
            imageProcessThreadRunning = true;
            t.Start();

        }

        #endregion

        /// <summary>
        /// Runs on a background thread started by Load. It looks up a usage record by key, then
        /// either applies the blocked state, inserts a new record or updates the existing one, and
        /// finally compares the version text downloaded from the web site. Any exception from the
        /// database, the download or the parsing is caught and ignored, leaving the status text as
        /// it was.
        /// </summary>
        private void checkForNewVersion()
        {
            try
            {
                string KeyToCheck = "";
                
                // With no register type, the machine name is the key. Otherwise the register code
                // is used.
                if (OptionProperties.RegisterNameType == null)
                {
                    KeyToCheck = Environment.MachineName;
                    if (KeyToCheck == "" || KeyToCheck == null) { KeyToCheck = "No Register Key"; }
                }
                else
                {
                    KeyToCheck = OptionProperties.RegisterCode;
                }
                
                var DataContext = new ImageAutoRotator.DataClassDataContext();
                ImageAutoRotator.UsersUsage x = DataContext.UsersUsages.FirstOrDefault(c => c.UserKey == KeyToCheck);
                if (x != null)
                {
                    // A blocked key clears the register code, sets RegisterType to "None", shows
                    // the purchase link and skips both the record update and the version check.
                    if (x.Block == true)
                    {
                        toolStripStatuslblInfo.Text = "You are using illegal version!";
                        toolStripStatusLabelLink.Text = "Purchase Now!";
                        OptionProperties.RegisterCode = null;
                        OptionProperties.RegisterType = "None";
                        return;
                    }
                }

                if (x == null)
                {
                    // A new record starts with an open count of 1 and empty previous-visit fields.
                    ImageAutoRotator.UsersUsage newrecord = new ImageAutoRotator.UsersUsage();
                    newrecord.UserKey = KeyToCheck;
                    newrecord.UserName = OptionProperties.RegisterName;
                    newrecord.RegisterType = OptionProperties.RegisterNameType;
                    newrecord.Version = OptionProperties.SoftwareVersion;
                    newrecord.Country = RegionInfo.CurrentRegion.EnglishName;
                    newrecord.IP = OptionProperties.GetIP();
                    newrecord.LastUsedDate = DateTime.Now;
                    newrecord.PreviousIP = null;
                    newrecord.PreviousIPDate = null;
                    newrecord.OpenCount = 1;



                    DataContext.UsersUsages.InsertOnSubmit(newrecord);

                }
                else
                {
                    x.UserKey = KeyToCheck;
                    x.UserName = OptionProperties.RegisterName;
                    x.RegisterType = OptionProperties.RegisterNameType;
                    x.Version = OptionProperties.SoftwareVersion;
                    x.Country = RegionInfo.CurrentRegion.EnglishName;
                    // The old IP and last-used date move into the Previous fields before being
                    // replaced, so a record holds the last two visits.
                    x.PreviousIP = x.IP;
                    x.PreviousIPDate = x.LastUsedDate;
                    x.IP = OptionProperties.GetIP();
                    x.LastUsedDate = DateTime.Now;
                    x.OpenCount++;
                }

                // Writes the insert or the update in a single submit.
                DataContext.SubmitChanges();

                WebClient client = new WebClient();

                // The version file is parsed with a dot as the decimal point, whatever the culture,
                // and compared as a decimal number, so 2.1 is newer than 2.05.
                double ver = Convert.ToDouble(client.DownloadString("http://" + OptionProperties.SoftwareURL + "/files/ver_info.txt"), CultureInfo.InvariantCulture);
                if (Convert.ToDouble(OptionProperties.SoftwareVersion, CultureInfo.InvariantCulture) < ver)
                {
                    toolStripStatuslblInfo.Text = "Version " + ver.ToString(CultureInfo.InvariantCulture) + " is available!: ";

                    toolStripStatusLabelLink.Text = "Click here to download";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fires for typing, drops, dialog picks and code changes. Each time it saves settings and
        /// recomputes the copy folder from the current text.
        /// </summary>
        private void textBoxImageFolder_TextChanged(object sender, EventArgs e)
        {
            ImageAutoRotator.Properties.Settings.Default.DirectoryImagesPath = textBoxImageFolder.Text;
            OptionProperties.DirectoryImagesPath = textBoxImageFolder.Text;
            textBoxDestinationFolder.Text = Path.Combine(textBoxImageFolder.Text, OptionProperties.SoftwareName + " - Copy Photos");
            OptionProperties.FolderToSaveImages = Path.Combine(textBoxImageFolder.Text, OptionProperties.SoftwareName + " - Copy Photos");
            ImageAutoRotator.Properties.Settings.Default.Save();
        }

        private void checkAndUpdateContextMenu()
        {
            // The folder menu runs this executable with the folder as its argument, as Program.Main
            // takes it.
            ShellContextMenu contextMenu = new ShellContextMenu();
            string command = "\"" + Application.ExecutablePath + "\" \"%1\"";
            // Adds or removes the folder menu entry on every load, so turning the option off
            // removes the entry at the next start.
            if (OptionProperties.AllowContextMenu)
            {
                contextMenu.AddContextMenu(OptionProperties.SoftwareName, command);
            }
            else
            {
                contextMenu.RemoveContextMenu(OptionProperties.SoftwareName, command);
            }
        }


        /// <summary>
        /// Worker loop over imgFiles. For each photo it steps the progress bar, updates the status
        /// counts, picks the output path (the same path, or the copy folder plus the file name) and
        /// processes the photo. The stop flag is read after each photo, so a cancel takes effect
        /// only once the current photo is done.
        /// </summary>
        private void StartRotatingThread()
        {
            string OutputFile = "";
            
            foreach (string fileName in imgFiles)
            {
                // The bar steps before processing, so the count shown includes the photo being
                // worked on; the first photo shows "Photos Proccesed: 1".
                progressBarImages.Value = progressBarImages.Value + 1;


                OutputFile = fileName;

                
                toolStripStatuslblInfo.Text = "Total Photos: " + imgFiles.Count().ToString() + "| Photos Proccesed: " + progressBarImages.Value.ToString() + "| Photos Rotated: " + imgRotatedCounter.ToString();
                if (OptionProperties.AllowSaveOnDifferentFolder)
                {
                    OutputFile = Path.Combine(OptionProperties.FolderToSaveImages, Path.GetFileName(fileName));
                }

                try
                {
                    RotateAndSaveImage(fileName, OutputFile);
                }
                catch (Exception ex)
                {
                    // A photo that cannot be read or saved is reported and skipped, and the run
                    // goes on with the next one.
                    MessageBox.Show("The photo " + fileName + " could not be processed and was skipped.\n" + ex.Message, "Photo error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (!imageProcessThreadRunning) { break; }
            }


            toolStripButProcessImages.Image = global::ImageAutoRotator.Properties.Resources.fx_rotate;
            toolStripButProcessImages.ToolTipText = "Start Process!";
            toolStripButProcessImages.Checked = false;

            DialogResult res = DialogResult.None;
            // The flag is still true only when the loop reached the end, so a cancelled run shows
            // no completion dialog.
            if (imageProcessThreadRunning)
            {
                res = MessageBox.Show(OptionProperties.SoftwareName + " completed successfully!\nDo you want to open the modified folder?", "Task Completed", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            }
        

            if (res == DialogResult.Yes)
            {
                Process prc = new Process();
                // Starting a folder path as a process opens it in the shell's file browser.
                prc.StartInfo.FileName = OptionProperties.FolderToSaveImages;
                prc.Start();
            }

            // Cleared at the end so the next click starts a new run instead of cancelling.
            imageProcessThreadRunning = false;
            DisposeUnusedObjects();
         
        }


        /// <summary>
        /// Releases the border images loaded for a run and sets them to null, so the next run loads
        /// fresh copies.
        /// </summary>
        private void DisposeUnusedObjects()
        {
            if (ImageLandScapeFrameBorder != null) { ImageLandScapeFrameBorder.Dispose(); }
            if (ImagePortraitFrameBorder != null) { ImagePortraitFrameBorder.Dispose(); }
            if (ImageTileBorder != null) { ImageTileBorder.Dispose(); }
            ImageLandScapeFrameBorder = null;
            ImagePortraitFrameBorder = null;
            ImageTileBorder = null;
        }

        private void toolStripButtonOption_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonInfo_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonOption_Click_1(object sender, EventArgs e)
        {
            // Opening Settings stops the blink and leaves the button at #C0C0FF.
            if(timerSettingsBlink.Enabled)
            {
                timerSettingsBlink.Enabled = false;
                toolStripImageAutoRotator.Items["toolStripButtonOption"].BackColor = System.Drawing.ColorTranslator.FromHtml("#C0C0FF");
            }
            FrmOptions frmoptions = new FrmOptions();
            frmoptions.ShowDialog();

        }

        private void toolStripButtonInfo_Click_1(object sender, EventArgs e)
        {
            FrmInfo frminfo = new FrmInfo();
            frminfo.ShowDialog();
        }

        /// <summary>
        /// Only the first dropped path is used. Setting the text also runs the TextChanged handler,
        /// which saves the path and the copy folder.
        /// </summary>
        private void textBoxImageFolder_DragDrop(object sender, DragEventArgs e)
        {

            string[] files = (System.String[])e.Data.GetData(DataFormats.FileDrop, false);
                
            textBoxImageFolder.Text = files[0];
            OptionProperties.DirectoryImagesPath = textBoxImageFolder.Text;

            ImageAutoRotator.Properties.Settings.Default.DirectoryImagesPath = OptionProperties.DirectoryImagesPath;
            ImageAutoRotator.Properties.Settings.Default.Save();
            
        }

        private void textBoxImageFolder_DragEnter(object sender, DragEventArgs e)
        {

            // The copy effect is shown only for file drops, so other data is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;

            }
            else
                e.Effect = DragDropEffects.None;

        }

        private void FormImageAutoRotator_Enter(object sender, EventArgs e)
        {

        }

        private void toolStripStatusLabelLink_Click(object sender, EventArgs e)
        {
            // A ToolStripItem's ToString returns its text, so the purchase page opens only when
            // the link reads "Purchase Now!".
            if (sender.ToString() == "Purchase Now!")
            {
                System.Diagnostics.Process.Start("http://" + OptionProperties.SoftwareURL + "/" + OptionProperties.SoftwarePurchaseURL);
                return;
            }
            System.Diagnostics.Process.Start("http://" + OptionProperties.SoftwareURL);
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        private void textBoxDestinationFolder_TextChanged(object sender, EventArgs e)
        {

        }

        private void toolStripButtonPrintPreview_Click(object sender, EventArgs e)
        {

            bool canPrint = false;
            
            // Needs at least one photo in the copy folder before the preview opens.
            if (OptionProperties.ReturnFirstPhotoInFolder(textBoxDestinationFolder.Text) == null)
            { MessageBox.Show("You need to process your photos before printing them. \n\rPlease select 'Photo Modifications' button.", "Where are your images?", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // The vn, v2 and v3 codes see the unregistered dialog and pass canPrint as false. Any
            // other register type passes true.
            if (OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.vn) || OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.v2) || OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.v3))
            {
                UnRegisteredMessage unreg = new UnRegisteredMessage(); unreg.ShowDialog();
            }
            else { canPrint = true; }
            CoolPrintPreview.PrintPreview oPrintPreview = new CoolPrintPreview.PrintPreview((this.textBoxDestinationFolder.Text), canPrint);

            oPrintPreview.ShowDialog(this);

            oPrintPreview.Dispose();

            // Forces a collection after the preview is closed and disposed.
            GC.Collect();

        }

        private void buttonViewModifiedPhotos_Click(object sender, EventArgs e)
        {
            // Opens the destination folder in the shell only if it exists; otherwise it shows an
            // error.
            if (Directory.Exists(textBoxDestinationFolder.Text)) { System.Diagnostics.Process.Start(textBoxDestinationFolder.Text); }
            else { MessageBox.Show("Destination folder is incorrect or does not exist.\nPlease process your photos first.", "Where are your images?", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }




    }
}

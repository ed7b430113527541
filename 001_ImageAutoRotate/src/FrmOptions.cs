/*
 * Loads the saved settings into the dialog's controls when it opens, and on OK writes them back
 * from the controls and reloads OptionProperties so the rest of the program sees the new values.
 * ShowSettings and buttonOK_Click mirror each other field by field, so an option added to one must
 * also be added to the other. The watermark font lives in a field rather than a control. The file,
 * color and font pickers change what is shown only when their own dialog returns OK, and nothing
 * reaches the stored settings until OK is pressed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Properties = ImageAutoRotator.Properties;

namespace ImageAutoRotate
{
    /// <summary>
    /// Shows and changes the options that processing and the folder menu read. OK saves them and
    /// reads them again into OptionProperties; Cancel leaves them as they were.
    /// </summary>
    public partial class FrmOptions : Form
    {
        /// <summary>
        /// Holds the watermark font between ShowSettings and OK, because no control stores a Font;
        /// only the font dialog replaces it, and only OK writes it back to the settings.
        /// </summary>
        Font waterMarkFont;

        public FrmOptions()
        {
            InitializeComponent();
            // The lists follow the enums' values: the resolution at index i is resolutionEnum
            // i + 1, and the style at index i is ButtonBorderStyle i, the value that
            // RotateAndSaveImage casts BorderStyle to.
            comboBoxResolution.Items.AddRange(Enum.GetNames(typeof(OptionProperties.resolutionEnum)).Select(n => n.TrimStart('_')).ToArray());
            comboBoxBorderStyle.Items.AddRange(Enum.GetNames(typeof(ButtonBorderStyle)));
            // The position list holds ContentAlignment names as text, so ShowSettings selects by
            // the saved string and OK saves the selected string back.
            comboBoxPosition.Items.AddRange(Enum.GetNames(typeof(ContentAlignment)));
        }

        /// <summary>
        /// Runs after the constructor has filled the combo lists, so the indexes set in
        /// ShowSettings point into populated lists.
        /// </summary>
        private void FrmOptions_Load(object sender, EventArgs e)
        {
            ShowSettings();
        }

        private void ShowSettings()
        {
            Properties.Settings settings = Properties.Settings.Default;
            checkBoxAllowRotating.Checked = settings.AllowRotating;
            checkBoxAllowResize.Checked = settings.AllowResize;
            // ResizeMethod 0 checks the resolution button and 1 the percentage button; any other
            // value checks neither.
            radioButtonResolution.Checked = settings.ResizeMethod == 0;
            radioButtonPercentage.Checked = settings.ResizeMethod == 1;
            // ResolutionSelected is one-based: a saved 3 selects index 2, and OK turns index 2
            // back into 3.
            comboBoxResolution.SelectedIndex = settings.ResolutionSelected - 1;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when a saved value lies
            // outside the control's Minimum to Maximum range, and the same holds for the other
            // numeric controls here.
            numericUpDownPercentage.Value = settings.PercentageToReduce;
            checkBoxSaveOnDifferentFolder.Checked = settings.AllowSaveOnDifferentFolder;
            checkBoxAllowContextMenu.Checked = settings.AllowContextMenu;

            checkBoxAllowBorder.Checked = settings.AllowBorder;
            radioButtonFrameBorder.Checked = settings.AllowImageFrameBorder;
            radioButtonTileBorder.Checked = settings.AllowTileImageBorder;
            radioButtonBrushBorder.Checked = settings.AllowBrushBorder;
            textBoxFrameLandscape.Text = settings.FrameLangscapeImageUserPath;
            textBoxFramePortrait.Text = settings.FramePortraitImageUserPath;
            checkBoxFrameAutoAdjust.Checked = settings.AllowFrameAutoAdjustToPortrait;
            textBoxTileImage.Text = settings.TileImageUserPath;
            numericUpDownTileWidth.Value = settings.BorderTileWidth;
            buttonBorderColor.BackColor = settings.BorderColor;
            numericUpDownBorderWidth.Value = settings.BorderWidth;
            // BorderStyle is stored as a position in the ButtonBorderStyle name list, not as text.
            comboBoxBorderStyle.SelectedIndex = settings.BorderStyle;
            checkBoxPreserveResolution.Checked = settings.PreservPhotoResolutionWithBorders;

            checkBoxAllowWaterMark.Checked = settings.AllowWaterMark;
            // ShowWhatWaterMark 0 means a text watermark and 1 an image watermark.
            radioButtonWaterMarkText.Checked = settings.ShowWhatWaterMark == 0;
            radioButtonWaterMarkImage.Checked = settings.ShowWhatWaterMark == 1;
            textBoxWaterMarkText.Text = settings.WaterMarkText;
            waterMarkFont = settings.WaterMarkFont;
            // The button caption shows the font name and point size, for example "Arial 12".
            buttonWaterMarkFont.Text = waterMarkFont.Name + " " + waterMarkFont.SizeInPoints;
            buttonWaterMarkColor.BackColor = settings.WaterMarkColor;
            textBoxWaterMarkImage.Text = settings.WaterMarkImageFile;
            numericUpDownWaterMarkImageSize.Value = settings.WaterMarkImageResizePercentage;
            // Opacity is stored as a fraction and shown as a percentage: a saved 0.35 appears as
            // 35.
            numericUpDownOpacity.Value = (decimal)Math.Round(settings.WaterMarkOpacity * 100);
            comboBoxPosition.SelectedItem = settings.WaterMarkPosition;
            numericUpDownMargin.Value = settings.WaterMarkMargin;
            checkBoxStroke.Checked = settings.WaterMarkAllowStroke;
            buttonStrokeColor.BackColor = settings.WaterMarkStrokeColor;
            numericUpDownStrokeWidth.Value = settings.WaterMarkStrokeWidth;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.AllowRotating = checkBoxAllowRotating.Checked;
            settings.AllowResize = checkBoxAllowResize.Checked;
            // Only the percentage button gives 1, so the resolution method (0) is saved whenever
            // the percentage button is not checked.
            settings.ResizeMethod = (short)(radioButtonPercentage.Checked ? 1 : 0);
            settings.ResolutionSelected = (short)(comboBoxResolution.SelectedIndex + 1);
            settings.PercentageToReduce = (short)numericUpDownPercentage.Value;
            settings.AllowSaveOnDifferentFolder = checkBoxSaveOnDifferentFolder.Checked;
            settings.AllowContextMenu = checkBoxAllowContextMenu.Checked;

            settings.AllowBorder = checkBoxAllowBorder.Checked;
            settings.AllowImageFrameBorder = radioButtonFrameBorder.Checked;
            settings.AllowTileImageBorder = radioButtonTileBorder.Checked;
            settings.AllowBrushBorder = radioButtonBrushBorder.Checked;
            settings.FrameLangscapeImageUserPath = textBoxFrameLandscape.Text;
            settings.FramePortraitImageUserPath = textBoxFramePortrait.Text;
            settings.AllowFrameAutoAdjustToPortrait = checkBoxFrameAutoAdjust.Checked;
            settings.TileImageUserPath = textBoxTileImage.Text;
            settings.BorderTileWidth = (int)numericUpDownTileWidth.Value;
            settings.BorderColor = buttonBorderColor.BackColor;
            settings.BorderWidth = (byte)numericUpDownBorderWidth.Value;
            settings.BorderStyle = (byte)comboBoxBorderStyle.SelectedIndex;
            settings.PreservPhotoResolutionWithBorders = checkBoxPreserveResolution.Checked;

            settings.AllowWaterMark = checkBoxAllowWaterMark.Checked;
            // Only the image button gives 1; otherwise a text watermark (0) is saved.
            settings.ShowWhatWaterMark = (byte)(radioButtonWaterMarkImage.Checked ? 1 : 0);
            settings.WaterMarkText = textBoxWaterMarkText.Text;
            settings.WaterMarkFont = waterMarkFont;
            settings.WaterMarkColor = buttonWaterMarkColor.BackColor;
            settings.WaterMarkImageFile = textBoxWaterMarkImage.Text;
            settings.WaterMarkImageResizePercentage = (int)numericUpDownWaterMarkImageSize.Value;
            // Reverses the scaling in ShowSettings: 35 in the control is saved as 0.35.
            settings.WaterMarkOpacity = (double)numericUpDownOpacity.Value / 100;
            settings.WaterMarkPosition = (string)comboBoxPosition.SelectedItem;
            settings.WaterMarkMargin = (int)numericUpDownMargin.Value;
            settings.WaterMarkAllowStroke = checkBoxStroke.Checked;
            settings.WaterMarkStrokeColor = buttonStrokeColor.BackColor;
            settings.WaterMarkStrokeWidth = (int)numericUpDownStrokeWidth.Value;

            // The folders are not options of this dialog; they stay as the main form set them,
            // even after Restore Defaults.
            settings.DirectoryImagesPath = OptionProperties.DirectoryImagesPath;
            settings.FolderToSaveImages = OptionProperties.FolderToSaveImages;
            // OK always clears FirstTimeUsing, whether or not any option was changed.
            settings.FirstTimeUsing = false;
            // Save persists the values, and ReadSettings then runs after every assignment above,
            // so OptionProperties is loaded with the values just set.
            settings.Save();
            OptionProperties.ReadSettings();
            // Lets the caller tell OK apart from Cancel, which closes without setting this.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the settings, so edits made in the controls are dropped; a
            // modal dialog closed this way returns DialogResult.Cancel.
            Close();
        }

        private void buttonRestoreDefaults_Click(object sender, EventArgs e)
        {
            OptionProperties.RestoreOptionsDefaults();
            // Redraws the controls from Settings.Default, so they show whatever
            // RestoreOptionsDefaults left there; the form's other pending edits are overwritten.
            ShowSettings();
        }

        private void BrowseImage(TextBox box)
        {
            // The file dialog starts at the box's current path; if the user cancels, the box keeps
            // its old text.
            openFileDialogImage.FileName = box.Text;
            if (openFileDialogImage.ShowDialog(this) == DialogResult.OK)
            {
                box.Text = openFileDialogImage.FileName;
            }
        }

        private void PickColor(Button button)
        {
            // A button's BackColor is the only place the chosen color is kept until OK copies it
            // into the settings.
            colorDialogOptions.Color = button.BackColor;
            if (colorDialogOptions.ShowDialog(this) == DialogResult.OK)
            {
                button.BackColor = colorDialogOptions.Color;
            }
        }

        private void buttonBrowseFrameLandscape_Click(object sender, EventArgs e)
        {
            BrowseImage(textBoxFrameLandscape);
        }

        private void buttonBrowseFramePortrait_Click(object sender, EventArgs e)
        {
            BrowseImage(textBoxFramePortrait);
        }

        private void buttonBrowseTileImage_Click(object sender, EventArgs e)
        {
            BrowseImage(textBoxTileImage);
        }

        private void buttonBrowseWaterMarkImage_Click(object sender, EventArgs e)
        {
            BrowseImage(textBoxWaterMarkImage);
        }

        private void buttonBorderColor_Click(object sender, EventArgs e)
        {
            PickColor(buttonBorderColor);
        }

        private void buttonWaterMarkColor_Click(object sender, EventArgs e)
        {
            PickColor(buttonWaterMarkColor);
        }

        private void buttonStrokeColor_Click(object sender, EventArgs e)
        {
            PickColor(buttonStrokeColor);
        }

        private void buttonWaterMarkFont_Click(object sender, EventArgs e)
        {
            // The font dialog opens on the current font; if the user cancels, both the field and
            // the button caption stay unchanged.
            fontDialogWaterMark.Font = waterMarkFont;
            if (fontDialogWaterMark.ShowDialog(this) == DialogResult.OK)
            {
                waterMarkFont = fontDialogWaterMark.Font;
                buttonWaterMarkFont.Text = waterMarkFont.Name + " " + waterMarkFont.SizeInPoints;
            }
        }
    }
}

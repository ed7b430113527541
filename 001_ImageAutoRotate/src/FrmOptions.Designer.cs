namespace ImageAutoRotate
{
    partial class FrmOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageBorder = new System.Windows.Forms.TabPage();
            this.tabPageWaterMark = new System.Windows.Forms.TabPage();
            this.checkBoxAllowRotating = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowResize = new System.Windows.Forms.CheckBox();
            this.radioButtonResolution = new System.Windows.Forms.RadioButton();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.radioButtonPercentage = new System.Windows.Forms.RadioButton();
            this.numericUpDownPercentage = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSaveOnDifferentFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowContextMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowBorder = new System.Windows.Forms.CheckBox();
            this.radioButtonFrameBorder = new System.Windows.Forms.RadioButton();
            this.lblFrameLandscape = new System.Windows.Forms.Label();
            this.textBoxFrameLandscape = new System.Windows.Forms.TextBox();
            this.buttonBrowseFrameLandscape = new System.Windows.Forms.Button();
            this.lblFramePortrait = new System.Windows.Forms.Label();
            this.textBoxFramePortrait = new System.Windows.Forms.TextBox();
            this.buttonBrowseFramePortrait = new System.Windows.Forms.Button();
            this.checkBoxFrameAutoAdjust = new System.Windows.Forms.CheckBox();
            this.radioButtonTileBorder = new System.Windows.Forms.RadioButton();
            this.textBoxTileImage = new System.Windows.Forms.TextBox();
            this.buttonBrowseTileImage = new System.Windows.Forms.Button();
            this.lblTileWidth = new System.Windows.Forms.Label();
            this.numericUpDownTileWidth = new System.Windows.Forms.NumericUpDown();
            this.radioButtonBrushBorder = new System.Windows.Forms.RadioButton();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.buttonBorderColor = new System.Windows.Forms.Button();
            this.lblBorderWidth = new System.Windows.Forms.Label();
            this.numericUpDownBorderWidth = new System.Windows.Forms.NumericUpDown();
            this.lblBorderStyle = new System.Windows.Forms.Label();
            this.comboBoxBorderStyle = new System.Windows.Forms.ComboBox();
            this.checkBoxPreserveResolution = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowWaterMark = new System.Windows.Forms.CheckBox();
            this.radioButtonWaterMarkText = new System.Windows.Forms.RadioButton();
            this.textBoxWaterMarkText = new System.Windows.Forms.TextBox();
            this.buttonWaterMarkFont = new System.Windows.Forms.Button();
            this.buttonWaterMarkColor = new System.Windows.Forms.Button();
            this.radioButtonWaterMarkImage = new System.Windows.Forms.RadioButton();
            this.textBoxWaterMarkImage = new System.Windows.Forms.TextBox();
            this.buttonBrowseWaterMarkImage = new System.Windows.Forms.Button();
            this.lblWaterMarkImageSize = new System.Windows.Forms.Label();
            this.numericUpDownWaterMarkImageSize = new System.Windows.Forms.NumericUpDown();
            this.lblOpacity = new System.Windows.Forms.Label();
            this.numericUpDownOpacity = new System.Windows.Forms.NumericUpDown();
            this.lblPosition = new System.Windows.Forms.Label();
            this.comboBoxPosition = new System.Windows.Forms.ComboBox();
            this.lblMargin = new System.Windows.Forms.Label();
            this.numericUpDownMargin = new System.Windows.Forms.NumericUpDown();
            this.checkBoxStroke = new System.Windows.Forms.CheckBox();
            this.buttonStrokeColor = new System.Windows.Forms.Button();
            this.lblStrokeWidth = new System.Windows.Forms.Label();
            this.numericUpDownStrokeWidth = new System.Windows.Forms.NumericUpDown();
            this.buttonRestoreDefaults = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialogImage = new System.Windows.Forms.OpenFileDialog();
            this.colorDialogOptions = new System.Windows.Forms.ColorDialog();
            this.fontDialogWaterMark = new System.Windows.Forms.FontDialog();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageBorder.SuspendLayout();
            this.tabPageWaterMark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTileWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWaterMarkImageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStrokeWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageBorder);
            this.tabControlOptions.Controls.Add(this.tabPageWaterMark);
            this.tabControlOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlOptions.Location = new System.Drawing.Point(0, 0);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(460, 355);
            this.tabControlOptions.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.checkBoxAllowRotating);
            this.tabPageGeneral.Controls.Add(this.checkBoxAllowResize);
            this.tabPageGeneral.Controls.Add(this.radioButtonResolution);
            this.tabPageGeneral.Controls.Add(this.comboBoxResolution);
            this.tabPageGeneral.Controls.Add(this.radioButtonPercentage);
            this.tabPageGeneral.Controls.Add(this.numericUpDownPercentage);
            this.tabPageGeneral.Controls.Add(this.checkBoxSaveOnDifferentFolder);
            this.tabPageGeneral.Controls.Add(this.checkBoxAllowContextMenu);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(452, 329);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageBorder
            // 
            this.tabPageBorder.Controls.Add(this.checkBoxAllowBorder);
            this.tabPageBorder.Controls.Add(this.radioButtonFrameBorder);
            this.tabPageBorder.Controls.Add(this.lblFrameLandscape);
            this.tabPageBorder.Controls.Add(this.textBoxFrameLandscape);
            this.tabPageBorder.Controls.Add(this.buttonBrowseFrameLandscape);
            this.tabPageBorder.Controls.Add(this.lblFramePortrait);
            this.tabPageBorder.Controls.Add(this.textBoxFramePortrait);
            this.tabPageBorder.Controls.Add(this.buttonBrowseFramePortrait);
            this.tabPageBorder.Controls.Add(this.checkBoxFrameAutoAdjust);
            this.tabPageBorder.Controls.Add(this.radioButtonTileBorder);
            this.tabPageBorder.Controls.Add(this.textBoxTileImage);
            this.tabPageBorder.Controls.Add(this.buttonBrowseTileImage);
            this.tabPageBorder.Controls.Add(this.lblTileWidth);
            this.tabPageBorder.Controls.Add(this.numericUpDownTileWidth);
            this.tabPageBorder.Controls.Add(this.radioButtonBrushBorder);
            this.tabPageBorder.Controls.Add(this.lblBorderColor);
            this.tabPageBorder.Controls.Add(this.buttonBorderColor);
            this.tabPageBorder.Controls.Add(this.lblBorderWidth);
            this.tabPageBorder.Controls.Add(this.numericUpDownBorderWidth);
            this.tabPageBorder.Controls.Add(this.lblBorderStyle);
            this.tabPageBorder.Controls.Add(this.comboBoxBorderStyle);
            this.tabPageBorder.Controls.Add(this.checkBoxPreserveResolution);
            this.tabPageBorder.Location = new System.Drawing.Point(4, 22);
            this.tabPageBorder.Name = "tabPageBorder";
            this.tabPageBorder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBorder.Size = new System.Drawing.Size(452, 329);
            this.tabPageBorder.TabIndex = 1;
            this.tabPageBorder.Text = "Borders";
            this.tabPageBorder.UseVisualStyleBackColor = true;
            // 
            // tabPageWaterMark
            // 
            this.tabPageWaterMark.Controls.Add(this.checkBoxAllowWaterMark);
            this.tabPageWaterMark.Controls.Add(this.radioButtonWaterMarkText);
            this.tabPageWaterMark.Controls.Add(this.textBoxWaterMarkText);
            this.tabPageWaterMark.Controls.Add(this.buttonWaterMarkFont);
            this.tabPageWaterMark.Controls.Add(this.buttonWaterMarkColor);
            this.tabPageWaterMark.Controls.Add(this.radioButtonWaterMarkImage);
            this.tabPageWaterMark.Controls.Add(this.textBoxWaterMarkImage);
            this.tabPageWaterMark.Controls.Add(this.buttonBrowseWaterMarkImage);
            this.tabPageWaterMark.Controls.Add(this.lblWaterMarkImageSize);
            this.tabPageWaterMark.Controls.Add(this.numericUpDownWaterMarkImageSize);
            this.tabPageWaterMark.Controls.Add(this.lblOpacity);
            this.tabPageWaterMark.Controls.Add(this.numericUpDownOpacity);
            this.tabPageWaterMark.Controls.Add(this.lblPosition);
            this.tabPageWaterMark.Controls.Add(this.comboBoxPosition);
            this.tabPageWaterMark.Controls.Add(this.lblMargin);
            this.tabPageWaterMark.Controls.Add(this.numericUpDownMargin);
            this.tabPageWaterMark.Controls.Add(this.checkBoxStroke);
            this.tabPageWaterMark.Controls.Add(this.buttonStrokeColor);
            this.tabPageWaterMark.Controls.Add(this.lblStrokeWidth);
            this.tabPageWaterMark.Controls.Add(this.numericUpDownStrokeWidth);
            this.tabPageWaterMark.Location = new System.Drawing.Point(4, 22);
            this.tabPageWaterMark.Name = "tabPageWaterMark";
            this.tabPageWaterMark.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWaterMark.Size = new System.Drawing.Size(452, 329);
            this.tabPageWaterMark.TabIndex = 2;
            this.tabPageWaterMark.Text = "Watermark";
            this.tabPageWaterMark.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowRotating
            // 
            this.checkBoxAllowRotating.AutoSize = true;
            this.checkBoxAllowRotating.Location = new System.Drawing.Point(12, 12);
            this.checkBoxAllowRotating.Name = "checkBoxAllowRotating";
            this.checkBoxAllowRotating.Size = new System.Drawing.Size(400, 20);
            this.checkBoxAllowRotating.TabIndex = 0;
            this.checkBoxAllowRotating.Text = "Rotate photos upright by their EXIF orientation";
            this.checkBoxAllowRotating.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowResize
            // 
            this.checkBoxAllowResize.AutoSize = true;
            this.checkBoxAllowResize.Location = new System.Drawing.Point(12, 40);
            this.checkBoxAllowResize.Name = "checkBoxAllowResize";
            this.checkBoxAllowResize.Size = new System.Drawing.Size(400, 20);
            this.checkBoxAllowResize.TabIndex = 1;
            this.checkBoxAllowResize.Text = "Resize photos";
            this.checkBoxAllowResize.UseVisualStyleBackColor = true;
            // 
            // radioButtonResolution
            // 
            this.radioButtonResolution.AutoSize = true;
            this.radioButtonResolution.Location = new System.Drawing.Point(30, 66);
            this.radioButtonResolution.Name = "radioButtonResolution";
            this.radioButtonResolution.Size = new System.Drawing.Size(150, 20);
            this.radioButtonResolution.TabIndex = 2;
            this.radioButtonResolution.Text = "To the resolution:";
            this.radioButtonResolution.UseVisualStyleBackColor = true;
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolution.Location = new System.Drawing.Point(190, 65);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(120, 21);
            this.comboBoxResolution.TabIndex = 3;
            // 
            // radioButtonPercentage
            // 
            this.radioButtonPercentage.AutoSize = true;
            this.radioButtonPercentage.Location = new System.Drawing.Point(30, 94);
            this.radioButtonPercentage.Name = "radioButtonPercentage";
            this.radioButtonPercentage.Size = new System.Drawing.Size(150, 20);
            this.radioButtonPercentage.TabIndex = 4;
            this.radioButtonPercentage.Text = "Reduce the size by (%):";
            this.radioButtonPercentage.UseVisualStyleBackColor = true;
            // 
            // numericUpDownPercentage
            // 
            this.numericUpDownPercentage.Location = new System.Drawing.Point(190, 94);
            this.numericUpDownPercentage.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownPercentage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPercentage.Name = "numericUpDownPercentage";
            this.numericUpDownPercentage.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPercentage.TabIndex = 5;
            // 
            // checkBoxSaveOnDifferentFolder
            // 
            this.checkBoxSaveOnDifferentFolder.AutoSize = true;
            this.checkBoxSaveOnDifferentFolder.Location = new System.Drawing.Point(12, 128);
            this.checkBoxSaveOnDifferentFolder.Name = "checkBoxSaveOnDifferentFolder";
            this.checkBoxSaveOnDifferentFolder.Size = new System.Drawing.Size(420, 20);
            this.checkBoxSaveOnDifferentFolder.TabIndex = 6;
            this.checkBoxSaveOnDifferentFolder.Text = "Save into the copy folder (otherwise the photos are replaced)";
            this.checkBoxSaveOnDifferentFolder.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowContextMenu
            // 
            this.checkBoxAllowContextMenu.AutoSize = true;
            this.checkBoxAllowContextMenu.Location = new System.Drawing.Point(12, 156);
            this.checkBoxAllowContextMenu.Name = "checkBoxAllowContextMenu";
            this.checkBoxAllowContextMenu.Size = new System.Drawing.Size(400, 20);
            this.checkBoxAllowContextMenu.TabIndex = 7;
            this.checkBoxAllowContextMenu.Text = "Add to the Explorer folder menu";
            this.checkBoxAllowContextMenu.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowBorder
            // 
            this.checkBoxAllowBorder.AutoSize = true;
            this.checkBoxAllowBorder.Location = new System.Drawing.Point(12, 12);
            this.checkBoxAllowBorder.Name = "checkBoxAllowBorder";
            this.checkBoxAllowBorder.Size = new System.Drawing.Size(400, 20);
            this.checkBoxAllowBorder.TabIndex = 0;
            this.checkBoxAllowBorder.Text = "Add a border";
            this.checkBoxAllowBorder.UseVisualStyleBackColor = true;
            // 
            // radioButtonFrameBorder
            // 
            this.radioButtonFrameBorder.AutoSize = true;
            this.radioButtonFrameBorder.Location = new System.Drawing.Point(12, 40);
            this.radioButtonFrameBorder.Name = "radioButtonFrameBorder";
            this.radioButtonFrameBorder.Size = new System.Drawing.Size(150, 20);
            this.radioButtonFrameBorder.TabIndex = 1;
            this.radioButtonFrameBorder.Text = "Frame images:";
            this.radioButtonFrameBorder.UseVisualStyleBackColor = true;
            // 
            // lblFrameLandscape
            // 
            this.lblFrameLandscape.Location = new System.Drawing.Point(30, 66);
            this.lblFrameLandscape.Name = "lblFrameLandscape";
            this.lblFrameLandscape.Size = new System.Drawing.Size(75, 13);
            this.lblFrameLandscape.TabIndex = 2;
            this.lblFrameLandscape.Text = "Landscape:";
            // 
            // textBoxFrameLandscape
            // 
            this.textBoxFrameLandscape.Location = new System.Drawing.Point(110, 63);
            this.textBoxFrameLandscape.Name = "textBoxFrameLandscape";
            this.textBoxFrameLandscape.Size = new System.Drawing.Size(250, 20);
            this.textBoxFrameLandscape.TabIndex = 3;
            // 
            // buttonBrowseFrameLandscape
            // 
            this.buttonBrowseFrameLandscape.Location = new System.Drawing.Point(365, 62);
            this.buttonBrowseFrameLandscape.Name = "buttonBrowseFrameLandscape";
            this.buttonBrowseFrameLandscape.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseFrameLandscape.TabIndex = 4;
            this.buttonBrowseFrameLandscape.Text = "...";
            this.buttonBrowseFrameLandscape.UseVisualStyleBackColor = true;
            this.buttonBrowseFrameLandscape.Click += new System.EventHandler(this.buttonBrowseFrameLandscape_Click);
            // 
            // lblFramePortrait
            // 
            this.lblFramePortrait.Location = new System.Drawing.Point(30, 92);
            this.lblFramePortrait.Name = "lblFramePortrait";
            this.lblFramePortrait.Size = new System.Drawing.Size(75, 13);
            this.lblFramePortrait.TabIndex = 5;
            this.lblFramePortrait.Text = "Portrait:";
            // 
            // textBoxFramePortrait
            // 
            this.textBoxFramePortrait.Location = new System.Drawing.Point(110, 89);
            this.textBoxFramePortrait.Name = "textBoxFramePortrait";
            this.textBoxFramePortrait.Size = new System.Drawing.Size(250, 20);
            this.textBoxFramePortrait.TabIndex = 6;
            // 
            // buttonBrowseFramePortrait
            // 
            this.buttonBrowseFramePortrait.Location = new System.Drawing.Point(365, 88);
            this.buttonBrowseFramePortrait.Name = "buttonBrowseFramePortrait";
            this.buttonBrowseFramePortrait.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseFramePortrait.TabIndex = 7;
            this.buttonBrowseFramePortrait.Text = "...";
            this.buttonBrowseFramePortrait.UseVisualStyleBackColor = true;
            this.buttonBrowseFramePortrait.Click += new System.EventHandler(this.buttonBrowseFramePortrait_Click);
            // 
            // checkBoxFrameAutoAdjust
            // 
            this.checkBoxFrameAutoAdjust.AutoSize = true;
            this.checkBoxFrameAutoAdjust.Location = new System.Drawing.Point(30, 116);
            this.checkBoxFrameAutoAdjust.Name = "checkBoxFrameAutoAdjust";
            this.checkBoxFrameAutoAdjust.Size = new System.Drawing.Size(380, 20);
            this.checkBoxFrameAutoAdjust.TabIndex = 8;
            this.checkBoxFrameAutoAdjust.Text = "Turn the landscape frame for portrait photos";
            this.checkBoxFrameAutoAdjust.UseVisualStyleBackColor = true;
            // 
            // radioButtonTileBorder
            // 
            this.radioButtonTileBorder.AutoSize = true;
            this.radioButtonTileBorder.Location = new System.Drawing.Point(12, 144);
            this.radioButtonTileBorder.Name = "radioButtonTileBorder";
            this.radioButtonTileBorder.Size = new System.Drawing.Size(95, 20);
            this.radioButtonTileBorder.TabIndex = 9;
            this.radioButtonTileBorder.Text = "Tile image:";
            this.radioButtonTileBorder.UseVisualStyleBackColor = true;
            // 
            // textBoxTileImage
            // 
            this.textBoxTileImage.Location = new System.Drawing.Point(110, 143);
            this.textBoxTileImage.Name = "textBoxTileImage";
            this.textBoxTileImage.Size = new System.Drawing.Size(250, 20);
            this.textBoxTileImage.TabIndex = 10;
            // 
            // buttonBrowseTileImage
            // 
            this.buttonBrowseTileImage.Location = new System.Drawing.Point(365, 142);
            this.buttonBrowseTileImage.Name = "buttonBrowseTileImage";
            this.buttonBrowseTileImage.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseTileImage.TabIndex = 11;
            this.buttonBrowseTileImage.Text = "...";
            this.buttonBrowseTileImage.UseVisualStyleBackColor = true;
            this.buttonBrowseTileImage.Click += new System.EventHandler(this.buttonBrowseTileImage_Click);
            // 
            // lblTileWidth
            // 
            this.lblTileWidth.Location = new System.Drawing.Point(30, 172);
            this.lblTileWidth.Name = "lblTileWidth";
            this.lblTileWidth.Size = new System.Drawing.Size(75, 13);
            this.lblTileWidth.TabIndex = 12;
            this.lblTileWidth.Text = "Width (px):";
            // 
            // numericUpDownTileWidth
            // 
            this.numericUpDownTileWidth.Location = new System.Drawing.Point(110, 170);
            this.numericUpDownTileWidth.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownTileWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTileWidth.Name = "numericUpDownTileWidth";
            this.numericUpDownTileWidth.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTileWidth.TabIndex = 13;
            // 
            // radioButtonBrushBorder
            // 
            this.radioButtonBrushBorder.AutoSize = true;
            this.radioButtonBrushBorder.Location = new System.Drawing.Point(12, 200);
            this.radioButtonBrushBorder.Name = "radioButtonBrushBorder";
            this.radioButtonBrushBorder.Size = new System.Drawing.Size(95, 20);
            this.radioButtonBrushBorder.TabIndex = 14;
            this.radioButtonBrushBorder.Text = "Brush:";
            this.radioButtonBrushBorder.UseVisualStyleBackColor = true;
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.Location = new System.Drawing.Point(30, 226);
            this.lblBorderColor.Name = "lblBorderColor";
            this.lblBorderColor.Size = new System.Drawing.Size(75, 13);
            this.lblBorderColor.TabIndex = 15;
            this.lblBorderColor.Text = "Colour:";
            // 
            // buttonBorderColor
            // 
            this.buttonBorderColor.Location = new System.Drawing.Point(110, 222);
            this.buttonBorderColor.Name = "buttonBorderColor";
            this.buttonBorderColor.Size = new System.Drawing.Size(60, 22);
            this.buttonBorderColor.TabIndex = 16;
            this.buttonBorderColor.Text = "";
            this.buttonBorderColor.UseVisualStyleBackColor = false;
            this.buttonBorderColor.Click += new System.EventHandler(this.buttonBorderColor_Click);
            // 
            // lblBorderWidth
            // 
            this.lblBorderWidth.Location = new System.Drawing.Point(190, 226);
            this.lblBorderWidth.Name = "lblBorderWidth";
            this.lblBorderWidth.Size = new System.Drawing.Size(70, 13);
            this.lblBorderWidth.TabIndex = 17;
            this.lblBorderWidth.Text = "Width (px):";
            // 
            // numericUpDownBorderWidth
            // 
            this.numericUpDownBorderWidth.Location = new System.Drawing.Point(265, 224);
            this.numericUpDownBorderWidth.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownBorderWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownBorderWidth.Name = "numericUpDownBorderWidth";
            this.numericUpDownBorderWidth.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownBorderWidth.TabIndex = 18;
            // 
            // lblBorderStyle
            // 
            this.lblBorderStyle.Location = new System.Drawing.Point(30, 254);
            this.lblBorderStyle.Name = "lblBorderStyle";
            this.lblBorderStyle.Size = new System.Drawing.Size(75, 13);
            this.lblBorderStyle.TabIndex = 19;
            this.lblBorderStyle.Text = "Style:";
            // 
            // comboBoxBorderStyle
            // 
            this.comboBoxBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBorderStyle.Location = new System.Drawing.Point(110, 251);
            this.comboBoxBorderStyle.Name = "comboBoxBorderStyle";
            this.comboBoxBorderStyle.Size = new System.Drawing.Size(120, 21);
            this.comboBoxBorderStyle.TabIndex = 20;
            // 
            // checkBoxPreserveResolution
            // 
            this.checkBoxPreserveResolution.AutoSize = true;
            this.checkBoxPreserveResolution.Location = new System.Drawing.Point(12, 284);
            this.checkBoxPreserveResolution.Name = "checkBoxPreserveResolution";
            this.checkBoxPreserveResolution.Size = new System.Drawing.Size(420, 20);
            this.checkBoxPreserveResolution.TabIndex = 21;
            this.checkBoxPreserveResolution.Text = "Keep the photo's resolution (the border goes inside it)";
            this.checkBoxPreserveResolution.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowWaterMark
            // 
            this.checkBoxAllowWaterMark.AutoSize = true;
            this.checkBoxAllowWaterMark.Location = new System.Drawing.Point(12, 12);
            this.checkBoxAllowWaterMark.Name = "checkBoxAllowWaterMark";
            this.checkBoxAllowWaterMark.Size = new System.Drawing.Size(400, 20);
            this.checkBoxAllowWaterMark.TabIndex = 0;
            this.checkBoxAllowWaterMark.Text = "Add a watermark";
            this.checkBoxAllowWaterMark.UseVisualStyleBackColor = true;
            // 
            // radioButtonWaterMarkText
            // 
            this.radioButtonWaterMarkText.AutoSize = true;
            this.radioButtonWaterMarkText.Location = new System.Drawing.Point(12, 40);
            this.radioButtonWaterMarkText.Name = "radioButtonWaterMarkText";
            this.radioButtonWaterMarkText.Size = new System.Drawing.Size(95, 20);
            this.radioButtonWaterMarkText.TabIndex = 1;
            this.radioButtonWaterMarkText.Text = "Text:";
            this.radioButtonWaterMarkText.UseVisualStyleBackColor = true;
            // 
            // textBoxWaterMarkText
            // 
            this.textBoxWaterMarkText.Location = new System.Drawing.Point(110, 39);
            this.textBoxWaterMarkText.Name = "textBoxWaterMarkText";
            this.textBoxWaterMarkText.Size = new System.Drawing.Size(160, 20);
            this.textBoxWaterMarkText.TabIndex = 2;
            // 
            // buttonWaterMarkFont
            // 
            this.buttonWaterMarkFont.Location = new System.Drawing.Point(275, 38);
            this.buttonWaterMarkFont.Name = "buttonWaterMarkFont";
            this.buttonWaterMarkFont.Size = new System.Drawing.Size(85, 22);
            this.buttonWaterMarkFont.TabIndex = 3;
            this.buttonWaterMarkFont.Text = "Font...";
            this.buttonWaterMarkFont.UseVisualStyleBackColor = true;
            this.buttonWaterMarkFont.Click += new System.EventHandler(this.buttonWaterMarkFont_Click);
            // 
            // buttonWaterMarkColor
            // 
            this.buttonWaterMarkColor.Location = new System.Drawing.Point(365, 38);
            this.buttonWaterMarkColor.Name = "buttonWaterMarkColor";
            this.buttonWaterMarkColor.Size = new System.Drawing.Size(30, 22);
            this.buttonWaterMarkColor.TabIndex = 4;
            this.buttonWaterMarkColor.Text = "";
            this.buttonWaterMarkColor.UseVisualStyleBackColor = false;
            this.buttonWaterMarkColor.Click += new System.EventHandler(this.buttonWaterMarkColor_Click);
            // 
            // radioButtonWaterMarkImage
            // 
            this.radioButtonWaterMarkImage.AutoSize = true;
            this.radioButtonWaterMarkImage.Location = new System.Drawing.Point(12, 68);
            this.radioButtonWaterMarkImage.Name = "radioButtonWaterMarkImage";
            this.radioButtonWaterMarkImage.Size = new System.Drawing.Size(95, 20);
            this.radioButtonWaterMarkImage.TabIndex = 5;
            this.radioButtonWaterMarkImage.Text = "Image:";
            this.radioButtonWaterMarkImage.UseVisualStyleBackColor = true;
            // 
            // textBoxWaterMarkImage
            // 
            this.textBoxWaterMarkImage.Location = new System.Drawing.Point(110, 67);
            this.textBoxWaterMarkImage.Name = "textBoxWaterMarkImage";
            this.textBoxWaterMarkImage.Size = new System.Drawing.Size(250, 20);
            this.textBoxWaterMarkImage.TabIndex = 6;
            // 
            // buttonBrowseWaterMarkImage
            // 
            this.buttonBrowseWaterMarkImage.Location = new System.Drawing.Point(365, 66);
            this.buttonBrowseWaterMarkImage.Name = "buttonBrowseWaterMarkImage";
            this.buttonBrowseWaterMarkImage.Size = new System.Drawing.Size(30, 22);
            this.buttonBrowseWaterMarkImage.TabIndex = 7;
            this.buttonBrowseWaterMarkImage.Text = "...";
            this.buttonBrowseWaterMarkImage.UseVisualStyleBackColor = true;
            this.buttonBrowseWaterMarkImage.Click += new System.EventHandler(this.buttonBrowseWaterMarkImage_Click);
            // 
            // lblWaterMarkImageSize
            // 
            this.lblWaterMarkImageSize.Location = new System.Drawing.Point(30, 96);
            this.lblWaterMarkImageSize.Name = "lblWaterMarkImageSize";
            this.lblWaterMarkImageSize.Size = new System.Drawing.Size(105, 13);
            this.lblWaterMarkImageSize.TabIndex = 8;
            this.lblWaterMarkImageSize.Text = "Image size (%):";
            // 
            // numericUpDownWaterMarkImageSize
            // 
            this.numericUpDownWaterMarkImageSize.Location = new System.Drawing.Point(140, 94);
            this.numericUpDownWaterMarkImageSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownWaterMarkImageSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWaterMarkImageSize.Name = "numericUpDownWaterMarkImageSize";
            this.numericUpDownWaterMarkImageSize.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownWaterMarkImageSize.TabIndex = 9;
            // 
            // lblOpacity
            // 
            this.lblOpacity.Location = new System.Drawing.Point(12, 124);
            this.lblOpacity.Name = "lblOpacity";
            this.lblOpacity.Size = new System.Drawing.Size(120, 13);
            this.lblOpacity.TabIndex = 10;
            this.lblOpacity.Text = "Opacity (%):";
            // 
            // numericUpDownOpacity
            // 
            this.numericUpDownOpacity.Location = new System.Drawing.Point(140, 122);
            this.numericUpDownOpacity.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownOpacity.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownOpacity.Name = "numericUpDownOpacity";
            this.numericUpDownOpacity.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownOpacity.TabIndex = 11;
            // 
            // lblPosition
            // 
            this.lblPosition.Location = new System.Drawing.Point(12, 152);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(120, 13);
            this.lblPosition.TabIndex = 12;
            this.lblPosition.Text = "Position:";
            // 
            // comboBoxPosition
            // 
            this.comboBoxPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosition.Location = new System.Drawing.Point(140, 149);
            this.comboBoxPosition.Name = "comboBoxPosition";
            this.comboBoxPosition.Size = new System.Drawing.Size(120, 21);
            this.comboBoxPosition.TabIndex = 13;
            // 
            // lblMargin
            // 
            this.lblMargin.Location = new System.Drawing.Point(12, 180);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(120, 13);
            this.lblMargin.TabIndex = 14;
            this.lblMargin.Text = "Margin (px):";
            // 
            // numericUpDownMargin
            // 
            this.numericUpDownMargin.Location = new System.Drawing.Point(140, 178);
            this.numericUpDownMargin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMargin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownMargin.Name = "numericUpDownMargin";
            this.numericUpDownMargin.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMargin.TabIndex = 15;
            // 
            // checkBoxStroke
            // 
            this.checkBoxStroke.AutoSize = true;
            this.checkBoxStroke.Location = new System.Drawing.Point(12, 208);
            this.checkBoxStroke.Name = "checkBoxStroke";
            this.checkBoxStroke.Size = new System.Drawing.Size(120, 20);
            this.checkBoxStroke.TabIndex = 16;
            this.checkBoxStroke.Text = "Outline the text:";
            this.checkBoxStroke.UseVisualStyleBackColor = true;
            // 
            // buttonStrokeColor
            // 
            this.buttonStrokeColor.Location = new System.Drawing.Point(140, 204);
            this.buttonStrokeColor.Name = "buttonStrokeColor";
            this.buttonStrokeColor.Size = new System.Drawing.Size(60, 22);
            this.buttonStrokeColor.TabIndex = 17;
            this.buttonStrokeColor.Text = "";
            this.buttonStrokeColor.UseVisualStyleBackColor = false;
            this.buttonStrokeColor.Click += new System.EventHandler(this.buttonStrokeColor_Click);
            // 
            // lblStrokeWidth
            // 
            this.lblStrokeWidth.Location = new System.Drawing.Point(215, 208);
            this.lblStrokeWidth.Name = "lblStrokeWidth";
            this.lblStrokeWidth.Size = new System.Drawing.Size(70, 13);
            this.lblStrokeWidth.TabIndex = 18;
            this.lblStrokeWidth.Text = "Width (px):";
            // 
            // numericUpDownStrokeWidth
            // 
            this.numericUpDownStrokeWidth.Location = new System.Drawing.Point(290, 206);
            this.numericUpDownStrokeWidth.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownStrokeWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStrokeWidth.Name = "numericUpDownStrokeWidth";
            this.numericUpDownStrokeWidth.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownStrokeWidth.TabIndex = 19;
            // 
            // buttonRestoreDefaults
            // 
            this.buttonRestoreDefaults.Location = new System.Drawing.Point(12, 365);
            this.buttonRestoreDefaults.Name = "buttonRestoreDefaults";
            this.buttonRestoreDefaults.Size = new System.Drawing.Size(110, 25);
            this.buttonRestoreDefaults.TabIndex = 1;
            this.buttonRestoreDefaults.Text = "Restore Defaults";
            this.buttonRestoreDefaults.UseVisualStyleBackColor = true;
            this.buttonRestoreDefaults.Click += new System.EventHandler(this.buttonRestoreDefaults_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(292, 365);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(373, 365);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // openFileDialogImage
            // 
            this.openFileDialogImage.Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff";
            // 
            // fontDialogWaterMark
            // 
            this.fontDialogWaterMark.ShowColor = false;
            // 
            // FrmOptions
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Controls.Add(this.tabControlOptions);
            this.Controls.Add(this.buttonRestoreDefaults);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.FrmOptions_Load);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageBorder.ResumeLayout(false);
            this.tabPageBorder.PerformLayout();
            this.tabPageWaterMark.ResumeLayout(false);
            this.tabPageWaterMark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTileWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWaterMarkImageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStrokeWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageBorder;
        private System.Windows.Forms.TabPage tabPageWaterMark;
        private System.Windows.Forms.CheckBox checkBoxAllowRotating;
        private System.Windows.Forms.CheckBox checkBoxAllowResize;
        private System.Windows.Forms.RadioButton radioButtonResolution;
        private System.Windows.Forms.ComboBox comboBoxResolution;
        private System.Windows.Forms.RadioButton radioButtonPercentage;
        private System.Windows.Forms.NumericUpDown numericUpDownPercentage;
        private System.Windows.Forms.CheckBox checkBoxSaveOnDifferentFolder;
        private System.Windows.Forms.CheckBox checkBoxAllowContextMenu;
        private System.Windows.Forms.CheckBox checkBoxAllowBorder;
        private System.Windows.Forms.RadioButton radioButtonFrameBorder;
        private System.Windows.Forms.Label lblFrameLandscape;
        private System.Windows.Forms.TextBox textBoxFrameLandscape;
        private System.Windows.Forms.Button buttonBrowseFrameLandscape;
        private System.Windows.Forms.Label lblFramePortrait;
        private System.Windows.Forms.TextBox textBoxFramePortrait;
        private System.Windows.Forms.Button buttonBrowseFramePortrait;
        private System.Windows.Forms.CheckBox checkBoxFrameAutoAdjust;
        private System.Windows.Forms.RadioButton radioButtonTileBorder;
        private System.Windows.Forms.TextBox textBoxTileImage;
        private System.Windows.Forms.Button buttonBrowseTileImage;
        private System.Windows.Forms.Label lblTileWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownTileWidth;
        private System.Windows.Forms.RadioButton radioButtonBrushBorder;
        private System.Windows.Forms.Label lblBorderColor;
        private System.Windows.Forms.Button buttonBorderColor;
        private System.Windows.Forms.Label lblBorderWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownBorderWidth;
        private System.Windows.Forms.Label lblBorderStyle;
        private System.Windows.Forms.ComboBox comboBoxBorderStyle;
        private System.Windows.Forms.CheckBox checkBoxPreserveResolution;
        private System.Windows.Forms.CheckBox checkBoxAllowWaterMark;
        private System.Windows.Forms.RadioButton radioButtonWaterMarkText;
        private System.Windows.Forms.TextBox textBoxWaterMarkText;
        private System.Windows.Forms.Button buttonWaterMarkFont;
        private System.Windows.Forms.Button buttonWaterMarkColor;
        private System.Windows.Forms.RadioButton radioButtonWaterMarkImage;
        private System.Windows.Forms.TextBox textBoxWaterMarkImage;
        private System.Windows.Forms.Button buttonBrowseWaterMarkImage;
        private System.Windows.Forms.Label lblWaterMarkImageSize;
        private System.Windows.Forms.NumericUpDown numericUpDownWaterMarkImageSize;
        private System.Windows.Forms.Label lblOpacity;
        private System.Windows.Forms.NumericUpDown numericUpDownOpacity;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.ComboBox comboBoxPosition;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.NumericUpDown numericUpDownMargin;
        private System.Windows.Forms.CheckBox checkBoxStroke;
        private System.Windows.Forms.Button buttonStrokeColor;
        private System.Windows.Forms.Label lblStrokeWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownStrokeWidth;
        private System.Windows.Forms.Button buttonRestoreDefaults;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialogImage;
        private System.Windows.Forms.ColorDialog colorDialogOptions;
        private System.Windows.Forms.FontDialog fontDialogWaterMark;
    }
}

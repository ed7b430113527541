namespace CoolPrintPreview
{
    partial class PrintPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button buttonPrintPreviewWindow;
        private System.Windows.Forms.GroupBox groupBoxPrintPattern;
        private System.Windows.Forms.ListView listViewPrintLayouts;
        private System.Windows.Forms.ColumnHeader columnHeaderLayouts;
        private System.Windows.Forms.ImageList imageListLayoutImages;
        private System.Windows.Forms.GroupBox groupAutomaticOptions;
        private System.Windows.Forms.CheckBox checkboxAutomaticRotateLandscapeToPortrait;
        private System.Windows.Forms.CheckBox checkBoxRotateFromPortraitToLandscape;
        private System.Windows.Forms.TextBox textBoxYourImagesHeight;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.TextBox textBoxYourImagesWidth;
        private System.Windows.Forms.Label labelYourImagesSize;
        private System.Windows.Forms.Label labelH;
        private System.Windows.Forms.Label labelW;
        private System.Windows.Forms.Button buttonRestoreDefaults;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCells;
        private System.Windows.Forms.TabPage tabCustom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColRows;
        private System.Windows.Forms.Label labelRows;
        private System.Windows.Forms.Label labelColumns;
        private System.Windows.Forms.NumericUpDown numericUpDownRows;
        private System.Windows.Forms.NumericUpDown numericUpDownColumns;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblPageSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCustom;
        private System.Windows.Forms.Label lblHelpCellWizard;
        private System.Windows.Forms.ToolTip toolTipForLblQuestionMarkCells;
        private System.Windows.Forms.Label lblQuestionMarkCustom;
        private System.Windows.Forms.Label lblPixel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCellSize;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoolPrintPreview.PrintPreview));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Magnets"}, 1, System.Drawing.Color.Empty, System.Drawing.SystemColors.Window, null);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Full Page", 0);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Contact Card", 2);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("My Layout", 3);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.buttonPrintPreviewWindow = new System.Windows.Forms.Button();
            this.groupBoxPrintPattern = new System.Windows.Forms.GroupBox();
            this.lblPixel = new System.Windows.Forms.Label();
            this.lblQuestionMarkCustom = new System.Windows.Forms.Label();
            this.tableLayoutPanelCustom = new System.Windows.Forms.TableLayoutPanel();
            this.labelH = new System.Windows.Forms.Label();
            this.buttonRestoreDefaults = new System.Windows.Forms.Button();
            this.labelW = new System.Windows.Forms.Label();
            this.textBoxYourImagesHeight = new System.Windows.Forms.TextBox();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxYourImagesWidth = new System.Windows.Forms.TextBox();
            this.labelYourImagesSize = new System.Windows.Forms.Label();
            this.listViewPrintLayouts = new System.Windows.Forms.ListView();
            this.columnHeaderLayouts = new System.Windows.Forms.ColumnHeader();
            this.imageListLayoutImages = new System.Windows.Forms.ImageList(this.components);
            this.groupAutomaticOptions = new System.Windows.Forms.GroupBox();
            this.checkboxAutomaticRotateLandscapeToPortrait = new System.Windows.Forms.CheckBox();
            this.checkBoxRotateFromPortraitToLandscape = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCells = new System.Windows.Forms.TabPage();
            this.lblHelpCellWizard = new System.Windows.Forms.Label();
            this.labelRows = new System.Windows.Forms.Label();
            this.labelColumns = new System.Windows.Forms.Label();
            this.numericUpDownRows = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownColumns = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanelColRows = new System.Windows.Forms.TableLayoutPanel();
            this.tabCustom = new System.Windows.Forms.TabPage();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLblPageSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCellSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTipForLblQuestionMarkCells = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxPrintPattern.SuspendLayout();
            this.groupAutomaticOptions.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabCells.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).BeginInit();
            this.tabCustom.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPrintPreviewWindow
            // 
            this.buttonPrintPreviewWindow.Location = new System.Drawing.Point(66, 324);
            this.buttonPrintPreviewWindow.Name = "buttonPrintPreviewWindow";
            this.buttonPrintPreviewWindow.Size = new System.Drawing.Size(167, 33);
            this.buttonPrintPreviewWindow.TabIndex = 7;
            this.buttonPrintPreviewWindow.Text = "PRINT PREVIEW";
            this.buttonPrintPreviewWindow.UseVisualStyleBackColor = true;
            this.buttonPrintPreviewWindow.Click += new System.EventHandler(this.buttonPrintPreviewWindow_Click);
            // 
            // groupBoxPrintPattern
            // 
            this.groupBoxPrintPattern.Controls.Add(this.lblPixel);
            this.groupBoxPrintPattern.Controls.Add(this.lblQuestionMarkCustom);
            this.groupBoxPrintPattern.Controls.Add(this.tableLayoutPanelCustom);
            this.groupBoxPrintPattern.Controls.Add(this.labelH);
            this.groupBoxPrintPattern.Controls.Add(this.buttonRestoreDefaults);
            this.groupBoxPrintPattern.Controls.Add(this.labelW);
            this.groupBoxPrintPattern.Controls.Add(this.textBoxYourImagesHeight);
            this.groupBoxPrintPattern.Controls.Add(this.labelX);
            this.groupBoxPrintPattern.Controls.Add(this.textBoxYourImagesWidth);
            this.groupBoxPrintPattern.Controls.Add(this.labelYourImagesSize);
            this.groupBoxPrintPattern.Controls.Add(this.listViewPrintLayouts);
            this.groupBoxPrintPattern.Location = new System.Drawing.Point(3, 74);
            this.groupBoxPrintPattern.Name = "groupBoxPrintPattern";
            this.groupBoxPrintPattern.Size = new System.Drawing.Size(304, 223);
            this.groupBoxPrintPattern.TabIndex = 9;
            this.groupBoxPrintPattern.TabStop = false;
            this.groupBoxPrintPattern.Text = "Print Layouts Samples";
            // 
            // lblPixel
            // 
            this.lblPixel.AutoSize = true;
            this.lblPixel.Location = new System.Drawing.Point(282, 197);
            this.lblPixel.Name = "lblPixel";
            this.lblPixel.Size = new System.Drawing.Size(18, 13);
            this.lblPixel.TabIndex = 11;
            this.lblPixel.Text = "px";
            // 
            // lblQuestionMarkCustom
            // 
            this.lblQuestionMarkCustom.AutoSize = true;
            this.lblQuestionMarkCustom.Location = new System.Drawing.Point(285, 6);
            this.lblQuestionMarkCustom.Name = "lblQuestionMarkCustom";
            this.lblQuestionMarkCustom.Size = new System.Drawing.Size(13, 13);
            this.lblQuestionMarkCustom.TabIndex = 7;
            this.lblQuestionMarkCustom.Text = "?";
            this.toolTipForLblQuestionMarkCells.SetToolTip(this.lblQuestionMarkCustom, resources.GetString("lblQuestionMarkCustom.ToolTip"));
            // 
            // tableLayoutPanelCustom
            // 
            this.tableLayoutPanelCustom.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanelCustom.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelCustom.ColumnCount = 1;
            this.tableLayoutPanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCustom.Location = new System.Drawing.Point(111, 25);
            this.tableLayoutPanelCustom.Name = "tableLayoutPanelCustom";
            this.tableLayoutPanelCustom.RowCount = 1;
            this.tableLayoutPanelCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCustom.Size = new System.Drawing.Size(198, 167);
            this.tableLayoutPanelCustom.TabIndex = 10;
            // 
            // labelH
            // 
            this.labelH.AutoSize = true;
            this.labelH.Location = new System.Drawing.Point(246, 179);
            this.labelH.Name = "labelH";
            this.labelH.Size = new System.Drawing.Size(13, 13);
            this.labelH.TabIndex = 6;
            this.labelH.Text = "h";
            // 
            // buttonRestoreDefaults
            // 
            this.buttonRestoreDefaults.Location = new System.Drawing.Point(129, -3);
            this.buttonRestoreDefaults.Name = "buttonRestoreDefaults";
            this.buttonRestoreDefaults.Size = new System.Drawing.Size(95, 22);
            this.buttonRestoreDefaults.TabIndex = 10;
            this.buttonRestoreDefaults.Text = "Restore Defaults";
            this.buttonRestoreDefaults.UseVisualStyleBackColor = true;
            this.buttonRestoreDefaults.Click += new System.EventHandler(this.buttonRestoreDefaults_Click);
            // 
            // labelW
            // 
            this.labelW.AutoSize = true;
            this.labelW.Location = new System.Drawing.Point(170, 179);
            this.labelW.Name = "labelW";
            this.labelW.Size = new System.Drawing.Size(15, 13);
            this.labelW.TabIndex = 5;
            this.labelW.Text = "w";
            // 
            // textBoxYourImagesHeight
            // 
            this.textBoxYourImagesHeight.Enabled = false;
            this.textBoxYourImagesHeight.Location = new System.Drawing.Point(230, 194);
            this.textBoxYourImagesHeight.MaxLength = 6;
            this.textBoxYourImagesHeight.Name = "textBoxYourImagesHeight";
            this.textBoxYourImagesHeight.Size = new System.Drawing.Size(46, 20);
            this.textBoxYourImagesHeight.TabIndex = 4;
            this.textBoxYourImagesHeight.TextChanged += new System.EventHandler(this.textBoxYourImagesHeight_TextChanged);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(210, 197);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(14, 13);
            this.labelX.TabIndex = 3;
            this.labelX.Text = "X";
            // 
            // textBoxYourImagesWidth
            // 
            this.textBoxYourImagesWidth.AccessibleName = "";
            this.textBoxYourImagesWidth.Enabled = false;
            this.textBoxYourImagesWidth.Location = new System.Drawing.Point(157, 194);
            this.textBoxYourImagesWidth.MaxLength = 6;
            this.textBoxYourImagesWidth.Name = "textBoxYourImagesWidth";
            this.textBoxYourImagesWidth.Size = new System.Drawing.Size(47, 20);
            this.textBoxYourImagesWidth.TabIndex = 2;
            this.textBoxYourImagesWidth.TextChanged += new System.EventHandler(this.textBoxYourImagesWidth_TextChanged);
            // 
            // labelYourImagesSize
            // 
            this.labelYourImagesSize.AutoSize = true;
            this.labelYourImagesSize.Location = new System.Drawing.Point(22, 197);
            this.labelYourImagesSize.Name = "labelYourImagesSize";
            this.labelYourImagesSize.Size = new System.Drawing.Size(129, 13);
            this.labelYourImagesSize.TabIndex = 1;
            this.labelYourImagesSize.Text = "Photo size per cell (W/H):";
            // 
            // listViewPrintLayouts
            // 
            this.listViewPrintLayouts.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewPrintLayouts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLayouts});
            this.listViewPrintLayouts.HideSelection = false;
            listViewItem1.Tag = "360X254";
            listViewItem2.Tag = "720X1018";
            this.listViewPrintLayouts.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.listViewPrintLayouts.LargeImageList = this.imageListLayoutImages;
            this.listViewPrintLayouts.Location = new System.Drawing.Point(6, 25);
            this.listViewPrintLayouts.MultiSelect = false;
            this.listViewPrintLayouts.Name = "listViewPrintLayouts";
            this.listViewPrintLayouts.Scrollable = false;
            this.listViewPrintLayouts.Size = new System.Drawing.Size(99, 167);
            this.listViewPrintLayouts.TabIndex = 0;
            this.listViewPrintLayouts.UseCompatibleStateImageBehavior = false;
            this.listViewPrintLayouts.View = System.Windows.Forms.View.Tile;
            this.listViewPrintLayouts.SelectedIndexChanged += new System.EventHandler(this.listViewPrintLayouts_SelectedIndexChanged);
            // 
            // columnHeaderLayouts
            // 
            this.columnHeaderLayouts.Text = "ColumnHeaderLayouts";
            // 
            // imageListLayoutImages
            // 
            this.imageListLayoutImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLayoutImages.ImageStream")));
            this.imageListLayoutImages.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLayoutImages.Images.SetKeyName(0, "autourg00536003ID1666149.jpg");
            this.imageListLayoutImages.Images.SetKeyName(1, "autourg00536003ID1666237.jpg");
            this.imageListLayoutImages.Images.SetKeyName(2, "G0085111.gif");
            this.imageListLayoutImages.Images.SetKeyName(3, "layoutdefault.png");
            // 
            // groupAutomaticOptions
            // 
            this.groupAutomaticOptions.CausesValidation = false;
            this.groupAutomaticOptions.Controls.Add(this.checkboxAutomaticRotateLandscapeToPortrait);
            this.groupAutomaticOptions.Controls.Add(this.checkBoxRotateFromPortraitToLandscape);
            this.groupAutomaticOptions.Location = new System.Drawing.Point(6, 6);
            this.groupAutomaticOptions.Name = "groupAutomaticOptions";
            this.groupAutomaticOptions.Size = new System.Drawing.Size(304, 68);
            this.groupAutomaticOptions.TabIndex = 8;
            this.groupAutomaticOptions.TabStop = false;
            this.groupAutomaticOptions.Text = "Automatic Photo Options (Will work on any paper size)";
            // 
            // checkboxAutomaticRotateLandscapeToPortrait
            // 
            this.checkboxAutomaticRotateLandscapeToPortrait.AutoSize = true;
            this.checkboxAutomaticRotateLandscapeToPortrait.Location = new System.Drawing.Point(6, 45);
            this.checkboxAutomaticRotateLandscapeToPortrait.Name = "checkboxAutomaticRotateLandscapeToPortrait";
            this.checkboxAutomaticRotateLandscapeToPortrait.Size = new System.Drawing.Size(240, 17);
            this.checkboxAutomaticRotateLandscapeToPortrait.TabIndex = 1;
            this.checkboxAutomaticRotateLandscapeToPortrait.Text = "Automatic rotate landscape photos to portrait.";
            this.checkboxAutomaticRotateLandscapeToPortrait.UseVisualStyleBackColor = true;
            // 
            // checkBoxRotateFromPortraitToLandscape
            // 
            this.checkBoxRotateFromPortraitToLandscape.Location = new System.Drawing.Point(6, 14);
            this.checkBoxRotateFromPortraitToLandscape.Name = "checkBoxRotateFromPortraitToLandscape";
            this.checkBoxRotateFromPortraitToLandscape.Size = new System.Drawing.Size(291, 31);
            this.checkBoxRotateFromPortraitToLandscape.TabIndex = 0;
            this.checkBoxRotateFromPortraitToLandscape.Text = "Automatic rotate portrait photos to landscape  (Magnets)";
            this.checkBoxRotateFromPortraitToLandscape.UseVisualStyleBackColor = true;
            this.checkBoxRotateFromPortraitToLandscape.CheckedChanged += new System.EventHandler(this.checkBoxRotateFromPortraitToLandscape_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCells);
            this.tabControl1.Controls.Add(this.tabCustom);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(323, 318);
            this.tabControl1.TabIndex = 7;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabCells
            // 
            this.tabCells.Controls.Add(this.lblHelpCellWizard);
            this.tabCells.Controls.Add(this.labelRows);
            this.tabCells.Controls.Add(this.labelColumns);
            this.tabCells.Controls.Add(this.numericUpDownRows);
            this.tabCells.Controls.Add(this.numericUpDownColumns);
            this.tabCells.Controls.Add(this.tableLayoutPanelColRows);
            this.tabCells.Location = new System.Drawing.Point(4, 22);
            this.tabCells.Name = "tabCells";
            this.tabCells.Padding = new System.Windows.Forms.Padding(3);
            this.tabCells.Size = new System.Drawing.Size(315, 292);
            this.tabCells.TabIndex = 0;
            this.tabCells.Tag = "1";
            this.tabCells.Text = "Cells";
            this.tabCells.UseVisualStyleBackColor = true;
            // 
            // lblHelpCellWizard
            // 
            this.lblHelpCellWizard.AutoSize = true;
            this.lblHelpCellWizard.Location = new System.Drawing.Point(294, 3);
            this.lblHelpCellWizard.Name = "lblHelpCellWizard";
            this.lblHelpCellWizard.Size = new System.Drawing.Size(13, 13);
            this.lblHelpCellWizard.TabIndex = 6;
            this.lblHelpCellWizard.Text = "?";
            this.toolTipForLblQuestionMarkCells.SetToolTip(this.lblHelpCellWizard, resources.GetString("lblHelpCellWizard.ToolTip"));
            // 
            // labelRows
            // 
            this.labelRows.AutoSize = true;
            this.labelRows.Location = new System.Drawing.Point(170, 18);
            this.labelRows.Name = "labelRows";
            this.labelRows.Size = new System.Drawing.Size(34, 13);
            this.labelRows.TabIndex = 4;
            this.labelRows.Text = "Rows";
            // 
            // labelColumns
            // 
            this.labelColumns.AutoSize = true;
            this.labelColumns.Location = new System.Drawing.Point(33, 18);
            this.labelColumns.Name = "labelColumns";
            this.labelColumns.Size = new System.Drawing.Size(47, 13);
            this.labelColumns.TabIndex = 3;
            this.labelColumns.Text = "Columns";
            // 
            // numericUpDownRows
            // 
            this.numericUpDownRows.Location = new System.Drawing.Point(210, 18);
            this.numericUpDownRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRows.Name = "numericUpDownRows";
            this.numericUpDownRows.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownRows.TabIndex = 2;
            this.numericUpDownRows.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRows.ValueChanged += new System.EventHandler(this.numericUpDownRows_ValueChanged);
            // 
            // numericUpDownColumns
            // 
            this.numericUpDownColumns.Location = new System.Drawing.Point(87, 18);
            this.numericUpDownColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownColumns.Name = "numericUpDownColumns";
            this.numericUpDownColumns.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownColumns.TabIndex = 1;
            this.numericUpDownColumns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownColumns.ValueChanged += new System.EventHandler(this.numericUpDownColumns_ValueChanged);
            // 
            // tableLayoutPanelColRows
            // 
            this.tableLayoutPanelColRows.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanelColRows.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelColRows.ColumnCount = 2;
            this.tableLayoutPanelColRows.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelColRows.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelColRows.Location = new System.Drawing.Point(36, 51);
            this.tableLayoutPanelColRows.Name = "tableLayoutPanelColRows";
            this.tableLayoutPanelColRows.RowCount = 2;
            this.tableLayoutPanelColRows.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelColRows.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelColRows.Size = new System.Drawing.Size(229, 215);
            this.tableLayoutPanelColRows.TabIndex = 0;
            // 
            // tabCustom
            // 
            this.tabCustom.Controls.Add(this.groupAutomaticOptions);
            this.tabCustom.Controls.Add(this.groupBoxPrintPattern);
            this.tabCustom.Location = new System.Drawing.Point(4, 22);
            this.tabCustom.Name = "tabCustom";
            this.tabCustom.Padding = new System.Windows.Forms.Padding(3);
            this.tabCustom.Size = new System.Drawing.Size(315, 292);
            this.tabCustom.TabIndex = 1;
            this.tabCustom.Tag = "2";
            this.tabCustom.Text = "Custom";
            this.tabCustom.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLblPageSize,
            this.toolStripStatusLabelCellSize});
            this.statusStrip1.Location = new System.Drawing.Point(0, 360);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(323, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLblPageSize
            // 
            this.toolStripStatusLblPageSize.Name = "toolStripStatusLblPageSize";
            this.toolStripStatusLblPageSize.Size = new System.Drawing.Size(66, 17);
            this.toolStripStatusLblPageSize.Text = "lblPageSize";
            // 
            // toolStripStatusLabelCellSize
            // 
            this.toolStripStatusLabelCellSize.Name = "toolStripStatusLabelCellSize";
            this.toolStripStatusLabelCellSize.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabelCellSize.Text = "lblCellSize";
            // 
            // toolTipForLblQuestionMarkCells
            // 
            this.toolTipForLblQuestionMarkCells.AutoPopDelay = 20000;
            this.toolTipForLblQuestionMarkCells.BackColor = System.Drawing.Color.Ivory;
            this.toolTipForLblQuestionMarkCells.InitialDelay = 500;
            this.toolTipForLblQuestionMarkCells.IsBalloon = true;
            this.toolTipForLblQuestionMarkCells.ReshowDelay = 100;
            this.toolTipForLblQuestionMarkCells.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipForLblQuestionMarkCells.ToolTipTitle = "Photo Layout";
            // 
            // PrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(323, 382);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonPrintPreviewWindow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Preview Settings";
            this.Load += new System.EventHandler(this.PrintPreview_Load);
            this.groupBoxPrintPattern.ResumeLayout(false);
            this.groupBoxPrintPattern.PerformLayout();
            this.groupAutomaticOptions.ResumeLayout(false);
            this.groupAutomaticOptions.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabCells.ResumeLayout(false);
            this.tabCells.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).EndInit();
            this.tabCustom.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

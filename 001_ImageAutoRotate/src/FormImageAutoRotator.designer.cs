namespace ImageAutoRotate
{
    partial class FormImageAutoRotator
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageAutoRotator));
            this.statusStripImagesInfo = new System.Windows.Forms.StatusStrip();
            this.toolStripStatuslblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelLink = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBarImages = new System.Windows.Forms.ProgressBar();
            this.textBoxImageFolder = new System.Windows.Forms.TextBox();
            this.buttonSelectFolder = new System.Windows.Forms.Button();
            this.toolStripImageAutoRotator = new System.Windows.Forms.ToolStrip();
            this.toolStripButProcessImages = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOption = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInfo = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.textBoxDestinationFolder = new System.Windows.Forms.TextBox();
            this.folderBrowserDialogImages = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonViewModifiedPhotos = new System.Windows.Forms.Button();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.statusStripImagesInfo.SuspendLayout();
            this.toolStripImageAutoRotator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStripImagesInfo
            // 
            this.statusStripImagesInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatuslblInfo,
            this.toolStripStatusLabelLink});
            this.statusStripImagesInfo.Location = new System.Drawing.Point(0, 156);
            this.statusStripImagesInfo.Name = "statusStripImagesInfo";
            this.statusStripImagesInfo.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStripImagesInfo.Size = new System.Drawing.Size(404, 22);
            this.statusStripImagesInfo.SizingGrip = false;
            this.statusStripImagesInfo.TabIndex = 0;
            this.statusStripImagesInfo.Text = "statusStripImages";
            // 
            // toolStripStatuslblInfo
            // 
            this.toolStripStatuslblInfo.Name = "toolStripStatuslblInfo";
            this.toolStripStatuslblInfo.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatuslblInfo.Text = "toolStripStatuslblInfo";
            // 
            // toolStripStatusLabelLink
            // 
            this.toolStripStatusLabelLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelLink.IsLink = true;
            this.toolStripStatusLabelLink.Name = "toolStripStatusLabelLink";
            this.toolStripStatusLabelLink.Size = new System.Drawing.Size(134, 17);
            this.toolStripStatusLabelLink.Text = "toolStripStatusLabelLink";
            this.toolStripStatusLabelLink.Click += new System.EventHandler(this.toolStripStatusLabelLink_Click);
            // 
            // progressBarImages
            // 
            this.progressBarImages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarImages.Location = new System.Drawing.Point(0, 137);
            this.progressBarImages.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarImages.Name = "progressBarImages";
            this.progressBarImages.Size = new System.Drawing.Size(404, 19);
            this.progressBarImages.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarImages.TabIndex = 1;
            // 
            // textBoxImageFolder
            // 
            this.textBoxImageFolder.AllowDrop = true;
            this.textBoxImageFolder.Location = new System.Drawing.Point(0, 76);
            this.textBoxImageFolder.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxImageFolder.Name = "textBoxImageFolder";
            this.textBoxImageFolder.Size = new System.Drawing.Size(333, 20);
            this.textBoxImageFolder.TabIndex = 3;
            this.textBoxImageFolder.TextChanged += new System.EventHandler(this.textBoxImageFolder_TextChanged);
            this.textBoxImageFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxImageFolder_DragDrop);
            this.textBoxImageFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxImageFolder_DragEnter);
            // 
            // buttonSelectFolder
            // 
            this.buttonSelectFolder.Location = new System.Drawing.Point(337, 76);
            this.buttonSelectFolder.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSelectFolder.Name = "buttonSelectFolder";
            this.buttonSelectFolder.Size = new System.Drawing.Size(58, 20);
            this.buttonSelectFolder.TabIndex = 4;
            this.buttonSelectFolder.Text = "Select";
            this.buttonSelectFolder.UseVisualStyleBackColor = true;
            this.buttonSelectFolder.Click += new System.EventHandler(this.buttonSelectFolder_Click);
            // 
            // toolStripImageAutoRotator
            // 
            this.toolStripImageAutoRotator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.toolStripImageAutoRotator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripImageAutoRotator.BackgroundImage")));
            this.toolStripImageAutoRotator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripImageAutoRotator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripImageAutoRotator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButProcessImages,
            this.toolStripButtonOption,
            this.toolStripButtonPrintPreview,
            this.toolStripButtonInfo});
            this.toolStripImageAutoRotator.Location = new System.Drawing.Point(0, 0);
            this.toolStripImageAutoRotator.Name = "toolStripImageAutoRotator";
            this.toolStripImageAutoRotator.Padding = new System.Windows.Forms.Padding(7, 0, 1, 0);
            this.toolStripImageAutoRotator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripImageAutoRotator.Size = new System.Drawing.Size(404, 55);
            this.toolStripImageAutoRotator.TabIndex = 5;
            this.toolStripImageAutoRotator.Text = "toolStrip1";
            // 
            // toolStripButProcessImages
            // 
            this.toolStripButProcessImages.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButProcessImages.CheckOnClick = true;
            this.toolStripButProcessImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButProcessImages.Image = global::ImageAutoRotator.Properties.Resources.fx_rotate;
            this.toolStripButProcessImages.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButProcessImages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButProcessImages.Name = "toolStripButProcessImages";
            this.toolStripButProcessImages.Size = new System.Drawing.Size(52, 52);
            this.toolStripButProcessImages.Text = "toolStripButtonProcessImages";
            this.toolStripButProcessImages.ToolTipText = "Start Photo Modifications!";
            this.toolStripButProcessImages.Click += new System.EventHandler(this.toolStripButProcessImages_Click);
            // 
            // toolStripButtonOption
            // 
            this.toolStripButtonOption.Image = global::ImageAutoRotator.Properties.Resources.options;
            this.toolStripButtonOption.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonOption.Name = "toolStripButtonOption";
            this.toolStripButtonOption.Size = new System.Drawing.Size(52, 52);
            this.toolStripButtonOption.ToolTipText = "Settings";
            this.toolStripButtonOption.Click += new System.EventHandler(this.toolStripButtonOption_Click_1);
            // 
            // toolStripButtonPrintPreview
            // 
            this.toolStripButtonPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrintPreview.Image = global::ImageAutoRotator.Properties.Resources.print_preview;
            this.toolStripButtonPrintPreview.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintPreview.Name = "toolStripButtonPrintPreview";
            this.toolStripButtonPrintPreview.Size = new System.Drawing.Size(52, 52);
            this.toolStripButtonPrintPreview.Text = "Printing Designer";
            this.toolStripButtonPrintPreview.Click += new System.EventHandler(this.toolStripButtonPrintPreview_Click);
            // 
            // toolStripButtonInfo
            // 
            this.toolStripButtonInfo.Image = global::ImageAutoRotator.Properties.Resources.info_48;
            this.toolStripButtonInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonInfo.Name = "toolStripButtonInfo";
            this.toolStripButtonInfo.Size = new System.Drawing.Size(52, 52);
            this.toolStripButtonInfo.ToolTipText = "Information";
            this.toolStripButtonInfo.Click += new System.EventHandler(this.toolStripButtonInfo_Click_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(0, 59);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "Folder that contains the photos:";
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDestination.Location = new System.Drawing.Point(0, 96);
            this.lblDestination.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(296, 14);
            this.lblDestination.TabIndex = 8;
            this.lblDestination.Text = "Folder for modified photos  (Automatically Created): ";
            // 
            // textBoxDestinationFolder
            // 
            this.textBoxDestinationFolder.Enabled = false;
            this.textBoxDestinationFolder.Location = new System.Drawing.Point(0, 112);
            this.textBoxDestinationFolder.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxDestinationFolder.Name = "textBoxDestinationFolder";
            this.textBoxDestinationFolder.Size = new System.Drawing.Size(333, 20);
            this.textBoxDestinationFolder.TabIndex = 9;
            this.textBoxDestinationFolder.TextChanged += new System.EventHandler(this.textBoxDestinationFolder_TextChanged);
            // 
            // buttonViewModifiedPhotos
            // 
            this.buttonViewModifiedPhotos.Location = new System.Drawing.Point(337, 113);
            this.buttonViewModifiedPhotos.Margin = new System.Windows.Forms.Padding(2);
            this.buttonViewModifiedPhotos.Name = "buttonViewModifiedPhotos";
            this.buttonViewModifiedPhotos.Size = new System.Drawing.Size(58, 20);
            this.buttonViewModifiedPhotos.TabIndex = 10;
            this.buttonViewModifiedPhotos.Text = "View";
            this.buttonViewModifiedPhotos.UseVisualStyleBackColor = true;
            this.buttonViewModifiedPhotos.Click += new System.EventHandler(this.buttonViewModifiedPhotos_Click);
            // 
            // FormImageAutoRotator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(404, 178);
            this.Controls.Add(this.buttonViewModifiedPhotos);
            this.Controls.Add(this.textBoxDestinationFolder);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripImageAutoRotator);
            this.Controls.Add(this.buttonSelectFolder);
            this.Controls.Add(this.textBoxImageFolder);
            this.Controls.Add(this.progressBarImages);
            this.Controls.Add(this.statusStripImagesInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImageAutoRotator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Digital Image Auto Rotate & Edit";
            this.Load += new System.EventHandler(this.FormImageAutoRotator_Load);
            this.Enter += new System.EventHandler(this.FormImageAutoRotator_Enter);
            this.statusStripImagesInfo.ResumeLayout(false);
            this.statusStripImagesInfo.PerformLayout();
            this.toolStripImageAutoRotator.ResumeLayout(false);
            this.toolStripImageAutoRotator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.StatusStrip statusStripImagesInfo;
        private System.Windows.Forms.ProgressBar progressBarImages;
        private System.Windows.Forms.TextBox textBoxImageFolder;
        private System.Windows.Forms.Button buttonSelectFolder;
        private System.Windows.Forms.ToolStrip toolStripImageAutoRotator;
        private System.Windows.Forms.ToolStripButton toolStripButProcessImages;
        private System.Windows.Forms.ToolStripButton toolStripButtonOption;
        private System.Windows.Forms.ToolStripButton toolStripButtonInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.TextBox textBoxDestinationFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogImages;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrintPreview;
        private System.Windows.Forms.Button buttonViewModifiedPhotos;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatuslblInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLink;
        private System.Windows.Forms.BindingSource bindingSource1;



        #endregion
    }
}

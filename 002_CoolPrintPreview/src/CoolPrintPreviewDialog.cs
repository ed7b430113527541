/*
 * Renders a folder's photos as print pages, both for the preview window and for the printer.
 * Setting Document hooks BeginPrint and PrintPage. BeginPrint reloads the photo list and zeroes
 * the page count. Each PrintPage then has a layout helper build one page from the front of that
 * list and asks for another page while photos remain. The page label combines the preview
 * control's StartPage with the count that PrintPage keeps, so the total grows as pages are
 * generated. Closing the form unhooks both handlers from the shared document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CoolPrintPreview
{
    /// <summary>
    /// Shows the pages that the document prints, each laid out from the folder's photos: mode 0
    /// puts them in columns x rows, mode 1 in cells of a size in pixels. Unless the edition is
    /// Platinum every page gets the trial mark and Print stays off.
    /// </summary>
    public class CoolPrintPreviewDialog : Form
    {
        private CoolPrintPreviewControl coolPrintPreviewControl;
        private ToolStrip toolStripPreview;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripButton toolStripButtonPrevious;
        private ToolStripButton toolStripButtonNext;
        private ToolStripLabel toolStripLabelPage;
        private ToolStripButton toolStripButtonClose;

        private PrintDocument document;
        /// <summary>
        /// Mode 0 picks the columns-by-rows layout from colRows; any other value picks fixed cells
        /// of cellSize.
        /// </summary>
        private readonly byte mode;
        private readonly Size colRows;
        private readonly Size cellSize;
        private readonly string imagesPath;
        private readonly bool rotatePortraitToLandscape;
        private readonly bool rotateLandscapeToPortrait;
        /// <summary>
        /// Holds the photos not yet placed on a page. It is refilled at every BeginPrint and shrunk
        /// by the layout helpers, so when it is empty the run ends.
        /// </summary>
        private List<string> imagesLeft;
        /// <summary>
        /// Counts the pages generated in the current run, including a page on which no photo was
        /// drawn.
        /// </summary>
        private int pageCount;

        /// <summary>
        /// Mode 0: colRows is Size(columns, rows).
        /// </summary>
        public CoolPrintPreviewDialog(Form parentForm, byte mode, Size colRows, string imagesPath, bool rotatePortraitToLandscape, bool rotateLandscapeToPortrait)
            : this(parentForm, mode, imagesPath, Size.Empty, rotatePortraitToLandscape, rotateLandscapeToPortrait)
        {
            // The chained constructor has already run with Size.Empty as the cell size, so in mode
            // 0 only colRows carries the layout.
            this.colRows = colRows;
        }

        /// <summary>
        /// Mode 1: cellSize is the size of each photo in pixels.
        /// </summary>
        public CoolPrintPreviewDialog(Form parentForm, byte mode, string imagesPath, Size cellSize, bool rotatePortraitToLandscape, bool rotateLandscapeToPortrait)
        {
            this.Owner = parentForm;
            this.mode = mode;
            this.imagesPath = imagesPath;
            this.cellSize = cellSize;
            this.rotatePortraitToLandscape = rotatePortraitToLandscape;
            this.rotateLandscapeToPortrait = rotateLandscapeToPortrait;
            InitializeComponent();
            // The edition is read once here, so Print is enabled only if the Platinum edition was
            // active when the dialog was built.
            this.toolStripButtonPrint.Enabled = OptionProperties.IsPlatinum;
        }

        public PrintDocument Document
        {
            get { return document; }
            set
            {
                // The setter needs a non-null document. It hooks the handlers before handing the
                // document to the preview control, so the pages that control asks for are built by
                // this dialog.
                document = value;
                // Mono's preview leaves on the document the controller that gathered the last
                // preview's pages; a new preview, or a print, needs a plain one again.
                document.PrintController = new StandardPrintController();
                document.BeginPrint += document_BeginPrint;
                document.PrintPage += document_PrintPage;
                coolPrintPreviewControl.Document = document;
            }
        }

        /// <summary>
        /// Runs at the start of every run, preview or print. A print after a preview therefore
        /// starts again from the full photo list, with the count at zero.
        /// </summary>
        private void document_BeginPrint(object sender, PrintEventArgs e)
        {
            imagesLeft = OptionProperties.GetImagesFromTarget(imagesPath, true);
            pageCount = 0;
        }

        /// <summary>
        /// Draws one page from the photos left and asks for another while any are left.
        /// </summary>
        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            Size page = e.PageBounds.Size;
            Margins margins = e.PageSettings.Margins;
            // The margins go over as the designer's status bar hands them.
            Rectangle pageMargin = new Rectangle(margins.Left, margins.Top, page.Width - margins.Right, page.Height - margins.Bottom);
            // An empty list still yields one blank page, which is counted below, so an empty
            // folder previews as Page 1 of 1.
            if (imagesLeft.Count > 0)
            {
                // Either helper removes from imagesLeft the photos it places, and that is what
                // moves the run forward.
                Image img = mode == 0
                    ? PrintingModifications.CreatePreviewPageByColRow(page, colRows, imagesLeft, rotatePortraitToLandscape, rotateLandscapeToPortrait, pageMargin)
                    : PrintingModifications.CreatePreviewPage(page, cellSize, imagesLeft, rotatePortraitToLandscape, rotateLandscapeToPortrait, pageMargin);
                if (!OptionProperties.IsPlatinum)
                {
                    img = PrintingModifications.AddUnRegWaterMark(img, page);
                }
                // The page image is left to the collector: Mono's printer reads its pixels only
                // when the page ends.
                e.Graphics.DrawImage(img, 0, 0, img.Width, img.Height);
            }
            // HasMorePages looks at the list after the helper has taken its photos. With 9 photos
            // in 2 x 2 cells, 5 are left after the first page, then 1, then 0, giving three pages.
            pageCount++;
            e.HasMorePages = imagesLeft.Count > 0;
            // The label is refreshed on every page, so its total counts up while pages arrive.
            ShowPageNumber();
        }

        private void ShowPageNumber()
        {
            // StartPage is zero-based, and the label shows it one-based.
            toolStripLabelPage.Text = "Page " + (coolPrintPreviewControl.StartPage + 1) + " of " + pageCount;
        }

        private void toolStripButtonPrevious_Click(object sender, EventArgs e)
        {
            // Clamped at the first page, so Previous on page 1 stays there.
            coolPrintPreviewControl.StartPage = Math.Max(0, coolPrintPreviewControl.StartPage - 1);
            ShowPageNumber();
        }

        private void toolStripButtonNext_Click(object sender, EventArgs e)
        {
            // Clamped at the last generated page: with 3 pages and StartPage 2, Min(2, 3) keeps it
            // at 2.
            coolPrintPreviewControl.StartPage = Math.Min(pageCount - 1, coolPrintPreviewControl.StartPage + 1);
            ShowPageNumber();
        }

        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            document.PrintController = new StandardPrintController();
            // Printing raises BeginPrint again, so the printed pages are rebuilt from the whole
            // folder rather than taken from the preview.
            document.Print();
        }

        /// <summary>
        /// The designer hands the same document to each preview, so a closed preview lets go of it.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Document may never have been assigned, and then there is nothing to unhook.
            if (document != null)
            {
                document.BeginPrint -= document_BeginPrint;
                document.PrintPage -= document_PrintPage;
            }
            base.OnFormClosed(e);
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The fill-docked preview control is added before the toolbar, so the toolbar keeps its
        /// strip at the top and the control takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.coolPrintPreviewControl = new CoolPrintPreviewControl();
            this.toolStripPreview = new ToolStrip();
            this.toolStripButtonPrint = new ToolStripButton();
            this.toolStripButtonPrevious = new ToolStripButton();
            this.toolStripButtonNext = new ToolStripButton();
            this.toolStripLabelPage = new ToolStripLabel();
            this.toolStripButtonClose = new ToolStripButton();
            this.toolStripPreview.SuspendLayout();
            base.SuspendLayout();
            this.toolStripPreview.Items.AddRange(new ToolStripItem[] { this.toolStripButtonPrint, this.toolStripButtonPrevious, this.toolStripButtonNext, this.toolStripLabelPage, this.toolStripButtonClose });
            this.toolStripPreview.Name = "toolStripPreview";
            this.toolStripButtonPrint.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Text = "Print";
            this.toolStripButtonPrint.Click += new EventHandler(this.toolStripButtonPrint_Click);
            this.toolStripButtonPrevious.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrevious.Name = "toolStripButtonPrevious";
            this.toolStripButtonPrevious.Text = "< Previous";
            this.toolStripButtonPrevious.Click += new EventHandler(this.toolStripButtonPrevious_Click);
            this.toolStripButtonNext.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Text = "Next >";
            this.toolStripButtonNext.Click += new EventHandler(this.toolStripButtonNext_Click);
            this.toolStripLabelPage.Name = "toolStripLabelPage";
            this.toolStripLabelPage.Text = "Page";
            this.toolStripButtonClose.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Text = "Close";
            this.toolStripButtonClose.Click += new EventHandler(this.toolStripButtonClose_Click);
            this.coolPrintPreviewControl.Dock = DockStyle.Fill;
            this.coolPrintPreviewControl.Name = "coolPrintPreviewControl";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(600, 700);
            base.Controls.Add(this.coolPrintPreviewControl);
            base.Controls.Add(this.toolStripPreview);
            base.Name = "CoolPrintPreviewDialog";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print Preview";
            this.toolStripPreview.ResumeLayout(false);
            this.toolStripPreview.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

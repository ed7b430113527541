/*
 * A settings form that collects either a columns-by-rows grid (Cells tab, index 0) or a per-cell
 * photo size (Custom tab, index 1, picked from four preset layouts) and opens a
 * CoolPrintPreviewDialog with that choice. Layout sizes travel as "WIDTHXHEIGHT" strings in the
 * list items' Tags. They are loaded from OptionProperties on Load and written back by SaveSetting
 * when printing. The saved printer, paper, margins and orientation are put on printDocument1 only
 * at print time, so the status strip uses whatever paper the document holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace CoolPrintPreview
{
    public partial class PrintPreview : Form
    {
        CoolPrintPreviewControl coolPrintPreviewControl = new CoolPrintPreviewControl();
        /// <summary>
        /// Width and height parsed from the selected layout's Tag, 0 for a part that is not a whole
        /// number.
        /// </summary>
        Size YourImageSize;
        List<string> ImagesPath = new List<string>();
        private string currentImagesPath;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="imagesFolder">Source folder of images</param>
        /// <param name="isProPlus"></param>
        public PrintPreview(string imagesFolder, bool isProPlus)
            : base()
        {
            OptionProperties.IsPlatinum = isProPlus;
            // Used both by the preview dialog and, on the Cells tab, for the images passed to the
            // status strip's cell-size calculation.
            currentImagesPath = imagesFolder;

            InitializeComponent();

        }
        private void buttonPrintPreviewWindow_Click(object sender, EventArgs e)
        {
            // The custom tab passes only if both size boxes hold whole numbers and a layout is
            // selected. The cells tab needs no check because both up/downs have a minimum of 1.
            if (tabControl1.SelectedIndex == 1)
            {
                int cellWidth, cellHeight;
                if (!int.TryParse(textBoxYourImagesHeight.Text, out cellHeight) ||
                    !int.TryParse(textBoxYourImagesWidth.Text, out cellWidth) ||
                    listViewPrintLayouts.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Oh no! Please select a layout or your own custome layout image size.",
                        "Print Preview",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
            }

            // On the Custom tab the check above guarantees a selected item, which SaveSetting
            // indexes.
            SaveSetting();
            CoolPrintPreviewDialog ppd;
            if (tabControl1.SelectedIndex == 0)
            {
                // The Size carries columns as Width and rows as Height, e.g. 3 columns and 2 rows
                // give Size(3, 2). This overload takes the grid before the path, while the Custom
                // one takes the path first.
                ppd = new CoolPrintPreviewDialog(null, (byte)tabControl1.SelectedIndex,
                                                 new Size((int)numericUpDownColumns.Value, (int)numericUpDownRows.Value),
                                                 currentImagesPath,
                                                 checkBoxRotateFromPortraitToLandscape.Checked, checkboxAutomaticRotateLandscapeToPortrait.Checked);
            }
            else
            {
                // Both texts already passed int.TryParse above, so these conversions succeed.
                ppd = new CoolPrintPreviewDialog(null, (byte)tabControl1.SelectedIndex,
                                                 currentImagesPath, new Size(Convert.ToInt32(textBoxYourImagesWidth.Text), Convert.ToInt32(textBoxYourImagesHeight.Text)),
                                                 checkBoxRotateFromPortraitToLandscape.Checked, checkboxAutomaticRotateLandscapeToPortrait.Checked);
            }

            // Paper, margins and orientation are applied before the document is handed to the
            // dialog, so the preview shows the saved page setup.
            ReadSettingsForPageSettingsToDocument();
            ppd.Document = printDocument1;
            ppd.ShowDialog(this);
            ppd.Close();
            ppd.Dispose();
        }
        /// <summary>
        /// -1 until a layout is first selected. Otherwise it holds the index whose Tag receives the
        /// text box values when the selection moves away.
        /// </summary>
        int previousSelectedListViewIndex = -1;
        private void listViewPrintLayouts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; that case does nothing, so the
            // write-back below happens once per real move.
            ListView lv = (ListView)sender;
            if (lv.SelectedItems.Count > 0)
            {
                //write off values who exits before move on or exits.

                textBoxYourImagesHeight.Enabled = true;
                textBoxYourImagesWidth.Enabled = true;
                if (previousSelectedListViewIndex >= 0)
                {
                    listViewPrintLayouts.Items[previousSelectedListViewIndex].Tag = textBoxYourImagesWidth.Text + "X" + textBoxYourImagesHeight.Text;
                }
                // Magnets (index 0) checks portrait-to-landscape and Full Page (index 1) checks
                // landscape-to-portrait. Any other layout clears both boxes.
                if (lv.SelectedItems[0].Index == 0)
                {
                    checkBoxRotateFromPortraitToLandscape.Checked = true;
                }
                else
                {
                    checkBoxRotateFromPortraitToLandscape.Checked = false;
                }

                if (lv.SelectedItems[0].Index == 1)
                {
                    checkboxAutomaticRotateLandscapeToPortrait.Checked = true;
                }
                else
                {
                    checkboxAutomaticRotateLandscapeToPortrait.Checked = false;
                }
                // A Tag must hold two parts split by an uppercase 'X', e.g. "360X254" gives "360"
                // and "254".
                string[] tmp = lv.SelectedItems[0].Tag.ToString().Split('X');
                // Setting each text fires its TextChanged handler, which refreshes the status
                // strip and the custom grid.
                textBoxYourImagesWidth.Text = tmp[0];
                textBoxYourImagesHeight.Text = tmp[1];
                // A size typed as no number is kept in the Tag as typed; it counts as 0 here and
                // the print button refuses it.
                int cellWidth, cellHeight;
                YourImageSize.Width = int.TryParse(tmp[0], out cellWidth) ? cellWidth : 0;
                YourImageSize.Height = int.TryParse(tmp[1], out cellHeight) ? cellHeight : 0;
                previousSelectedListViewIndex = lv.SelectedItems[0].Index;
                PopulateStatusStripLbl();

            }
        }
        private void PrintPreview_Load(object sender, EventArgs e)
        {
            // Settings are read first because the tab index, grid counts and layout Tags below all
            // come from them.
            OptionProperties.ReadSettings();
            tabControl1.SelectedIndex = OptionProperties.PrintTabSelectedIndex;
            //Restore settings from last use.
            PopulateResOnListViewItemsTags();
            PopulateCellViewTab();
            PopulateCustomViewTab();
            PopulateStatusStripLbl();
        }


        private void SaveSetting()
        {
            if (tabControl1.SelectedIndex == 1)
            {
                // The selection handler writes values back only when moving away, so the current
                // box values go into the selected Tag here before all four are saved.
                listViewPrintLayouts.SelectedItems[0].Tag = textBoxYourImagesWidth.Text + "X" + textBoxYourImagesHeight.Text;
                OptionProperties.LayoutMagents = listViewPrintLayouts.Items[0].Tag.ToString();
                OptionProperties.LayoutFullPage = listViewPrintLayouts.Items[1].Tag.ToString();
                OptionProperties.LayoutContactSheet = listViewPrintLayouts.Items[2].Tag.ToString();
                OptionProperties.LayoutYourDefault = listViewPrintLayouts.Items[3].Tag.ToString();
            }
            else if (tabControl1.SelectedIndex == 0)
            {
                // The up/downs keep the default maximum of 100, so the byte casts fit.
                OptionProperties.PrintColumns = (byte)numericUpDownColumns.Value;
                OptionProperties.PrintRows = (byte)numericUpDownRows.Value;
            }

            OptionProperties.PrintTabSelectedIndex = (byte)tabControl1.SelectedIndex;
            OptionProperties.SaveSettings();
        }
        /// <summary>
        /// Populate the custom tab  text boxes and listview items co text
        /// </summary>
        private void PopulateCustomViewTab()
        {

            // Selecting item 0 below fires the selection handler. With
            // previousSelectedListViewIndex still -1 it writes nothing back and reloads these same
            // values from the Tag.
            string[] tmp = OptionProperties.LayoutMagents.Split('X');
            textBoxYourImagesWidth.Text = tmp[0];
            textBoxYourImagesHeight.Text = tmp[1];
            populateLayoutsGrid();
            listViewPrintLayouts.Items[0].Selected = true;
            listViewPrintLayouts.Select();
        }

        /// <summary>
        /// Populate the Cell wizard tab and TableColRowsLayout control
        /// </summary>
        private void PopulateCellViewTab()
        {
            // The panel is sized from the current values first because setting Value fires
            // ValueChanged only when the value actually differs. A saved count outside 1 to 100
            // would make the Value assignment throw.
            tableLayoutPanelColRows.ColumnCount = (int)numericUpDownColumns.Value;
            tableLayoutPanelColRows.RowCount = (int)numericUpDownRows.Value;
            numericUpDownColumns.Value = OptionProperties.PrintColumns;
            numericUpDownRows.Value = OptionProperties.PrintRows;
            tableLayoutPanelColRows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tableLayoutPanelColRows.RowStyles.Add(new RowStyle(SizeType.Percent, 50));

        }

        /// <summary>
        /// Gets the values form the settings into the layouts view tags
        /// </summary>
        private void PopulateResOnListViewItemsTags()
        {
            // Indices 0 to 3 are Magnets, Full Page, Contact Card and My Layout, the same order
            // SaveSetting reads back.
            listViewPrintLayouts.Items[0].Tag = OptionProperties.LayoutMagents;
            listViewPrintLayouts.Items[1].Tag = OptionProperties.LayoutFullPage;
            listViewPrintLayouts.Items[2].Tag = OptionProperties.LayoutContactSheet;
            listViewPrintLayouts.Items[3].Tag = OptionProperties.LayoutYourDefault;

        }

        private void buttonRestoreDefaults_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("All of your custom layouts sizes will be restored to factory defaults. \nAre you sure you want to processed?",
                  "Print Preview", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // On Yes the defaults are stored and re-read, then the form closes without saving
                // anything from its controls.
                OptionProperties.RestoreDefaults();
                OptionProperties.ReadSettings();
                MessageBox.Show("Factory layouts values were restored successfully!", "Print Preview",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }


        }
        private void PopulateStatusStripLbl()
        {
            // PaperSize reports hundredths of an inch, e.g. Letter gives 850 by 1100.
            int width = printDocument1.DefaultPageSettings.PaperSize.Width;
            int height = printDocument1.DefaultPageSettings.PaperSize.Height;
            string resLblCellWidth;
            string resLblCellHeight;
            string resLblPageSize = "Page Size: " + width + "x" + height + "px";
            if (tabControl1.SelectedIndex == 0)
            {
                // The cell size is read from the returned preview's Tag, split on a lowercase 'x'.
                // The third and fourth rectangle arguments are the page size minus the right and
                // bottom margins, e.g. 850 by 1100 with 100 margins gives Rectangle(100, 100, 750,
                // 1000).
                var cellSize = PrintingModifications.CreatePreviewPageByColRow(new Size(width, height), new Size((int)numericUpDownColumns.Value, (int)numericUpDownRows.Value), OptionProperties.GetImagesFromTarget(currentImagesPath, false), false, false, new Rectangle(printDocument1.DefaultPageSettings.Margins.Left, printDocument1.DefaultPageSettings.Margins.Top, width - printDocument1.DefaultPageSettings.Margins.Right, height - printDocument1.DefaultPageSettings.Margins.Bottom)).Tag.ToString().Split('x');
                resLblCellWidth = cellSize[0];
                resLblCellHeight = cellSize[1];
            }
            else
            {
                // The Custom tab echoes the box text as typed, even when it is not a number.
                resLblCellWidth = textBoxYourImagesWidth.Text;
                resLblCellHeight = textBoxYourImagesHeight.Text;
            }

            this.toolStripStatusLblPageSize.Text = resLblPageSize;
            this.toolStripStatusLabelCellSize.Text = "Cell Size: " + resLblCellWidth + "x" + resLblCellHeight + "px";
        }



        private void ReadSettingsForPageSettingsToDocument()
        {
            // The document keeps its current printer when the setting is "Default".
            if (OptionProperties.PrinterSelected != "Default")
            {
                printDocument1.PrinterSettings.PrinterName = OptionProperties.PrinterSelected;
            }
            // The first paper with a matching RawKind is set on both the printer's and the
            // document's defaults. If none matches, the paper is left as it was.
            for (int i = 0; i <= printDocument1.PrinterSettings.PaperSizes.Count - 1; i++)
            {
                if (printDocument1.PrinterSettings.PaperSizes[i].RawKind == OptionProperties.PaperKind)
                {
                    printDocument1.PrinterSettings.DefaultPageSettings.PaperSize = printDocument1.PrinterSettings.PaperSizes[i];

                    this.printDocument1.DefaultPageSettings.PaperSize = this.printDocument1.PrinterSettings.PaperSizes[i];
                    break;
                }
            }
            //Hanlde margines

            string[] Marg = OptionProperties.PaperMargin.Split(',');
            // PaperMargin must hold four comma-separated integers in the Margins constructor
            // order: left, right, top, bottom. Otherwise Convert or the indexing throws.
            Margins marginsPrintDoc =
                new Margins(Convert.ToInt32(Marg[0]), Convert.ToInt32(Marg[1]), Convert.ToInt32(Marg[2]), Convert.ToInt32(Marg[3]));
            this.printDocument1.DefaultPageSettings.Margins = marginsPrintDoc;
            this.printDocument1.DefaultPageSettings.Landscape = !OptionProperties.IsPortrait;
            // With OriginAtMargins false, drawing coordinates start at the printable area's
            // top-left corner rather than at the margins.
            this.printDocument1.OriginAtMargins = false;
        }

        private void checkBoxRotateFromPortraitToLandscape_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the grid counts changes the cell size, so the status strip is recomputed.
        /// </summary>
        private void numericUpDownColumns_ValueChanged(object sender, EventArgs e)
        {
            tableLayoutPanelColRows.ColumnCount = (int)numericUpDownColumns.Value;
            tableLayoutPanelColRows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

            PopulateStatusStripLbl();
        }

        private void numericUpDownRows_ValueChanged(object sender, EventArgs e)
        {
            tableLayoutPanelColRows.RowCount = (int)numericUpDownRows.Value;
            tableLayoutPanelColRows.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            PopulateStatusStripLbl();
        }

        /// <summary>
        /// The two tabs report cell size differently, so switching tabs refreshes the label.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateStatusStripLbl();

        }

        /// <summary>
        /// Selecting a layout changes both boxes, so this and the height handler each run once per
        /// selection.
        /// </summary>
        private void textBoxYourImagesWidth_TextChanged(object sender, EventArgs e)
        {
            PopulateStatusStripLbl();
            populateLayoutsGrid();
        }

        private void textBoxYourImagesHeight_TextChanged(object sender, EventArgs e)
        {
            PopulateStatusStripLbl();
            populateLayoutsGrid();
        }

        /// <summary>
        /// Each axis is handled on its own, so a valid width with an invalid height updates only
        /// the column count. The positive check prevents division by zero.
        /// </summary>
        private void populateLayoutsGrid()
        {
            if (!string.IsNullOrWhiteSpace(textBoxYourImagesHeight.Text) &&
               !string.IsNullOrWhiteSpace(textBoxYourImagesWidth.Text))
            {
                int resLblCellWidth;
                int resLblCellHeight;
                //validate both of the inputs to make sure they are decimal.
                if (int.TryParse(textBoxYourImagesWidth.Text, out resLblCellWidth) && resLblCellWidth > 0)
                {
                    int width = printDocument1.DefaultPageSettings.PaperSize.Width;
                    // Integer division gives how many whole cells fit across, e.g. 850 / 360 = 2
                    // columns. A cell wider than the page gives 0.
                    tableLayoutPanelCustom.ColumnCount = width / resLblCellWidth;
                    tableLayoutPanelCustom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

                }
                if (int.TryParse(textBoxYourImagesHeight.Text, out resLblCellHeight) && resLblCellHeight > 0)
                {
                    int height = printDocument1.DefaultPageSettings.PaperSize.Height;
                    // For example, 1100 / 254 = 4 rows.
                    tableLayoutPanelCustom.RowCount = height / resLblCellHeight;
                    tableLayoutPanelCustom.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                }
            }
        }
    }
}

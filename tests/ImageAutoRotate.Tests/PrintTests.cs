/*
 * Exercises the print designer and preview end to end: opening the designer from the main window,
 * paging through trial previews, and printing a Platinum preview to a PDF printer. It also checks
 * how the layout helpers place photos in cells. Folders mix portrait and landscape photos so that
 * the layouts meet both orientations. Designer choices persist in the CoolPrintPreview settings,
 * so tests reset them first. Several tests read labels that the preview fills in while it
 * generates pages, and they wait for the expected text before acting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoolPrintPreview;
using Xunit;
using Settings = ImageAutoRotator.Properties.Settings;

namespace ImageAutoRotate.Tests
{
    public class PrintTests
    {
        /// <summary>A processed folder of photos, portrait and landscape mixed.</summary>
        static string PhotoFolder(int count)
        {
            string folder = Ui.NewFolder();
            for (int i = 0; i < count; i++)
            {
                // Even indices give 400x300 landscape photos and odd ones give 300x400 portrait
                // photos.
                Ui.Photo(folder, "p" + i + ".png", i % 2 == 0 ? 400 : 300, i % 2 == 0 ? 300 : 400);
            }
            return folder;
        }

        static T Control<T>(Form form, string name) { return Ui.Control<T>(form, name); }

        [Fact]
        public void DesignerOpensFromTheMainWindowWithPageAndCellSizes()
        {
            Ui.Reset();
            Settings.Default.Reset();
            CoolPrintPreview.Properties.Settings.Default.Reset();
            string folder = Ui.NewFolder();
            FormImageAutoRotator form = Ui.StartProgram();
            Ui.Control<TextBox>(form, "textBoxImageFolder").Text = folder;
            ToolStripButton designer = Ui.Control<ToolStripButton>(form, "toolStripButtonPrintPreview");

            // With nothing in the destination folder, the designer refuses to open and shows this
            // message.
            designer.PerformClick();
            Assert.True(Ui.SawMessage("You need to process your photos before printing them."));

            Directory.CreateDirectory(Ui.Control<TextBox>(form, "textBoxDestinationFolder").Text);
            // One photo in the destination folder lets the designer open; the trial edition also
            // shows the unregistered notice.
            Ui.Photo(Ui.Control<TextBox>(form, "textBoxDestinationFolder").Text, "a.png", 400, 300);
            string notice = null, pageSize = null, cellSize = null;
            // Each handler reads its form and closes it as that form appears.
            Ui.Answer<UnRegisteredMessage>(n => { notice = n.Text; n.Close(); });
            Ui.Answer<PrintPreview>(p =>
            {
                pageSize = Control<ToolStripStatusLabel>(p, "toolStripStatusLblPageSize").Text;
                cellSize = Control<ToolStripStatusLabel>(p, "toolStripStatusLabelCellSize").Text;
                p.Close();
            });
            designer.PerformClick();

            Assert.Equal("Version does not support this feature", notice);
            Assert.StartsWith("Page Size: ", pageSize);
            // The cell size must read as digits, x, digits, then px.
            Assert.Matches(@"^Cell Size: \d+x\d+px$", cellSize);
            Ui.Close(form);
        }

        [Fact]
        public void PreviewShowsTrialPagesThatCannotBePrinted()
        {
            Ui.Reset();
            CoolPrintPreview.Properties.Settings.Default.Reset();
            string folder = PhotoFolder(9);
            PrintPreview designer = new PrintPreview(folder, false);
            designer.Show();
            // 2 x 2 cells hold 4 photos each, so 9 photos fill pages of 4, 4 and 1, which makes
            // three pages.
            Control<NumericUpDown>(designer, "numericUpDownColumns").Value = 2;
            Control<NumericUpDown>(designer, "numericUpDownRows").Value = 2;
            bool printEnabled = true;
            string page = null;
            Ui.Answer<CoolPrintPreviewDialog>(d =>
            {
                // Waits for the label to reach the full count, because it counts up while pages
                // are generated.
                Ui.WaitFor(() => Control<ToolStripLabel>(d, "toolStripLabelPage").Text == "Page 1 of 3", 20);
                printEnabled = Control<ToolStripButton>(d, "toolStripButtonPrint").Enabled;
                // Next moves from page 1 to page 2.
                Control<ToolStripButton>(d, "toolStripButtonNext").PerformClick();
                page = Control<ToolStripLabel>(d, "toolStripLabelPage").Text;
                d.Close();
            });

            Control<Button>(designer, "buttonPrintPreviewWindow").PerformClick();

            Assert.False(printEnabled);
            Assert.Equal("Page 2 of 3", page);
            // The designer saved the column count to its settings.
            Assert.Equal(2, CoolPrintPreview.Properties.Settings.Default.PrintColumns);

            // A second preview from the same designer, of the Custom tab's cells, shows its page.
            Control<TabControl>(designer, "tabControl1").SelectedIndex = 1;
            // White points come from drawn pages, so more than 100 of them shows that a page was
            // rendered.
            int whitePoints = 0;
            Ui.Answer<CoolPrintPreviewDialog>(d =>
            {
                // Only the start of the label is matched, because the total is still growing while
                // pages arrive.
                Ui.WaitFor(() => Control<ToolStripLabel>(d, "toolStripLabelPage").Text.StartsWith("Page 1 of"), 20);
                page = Control<ToolStripLabel>(d, "toolStripLabelPage").Text;
                PrintPreviewControl area = Control<PrintPreviewControl>(d, "coolPrintPreviewControl");
                using (Bitmap shown = new Bitmap(area.Width, area.Height))
                {
                    area.DrawToBitmap(shown, new Rectangle(0, 0, area.Width, area.Height));
                    // Samples every 16th pixel in row-major order: index i maps to x = i*16 mod
                    // width and y = i*16 / width.
                    whitePoints = Enumerable.Range(0, shown.Width * shown.Height / 16).Count(i => shown.GetPixel(i * 16 % shown.Width, i * 16 / shown.Width).ToArgb() == Color.White.ToArgb());
                }
                d.Close();
            });
            Control<Button>(designer, "buttonPrintPreviewWindow").PerformClick();
            Assert.Equal("Page 1 of 2", page);
            Assert.True(whitePoints > 100, whitePoints + " white points");
            designer.Close();
        }

        [Fact]
        public void PlatinumPreviewPrintsThePagesToThePrinter()
        {
            Ui.Reset();
            CoolPrintPreview.Properties.Settings.Default.Reset();
            // The PDF printer writes into this folder under the user's home directory; creating it
            // keeps the file search below from failing.
            string pdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            Directory.CreateDirectory(pdfFolder);
            // cups-pdf names the file after the document, so a new print may replace an old file.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // 7 photos in 2 x 2 cells fill pages of 4 and 3, so the print has two pages.
            PrintPreview designer = new PrintPreview(PhotoFolder(7), true);
            designer.Show();
            Control<NumericUpDown>(designer, "numericUpDownColumns").Value = 2;
            Control<NumericUpDown>(designer, "numericUpDownRows").Value = 2;
            Ui.Answer<CoolPrintPreviewDialog>(d =>
            {
                Ui.WaitFor(() => Control<ToolStripLabel>(d, "toolStripLabelPage").Text == "Page 1 of 2", 20);
                // Print reruns the document through the printer, rebuilding the pages from the
                // full folder.
                Control<ToolStripButton>(d, "toolStripButtonPrint").PerformClick();
                d.Close();
            });

            Control<Button>(designer, "buttonPrintPreviewWindow").PerformClick();
            designer.Close();

            // Only a PDF written since start counts, so older files in the folder are ignored.
            Func<string> pdf = () => Directory.GetFiles(pdfFolder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start);
            Func<string> pdfInfo = () =>
            {
                // Runs pdfinfo on the matching file and returns its report, which includes the
                // page count.
                Process info = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + pdf() + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                string text = info.StandardOutput.ReadToEnd();
                info.WaitForExit();
                return text;
            };
            // Passes once the report shows two pages; on failure, the messages recorded by Ui are
            // shown.
            Assert.True(Ui.WaitFor(() => pdf() != null && pdfInfo().Contains("Pages:           2"), 60), string.Join("\n", Ui.Messages));
        }

        [Fact]
        public void CellsStepByTheGridAndTheStatusBarTakesColumnsThenRows()
        {
            string folder = PhotoFolder(2);
            // Descending order puts p1, the portrait photo, first and p0, the landscape photo,
            // second.
            List<string> photos = CoolPrintPreview.OptionProperties.GetImagesFromTarget(folder, true).OrderByDescending(p => p).ToList();
            // 2 columns, 1 row on a 1000x500 page: a portrait photo, 360 wide in its 480 wide
            // cell, then a landscape one.
            Bitmap page = (Bitmap)PrintingModifications.CreatePreviewPageByColRow(new Size(1000, 500), new Size(2, 1), photos, false, false, new Rectangle(0, 0, 1000, 500));
            // The landscape photo starts in the second cell, not where the first photo ended.
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(482, 5).ToArgb());
            // x 370 lies past the 360-wide portrait photo and before the second cell, so it stays
            // white.
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(370, 5).ToArgb());
            // The helper removed both photos it placed.
            Assert.Empty(photos);

            CoolPrintPreview.Properties.Settings.Default.Reset();
            PrintPreview designer = new PrintPreview(folder, false);
            designer.Show();
            Control<NumericUpDown>(designer, "numericUpDownColumns").Value = 1;
            Control<NumericUpDown>(designer, "numericUpDownRows").Value = 4;
            // The label reads like "Cell Size: 100x200px"; splitting on space and x gives "Cell",
            // "Size:", "100", …, so index 2 is the width.
            string oneColumn = Control<ToolStripStatusLabel>(designer, "toolStripStatusLabelCellSize").Text;
            Control<NumericUpDown>(designer, "numericUpDownColumns").Value = 4;
            Control<NumericUpDown>(designer, "numericUpDownRows").Value = 1;
            string fourColumns = Control<ToolStripStatusLabel>(designer, "toolStripStatusLabelCellSize").Text;
            designer.Close();
            int width = int.Parse(oneColumn.Split(' ', 'x')[2]);
            // One column must give a wider cell than four columns, which shows that the first
            // number follows the columns.
            Assert.True(width > int.Parse(fourColumns.Split(' ', 'x')[2]), oneColumn + " / " + fourColumns);
        }

        [Fact]
        public void CustomCellsTurnPhotosWithoutMirroring()
        {
            string folder = Ui.NewFolder();
            string portrait = Ui.RedCorner(Path.Combine(folder, "portrait.png"), 300, 400, 50);
            // With rotatePortraitToLandscape set, the 300x400 photo is turned to fill the 400x300
            // cell exactly.
            Bitmap page = (Bitmap)PrintingModifications.CreatePreviewPage(new Size(1000, 1000), new Size(400, 300), new List<string> { portrait }, true, false, new Rectangle(0, 0, 1000, 1000));
            // Turned a quarter to the left, the red corner goes to the bottom-left.
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(10, 290).ToArgb());
            // Blue at the top-left rules out a mirrored turn, which would have left the red corner
            // there.
            Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(10, 10).ToArgb());
        }

        [Fact]
        public void CustomCellsFillThePageUpToItsMargins()
        {
            // The margin rectangle holds the left and top margins and the right and bottom edges,
            // as the preview hands it: 2 x 2 cells of 400 fit exactly between 100 and 900.
            string folder = PhotoFolder(5);
            List<string> photos = CoolPrintPreview.OptionProperties.GetImagesFromTarget(folder, true);
            // The area runs from 100 to 900, so 2 x 2 cells of 400 fit; four of the five photos
            // are placed and one is left.
            Bitmap page = (Bitmap)PrintingModifications.CreatePreviewPage(new Size(1000, 1000), new Size(400, 400), photos, false, false, new Rectangle(100, 100, 900, 900));
            Assert.Single(photos);
            // (850, 850) lies in the lower-right cell and is opaque, while (950, 950) lies in the
            // margin and is left transparent.
            Assert.Equal(255, page.GetPixel(850, 850).A);
            Assert.Equal(0, page.GetPixel(950, 950).A);
        }

        [Fact]
        public void CustomTabWithAnEmptySizeShowsTheFormsMessageAndRestoreDefaultsBringsTheLayoutsBack()
        {
            Ui.Reset();
            CoolPrintPreview.Properties.Settings.Default.Reset();
            PrintPreview designer = new PrintPreview(PhotoFolder(1), false);
            designer.Show();
            Control<TabControl>(designer, "tabControl1").SelectedIndex = 1;
            Control<TextBox>(designer, "textBoxYourImagesWidth").Text = "500";
            // An empty height must stop the preview with the form's message.
            Control<TextBox>(designer, "textBoxYourImagesHeight").Text = "";

            Control<Button>(designer, "buttonPrintPreviewWindow").PerformClick();
            Assert.True(Ui.SawMessage("Please select a layout or your own custome layout image size."));

            // A size that is no number, or no layout selected, gets the same message.
            ListView layouts = Control<ListView>(designer, "listViewPrintLayouts");
            // A height that does not parse as a number gets the same message, even with a layout
            // selected.
            Control<TextBox>(designer, "textBoxYourImagesHeight").Text = "4OO";
            layouts.Items[1].Selected = true;
            layouts.Items[0].Selected = true;
            Ui.Reset();
            Control<Button>(designer, "buttonPrintPreviewWindow").PerformClick();
            Assert.True(Ui.SawMessage("Please select a layout or your own custome layout image size."));
            Control<TextBox>(designer, "textBoxYourImagesHeight").Text = "400";
            // A valid custom size with no layout selected still gets the message.
            layouts.SelectedItems.Clear();
            Ui.Reset();
            Control<Button>(designer, "buttonPrintPreviewWindow").PerformClick();
            Assert.True(Ui.SawMessage("Please select a layout or your own custome layout image size."));
            layouts.Items[0].Selected = true;
            // Selecting the first layout writes its size to LayoutMagents at once.
            Assert.Equal("360X254", CoolPrintPreview.Properties.Settings.Default.LayoutMagents);

            Control<TextBox>(designer, "textBoxYourImagesHeight").Text = "400";
            Ui.Answer<CoolPrintPreviewDialog>(d => d.Close());
            Control<Button>(designer, "buttonPrintPreviewWindow").PerformClick();
            // Opening a preview from the Custom tab with 500 by 400 saves that size.
            Assert.Equal("500X400", CoolPrintPreview.Properties.Settings.Default.LayoutMagents);

            // Yes answers the confirmation that Restore Defaults asks for.
            Ui.Reply = DialogResult.Yes;
            Control<Button>(designer, "buttonRestoreDefaults").PerformClick();
            Assert.Equal("360X254", CoolPrintPreview.Properties.Settings.Default.LayoutMagents);
            Assert.True(Ui.SawMessage("Factory layouts values were restored successfully!"));
        }
    }
}

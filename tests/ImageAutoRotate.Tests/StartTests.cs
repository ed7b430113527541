/*
 * Starts the program with a folder argument on reset settings. The test checks the title, the
 * welcome status, the destination built from the folder, and that the folder reached the saved
 * settings.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using Settings = ImageAutoRotator.Properties.Settings;

namespace ImageAutoRotate.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWithFolderArgumentShowsTheProductAndTakesTheFolder()
        {
            Ui.Reset();
            Settings.Default.Reset();
            string folder = Ui.NewFolder();

            FormImageAutoRotator form = Ui.StartProgram(folder);

            Assert.Equal("Digital Image Auto Rotate & Edit", form.Text);
            Assert.Equal("Welcome to Digital Image Auto Rotate && Edit Version 2.0 (Unregistered)", Ui.Control<ToolStripStatusLabel>(form, "toolStripStatuslblInfo").Text);
            Assert.Equal(Path.Combine(folder, "Digital Image Auto Rotate & Edit - Copy Photos"), Ui.Control<TextBox>(form, "textBoxDestinationFolder").Text);
            // Reload rereads the stored values, so the next check proves the folder was saved, not
            // only held in memory.
            Settings.Default.Reload();
            Assert.Equal(folder, Settings.Default.DirectoryImagesPath);
            // The automatic run stops at the first-use welcome until the settings are saved.
            Assert.True(Ui.WaitFor(() => Ui.SawMessage("first reach into 'Settings'")));
            Ui.Close(form);
        }
    }
}

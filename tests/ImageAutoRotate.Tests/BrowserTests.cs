using System.IO;
using System.Windows.Forms;
using Xunit;
using Settings = ImageAutoRotator.Properties.Settings;

namespace ImageAutoRotate.Tests
{
    /// <summary>
    /// The View button hands an existing folder to the desktop's opener, which Mono here never
    /// starts; what the form itself decides is that a missing folder gets its message.
    /// </summary>
    public class BrowserTests
    {
        [Fact]
        public void ViewSaysWhenTheDestinationDoesNotExist()
        {
            Ui.Reset();
            Settings.Default.Reset();
            FormImageAutoRotator form = Ui.StartProgram();
            Ui.Control<TextBox>(form, "textBoxImageFolder").Text = Ui.NewFolder();

            Ui.Control<Button>(form, "buttonViewModifiedPhotos").PerformClick();

            Assert.True(Ui.SawMessage("Destination folder is incorrect or does not exist."));
            Ui.Close(form);
        }
    }
}

/*
 * Checks that starting the program writes or deletes the folder context-menu registry key
 * according to AllowContextMenu. The setting is saved before each start. With the setting on, the
 * key's caption and a command quoting the executable path and the folder argument must exist; with
 * it off, the key must be gone.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Settings = ImageAutoRotator.Properties.Settings;

namespace ImageAutoRotate.Tests
{
    public class ContextMenuTests
    {
        const string MenuKey = @"Folder\shell\DigitalImageAutoRotate & Edit";

        [Fact]
        public void StartAddsOrRemovesTheFolderMenuAsTheSettingSays()
        {
            Ui.Reset();
            Settings.Default.Reset();
            Settings.Default.AllowContextMenu = true;
            Settings.Default.Save();
            Ui.Close(Ui.StartProgram());
            using (RegistryKey menu = Registry.ClassesRoot.OpenSubKey(MenuKey))
            using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(MenuKey + @"\command"))
            {
                Assert.Equal("Digital Image Auto Rotate & Edit", menu.GetValue(""));
                // %1 is the folder path that the shell passes in.
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(""));
            }

            Settings.Default.AllowContextMenu = false;
            Settings.Default.Save();
            Ui.Close(Ui.StartProgram());
            Assert.Null(Registry.ClassesRoot.OpenSubKey(MenuKey));
        }
    }
}

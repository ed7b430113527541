/*
 * Drives the options, information and unregistered-notice dialogs through Ui, whose Answer
 * handlers act on each form as it opens. It then checks what the dialogs leave in Settings, the
 * registry and OptionProperties. A second class tests the registration rules directly:
 * Cryptography round trips, case-blind registry reads, the fallback of ReadCodeSettings and the
 * refusal of a code that does not match. Settings are reset first because saved values carry over
 * between tests.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Settings = ImageAutoRotator.Properties.Settings;

namespace ImageAutoRotate.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SettingsButtonSavesTheOptionsAndEndsFirstUse()
        {
            Ui.Reset();
            Settings.Default.Reset();
            FormImageAutoRotator form = Ui.StartProgram();
            bool rotatingShown = false;
            // The handler is set up before the call that opens the dialog, because ShowDialog does
            // not return until the form closes.
            Ui.Answer<FrmOptions>(options =>
            {
                // This is read before any change, so it records the state the form loaded from the
                // reset settings.
                rotatingShown = Ui.Control<CheckBox>(options, "checkBoxAllowRotating").Checked;
                Ui.Control<CheckBox>(options, "checkBoxAllowResize").Checked = true;
                Ui.Control<RadioButton>(options, "radioButtonPercentage").Checked = true;
                Ui.Control<NumericUpDown>(options, "numericUpDownPercentage").Value = 30;
                Ui.Control<ComboBox>(options, "comboBoxBorderStyle").SelectedItem = "Dashed";
                Ui.Control<ComboBox>(options, "comboBoxPosition").SelectedItem = "TopCenter";
                Ui.Control<NumericUpDown>(options, "numericUpDownOpacity").Value = 40;
                Ui.Control<Button>(options, "buttonOK").PerformClick();
            });

            // Invokes the main form's private click handler by name, which is the same path the
            // toolbar button takes.
            Ui.Call(form, "toolStripButtonOption_Click_1", null, System.EventArgs.Empty);

            // Reload reads back what was stored, so the asserts below see saved values rather than
            // ones held in memory.
            Settings.Default.Reload();
            Assert.True(rotatingShown);
            Assert.False(Settings.Default.FirstTimeUsing);
            Assert.True(Settings.Default.AllowResize);
            Assert.Equal(30, Settings.Default.PercentageToReduce);
            Assert.Equal(ButtonBorderStyle.Dashed, (ButtonBorderStyle)Settings.Default.BorderStyle);
            // The main form reads the saved options at once.
            Assert.False(OptionProperties.FirstTimeUsing);
            // The percentage radio button reads back as ResizeMethod 1.
            Assert.Equal(1, OptionProperties.ResizeMethod);
            Assert.Equal("TopCenter", OptionProperties.WaterMarkPosition);
            // Opacity 40 on the form becomes 0.4, compared to three decimals.
            Assert.Equal(0.4, OptionProperties.WaterMarkOpacity, 3);
            Ui.Close(form);
        }

        [Fact]
        public void SettingsCancelKeepsAndRestoreDefaultsBringsBackTheDefaults()
        {
            Ui.Reset();
            Settings.Default.Reset();
            // A non-default colour is saved first, so that Restore Defaults has something to
            // change.
            Settings.Default.BorderColor = Color.Lime;
            Settings.Default.Save();
            Ui.Answer<FrmOptions>(options =>
            {
                Ui.Control<CheckBox>(options, "checkBoxAllowWaterMark").Checked = true;
                Ui.Control<Button>(options, "buttonCancel").PerformClick();
            });
            new FrmOptions().ShowDialog();
            Settings.Default.Reload();
            // Cancel discards the ticked checkbox, so the watermark option keeps its reset value,
            // false.
            Assert.False(Settings.Default.AllowWaterMark);

            Color shown = Color.Empty;
            Ui.Answer<FrmOptions>(options =>
            {
                Ui.Control<Button>(options, "buttonRestoreDefaults").PerformClick();
                // This is read after Restore Defaults but before OK, so it checks the colour the
                // form shows as well as the one it saves.
                shown = Ui.Control<Button>(options, "buttonBorderColor").BackColor;
                Ui.Control<Button>(options, "buttonOK").PerformClick();
            });
            new FrmOptions().ShowDialog();
            Settings.Default.Reload();
            // Colours are compared as ARGB because a named colour and the same colour loaded from
            // a setting are unequal under Color equality.
            Assert.Equal(Color.Black.ToArgb(), shown.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), Settings.Default.BorderColor.ToArgb());
        }

        [Fact]
        public void InformationButtonShowsTheUnregisteredStateAndRefusesBadInput()
        {
            Ui.Reset();
            Settings.Default.Reset();
            FormImageAutoRotator form = Ui.StartProgram();
            string shown = null;
            Ui.Answer<FrmInfo>(info =>
            {
                shown = Ui.Control<Label>(info, "lblProductName").Text + "|" + Ui.Control<Label>(info, "lblRegistration").Text;
                // The first click, with empty fields, must raise the missing-input message; the
                // second has a name and a code that cannot match that name.
                Ui.Control<Button>(info, "buttonRegister").PerformClick();
                Ui.Control<TextBox>(info, "textBoxName").Text = "Test User";
                Ui.Control<TextBox>(info, "textBoxCode").Text = "not a code";
                Ui.Control<Button>(info, "buttonRegister").PerformClick();
                info.Close();
            });

            Ui.Call(form, "toolStripButtonInfo_Click_1", null, System.EventArgs.Empty);

            Assert.Equal("Digital Image Auto Rotate & Edit|" + OptionProperties.NotRegistered, shown);
            Assert.True(Ui.SawMessage("Please enter your full name and your registration code."));
            Assert.True(Ui.SawMessage("The registration code does not match this name."));
            // Nothing was stored, so the saved code still reads as None.
            Assert.Equal("None", OptionProperties.ReadCodeSettings());
            Ui.Close(form);
        }

        [Fact]
        public void UnregisteredNoticeNamesTheEdition()
        {
            Ui.Reset();
            OptionProperties.ReadSettings();
            string[] texts = new string[3];
            // Each pass sets RegisterType and then opens a new notice: null first, then the string
            // values of v2 and v3.
            for (int i = 0; i < 3; i++)
            {
                OptionProperties.RegisterType = new[] { null, OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.v2), OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.v3) }[i];
                // index copies i so that each handler writes its own slot rather than the shared
                // loop variable.
                int index = i;
                Ui.Answer<UnRegisteredMessage>(notice =>
                {
                    texts[index] = Ui.Control<Label>(notice, "lblUnRegistered").Text + "|" + Ui.Control<Button>(notice, "butRegister").Text;
                    Ui.Control<Button>(notice, "buttonOK").PerformClick();
                });
                new UnRegisteredMessage().ShowDialog();
            }
            // Only the unregistered case offers Register; the other two offer Upgrade.
            Assert.Equal("You are using TRIAL vesrsion of Digital Image Auto Rotate & Edit|Register", texts[0]);
            Assert.Equal("You are using STARTER vesrsion of Digital Image Auto Rotate & Edit|Upgrade", texts[1]);
            Assert.Equal("You are using PRO vesrsion of Digital Image Auto Rotate & Edit|Upgrade", texts[2]);
        }
    }

    public class RegistrationRuleTests
    {
        [Fact]
        public void CryptographyGivesTheSameCodeAndNoMatchForAnotherKey()
        {
            // With a fixed key the same name always gives the same code, so a code can be
            // recomputed and compared.
            string code = Cryptography.EncryptString("Test User", "a key of this test");
            Assert.Equal(code, Cryptography.EncryptString("Test User", "a key of this test"));
            Assert.Equal("Test User", Cryptography.DecryptString(code, "a key of this test"));
            Assert.NotEqual("Test User", Cryptography.DecryptString(code, "another key"));
            // Input that is not Base64 gives null rather than throwing.
            Assert.Null(Cryptography.DecryptString("not base64 !", "a key of this test"));
        }

        [Fact]
        public void RegistryValuesAreFoundWithoutRegardToCase()
        {
            ModifyRegistry registry = new ModifyRegistry();
            registry.Write("TestValue", "stored");
            // The value is found under a lower-case name, since registry value names ignore case;
            // a missing value reads as null.
            Assert.Equal("stored", registry.Read("testvalue"));
            Assert.Null(registry.Read("NoSuchValue"));
            // The key is opened writable only to delete the value this test wrote.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ImageAutoRotator", true))
            {
                key.DeleteValue("TestValue");
            }
        }

        [Fact]
        public void ReadCodeSettingsGivesNoneWithoutACodeOrWithAForeignOne()
        {
            OptionProperties.ReadSettings();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\ImageAutoRotator"))
            {
                // The stored Set value is kept and put back at the end, because the test removes
                // it.
                object saved = key.GetValue("Set");
                key.DeleteValue("Set", false);
                Assert.Equal("None", OptionProperties.ReadCodeSettings());
                // With no stored code, RegisterCode falls back to this string.
                Assert.Equal("2.0 Digital Image Auto Rotate & Edit", OptionProperties.RegisterCode);

                // A code encrypted under another key must not count as a registration.
                key.SetValue("Set", Cryptography.EncryptString(OptionProperties.SoftwareName, "a key of this test"));
                Assert.Equal("None", OptionProperties.ReadCodeSettings());
                key.DeleteValue("Set");
                if (saved != null)
                {
                    key.SetValue("Set", saved);
                }
            }
        }

        [Fact]
        public void AWrongCodeIsRefusedAndNothingIsStored()
        {
            ModifyRegistry registry = new ModifyRegistry();
            string before = registry.Read("Set");
            // A name padded with spaces and a code made under a foreign key return 99, and the Set
            // value stays as it was.
            Assert.Equal(99, OptionProperties.CheckRegistrationPackageAndRegister(Cryptography.EncryptString("Test User", "a key of this test"), " Test User "));
            Assert.Equal(before, registry.Read("Set"));
        }
    }
}

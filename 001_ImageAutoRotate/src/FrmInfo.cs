/*
 * Shows the product name, version and registration state, and registers the entered name and code
 * through OptionProperties. After a successful registration, the stored tier is read back into
 * OptionProperties.RegisterType and the load handler runs again, so the labels show the new state
 * at once.
 */
using System;
using System.Windows.Forms;

namespace ImageAutoRotate
{
    /// <summary>
    /// Product, version and registration state, and the boxes to register with a name and a code.
    /// </summary>
    public partial class FrmInfo : Form
    {
        public FrmInfo()
        {
            InitializeComponent();
        }

        private void FrmInfo_Load(object sender, EventArgs e)
        {
            lblProductName.Text = OptionProperties.SoftwareName;
            lblVersion.Text = "Version " + OptionProperties.SoftwareVersion;
            // A null tier, or the tier equal to regcodes.vn's string value, shows the
            // not-registered text; any other tier shows the stored name.
            if (OptionProperties.RegisterType == null || OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.vn))
            {
                lblRegistration.Text = OptionProperties.NotRegistered;
            }
            else
            {
                lblRegistration.Text = OptionProperties.RegisteredTo + OptionProperties.RegisterName;
            }
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input in either box stops here, before any check.
            if (string.IsNullOrWhiteSpace(textBoxName.Text) || string.IsNullOrWhiteSpace(textBoxCode.Text))
            {
                MessageBox.Show("Please enter your full name and your registration code.", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only a return of 99 counts as a mismatch; any other value is treated as success.
            if (OptionProperties.CheckRegistrationPackageAndRegister(textBoxCode.Text, textBoxName.Text) == 99)
            {
                MessageBox.Show("The registration code does not match this name.", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The tier is read back from what was just stored, as at start.
            OptionProperties.RegisterType = OptionProperties.ReadCodeSettings();
            MessageBox.Show("Thank you for registering " + OptionProperties.SoftwareName + "!", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Re-running the load handler refreshes the labels without reopening the form.
            FrmInfo_Load(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

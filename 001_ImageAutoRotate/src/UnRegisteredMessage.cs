/*
 * Shows a small always-on-top dialog telling the user that their license level blocks the option
 * they tried to change. InitializeComponent builds a fixed layout and wires the Load event. On
 * load, the text is chosen by comparing OptionProperties.RegisterType with the strings for the v2
 * and v3 codes. Continue closes the dialog, and Register opens the purchase page.
 */
namespace ImageAutoRotate
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class UnRegisteredMessage : Form
    {
        private IContainer components;
        private Button buttonOK;
        private Button butRegister;
        private Label lblUnRegistered;
        private Label lblUnRegistered2;

        public UnRegisteredMessage()
        {
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void butRegister_Click(object sender, EventArgs e)
        {
            // Joins the site and purchase path from OptionProperties into an http address;
            // Process.Start hands it to the shell, so the default browser opens it while this
            // dialog stays open.
            Process.Start(@"http://" + OptionProperties.SoftwareURL + "/" + OptionProperties.SoftwarePurchaseURL);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.lblUnRegistered = new Label();
            this.lblUnRegistered2 = new Label();
            this.butRegister = new Button();
            base.SuspendLayout();
            this.buttonOK.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonOK.Location = new Point(54, 93);
            this.buttonOK.Margin = new Padding(2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(85, 32);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Continue";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.lblUnRegistered.AutoSize = true;
            this.lblUnRegistered.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 177);
            this.lblUnRegistered.Location = new Point(9, 7);
            this.lblUnRegistered.Margin = new Padding(2, 0, 2, 0);
            this.lblUnRegistered.Name = "lblUnRegistered";
            this.lblUnRegistered.Size = new Size(94, 16);
            this.lblUnRegistered.TabIndex = 1;
            this.lblUnRegistered.Text = "You are using";
            this.lblUnRegistered2.AutoSize = true;
            this.lblUnRegistered2.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblUnRegistered2.ForeColor = Color.Maroon;
            this.lblUnRegistered2.Location = new Point(9, 45);
            this.lblUnRegistered2.Margin = new Padding(2, 0, 2, 0);
            this.lblUnRegistered2.Name = "lblUnRegistered2";
            this.lblUnRegistered2.Size = new Size(243, 32);
            this.lblUnRegistered2.TabIndex = 2;
            this.lblUnRegistered2.Text = "You cannot change this option in the \r\nunregistered version.";
            this.butRegister.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.butRegister.Location = new Point(300, 93);
            this.butRegister.Margin = new Padding(2);
            this.butRegister.Name = "butRegister";
            this.butRegister.Size = new Size(80, 32);
            this.butRegister.TabIndex = 3;
            this.butRegister.Text = "Register";
            this.butRegister.UseVisualStyleBackColor = false;
            this.butRegister.Click += new EventHandler(this.butRegister_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(479, 129);
            base.Controls.Add(this.butRegister);
            base.Controls.Add(this.lblUnRegistered2);
            base.Controls.Add(this.lblUnRegistered);
            base.Controls.Add(this.buttonOK);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Margin = new Padding(2);
            base.Name = "UnRegisteredMessage";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Version does not support this feature";
            base.TopMost = true;
            base.Load += new EventHandler(this.UnRegisteredMessage_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs before the form is first shown, so the placeholder label texts set in
        /// InitializeComponent are replaced before the user sees them.
        /// </summary>
        private void UnRegisteredMessage_Load(object sender, EventArgs e)
        {
            if (OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.v2))
            {
                this.lblUnRegistered.Text = "You are using STARTER vesrsion of " + OptionProperties.SoftwareName;
                this.lblUnRegistered2.Text = "STARTER version does not support Frame/Tile Auto borders and Printing.\r\nWATERMARK WILL BE ADDED TO PHOTOS!\r\nPlease UPGRADE to use this feature.";
                this.butRegister.Text = "Upgrade";
            }
            else if (OptionProperties.RegisterType == OptionProperties.StringEnum.GetStringValue(OptionProperties.regcodes.v3))
            {
                this.lblUnRegistered.Text = "You are using PRO vesrsion of " + OptionProperties.SoftwareName;
                this.lblUnRegistered2.Text = "PRO version does not support printing.!\r\nWATERMARK WILL BE ADDED TO PRINTING!\r\nPlease UPGRADE to use this feature.";
                this.butRegister.Text = "Upgrade";
            }
            else
            {
                // Any other RegisterType, including null, gets the trial wording and keeps the
                // Register caption.
                this.lblUnRegistered.Text = "You are using TRIAL vesrsion of " + OptionProperties.SoftwareName;
                this.lblUnRegistered2.Text = "Trial version will add watermark signature\r\n into your images, Please Purchase!";
            }
        }
    }
}

/*
 * Shows a small borderless tool window, centred and kept topmost, that takes focus back whenever
 * it loses it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_UI.Properties;

namespace TickerPlant_UI
{
    public class CFrmUIScreen : Form
    {
        private System.ComponentModel.IContainer components = null;

        public CFrmUIScreen()
        {
            this.InitializeComponent();

            this.TopMost = true;

            this.LostFocus += new EventHandler(this.CFrmUIScreen_LostFocus);
        }

        /// <summary>
        /// Each loss of focus pulls the window back in front and reasserts TopMost. Setting Capture
        /// routes mouse input to this form, so the user cannot interact elsewhere while it is
        /// shown.
        /// </summary>
        private void CFrmUIScreen_LostFocus(object sender, EventArgs e)
        {
            Focus();
            BringToFront();
            Select();
            Capture = true;
            this.Refresh();
            this.TopMost = true;
        }

        private void CFrmUIScreen_Load(object sender, System.EventArgs e)
        {
            // Adds 30 pixels to the form's overall height on load, on top of the 128-pixel client
            // height set in InitializeComponent.
            Height += 30;
        }

        private void CFrmUIScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CFrmUIScreen
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.SystemColors.AppWorkspace;
            this.BackgroundImage = global::TickerPlant_UI.Properties.Resources.WSP;
            this.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new global::System.Drawing.Size(392, 128);
            this.ControlBox = false;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CFrmUIScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(CFrmUIScreen_FormClosed);

            this.Load += new System.EventHandler(this.CFrmUIScreen_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

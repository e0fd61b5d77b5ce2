/*
 * Shows a fixed-size, always-on-top splash window with a background image, centered on screen,
 * with no control box and hidden from the taskbar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TickerPlant_UI
{
    public class CFrmStatScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TickerPlant_UI.Properties.Resources.splash17_;
            this.ClientSize = new System.Drawing.Size(517, 233);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmStatScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MarketView Terminal ";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion



        public CFrmStatScreen()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the title set in InitializeComponent, so this text is the one shown.
            this.Text = "Ticker MVT™  Version  9.0.1.0";
        }

     
    }
}

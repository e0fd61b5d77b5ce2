/*
 * An About dialog shows a logo, product text, contact details and a web link on a fixed-size
 * window. InitializeComponent creates and places the controls and wires the Load, KeyDown and
 * LinkClicked handlers. The constructor then changes the separator colour and the icon. Load fills
 * the product label, Escape closes the form, and clicking the link opens it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// description : Display all information about the application.
    /// </summary>
    public class CFrmAboutUs : Form
    {
        #region Data Members
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox m_PictureBoxLogo;
        private CTickerPlantLabel m_LabelVersion;
        private CTickerPlantLabel m_LabelAddressDetails;
        private CTickerPlantLabel m_LabelSeprator;
        private System.Windows.Forms.LinkLabel m_LinkLabelURL;
        private CTickerPlantLabel m_LabelSupportDetails;
        private CTickerPlantLabel m_LabelCustomerSupport;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for CFrmAboutUs class.
        /// </summary>
        public CFrmAboutUs()
        {
            InitializeComponent();
            // The designer leaves this 1-pixel-wide label transparent, so this gray fill is what
            // draws the vertical divider. It must run after InitializeComponent, or the designer
            // value would overwrite it.
            this.m_LabelSeprator.BackColor = Color.FromArgb(204, 204, 204);
            // Replaces the icon that InitializeComponent loaded from the form's resources.
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
        }
        #endregion

        #region Control Event Handlers
        private void m_LinkLabelURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.m_LinkLabelURL.LinkVisited = true;
            System.Diagnostics.Process.Start("http://www.quotesvendor.example");
        }

        #endregion

        #region Form Event Handlers
        private void CFrmAboutUs_Load(object sender, System.EventArgs e)
        {

            string strVersion = "Ticker MVT™ " + "\r\nVersion   " +
                                "9.0.1.0" + "\r\nPowered by LorvaDex\r\n";

            // The label is AutoSize with zero width, so it grows to fit these three lines.
            m_LabelVersion.Text = strVersion;
        }

        private void CFrmAboutUs_KeyDown(object sender, KeyEventArgs e)
        {
            // This fires even when a child control has focus, because KeyPreview is set to true in
            // InitializeComponent.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        #endregion

        #region UI Generated  Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmAboutUs));
            this.m_LinkLabelURL = new System.Windows.Forms.LinkLabel();
            this.m_LabelCustomerSupport = new FennoRel.CTickerPlantLabel();
            this.m_LabelSupportDetails = new FennoRel.CTickerPlantLabel();
            this.m_LabelSeprator = new FennoRel.CTickerPlantLabel();
            this.m_LabelAddressDetails = new FennoRel.CTickerPlantLabel();
            this.m_LabelVersion = new FennoRel.CTickerPlantLabel();
            this.m_PictureBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_LinkLabelURL
            // 
            this.m_LinkLabelURL.AutoSize = true;
            this.m_LinkLabelURL.Location = new System.Drawing.Point(260, 154);
            this.m_LinkLabelURL.Name = "m_LinkLabelURL";
            this.m_LinkLabelURL.Size = new System.Drawing.Size(115, 13);
            this.m_LinkLabelURL.TabIndex = 10;
            this.m_LinkLabelURL.TabStop = true;
            this.m_LinkLabelURL.Text = "www.quotesvendor.example";
            this.m_LinkLabelURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_LinkLabelURL_LinkClicked);
            // 
            // m_LabelCustomerSupport
            // 
            this.m_LabelCustomerSupport.AutoSize = true;
            this.m_LabelCustomerSupport.BackColor = System.Drawing.Color.White;
            this.m_LabelCustomerSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCustomerSupport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelCustomerSupport.Location = new System.Drawing.Point(210, 184);
            this.m_LabelCustomerSupport.Name = "m_LabelCustomerSupport";
            this.m_LabelCustomerSupport.Size = new System.Drawing.Size(110, 13);
            this.m_LabelCustomerSupport.TabIndex = 12;
            this.m_LabelCustomerSupport.Text = "Customer Support";
            // 
            // m_LabelSupportDetails
            // 
            this.m_LabelSupportDetails.AutoSize = true;
            this.m_LabelSupportDetails.BackColor = System.Drawing.Color.White;
            this.m_LabelSupportDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSupportDetails.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSupportDetails.Location = new System.Drawing.Point(212, 201);
            this.m_LabelSupportDetails.Name = "m_LabelSupportDetails";
            this.m_LabelSupportDetails.Size = new System.Drawing.Size(170, 26);
            this.m_LabelSupportDetails.TabIndex = 11;
            this.m_LabelSupportDetails.Text = "Tel : +00-00-00000000\r\nEmail : support@quotesvendor.example";
            // 
            // m_LabelSeprator
            // 
            this.m_LabelSeprator.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSeprator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSeprator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelSeprator.ForeColor = System.Drawing.Color.Transparent;
            this.m_LabelSeprator.Location = new System.Drawing.Point(194, 76);
            this.m_LabelSeprator.Name = "m_LabelSeprator";
            this.m_LabelSeprator.Size = new System.Drawing.Size(1, 150);
            this.m_LabelSeprator.TabIndex = 9;
            // 
            // m_LabelAddressDetails
            // 
            this.m_LabelAddressDetails.BackColor = System.Drawing.Color.White;
            this.m_LabelAddressDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelAddressDetails.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelAddressDetails.Location = new System.Drawing.Point(212, 89);
            this.m_LabelAddressDetails.Name = "m_LabelAddressDetails";
            this.m_LabelAddressDetails.Size = new System.Drawing.Size(188, 88);
            this.m_LabelAddressDetails.TabIndex = 8;
            this.m_LabelAddressDetails.Text = "LorvaDex Ltd \r\nSample House, 1st Floor,\r\nPlot NO 1 && 2,\r\nExample Road, Sample Area (East),\r\nExample City - 000000.  \r\nWebsite : ";
            // 
            // m_LabelVersion
            // 
            this.m_LabelVersion.AutoSize = true;
            this.m_LabelVersion.BackColor = System.Drawing.Color.White;
            this.m_LabelVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelVersion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelVersion.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_LabelVersion.Location = new System.Drawing.Point(5, 179);
            this.m_LabelVersion.Name = "m_LabelVersion";
            this.m_LabelVersion.Size = new System.Drawing.Size(0, 16);
            this.m_LabelVersion.TabIndex = 6;
            // 
            // m_PictureBoxLogo
            // 
            this.m_PictureBoxLogo.BackColor = System.Drawing.Color.White;
            this.m_PictureBoxLogo.Image = global::TickerPlant_UI.Properties.Resources.Ticker_logo_2inch2;
            this.m_PictureBoxLogo.InitialImage = ((System.Drawing.Image)(resources.GetObject("m_PictureBoxLogo.InitialImage")));
            this.m_PictureBoxLogo.Location = new System.Drawing.Point(0, 3);
            this.m_PictureBoxLogo.Name = "m_PictureBoxLogo";
            this.m_PictureBoxLogo.Size = new System.Drawing.Size(242, 83);
            this.m_PictureBoxLogo.TabIndex = 5;
            this.m_PictureBoxLogo.TabStop = false;
            // 
            // CFrmAboutUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(399, 229);
            this.Controls.Add(this.m_LabelCustomerSupport);
            this.Controls.Add(this.m_LabelSupportDetails);
            this.Controls.Add(this.m_LinkLabelURL);
            this.Controls.Add(this.m_LabelSeprator);
            this.Controls.Add(this.m_LabelAddressDetails);
            this.Controls.Add(this.m_LabelVersion);
            this.Controls.Add(this.m_PictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmAboutUs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About Ticker MVT™";
            this.Load += new System.EventHandler(this.CFrmAboutUs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmAboutUs_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion UI Generated  Code
    }
}

/*
 * Builds the news detail window: a menu whose page setup, preview and print commands share one
 * PrintDocument, a headline box, a browser panel that fills the client area, a hidden footer with
 * a download progress bar and cancel button, and a row of symbol tools. It hooks click, navigation
 * and key events to the form's handlers. It also declares a shared lock object and the delegate
 * types the form uses to call out for scrip details, charts, quotes, mail and proxy settings.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using ZALVORIX;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using System.Net.Mail;
#endregion

namespace NorviNor
{
    public partial class CFrmNewsBuzzDetail : frmUIBase, IGeneralUIWindow
    {


 #region Initialize Components

        /// <summary>
        /// Layout is suspended before any control is set up and resumed at the end, so sizes are
        /// not recomputed after every add; KeyPreview lets the form's KeyDown see keys before the
        /// focused control does.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNewsBuzzDetail));
            this.m_GroupBoxHeadLine = new System.Windows.Forms.GroupBox();
            this.m_LabelNewsHeadLine = new FennoRel.CTickerPlantLabel();
            this.m_Menumain = new System.Windows.Forms.MenuStrip();
            this.m_ToolStripPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DialogPrint = new System.Windows.Forms.PrintDialog();
            this.m_DocumentPrint = new System.Drawing.Printing.PrintDocument();
            this.m_DialogPageSetup = new System.Windows.Forms.PageSetupDialog();
            this.m_DialogPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.m_DialogFont = new System.Windows.Forms.FontDialog();

            this.m_ContextMenuAttachments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_PanelFooter = new System.Windows.Forms.Panel();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_LabelStatus = new System.Windows.Forms.Label();
            this.m_prgBarAttachDownload = new System.Windows.Forms.ProgressBar();
            this.m_PanelWebBrowser = new System.Windows.Forms.Panel();
            this.m_WebBrowserNewsDetail = new System.Windows.Forms.WebBrowser();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ComboSymbol = new System.Windows.Forms.ComboBox();
            this.m_ComboExchange = new System.Windows.Forms.ComboBox();
            this.m_GroupBoxOptions = new System.Windows.Forms.GroupBox();
            this.m_lblCorporateInfo = new System.Windows.Forms.Label();
            this.m_lblMarketWatch = new System.Windows.Forms.Label();
            this.m_lblTimeAndSales = new System.Windows.Forms.Label();
            this.m_lblGetQuote = new System.Windows.Forms.Label();
            this.m_lblChart = new System.Windows.Forms.Label();
            this.m_lblExportExcelSelectedTxt = new System.Windows.Forms.Label();
            this.m_LabelNewsTime = new FennoRel.CTickerPlantLabel();
            this.m_RichTxtNewsDetail = new FennoRel.CTickerPlantRichTextBox();
            this.m_BtnAttachment = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnSendMail = new System.Windows.Forms.Button();
            this.m_GroupBoxHeadLine.SuspendLayout();
            this.m_Menumain.SuspendLayout();
            this.m_PanelFooter.SuspendLayout();
            this.m_PanelWebBrowser.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_GroupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxHeadLine
            // 
            this.m_GroupBoxHeadLine.Controls.Add(this.m_LabelNewsHeadLine);
            this.m_GroupBoxHeadLine.Location = new System.Drawing.Point(3, 23);
            this.m_GroupBoxHeadLine.Name = "m_GroupBoxHeadLine";
            this.m_GroupBoxHeadLine.Size = new System.Drawing.Size(699, 52);
            this.m_GroupBoxHeadLine.TabIndex = 3;
            this.m_GroupBoxHeadLine.TabStop = false;
            // 
            // m_LabelNewsHeadLine
            // 
            this.m_LabelNewsHeadLine.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNewsHeadLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNewsHeadLine.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelNewsHeadLine.Location = new System.Drawing.Point(6, 14);
            this.m_LabelNewsHeadLine.Name = "m_LabelNewsHeadLine";
            this.m_LabelNewsHeadLine.Size = new System.Drawing.Size(687, 34);
            this.m_LabelNewsHeadLine.TabIndex = 1;
            // 
            // m_Menumain
            // 
            this.m_Menumain.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_Menumain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripPageSetup,
            this.m_ToolStripPrintPreview,
            this.m_ToolStripPrint,
            this.m_MenuItemSave,
            this.m_ToolStripClose});
            this.m_Menumain.Location = new System.Drawing.Point(0, 0);
            this.m_Menumain.Name = "m_Menumain";
            this.m_Menumain.Size = new System.Drawing.Size(710, 24);
            this.m_Menumain.TabIndex = 5;
            // 
            // m_ToolStripPageSetup
            // 
            this.m_ToolStripPageSetup.Name = "m_ToolStripPageSetup";
            this.m_ToolStripPageSetup.Size = new System.Drawing.Size(76, 20);
            this.m_ToolStripPageSetup.Text = "PageSetUp";
            this.m_ToolStripPageSetup.Click += new System.EventHandler(this.m_ToolStripPageSetup_Click);
            // 
            // m_ToolStripPrintPreview
            // 
            this.m_ToolStripPrintPreview.Name = "m_ToolStripPrintPreview";
            this.m_ToolStripPrintPreview.Size = new System.Drawing.Size(89, 20);
            this.m_ToolStripPrintPreview.Text = "Print PreView";
            this.m_ToolStripPrintPreview.Click += new System.EventHandler(this.m_ToolStripPrintPreview_Click);
            // 
            // m_ToolStripPrint
            // 
            this.m_ToolStripPrint.Name = "m_ToolStripPrint";
            this.m_ToolStripPrint.Size = new System.Drawing.Size(44, 20);
            this.m_ToolStripPrint.Text = "Print";
            this.m_ToolStripPrint.Click += new System.EventHandler(this.m_ToolStripPrint_Click);
            // 
            // m_MenuItemSave
            // 
            this.m_MenuItemSave.Name = "m_MenuItemSave";
            this.m_MenuItemSave.Size = new System.Drawing.Size(43, 20);
            this.m_MenuItemSave.Text = "Save";
            this.m_MenuItemSave.Click += new System.EventHandler(this.m_MenuItemSave_Click);
            // 
            // m_ToolStripClose
            // 
            this.m_ToolStripClose.Name = "m_ToolStripClose";
            this.m_ToolStripClose.Size = new System.Drawing.Size(37, 20);
            this.m_ToolStripClose.Text = "Exit";
            this.m_ToolStripClose.Visible = false;
            this.m_ToolStripClose.Click += new System.EventHandler(this.m_ToolStripClose_Click);
            // 
            // m_DialogPrint
            // 
            this.m_DialogPrint.Document = this.m_DocumentPrint;
            this.m_DialogPrint.UseEXDialog = true;
            // 
            // m_DialogPageSetup
            // 
            this.m_DialogPageSetup.Document = this.m_DocumentPrint;
            // 
            // m_DialogPrintPreview
            // 
            this.m_DialogPrintPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.m_DialogPrintPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.m_DialogPrintPreview.ClientSize = new System.Drawing.Size(398, 298);
            this.m_DialogPrintPreview.Document = this.m_DocumentPrint;
            this.m_DialogPrintPreview.Enabled = true;
            this.m_DialogPrintPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("m_DialogPrintPreview.Icon")));
            this.m_DialogPrintPreview.Name = "printPreviewDialog1";
            this.m_DialogPrintPreview.Visible = false;
            // 
            // m_ContextMenuAttachments
            // 
            this.m_ContextMenuAttachments.Name = "m_ContextMenuAttachments";
            this.m_ContextMenuAttachments.Size = new System.Drawing.Size(61, 4);
            // 
            // m_PanelFooter
            // 
            this.m_PanelFooter.Controls.Add(this.m_btnCancel);
            this.m_PanelFooter.Controls.Add(this.m_LabelStatus);
            this.m_PanelFooter.Controls.Add(this.m_prgBarAttachDownload);
            this.m_PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFooter.Location = new System.Drawing.Point(0, 436);
            this.m_PanelFooter.Name = "m_PanelFooter";
            this.m_PanelFooter.Size = new System.Drawing.Size(710, 28);
            this.m_PanelFooter.TabIndex = 28;
            this.m_PanelFooter.Visible = false;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_btnCancel.Location = new System.Drawing.Point(339, 2);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(120, 23);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "Cancel Downloading";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Visible = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_LabelStatus
            // 
            this.m_LabelStatus.AutoSize = true;
            this.m_LabelStatus.Location = new System.Drawing.Point(92, 8);
            this.m_LabelStatus.Name = "m_LabelStatus";
            this.m_LabelStatus.Size = new System.Drawing.Size(0, 13);
            this.m_LabelStatus.TabIndex = 1;
            // 
            // m_prgBarAttachDownload
            // 
            this.m_prgBarAttachDownload.Location = new System.Drawing.Point(9, 6);
            this.m_prgBarAttachDownload.Name = "m_prgBarAttachDownload";
            this.m_prgBarAttachDownload.Size = new System.Drawing.Size(74, 16);
            this.m_prgBarAttachDownload.TabIndex = 0;
            // 
            // m_PanelWebBrowser
            // 
            this.m_PanelWebBrowser.Controls.Add(this.m_WebBrowserNewsDetail);
            this.m_PanelWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelWebBrowser.Location = new System.Drawing.Point(0, 24);
            this.m_PanelWebBrowser.Name = "m_PanelWebBrowser";
            this.m_PanelWebBrowser.Size = new System.Drawing.Size(710, 412);
            this.m_PanelWebBrowser.TabIndex = 29;
            // 
            // m_WebBrowserNewsDetail
            // 
            this.m_WebBrowserNewsDetail.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_WebBrowserNewsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WebBrowserNewsDetail.IsWebBrowserContextMenuEnabled = false;
            this.m_WebBrowserNewsDetail.Location = new System.Drawing.Point(0, 0);
            this.m_WebBrowserNewsDetail.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_WebBrowserNewsDetail.Name = "m_WebBrowserNewsDetail";
            this.m_WebBrowserNewsDetail.Size = new System.Drawing.Size(710, 412);
            this.m_WebBrowserNewsDetail.TabIndex = 27;
            this.m_WebBrowserNewsDetail.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.m_WebBrowserNewsDetail_Navigating);
            this.m_WebBrowserNewsDetail.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_WebBrowserNewsDetail_PreviewKeyDown);
            this.m_WebBrowserNewsDetail.Move += new System.EventHandler(this.m_WebBrowserNewsDetail_Move);
            this.m_WebBrowserNewsDetail.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.m_WebBrowserNewsDetail_Navigated);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(153, 70);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.Visible = false;
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ComboSymbol
            // 
            this.m_ComboSymbol.BackColor = System.Drawing.Color.White;
            this.m_ComboSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSymbol.FormattingEnabled = true;
            this.m_ComboSymbol.Location = new System.Drawing.Point(6, 6);
            this.m_ComboSymbol.Name = "m_ComboSymbol";
            this.m_ComboSymbol.Size = new System.Drawing.Size(87, 21);
            this.m_ComboSymbol.TabIndex = 27;
            this.m_ComboSymbol.SelectedIndexChanged += new System.EventHandler(this.m_ComboSymbol_SelectedIndexChanged);
            // 
            // m_ComboExchange
            // 
            this.m_ComboExchange.BackColor = System.Drawing.Color.White;
            this.m_ComboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboExchange.FormattingEnabled = true;
            this.m_ComboExchange.Location = new System.Drawing.Point(99, 6);
            this.m_ComboExchange.Name = "m_ComboExchange";
            this.m_ComboExchange.Size = new System.Drawing.Size(69, 21);
            this.m_ComboExchange.TabIndex = 28;
            // 
            // m_GroupBoxOptions
            // 
            this.m_GroupBoxOptions.Controls.Add(this.m_lblCorporateInfo);
            this.m_GroupBoxOptions.Controls.Add(this.m_lblMarketWatch);
            this.m_GroupBoxOptions.Controls.Add(this.m_lblTimeAndSales);
            this.m_GroupBoxOptions.Controls.Add(this.m_lblGetQuote);
            this.m_GroupBoxOptions.Controls.Add(this.m_ComboSymbol);
            this.m_GroupBoxOptions.Controls.Add(this.m_ComboExchange);
            this.m_GroupBoxOptions.Controls.Add(this.m_lblChart);
            this.m_GroupBoxOptions.Location = new System.Drawing.Point(264, -5);
            this.m_GroupBoxOptions.Name = "m_GroupBoxOptions";
            this.m_GroupBoxOptions.Size = new System.Drawing.Size(328, 27);
            this.m_GroupBoxOptions.TabIndex = 35;
            this.m_GroupBoxOptions.TabStop = false;
            // 
            // m_lblCorporateInfo
            // 
            this.m_lblCorporateInfo.AutoSize = true;
            this.m_lblCorporateInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblCorporateInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCorporateInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblCorporateInfo.Image = global::NorviNor.Properties.Resources.CI;
            this.m_lblCorporateInfo.Location = new System.Drawing.Point(298, 9);
            this.m_lblCorporateInfo.Name = "m_lblCorporateInfo";
            this.m_lblCorporateInfo.Size = new System.Drawing.Size(21, 15);
            this.m_lblCorporateInfo.TabIndex = 37;
            this.m_lblCorporateInfo.Text = "   ";
            this.m_lblCorporateInfo.Click += new System.EventHandler(this.m_lblCorporateInfo_Click);
            // 
            // m_lblMarketWatch
            // 
            this.m_lblMarketWatch.AutoSize = true;
            this.m_lblMarketWatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblMarketWatch.Image = global::NorviNor.Properties.Resources.Marketwatch;
            this.m_lblMarketWatch.Location = new System.Drawing.Point(268, 9);
            this.m_lblMarketWatch.Name = "m_lblMarketWatch";
            this.m_lblMarketWatch.Size = new System.Drawing.Size(24, 15);
            this.m_lblMarketWatch.TabIndex = 36;
            this.m_lblMarketWatch.Text = "     ";
            this.m_lblMarketWatch.Click += new System.EventHandler(this.m_lblMarketWatch_Click);
            // 
            // m_lblTimeAndSales
            // 
            this.m_lblTimeAndSales.AutoSize = true;
            this.m_lblTimeAndSales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblTimeAndSales.Image = global::NorviNor.Properties.Resources.timensale;
            this.m_lblTimeAndSales.Location = new System.Drawing.Point(238, 9);
            this.m_lblTimeAndSales.Name = "m_lblTimeAndSales";
            this.m_lblTimeAndSales.Size = new System.Drawing.Size(24, 15);
            this.m_lblTimeAndSales.TabIndex = 35;
            this.m_lblTimeAndSales.Text = "     ";
            this.m_lblTimeAndSales.Click += new System.EventHandler(this.m_lblTimeAndSales_Click);
            // 
            // m_lblGetQuote
            // 
            this.m_lblGetQuote.AutoSize = true;
            this.m_lblGetQuote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblGetQuote.Image = global::NorviNor.Properties.Resources.get_quote1;
            this.m_lblGetQuote.Location = new System.Drawing.Point(208, 9);
            this.m_lblGetQuote.Name = "m_lblGetQuote";
            this.m_lblGetQuote.Size = new System.Drawing.Size(24, 15);
            this.m_lblGetQuote.TabIndex = 34;
            this.m_lblGetQuote.Text = "     ";
            this.m_lblGetQuote.Click += new System.EventHandler(this.m_lblGetQuote_Click);
            // 
            // m_lblChart
            // 
            this.m_lblChart.AutoSize = true;
            this.m_lblChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblChart.Image = global::NorviNor.Properties.Resources.charts;
            this.m_lblChart.Location = new System.Drawing.Point(178, 9);
            this.m_lblChart.Name = "m_lblChart";
            this.m_lblChart.Size = new System.Drawing.Size(24, 15);
            this.m_lblChart.TabIndex = 33;
            this.m_lblChart.Text = "     ";
            this.m_lblChart.Click += new System.EventHandler(this.m_lblChart_Click);
            // 
            // m_lblExportExcelSelectedTxt
            // 
            this.m_lblExportExcelSelectedTxt.AutoSize = true;
            this.m_lblExportExcelSelectedTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblExportExcelSelectedTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblExportExcelSelectedTxt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblExportExcelSelectedTxt.Image = global::NorviNor.Properties.Resources.table_24x16_1;
            this.m_lblExportExcelSelectedTxt.Location = new System.Drawing.Point(598, 5);
            this.m_lblExportExcelSelectedTxt.Name = "m_lblExportExcelSelectedTxt";
            this.m_lblExportExcelSelectedTxt.Size = new System.Drawing.Size(21, 15);
            this.m_lblExportExcelSelectedTxt.TabIndex = 36;
            this.m_lblExportExcelSelectedTxt.Text = "   ";
            this.m_lblExportExcelSelectedTxt.Click += new System.EventHandler(this.m_lblExportExcelSelectedTxt_Click);
            // 
            // m_BtnAttachment
            // 
            this.m_BtnAttachment.BackgroundImage = global::NorviNor.Properties.Resources.attachment;
            this.m_BtnAttachment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnAttachment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnAttachment.Location = new System.Drawing.Point(236, 1);
            this.m_BtnAttachment.Name = "m_BtnAttachment";
            this.m_BtnAttachment.Size = new System.Drawing.Size(29, 23);
            this.m_BtnAttachment.TabIndex = 27;
            this.m_BtnAttachment.UseVisualStyleBackColor = true;
            this.m_BtnAttachment.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnAttachment_MouseClick);
            // 
            // m_LabelNewsTime
            // 
            this.m_LabelNewsTime.AutoSize = true;
            this.m_LabelNewsTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNewsTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNewsTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.m_LabelNewsTime.ForeColor = System.Drawing.Color.Maroon;
            this.m_LabelNewsTime.Location = new System.Drawing.Point(483, 4);
            this.m_LabelNewsTime.Name = "m_LabelNewsTime";
            this.m_LabelNewsTime.Size = new System.Drawing.Size(0, 14);
            this.m_LabelNewsTime.TabIndex = 0;
            // 
            // m_RichTxtNewsDetail
            // 
            this.m_RichTxtNewsDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_RichTxtNewsDetail.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_RichTxtNewsDetail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTxtNewsDetail.Location = new System.Drawing.Point(3, 30);
            this.m_RichTxtNewsDetail.Margin = new System.Windows.Forms.Padding(6);
            this.m_RichTxtNewsDetail.Name = "m_RichTxtNewsDetail";
            this.m_RichTxtNewsDetail.ReadOnly = true;
            this.m_RichTxtNewsDetail.Size = new System.Drawing.Size(707, 434);
            this.m_RichTxtNewsDetail.TabIndex = 8;
            this.m_RichTxtNewsDetail.Text = "";
            // 
            // m_BtnAttachment
            // 
            this.m_BtnAttachment.BackgroundImage = global::NorviNor.Properties.Resources.attachment;
            this.m_BtnAttachment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnAttachment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnAttachment.Location = new System.Drawing.Point(242, 0);
            this.m_BtnAttachment.Name = "m_BtnAttachment";
            this.m_BtnAttachment.Size = new System.Drawing.Size(20, 22);
            this.m_BtnAttachment.TabIndex = 27;
            this.m_BtnAttachment.UseVisualStyleBackColor = true;
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Location = new System.Drawing.Point(635, 1);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(33, 20);
            this.m_btnZoomIn.TabIndex = 37;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Location = new System.Drawing.Point(675, 1);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(33, 20);
            this.m_btnZoomOut.TabIndex = 38;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnSendMail
            // 
            this.m_btnSendMail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_btnSendMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSendMail.Image = global::NorviNor.Properties.Resources.mail;
            this.m_btnSendMail.Location = new System.Drawing.Point(709, 1);
            this.m_btnSendMail.Name = "m_btnSendMail";
            this.m_btnSendMail.Size = new System.Drawing.Size(43, 20);
            this.m_btnSendMail.TabIndex = 39;
            this.m_btnSendMail.UseVisualStyleBackColor = true;
            this.m_btnSendMail.Click += new System.EventHandler(this.m_btnSendMail_Click);
            // 
            // CFrmNewsBuzzDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 464);
            this.Controls.Add(this.m_lblExportExcelSelectedTxt);
            this.Controls.Add(this.m_btnZoomOut);
            this.Controls.Add(this.m_btnSendMail);
            this.Controls.Add(this.m_btnZoomIn);
            this.Controls.Add(this.m_PanelWebBrowser);
            this.Controls.Add(this.m_GroupBoxOptions);
            this.Controls.Add(this.m_PanelWebBrowser);
            this.Controls.Add(this.m_PanelFooter);
            this.Controls.Add(this.m_LabelNewsTime);
            this.Controls.Add(this.m_RichTxtNewsDetail);
            this.Controls.Add(this.m_BtnAttachment);
            this.Controls.Add(this.m_RichTxtNewsDetail);
            this.Controls.Add(this.m_GroupBoxHeadLine);
            this.Controls.Add(this.m_Menumain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(100, 120);
            this.MainMenuStrip = this.m_Menumain;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "CFrmNewsBuzzDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.CFrmNewsBuzzDetail_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmNewsBuzzDetail_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmNewsBuzzDetail_KeyDown);
            this.m_GroupBoxHeadLine.ResumeLayout(false);
            this.m_Menumain.ResumeLayout(false);
            this.m_Menumain.PerformLayout();
            this.m_PanelFooter.ResumeLayout(false);
            this.m_PanelFooter.PerformLayout();
            this.m_PanelWebBrowser.ResumeLayout(false);            
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_GroupBoxOptions.ResumeLayout(false);
            this.m_GroupBoxOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

 #region Member Veriables

        #region Online NewsBuzz

        private static int LockData = 2;
        /// <summary>
        /// Boxing LockData happens once, in the static initializer, so every instance of the form
        /// locks on this same object.
        /// </summary>
        private static object LockObjNewsBuzzDetail = LockData;

        private delegate void DelegateDownloadCompleted();
        private delegate void DelegateSetProgressBarValues( int l_nMin , int l_nMax , int l_nStep );
        #endregion


        private delegate void DelegateType( int x);



        #endregion

        #region Delegate

        /// <summary>
        /// The ref parameters are the caller's variables, which the target fills with segment,
        /// instrument type and series bytes for the given code.
        /// </summary>
        public delegate void GetDetailFromFTCodeForNSE(int f_nFTCode, ref int f_nSegmentID, ref int InstrumentType, ref byte[] f_bSeries);
        public delegate void GetDetailFromFTCodeForMCXSE(int f_nFTCode, ref int f_nSegmentID, ref int InstrumentType, ref byte[] f_bSeries);

        public delegate void GetDetailFromFTCode( int f_nFTCode , ref CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo );

        public delegate void m_objGetTopNewsFromDeatilWindow( int f_nFSN , int f_nNewsId , string f_strDescription , object f_objWindow );
        public delegate void GetNSEDetail( int f_nFTCode , ref string l_strScripName );
        public delegate void GetMCXSEDetail( int f_nFTCode , ref string l_strScripName );
        public delegate void GetNewsserviceData( object f_objWindow , tagTerminalNewsRequest f_stTerminalNewsRequest , ref DataSet f_objDataSet );


        public delegate void MaximizeWindow( Object f_objWindow );


        public delegate void m_objApplyChart( int f_nMsgType , string f_strViewType , string f_strSelectedKey , string f_strChartTitle );
        public delegate void m_objApplyGetQuote( object f_objMarketWatch , string f_strKey , int f_ncontractType );
        public delegate void m_objApplyTimeAndSales( string f_strKey, int f_nContractType );
        public delegate void m_objGetCorporateInfo( int f_nFTCode );
        /// <summary>
        /// Returns an int to the caller, unlike the other callbacks here.
        /// </summary>
        public delegate int m_objExportToMarketWatch( string f_strProfileName , ArrayList f_objArrayKeyCollection );
        public delegate void m_objIsDetailSendMail( bool f_isSendMail );
        /// <summary>
        /// The target fills the caller's structure in place through the ref parameter.
        /// </summary>
        public delegate void m_objGetProxyRegistryValues( ref tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure );
        public delegate void m_objSendNewsMail( string f_strNewsMessage, string f_strISTDate, string f_strISTTime);
        #endregion

    }
}

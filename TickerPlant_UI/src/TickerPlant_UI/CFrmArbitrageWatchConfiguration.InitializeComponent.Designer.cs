using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Web.Services;

using System.ComponentModel;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmArbitrageWatchConfiguration:Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmArbitrageWatchConfiguration));
            this.m_grpBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.m_panelFX = new System.Windows.Forms.Panel();
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR = new FennoRel.CTickerPlantRadioButton();
            this.m_RadioBtnNSE_CURVsMCX_SX = new FennoRel.CTickerPlantRadioButton();
            this.m_RadioBtnMCXSXCDSVsNSE_CUR = new FennoRel.CTickerPlantRadioButton();
            this.m_RadioBtnNSE_CURVsUSDINRCOMP = new FennoRel.CTickerPlantRadioButton();
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP = new FennoRel.CTickerPlantRadioButton();
            this.m_RadioBtnUSDINRCOMPVsMCX_SX = new FennoRel.CTickerPlantRadioButton();
            this.m_PanelEQ = new System.Windows.Forms.Panel();
            this.m_radioBtnNSEFAOVsNSEFAO = new FennoRel.CTickerPlantRadioButton();
            this.m_radioBtnNSEFAOVsBSE = new FennoRel.CTickerPlantRadioButton();
            this.m_radioBtnNSEFAOVsNSE = new FennoRel.CTickerPlantRadioButton();
            this.m_radioBtnBSEVsNSEFAO = new FennoRel.CTickerPlantRadioButton();
            this.m_radioBtnNSEVsNSEFAO = new FennoRel.CTickerPlantRadioButton();
            this.m_radioBtnBSEVsNSE = new FennoRel.CTickerPlantRadioButton();
            this.m_radioBtnNSEVsBSE = new FennoRel.CTickerPlantRadioButton();
            this.m_PanelCOMDTY = new System.Windows.Forms.Panel();
            this.m_RBtnNCDEXFAOVsNCDEXFAO = new FennoRel.CTickerPlantRadioButton();
            this.m_RBtnNCDEXFAOVsMCXFAO = new FennoRel.CTickerPlantRadioButton();
            this.m_RBtnMCXFAOVsMCXFAO = new FennoRel.CTickerPlantRadioButton();
            this.m_RBtnMCXFAOVsNCDEXFAO = new FennoRel.CTickerPlantRadioButton();
            this.m_PanelMain = new System.Windows.Forms.Panel();
            this.m_PanelListView = new System.Windows.Forms.Panel();
            this.m_ListViewControlSelectFields = new TickerPlant_UI.CListViewControl();
            this.m_PanelBottom = new System.Windows.Forms.Panel();
            this.m_ChkBoxSelectFields = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnOK = new FennoRel.CTickerPlantButton();
            this.m_ComboBoxConfiguration = new FennoRel.CTickerPlantComboBox();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_grpBoxConfiguration.SuspendLayout();
            this.m_panelFX.SuspendLayout();
            this.m_PanelEQ.SuspendLayout();
            this.m_PanelCOMDTY.SuspendLayout();
            this.m_PanelMain.SuspendLayout();
            this.m_PanelListView.SuspendLayout();
            this.m_PanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpBoxConfiguration
            // 
            this.m_grpBoxConfiguration.Controls.Add(this.m_panelFX);
            this.m_grpBoxConfiguration.Controls.Add(this.m_PanelEQ);
            this.m_grpBoxConfiguration.Controls.Add(this.m_PanelCOMDTY);
            this.m_grpBoxConfiguration.Location = new System.Drawing.Point(2, 3);
            this.m_grpBoxConfiguration.Name = "m_grpBoxConfiguration";
            this.m_grpBoxConfiguration.Size = new System.Drawing.Size(809, 74);
            this.m_grpBoxConfiguration.TabIndex = 0;
            this.m_grpBoxConfiguration.TabStop = false;
            this.m_grpBoxConfiguration.Text = "Configuration";
            // 
            // m_panelFX
            // 
            this.m_panelFX.Controls.Add(this.m_RadioBtnUSDINRCOMPVsNSE_CUR);
            this.m_panelFX.Controls.Add(this.m_RadioBtnNSE_CURVsMCX_SX);
            this.m_panelFX.Controls.Add(this.m_RadioBtnMCXSXCDSVsNSE_CUR);
            this.m_panelFX.Controls.Add(this.m_RadioBtnNSE_CURVsUSDINRCOMP);
            this.m_panelFX.Controls.Add(this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP);
            this.m_panelFX.Controls.Add(this.m_RadioBtnUSDINRCOMPVsMCX_SX);
            this.m_panelFX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelFX.Location = new System.Drawing.Point(3, 16);
            this.m_panelFX.Name = "m_panelFX";
            this.m_panelFX.Size = new System.Drawing.Size(803, 55);
            this.m_panelFX.TabIndex = 45;
            // 
            // m_RadioBtnUSDINRCOMPVsNSE_CUR
            // 
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.AutoSize = true;
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.Location = new System.Drawing.Point(110, 8);
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.Name = "m_RadioBtnUSDINRCOMPVsNSE_CUR";
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.Size = new System.Drawing.Size(106, 17);
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.TabIndex = 46;
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.TabStop = true;
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.Text = " FWD/NSE-CUR";
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.UseVisualStyleBackColor = true;
            this.m_RadioBtnUSDINRCOMPVsNSE_CUR.CheckedChanged += new System.EventHandler(this.m_RadioBtnUSDINRCOMPVsNSE_CUR_CheckedChanged);
            // 
            // m_RadioBtnNSE_CURVsMCX_SX
            // 
            this.m_RadioBtnNSE_CURVsMCX_SX.AutoSize = true;
            this.m_RadioBtnNSE_CURVsMCX_SX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnNSE_CURVsMCX_SX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnNSE_CURVsMCX_SX.Location = new System.Drawing.Point(113, 32);
            this.m_RadioBtnNSE_CURVsMCX_SX.Name = "m_RadioBtnNSE_CURVsMCX_SX";
            this.m_RadioBtnNSE_CURVsMCX_SX.Size = new System.Drawing.Size(124, 17);
            this.m_RadioBtnNSE_CURVsMCX_SX.TabIndex = 43;
            this.m_RadioBtnNSE_CURVsMCX_SX.TabStop = true;
            this.m_RadioBtnNSE_CURVsMCX_SX.Text = "NSE-CUR/MCX-SX ";
            this.m_RadioBtnNSE_CURVsMCX_SX.UseVisualStyleBackColor = true;
            this.m_RadioBtnNSE_CURVsMCX_SX.CheckedChanged += new System.EventHandler(this.m_RadioBtnNSE_CURVsMCX_SX_CheckedChanged);
            // 
            // m_RadioBtnMCXSXCDSVsNSE_CUR
            // 
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.AutoSize = true;
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.Location = new System.Drawing.Point(319, 11);
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.Name = "m_RadioBtnMCXSXCDSVsNSE_CUR";
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.Size = new System.Drawing.Size(121, 17);
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.TabIndex = 42;
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.TabStop = true;
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.Text = "MCX-SX/NSE-CUR";
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.UseVisualStyleBackColor = true;
            this.m_RadioBtnMCXSXCDSVsNSE_CUR.CheckedChanged += new System.EventHandler(this.m_RadioBtnMCXSXCDSVsNSE_CUR_CheckedChanged);
            // 
            // m_RadioBtnNSE_CURVsUSDINRCOMP
            // 
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.AutoSize = true;
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.Location = new System.Drawing.Point(8, 33);
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.Name = "m_RadioBtnNSE_CURVsUSDINRCOMP";
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.Size = new System.Drawing.Size(103, 17);
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.TabIndex = 40;
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.TabStop = true;
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.Text = "NSE-CUR/FWD";
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.UseVisualStyleBackColor = true;
            this.m_RadioBtnNSE_CURVsUSDINRCOMP.CheckedChanged += new System.EventHandler(this.m_RadioBtnNSE_CURVsUSDINRCOMP_CheckedChanged);
            // 
            // m_RadioBtnMCX_SXCDSVsUSDINRCOMP
            // 
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.AutoSize = true;
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Location = new System.Drawing.Point(220, 9);
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Name = "m_RadioBtnMCX_SXCDSVsUSDINRCOMP";
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Size = new System.Drawing.Size(98, 17);
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.TabIndex = 39;
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.TabStop = true;
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Text = "MCX-SX/FWD";
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.UseVisualStyleBackColor = true;
            this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP.CheckedChanged += new System.EventHandler(this.m_RadioBtnMCX_SXCDSVsUSDINRCOMP_CheckedChanged);
            // 
            // m_RadioBtnUSDINRCOMPVsMCX_SX
            // 
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.AutoSize = true;
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.Location = new System.Drawing.Point(7, 7);
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.Name = "m_RadioBtnUSDINRCOMPVsMCX_SX";
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.Size = new System.Drawing.Size(104, 17);
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.TabIndex = 37;
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.TabStop = true;
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.Text = " FWD/MCX-SX ";
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.UseVisualStyleBackColor = true;
            this.m_RadioBtnUSDINRCOMPVsMCX_SX.CheckedChanged += new System.EventHandler(this.m_RadioBtnUSDINRCOMPVsMCX_SX_CheckedChanged);
            // 
            // m_PanelEQ
            // 
            this.m_PanelEQ.Controls.Add(this.m_radioBtnNSEFAOVsNSEFAO);
            this.m_PanelEQ.Controls.Add(this.m_radioBtnNSEFAOVsBSE);
            this.m_PanelEQ.Controls.Add(this.m_radioBtnNSEFAOVsNSE);
            this.m_PanelEQ.Controls.Add(this.m_radioBtnBSEVsNSEFAO);
            this.m_PanelEQ.Controls.Add(this.m_radioBtnNSEVsNSEFAO);
            this.m_PanelEQ.Controls.Add(this.m_radioBtnBSEVsNSE);
            this.m_PanelEQ.Controls.Add(this.m_radioBtnNSEVsBSE);
            this.m_PanelEQ.Location = new System.Drawing.Point(0, 14);
            this.m_PanelEQ.Name = "m_PanelEQ";
            this.m_PanelEQ.Size = new System.Drawing.Size(809, 54);
            this.m_PanelEQ.TabIndex = 41;
            // 
            // m_radioBtnNSEFAOVsNSEFAO
            // 
            this.m_radioBtnNSEFAOVsNSEFAO.AutoSize = true;
            this.m_radioBtnNSEFAOVsNSEFAO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radioBtnNSEFAOVsNSEFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_radioBtnNSEFAOVsNSEFAO.Location = new System.Drawing.Point(295, 7);
            this.m_radioBtnNSEFAOVsNSEFAO.Name = "m_radioBtnNSEFAOVsNSEFAO";
            this.m_radioBtnNSEFAOVsNSEFAO.Size = new System.Drawing.Size(120, 17);
            this.m_radioBtnNSEFAOVsNSEFAO.TabIndex = 43;
            this.m_radioBtnNSEFAOVsNSEFAO.TabStop = true;
            this.m_radioBtnNSEFAOVsNSEFAO.Text = "NSE FAO/NSE FAO";
            this.m_radioBtnNSEFAOVsNSEFAO.UseVisualStyleBackColor = true;
            this.m_radioBtnNSEFAOVsNSEFAO.CheckedChanged += new System.EventHandler(this.m_radioBtnNSEFAOVsNSEFAO_CheckedChanged);
            // 
            // m_radioBtnNSEFAOVsBSE
            // 
            this.m_radioBtnNSEFAOVsBSE.AutoSize = true;
            this.m_radioBtnNSEFAOVsBSE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radioBtnNSEFAOVsBSE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_radioBtnNSEFAOVsBSE.Location = new System.Drawing.Point(194, 31);
            this.m_radioBtnNSEFAOVsBSE.Name = "m_radioBtnNSEFAOVsBSE";
            this.m_radioBtnNSEFAOVsBSE.Size = new System.Drawing.Size(95, 17);
            this.m_radioBtnNSEFAOVsBSE.TabIndex = 42;
            this.m_radioBtnNSEFAOVsBSE.TabStop = true;
            this.m_radioBtnNSEFAOVsBSE.Text = "NSE FAO/BSE";
            this.m_radioBtnNSEFAOVsBSE.UseVisualStyleBackColor = true;
            this.m_radioBtnNSEFAOVsBSE.CheckedChanged += new System.EventHandler(this.m_radioBtnNSEFAOVsBSE_CheckedChanged);
            // 
            // m_radioBtnNSEFAOVsNSE
            // 
            this.m_radioBtnNSEFAOVsNSE.AutoSize = true;
            this.m_radioBtnNSEFAOVsNSE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radioBtnNSEFAOVsNSE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_radioBtnNSEFAOVsNSE.Location = new System.Drawing.Point(194, 7);
            this.m_radioBtnNSEFAOVsNSE.Name = "m_radioBtnNSEFAOVsNSE";
            this.m_radioBtnNSEFAOVsNSE.Size = new System.Drawing.Size(95, 17);
            this.m_radioBtnNSEFAOVsNSE.TabIndex = 41;
            this.m_radioBtnNSEFAOVsNSE.TabStop = true;
            this.m_radioBtnNSEFAOVsNSE.Text = "NSE FAO/NSE";
            this.m_radioBtnNSEFAOVsNSE.UseVisualStyleBackColor = true;
            this.m_radioBtnNSEFAOVsNSE.CheckedChanged += new System.EventHandler(this.m_radioBtnNSEFAOVsNSE_CheckedChanged);
            // 
            // m_radioBtnBSEVsNSEFAO
            // 
            this.m_radioBtnBSEVsNSEFAO.AutoSize = true;
            this.m_radioBtnBSEVsNSEFAO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radioBtnBSEVsNSEFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_radioBtnBSEVsNSEFAO.Location = new System.Drawing.Point(93, 31);
            this.m_radioBtnBSEVsNSEFAO.Name = "m_radioBtnBSEVsNSEFAO";
            this.m_radioBtnBSEVsNSEFAO.Size = new System.Drawing.Size(95, 17);
            this.m_radioBtnBSEVsNSEFAO.TabIndex = 40;
            this.m_radioBtnBSEVsNSEFAO.TabStop = true;
            this.m_radioBtnBSEVsNSEFAO.Text = "BSE/NSE FAO";
            this.m_radioBtnBSEVsNSEFAO.UseVisualStyleBackColor = true;
            this.m_radioBtnBSEVsNSEFAO.CheckedChanged += new System.EventHandler(this.m_radioBtnBSEVsNSEFAO_CheckedChanged);
            // 
            // m_radioBtnNSEVsNSEFAO
            // 
            this.m_radioBtnNSEVsNSEFAO.AutoSize = true;
            this.m_radioBtnNSEVsNSEFAO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radioBtnNSEVsNSEFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_radioBtnNSEVsNSEFAO.Location = new System.Drawing.Point(93, 7);
            this.m_radioBtnNSEVsNSEFAO.Name = "m_radioBtnNSEVsNSEFAO";
            this.m_radioBtnNSEVsNSEFAO.Size = new System.Drawing.Size(95, 17);
            this.m_radioBtnNSEVsNSEFAO.TabIndex = 39;
            this.m_radioBtnNSEVsNSEFAO.TabStop = true;
            this.m_radioBtnNSEVsNSEFAO.Text = "NSE/NSE FAO";
            this.m_radioBtnNSEVsNSEFAO.UseVisualStyleBackColor = true;
            this.m_radioBtnNSEVsNSEFAO.CheckedChanged += new System.EventHandler(this.m_radioBtnNSEVsNSEFAO_CheckedChanged);
            // 
            // m_radioBtnBSEVsNSE
            // 
            this.m_radioBtnBSEVsNSE.AutoSize = true;
            this.m_radioBtnBSEVsNSE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radioBtnBSEVsNSE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_radioBtnBSEVsNSE.Location = new System.Drawing.Point(17, 31);
            this.m_radioBtnBSEVsNSE.Name = "m_radioBtnBSEVsNSE";
            this.m_radioBtnBSEVsNSE.Size = new System.Drawing.Size(70, 17);
            this.m_radioBtnBSEVsNSE.TabIndex = 38;
            this.m_radioBtnBSEVsNSE.TabStop = true;
            this.m_radioBtnBSEVsNSE.Text = "BSE/NSE";
            this.m_radioBtnBSEVsNSE.UseVisualStyleBackColor = true;
            this.m_radioBtnBSEVsNSE.CheckedChanged += new System.EventHandler(this.m_radioBtnBSEVsNSE_CheckedChanged);
            // 
            // m_radioBtnNSEVsBSE
            // 
            this.m_radioBtnNSEVsBSE.AutoSize = true;
            this.m_radioBtnNSEVsBSE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radioBtnNSEVsBSE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_radioBtnNSEVsBSE.Location = new System.Drawing.Point(17, 7);
            this.m_radioBtnNSEVsBSE.Name = "m_radioBtnNSEVsBSE";
            this.m_radioBtnNSEVsBSE.Size = new System.Drawing.Size(70, 17);
            this.m_radioBtnNSEVsBSE.TabIndex = 37;
            this.m_radioBtnNSEVsBSE.TabStop = true;
            this.m_radioBtnNSEVsBSE.Text = "NSE/BSE";
            this.m_radioBtnNSEVsBSE.UseVisualStyleBackColor = true;
            this.m_radioBtnNSEVsBSE.CheckedChanged += new System.EventHandler(this.m_radioBtnNSEVsBSE_CheckedChanged);
            // 
            // m_PanelCOMDTY
            // 
            this.m_PanelCOMDTY.Controls.Add(this.m_RBtnNCDEXFAOVsNCDEXFAO);
            this.m_PanelCOMDTY.Controls.Add(this.m_RBtnNCDEXFAOVsMCXFAO);
            this.m_PanelCOMDTY.Controls.Add(this.m_RBtnMCXFAOVsMCXFAO);
            this.m_PanelCOMDTY.Controls.Add(this.m_RBtnMCXFAOVsNCDEXFAO);
            this.m_PanelCOMDTY.Location = new System.Drawing.Point(0, 15);
            this.m_PanelCOMDTY.Name = "m_PanelCOMDTY";
            this.m_PanelCOMDTY.Size = new System.Drawing.Size(809, 37);
            this.m_PanelCOMDTY.TabIndex = 43;
            // 
            // m_RBtnNCDEXFAOVsNCDEXFAO
            // 
            this.m_RBtnNCDEXFAOVsNCDEXFAO.AutoSize = true;
            this.m_RBtnNCDEXFAOVsNCDEXFAO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RBtnNCDEXFAOVsNCDEXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RBtnNCDEXFAOVsNCDEXFAO.Location = new System.Drawing.Point(461, 7);
            this.m_RBtnNCDEXFAOVsNCDEXFAO.Name = "m_RBtnNCDEXFAOVsNCDEXFAO";
            this.m_RBtnNCDEXFAOVsNCDEXFAO.Size = new System.Drawing.Size(150, 17);
            this.m_RBtnNCDEXFAOVsNCDEXFAO.TabIndex = 44;
            this.m_RBtnNCDEXFAOVsNCDEXFAO.TabStop = true;
            this.m_RBtnNCDEXFAOVsNCDEXFAO.Text = "NCDEX FAO/NCDEX FAO";
            this.m_RBtnNCDEXFAOVsNCDEXFAO.UseVisualStyleBackColor = true;
            this.m_RBtnNCDEXFAOVsNCDEXFAO.CheckedChanged += new System.EventHandler(this.m_RBtnNCDEXFAOVsNCDEXFAO_CheckedChanged);
            // 
            // m_RBtnNCDEXFAOVsMCXFAO
            // 
            this.m_RBtnNCDEXFAOVsMCXFAO.AutoSize = true;
            this.m_RBtnNCDEXFAOVsMCXFAO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RBtnNCDEXFAOVsMCXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RBtnNCDEXFAOVsMCXFAO.Location = new System.Drawing.Point(312, 7);
            this.m_RBtnNCDEXFAOVsMCXFAO.Name = "m_RBtnNCDEXFAOVsMCXFAO";
            this.m_RBtnNCDEXFAOVsMCXFAO.Size = new System.Drawing.Size(139, 17);
            this.m_RBtnNCDEXFAOVsMCXFAO.TabIndex = 43;
            this.m_RBtnNCDEXFAOVsMCXFAO.TabStop = true;
            this.m_RBtnNCDEXFAOVsMCXFAO.Text = "NCDEX FAO/MCX FAO";
            this.m_RBtnNCDEXFAOVsMCXFAO.UseVisualStyleBackColor = true;
            this.m_RBtnNCDEXFAOVsMCXFAO.CheckedChanged += new System.EventHandler(this.m_RBtnNCDEXFAOVsMCXFAO_CheckedChanged);
            // 
            // m_RBtnMCXFAOVsMCXFAO
            // 
            this.m_RBtnMCXFAOVsMCXFAO.AutoSize = true;
            this.m_RBtnMCXFAOVsMCXFAO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RBtnMCXFAOVsMCXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RBtnMCXFAOVsMCXFAO.Location = new System.Drawing.Point(174, 7);
            this.m_RBtnMCXFAOVsMCXFAO.Name = "m_RBtnMCXFAOVsMCXFAO";
            this.m_RBtnMCXFAOVsMCXFAO.Size = new System.Drawing.Size(128, 17);
            this.m_RBtnMCXFAOVsMCXFAO.TabIndex = 42;
            this.m_RBtnMCXFAOVsMCXFAO.TabStop = true;
            this.m_RBtnMCXFAOVsMCXFAO.Text = "MCX FAO/MCX FAO";
            this.m_RBtnMCXFAOVsMCXFAO.UseVisualStyleBackColor = true;
            this.m_RBtnMCXFAOVsMCXFAO.CheckedChanged += new System.EventHandler(this.m_RBtnMCXFAOVsMCXFAO_CheckedChanged);
            // 
            // m_RBtnMCXFAOVsNCDEXFAO
            // 
            this.m_RBtnMCXFAOVsNCDEXFAO.AutoSize = true;
            this.m_RBtnMCXFAOVsNCDEXFAO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RBtnMCXFAOVsNCDEXFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RBtnMCXFAOVsNCDEXFAO.Location = new System.Drawing.Point(25, 7);
            this.m_RBtnMCXFAOVsNCDEXFAO.Name = "m_RBtnMCXFAOVsNCDEXFAO";
            this.m_RBtnMCXFAOVsNCDEXFAO.Size = new System.Drawing.Size(139, 17);
            this.m_RBtnMCXFAOVsNCDEXFAO.TabIndex = 41;
            this.m_RBtnMCXFAOVsNCDEXFAO.TabStop = true;
            this.m_RBtnMCXFAOVsNCDEXFAO.Text = "MCX FAO/NCDEX FAO";
            this.m_RBtnMCXFAOVsNCDEXFAO.UseVisualStyleBackColor = true;
            this.m_RBtnMCXFAOVsNCDEXFAO.CheckedChanged += new System.EventHandler(this.m_RBtnMCXFAOVsNCDEXFAO_CheckedChanged);
            // 
            // m_PanelMain
            // 
            this.m_PanelMain.Controls.Add(this.m_PanelListView);
            this.m_PanelMain.Controls.Add(this.m_PanelBottom);
            this.m_PanelMain.Location = new System.Drawing.Point(8, 103);
            this.m_PanelMain.Name = "m_PanelMain";
            this.m_PanelMain.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_PanelMain.Size = new System.Drawing.Size(803, 453);
            this.m_PanelMain.TabIndex = 7;
            // 
            // m_PanelListView
            // 
            this.m_PanelListView.Controls.Add(this.m_ListViewControlSelectFields);
            this.m_PanelListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelListView.Location = new System.Drawing.Point(3, 3);
            this.m_PanelListView.Name = "m_PanelListView";
            this.m_PanelListView.Size = new System.Drawing.Size(800, 394);
            this.m_PanelListView.TabIndex = 7;
            // 
            // m_ListViewControlSelectFields
            // 
            this.m_ListViewControlSelectFields.AllowColumnReorder = true;
            this.m_ListViewControlSelectFields.AllowDrop = true;
            this.m_ListViewControlSelectFields.AllowReorder = true;
            this.m_ListViewControlSelectFields.AllowRowReorder = true;
            this.m_ListViewControlSelectFields.AutoArrange = false;
            this.m_ListViewControlSelectFields.BackColor = System.Drawing.SystemColors.Control;
            this.m_ListViewControlSelectFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ListViewControlSelectFields.CheckBoxes = true;
            this.m_ListViewControlSelectFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewControlSelectFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewControlSelectFields.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewControlSelectFields.FullRowSelect = true;
            this.m_ListViewControlSelectFields.GridLines = true;
            this.m_ListViewControlSelectFields.Location = new System.Drawing.Point(0, 0);
            this.m_ListViewControlSelectFields.MultiSelect = false;
            this.m_ListViewControlSelectFields.Name = "m_ListViewControlSelectFields";
            this.m_ListViewControlSelectFields.Size = new System.Drawing.Size(800, 394);
            this.m_ListViewControlSelectFields.SortedColumn = -1;
            this.m_ListViewControlSelectFields.TabIndex = 1;
            this.m_ListViewControlSelectFields.UseCompatibleStateImageBehavior = false;
            this.m_ListViewControlSelectFields.View = System.Windows.Forms.View.List;
            // 
            // m_PanelBottom
            // 
            this.m_PanelBottom.Controls.Add(this.m_ChkBoxSelectFields);
            this.m_PanelBottom.Controls.Add(this.m_BtnCancel);
            this.m_PanelBottom.Controls.Add(this.m_BtnOK);
            this.m_PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelBottom.Location = new System.Drawing.Point(3, 397);
            this.m_PanelBottom.Name = "m_PanelBottom";
            this.m_PanelBottom.Size = new System.Drawing.Size(800, 53);
            this.m_PanelBottom.TabIndex = 7;
            // 
            // m_ChkBoxSelectFields
            // 
            this.m_ChkBoxSelectFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ChkBoxSelectFields.AutoSize = true;
            this.m_ChkBoxSelectFields.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSelectFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxSelectFields.Location = new System.Drawing.Point(722, 3);
            this.m_ChkBoxSelectFields.Name = "m_ChkBoxSelectFields";
            this.m_ChkBoxSelectFields.Size = new System.Drawing.Size(75, 17);
            this.m_ChkBoxSelectFields.TabIndex = 7;
            this.m_ChkBoxSelectFields.Text = "Select All";
            this.m_ChkBoxSelectFields.UseVisualStyleBackColor = true;
            this.m_ChkBoxSelectFields.CheckedChanged += new System.EventHandler(this.m_ChkBoxSelectFields_CheckedChanged);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(742, 27);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(56, 22);
            this.m_BtnCancel.TabIndex = 6;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = false;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOK
            // 
            this.m_BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_BtnOK.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOK.Location = new System.Drawing.Point(682, 27);
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.Size = new System.Drawing.Size(56, 22);
            this.m_BtnOK.TabIndex = 5;
            this.m_BtnOK.Text = "&OK";
            this.m_BtnOK.UseVisualStyleBackColor = false;
            this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // m_ComboBoxConfiguration
            // 
            this.m_ComboBoxConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxConfiguration.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxConfiguration.FormattingEnabled = true;
            this.m_ComboBoxConfiguration.Location = new System.Drawing.Point(932, 127);
            this.m_ComboBoxConfiguration.Name = "m_ComboBoxConfiguration";
            this.m_ComboBoxConfiguration.Size = new System.Drawing.Size(203, 21);
            this.m_ComboBoxConfiguration.TabIndex = 30;
            // 
            // cTickerPlantLabel1
            // 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(10, 87);
            this.cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(314, 13);
            this.cTickerPlantLabel1.TabIndex = 8;
            this.cTickerPlantLabel1.Text = "Select the fields that will appear on the ArbitrageWatch Window";
            // 
            // CFrmArbitrageWatchConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 562);
            this.Controls.Add(this.m_ComboBoxConfiguration);
            this.Controls.Add(this.cTickerPlantLabel1);
            this.Controls.Add(this.m_PanelMain);
            this.Controls.Add(this.m_grpBoxConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmArbitrageWatchConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Arbitrage Watch Configuration";
            this.Load += new System.EventHandler(this.CFrmArbitrageWatchConfiguration_Load);
            this.m_grpBoxConfiguration.ResumeLayout(false);
            this.m_panelFX.ResumeLayout(false);
            this.m_panelFX.PerformLayout();
            this.m_PanelEQ.ResumeLayout(false);
            this.m_PanelEQ.PerformLayout();
            this.m_PanelCOMDTY.ResumeLayout(false);
            this.m_PanelCOMDTY.PerformLayout();
            this.m_PanelMain.ResumeLayout(false);
            this.m_PanelListView.ResumeLayout(false);
            this.m_PanelBottom.ResumeLayout(false);
            this.m_PanelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
    }
}

/*
 * Builds the stock filter dialog: two side-by-side boxes of min/max text-box pairs for price and
 * fundamentals, plus holdings and dividend-yield panels that start hidden behind clickable "(+)"
 * labels. Panel text boxes start disabled, and each has a checkbox wired to a CheckedChanged
 * handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_BSEINX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_DGCX;
using TickerPlant_DCE;
using TickerPlant_MCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_ICE;
using TickerPlant_TPContributors;
using TickerPlant_CSE;
using TickerPlant_LME;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_GeneralFeed;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NorviNor;
using TickerPlant_INTL_FOREX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_USE;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmStockScreenerConfig : System.Windows.Forms.Form
    {
        #region CONTROLDECLARATION

        /// <summary>
        /// Layout is suspended on every container before children are placed, so positions apply in
        /// one pass when each resumes at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmStockScreenerConfig));
            this.m_LblLTP = new FennoRel.CTickerPlantLabel();
            this.m_LblPERatio = new FennoRel.CTickerPlantLabel();
            this.m_LblESP = new FennoRel.CTickerPlantLabel();
            this.m_LblNetSalesTTM = new FennoRel.CTickerPlantLabel();
            this.m_LblMarketCap = new FennoRel.CTickerPlantLabel();
            this.m_LblPSRatio = new FennoRel.CTickerPlantLabel();
            this.m_LblPBRatio = new FennoRel.CTickerPlantLabel();
            this.m_GroupBoxStockScreener = new System.Windows.Forms.GroupBox();
            this.m_LblFaceValue = new FennoRel.CTickerPlantLabel();
            this.m_txtboxFaceValueMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxFaceValueMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxPercentChangeMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxPercentChangeMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblPercentChange = new FennoRel.CTickerPlantLabel();
            this.m_LblMax = new FennoRel.CTickerPlantLabel();
            this.m_LblMin = new FennoRel.CTickerPlantLabel();
            this.m_txtboxPERatioMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxPERatioMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxPSRatioMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxPBRatioMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxPSRatioMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxPBRatioMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxLTPMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxMarketCapMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxMarketCapMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxNetSalesTTMMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxNetSalesTTMMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxESPMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxESPMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxLTPMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxNetProfitAfterTaxYOYMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxNetProfitAfterTaxYOYMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblNetProfitAfterTaxYOY = new FennoRel.CTickerPlantLabel();
            this.m_txtboxNetSalesYOYMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxNetSalesYOYMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblNetSalesYOY = new FennoRel.CTickerPlantLabel();
            this.m_txtboxRONWMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxRONWMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblRONW = new FennoRel.CTickerPlantLabel();
            this.m_txtboxNPMMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxNPMMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblNPM = new FennoRel.CTickerPlantLabel();
            this.m_txtboxOPMARGINMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxOPMARGINMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblOPMargin = new FennoRel.CTickerPlantLabel();
            this.m_txtboxDebtEquityRatioMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxDebtEquityRatioMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblDebtEquityRatio = new FennoRel.CTickerPlantLabel();
            this.m_btnOK = new FennoRel.CTickerPlantButton();
            this.cLorvaDexButton1 = new FennoRel.CTickerPlantButton();
            this.m_btnCancel = new FennoRel.CTickerPlantButton();
            this.m_GroupBoxStockScreenerNew = new System.Windows.Forms.GroupBox();
            this.m_txtboxNetProfitAfterTaxQOQMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxNetProfitAfterTaxQOQMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblNetProfitAfterTaxQOQ = new FennoRel.CTickerPlantLabel();
            this.m_txtboxNetSalesQOQMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_txtboxNetSalesQOQMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblNetSalesQOQ = new FennoRel.CTickerPlantLabel();
            this.m_LblMaxNew = new FennoRel.CTickerPlantLabel();
            this.m_LblMinNew = new FennoRel.CTickerPlantLabel();
            this.m_txtboxBookValueMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_lblBookValue = new FennoRel.CTickerPlantLabel();
            this.m_txtboxBookValueMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelHoldings = new FennoRel.CTickerPlantLabel();
            this.m_lblHoldCollapse = new FennoRel.CTickerPlantLabel();
            this.m_PanelHoldings = new System.Windows.Forms.GroupBox();
            this.m_ChkPublic = new System.Windows.Forms.CheckBox();
            this.m_ChkGov = new System.Windows.Forms.CheckBox();
            this.m_ChkFrgn = new System.Windows.Forms.CheckBox();
            this.m_ChkCorp = new System.Windows.Forms.CheckBox();
            this.m_ChkInst = new System.Windows.Forms.CheckBox();
            this.m_ChkIndFrgn = new System.Windows.Forms.CheckBox();
            this.m_TxtPublicMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtPublicMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtCorpMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtCorpMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtGovMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtGovMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtInstMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtInstMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.cLorvaDexLabel4 = new FennoRel.CTickerPlantLabel();
            this.cLorvaDexLabel5 = new FennoRel.CTickerPlantLabel();
            this.m_TxtFrgnMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtFrgnMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.cLorvaDexLabel2 = new FennoRel.CTickerPlantLabel();
            this.m_TxtIndFrgnMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtIndFrgnMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_PanelDY = new System.Windows.Forms.GroupBox();
            this.cLorvaDexLabel3 = new FennoRel.CTickerPlantLabel();
            this.cLorvaDexLabel6 = new FennoRel.CTickerPlantLabel();
            this.m_Chk52WLow = new System.Windows.Forms.CheckBox();
            this.m_Txt52WLowMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Txt52WLowMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Chk52WHigh = new System.Windows.Forms.CheckBox();
            this.m_ChkCurrent = new System.Windows.Forms.CheckBox();
            this.m_Txt52WHighMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_Txt52WHighMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.cLorvaDexLabel7 = new FennoRel.CTickerPlantLabel();
            this.cLorvaDexLabel8 = new FennoRel.CTickerPlantLabel();
            this.m_TxtCurrentMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TxtCurrentMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabellDYCollapse = new FennoRel.CTickerPlantLabel();
            this.m_LabelDY = new FennoRel.CTickerPlantLabel();
            this.m_GroupBoxStockScreener.SuspendLayout();
            this.m_GroupBoxStockScreenerNew.SuspendLayout();
            this.m_PanelHoldings.SuspendLayout();
            this.m_PanelDY.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LblLTP
            // 
            this.m_LblLTP.AutoSize = true;
            this.m_LblLTP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblLTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblLTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblLTP.Location = new System.Drawing.Point(4, 29);
            this.m_LblLTP.Name = "m_LblLTP";
            this.m_LblLTP.Size = new System.Drawing.Size(24, 13);
            this.m_LblLTP.TabIndex = 0;
            this.m_LblLTP.Text = "LTP";
            // 
            // m_LblPERatio
            // 
            this.m_LblPERatio.AutoSize = true;
            this.m_LblPERatio.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblPERatio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblPERatio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblPERatio.Location = new System.Drawing.Point(4, 129);
            this.m_LblPERatio.Name = "m_LblPERatio";
            this.m_LblPERatio.Size = new System.Drawing.Size(51, 13);
            this.m_LblPERatio.TabIndex = 1;
            this.m_LblPERatio.Text = "P/E Ratio";
            // 
            // m_LblESP
            // 
            this.m_LblESP.AutoSize = true;
            this.m_LblESP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblESP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblESP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblESP.Location = new System.Drawing.Point(4, 109);
            this.m_LblESP.Name = "m_LblESP";
            this.m_LblESP.Size = new System.Drawing.Size(25, 13);
            this.m_LblESP.TabIndex = 2;
            this.m_LblESP.Text = "EPS";
            // 
            // m_LblNetSalesTTM
            // 
            this.m_LblNetSalesTTM.AutoSize = true;
            this.m_LblNetSalesTTM.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblNetSalesTTM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblNetSalesTTM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblNetSalesTTM.Location = new System.Drawing.Point(4, 89);
            this.m_LblNetSalesTTM.Name = "m_LblNetSalesTTM";
            this.m_LblNetSalesTTM.Size = new System.Drawing.Size(75, 13);
            this.m_LblNetSalesTTM.TabIndex = 3;
            this.m_LblNetSalesTTM.Text = "Net Sales TTM";
            // 
            // m_LblMarketCap
            // 
            this.m_LblMarketCap.AutoSize = true;
            this.m_LblMarketCap.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblMarketCap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblMarketCap.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblMarketCap.Location = new System.Drawing.Point(4, 69);
            this.m_LblMarketCap.Name = "m_LblMarketCap";
            this.m_LblMarketCap.Size = new System.Drawing.Size(62, 13);
            this.m_LblMarketCap.TabIndex = 4;
            this.m_LblMarketCap.Text = "Market Cap";
            // 
            // m_LblPSRatio
            // 
            this.m_LblPSRatio.AutoSize = true;
            this.m_LblPSRatio.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblPSRatio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblPSRatio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblPSRatio.Location = new System.Drawing.Point(4, 169);
            this.m_LblPSRatio.Name = "m_LblPSRatio";
            this.m_LblPSRatio.Size = new System.Drawing.Size(51, 13);
            this.m_LblPSRatio.TabIndex = 6;
            this.m_LblPSRatio.Text = "P/S Ratio";
            // 
            // m_LblPBRatio
            // 
            this.m_LblPBRatio.AutoSize = true;
            this.m_LblPBRatio.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblPBRatio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblPBRatio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblPBRatio.Location = new System.Drawing.Point(4, 149);
            this.m_LblPBRatio.Name = "m_LblPBRatio";
            this.m_LblPBRatio.Size = new System.Drawing.Size(51, 13);
            this.m_LblPBRatio.TabIndex = 7;
            this.m_LblPBRatio.Text = "P/B Ratio";
            // 
            // m_GroupBoxStockScreener
            // 
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblFaceValue);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxFaceValueMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxFaceValueMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxPercentChangeMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxPercentChangeMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_lblPercentChange);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxPERatioMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxPERatioMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxPSRatioMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxPBRatioMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxPSRatioMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxPBRatioMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxLTPMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxMarketCapMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxMarketCapMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxNetSalesTTMMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxNetSalesTTMMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxESPMax);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxESPMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_txtboxLTPMin);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblLTP);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblPBRatio);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblPERatio);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblPSRatio);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblESP);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblNetSalesTTM);
            this.m_GroupBoxStockScreener.Controls.Add(this.m_LblMarketCap);
            this.m_GroupBoxStockScreener.Location = new System.Drawing.Point(5, -1);
            this.m_GroupBoxStockScreener.Name = "m_GroupBoxStockScreener";
            this.m_GroupBoxStockScreener.Size = new System.Drawing.Size(248, 214);
            this.m_GroupBoxStockScreener.TabIndex = 8;
            this.m_GroupBoxStockScreener.TabStop = false;
            // 
            // m_LblFaceValue
            // 
            this.m_LblFaceValue.AutoSize = true;
            this.m_LblFaceValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblFaceValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblFaceValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblFaceValue.Location = new System.Drawing.Point(4, 189);
            this.m_LblFaceValue.Name = "m_LblFaceValue";
            this.m_LblFaceValue.Size = new System.Drawing.Size(59, 13);
            this.m_LblFaceValue.TabIndex = 48;
            this.m_LblFaceValue.Text = "Face Value";
            // 
            // m_txtboxFaceValueMin
            // 
            this.m_txtboxFaceValueMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxFaceValueMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxFaceValueMin.Location = new System.Drawing.Point(102, 186);
            this.m_txtboxFaceValueMin.MaxLength = 10;
            this.m_txtboxFaceValueMin.Name = "m_txtboxFaceValueMin";
            this.m_txtboxFaceValueMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxFaceValueMin.TabIndex = 49;
            this.m_txtboxFaceValueMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxFaceValueMax
            // 
            this.m_txtboxFaceValueMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxFaceValueMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxFaceValueMax.Location = new System.Drawing.Point(171, 186);
            this.m_txtboxFaceValueMax.MaxLength = 10;
            this.m_txtboxFaceValueMax.Name = "m_txtboxFaceValueMax";
            this.m_txtboxFaceValueMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxFaceValueMax.TabIndex = 50;
            this.m_txtboxFaceValueMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxPercentChangeMax
            // 
            this.m_txtboxPercentChangeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxPercentChangeMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxPercentChangeMax.Location = new System.Drawing.Point(171, 46);
            this.m_txtboxPercentChangeMax.MaxLength = 10;
            this.m_txtboxPercentChangeMax.Name = "m_txtboxPercentChangeMax";
            this.m_txtboxPercentChangeMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxPercentChangeMax.TabIndex = 11;
            this.m_txtboxPercentChangeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxPercentChangeMin
            // 
            this.m_txtboxPercentChangeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxPercentChangeMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxPercentChangeMin.Location = new System.Drawing.Point(102, 46);
            this.m_txtboxPercentChangeMin.MaxLength = 10;
            this.m_txtboxPercentChangeMin.Name = "m_txtboxPercentChangeMin";
            this.m_txtboxPercentChangeMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxPercentChangeMin.TabIndex = 10;
            this.m_txtboxPercentChangeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblPercentChange
            // 
            this.m_lblPercentChange.AutoSize = true;
            this.m_lblPercentChange.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblPercentChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblPercentChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblPercentChange.Location = new System.Drawing.Point(4, 49);
            this.m_lblPercentChange.Name = "m_lblPercentChange";
            this.m_lblPercentChange.Size = new System.Drawing.Size(58, 13);
            this.m_lblPercentChange.TabIndex = 47;
            this.m_lblPercentChange.Text = "% Change";
            // 
            // m_LblMax
            // 
            this.m_LblMax.AutoSize = true;
            this.m_LblMax.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblMax.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblMax.Location = new System.Drawing.Point(192, 7);
            this.m_LblMax.Name = "m_LblMax";
            this.m_LblMax.Size = new System.Drawing.Size(27, 13);
            this.m_LblMax.TabIndex = 25;
            this.m_LblMax.Text = "Max";
            // 
            // m_LblMin
            // 
            this.m_LblMin.AutoSize = true;
            this.m_LblMin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblMin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblMin.Location = new System.Drawing.Point(124, 7);
            this.m_LblMin.Name = "m_LblMin";
            this.m_LblMin.Size = new System.Drawing.Size(23, 13);
            this.m_LblMin.TabIndex = 24;
            this.m_LblMin.Text = "Min";
            // 
            // m_txtboxPERatioMax
            // 
            this.m_txtboxPERatioMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxPERatioMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxPERatioMax.Location = new System.Drawing.Point(171, 126);
            this.m_txtboxPERatioMax.MaxLength = 10;
            this.m_txtboxPERatioMax.Name = "m_txtboxPERatioMax";
            this.m_txtboxPERatioMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxPERatioMax.TabIndex = 19;
            this.m_txtboxPERatioMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxPERatioMin
            // 
            this.m_txtboxPERatioMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxPERatioMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxPERatioMin.Location = new System.Drawing.Point(102, 126);
            this.m_txtboxPERatioMin.MaxLength = 10;
            this.m_txtboxPERatioMin.Name = "m_txtboxPERatioMin";
            this.m_txtboxPERatioMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxPERatioMin.TabIndex = 18;
            this.m_txtboxPERatioMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxPSRatioMax
            // 
            this.m_txtboxPSRatioMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxPSRatioMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxPSRatioMax.Location = new System.Drawing.Point(171, 166);
            this.m_txtboxPSRatioMax.MaxLength = 10;
            this.m_txtboxPSRatioMax.Name = "m_txtboxPSRatioMax";
            this.m_txtboxPSRatioMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxPSRatioMax.TabIndex = 23;
            this.m_txtboxPSRatioMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxPBRatioMax
            // 
            this.m_txtboxPBRatioMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxPBRatioMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxPBRatioMax.Location = new System.Drawing.Point(171, 146);
            this.m_txtboxPBRatioMax.MaxLength = 10;
            this.m_txtboxPBRatioMax.Name = "m_txtboxPBRatioMax";
            this.m_txtboxPBRatioMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxPBRatioMax.TabIndex = 21;
            this.m_txtboxPBRatioMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxPSRatioMin
            // 
            this.m_txtboxPSRatioMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxPSRatioMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxPSRatioMin.Location = new System.Drawing.Point(102, 166);
            this.m_txtboxPSRatioMin.MaxLength = 10;
            this.m_txtboxPSRatioMin.Name = "m_txtboxPSRatioMin";
            this.m_txtboxPSRatioMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxPSRatioMin.TabIndex = 22;
            this.m_txtboxPSRatioMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxPBRatioMin
            // 
            this.m_txtboxPBRatioMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxPBRatioMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxPBRatioMin.Location = new System.Drawing.Point(102, 146);
            this.m_txtboxPBRatioMin.MaxLength = 10;
            this.m_txtboxPBRatioMin.Name = "m_txtboxPBRatioMin";
            this.m_txtboxPBRatioMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxPBRatioMin.TabIndex = 20;
            this.m_txtboxPBRatioMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxLTPMax
            // 
            this.m_txtboxLTPMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxLTPMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxLTPMax.Location = new System.Drawing.Point(171, 26);
            this.m_txtboxLTPMax.MaxLength = 10;
            this.m_txtboxLTPMax.Name = "m_txtboxLTPMax";
            this.m_txtboxLTPMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxLTPMax.TabIndex = 9;
            this.m_txtboxLTPMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxMarketCapMax
            // 
            this.m_txtboxMarketCapMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxMarketCapMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxMarketCapMax.Location = new System.Drawing.Point(171, 66);
            this.m_txtboxMarketCapMax.MaxLength = 10;
            this.m_txtboxMarketCapMax.Name = "m_txtboxMarketCapMax";
            this.m_txtboxMarketCapMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxMarketCapMax.TabIndex = 13;
            this.m_txtboxMarketCapMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxMarketCapMin
            // 
            this.m_txtboxMarketCapMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxMarketCapMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxMarketCapMin.Location = new System.Drawing.Point(102, 66);
            this.m_txtboxMarketCapMin.MaxLength = 10;
            this.m_txtboxMarketCapMin.Name = "m_txtboxMarketCapMin";
            this.m_txtboxMarketCapMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxMarketCapMin.TabIndex = 12;
            this.m_txtboxMarketCapMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxNetSalesTTMMax
            // 
            this.m_txtboxNetSalesTTMMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetSalesTTMMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetSalesTTMMax.Location = new System.Drawing.Point(171, 86);
            this.m_txtboxNetSalesTTMMax.MaxLength = 10;
            this.m_txtboxNetSalesTTMMax.Name = "m_txtboxNetSalesTTMMax";
            this.m_txtboxNetSalesTTMMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetSalesTTMMax.TabIndex = 15;
            this.m_txtboxNetSalesTTMMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxNetSalesTTMMin
            // 
            this.m_txtboxNetSalesTTMMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetSalesTTMMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetSalesTTMMin.Location = new System.Drawing.Point(102, 86);
            this.m_txtboxNetSalesTTMMin.MaxLength = 10;
            this.m_txtboxNetSalesTTMMin.Name = "m_txtboxNetSalesTTMMin";
            this.m_txtboxNetSalesTTMMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetSalesTTMMin.TabIndex = 14;
            this.m_txtboxNetSalesTTMMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxESPMax
            // 
            this.m_txtboxESPMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxESPMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxESPMax.Location = new System.Drawing.Point(171, 106);
            this.m_txtboxESPMax.MaxLength = 10;
            this.m_txtboxESPMax.Name = "m_txtboxESPMax";
            this.m_txtboxESPMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxESPMax.TabIndex = 17;
            this.m_txtboxESPMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxESPMin
            // 
            this.m_txtboxESPMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxESPMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxESPMin.Location = new System.Drawing.Point(102, 106);
            this.m_txtboxESPMin.MaxLength = 10;
            this.m_txtboxESPMin.Name = "m_txtboxESPMin";
            this.m_txtboxESPMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxESPMin.TabIndex = 16;
            this.m_txtboxESPMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxLTPMin
            // 
            this.m_txtboxLTPMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxLTPMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxLTPMin.Location = new System.Drawing.Point(102, 26);
            this.m_txtboxLTPMin.MaxLength = 10;
            this.m_txtboxLTPMin.Name = "m_txtboxLTPMin";
            this.m_txtboxLTPMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxLTPMin.TabIndex = 8;
            this.m_txtboxLTPMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxNetProfitAfterTaxYOYMax
            // 
            this.m_txtboxNetProfitAfterTaxYOYMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetProfitAfterTaxYOYMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetProfitAfterTaxYOYMax.Location = new System.Drawing.Point(169, 186);
            this.m_txtboxNetProfitAfterTaxYOYMax.MaxLength = 10;
            this.m_txtboxNetProfitAfterTaxYOYMax.Name = "m_txtboxNetProfitAfterTaxYOYMax";
            this.m_txtboxNetProfitAfterTaxYOYMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetProfitAfterTaxYOYMax.TabIndex = 43;
            this.m_txtboxNetProfitAfterTaxYOYMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxNetProfitAfterTaxYOYMin
            // 
            this.m_txtboxNetProfitAfterTaxYOYMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetProfitAfterTaxYOYMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetProfitAfterTaxYOYMin.Location = new System.Drawing.Point(100, 186);
            this.m_txtboxNetProfitAfterTaxYOYMin.MaxLength = 10;
            this.m_txtboxNetProfitAfterTaxYOYMin.Name = "m_txtboxNetProfitAfterTaxYOYMin";
            this.m_txtboxNetProfitAfterTaxYOYMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetProfitAfterTaxYOYMin.TabIndex = 42;
            this.m_txtboxNetProfitAfterTaxYOYMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblNetProfitAfterTaxYOY
            // 
            this.m_lblNetProfitAfterTaxYOY.AutoSize = true;
            this.m_lblNetProfitAfterTaxYOY.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblNetProfitAfterTaxYOY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblNetProfitAfterTaxYOY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNetProfitAfterTaxYOY.Location = new System.Drawing.Point(4, 189);
            this.m_lblNetProfitAfterTaxYOY.Name = "m_lblNetProfitAfterTaxYOY";
            this.m_lblNetProfitAfterTaxYOY.Size = new System.Drawing.Size(72, 13);
            this.m_lblNetProfitAfterTaxYOY.TabIndex = 44;
            this.m_lblNetProfitAfterTaxYOY.Text = "NPAT%(YOY)";
            // 
            // m_txtboxNetSalesYOYMax
            // 
            this.m_txtboxNetSalesYOYMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetSalesYOYMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetSalesYOYMax.Location = new System.Drawing.Point(169, 166);
            this.m_txtboxNetSalesYOYMax.MaxLength = 10;
            this.m_txtboxNetSalesYOYMax.Name = "m_txtboxNetSalesYOYMax";
            this.m_txtboxNetSalesYOYMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetSalesYOYMax.TabIndex = 41;
            this.m_txtboxNetSalesYOYMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxNetSalesYOYMin
            // 
            this.m_txtboxNetSalesYOYMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetSalesYOYMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetSalesYOYMin.Location = new System.Drawing.Point(100, 166);
            this.m_txtboxNetSalesYOYMin.MaxLength = 10;
            this.m_txtboxNetSalesYOYMin.Name = "m_txtboxNetSalesYOYMin";
            this.m_txtboxNetSalesYOYMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetSalesYOYMin.TabIndex = 40;
            this.m_txtboxNetSalesYOYMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblNetSalesYOY
            // 
            this.m_lblNetSalesYOY.AutoSize = true;
            this.m_lblNetSalesYOY.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblNetSalesYOY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblNetSalesYOY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNetSalesYOY.Location = new System.Drawing.Point(4, 169);
            this.m_lblNetSalesYOY.Name = "m_lblNetSalesYOY";
            this.m_lblNetSalesYOY.Size = new System.Drawing.Size(91, 13);
            this.m_lblNetSalesYOY.TabIndex = 41;
            this.m_lblNetSalesYOY.Text = "Net Sales%(YOY)";
            // 
            // m_txtboxRONWMax
            // 
            this.m_txtboxRONWMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxRONWMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxRONWMax.Location = new System.Drawing.Point(169, 106);
            this.m_txtboxRONWMax.MaxLength = 10;
            this.m_txtboxRONWMax.Name = "m_txtboxRONWMax";
            this.m_txtboxRONWMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxRONWMax.TabIndex = 35;
            this.m_txtboxRONWMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxRONWMin
            // 
            this.m_txtboxRONWMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxRONWMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxRONWMin.Location = new System.Drawing.Point(100, 106);
            this.m_txtboxRONWMin.MaxLength = 10;
            this.m_txtboxRONWMin.Name = "m_txtboxRONWMin";
            this.m_txtboxRONWMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxRONWMin.TabIndex = 34;
            this.m_txtboxRONWMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblRONW
            // 
            this.m_lblRONW.AutoSize = true;
            this.m_lblRONW.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblRONW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblRONW.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblRONW.Location = new System.Drawing.Point(4, 109);
            this.m_lblRONW.Name = "m_lblRONW";
            this.m_lblRONW.Size = new System.Drawing.Size(39, 13);
            this.m_lblRONW.TabIndex = 38;
            this.m_lblRONW.Text = "RONW";
            // 
            // m_txtboxNPMMax
            // 
            this.m_txtboxNPMMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNPMMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNPMMax.Location = new System.Drawing.Point(169, 86);
            this.m_txtboxNPMMax.MaxLength = 10;
            this.m_txtboxNPMMax.Name = "m_txtboxNPMMax";
            this.m_txtboxNPMMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNPMMax.TabIndex = 33;
            this.m_txtboxNPMMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxNPMMin
            // 
            this.m_txtboxNPMMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNPMMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNPMMin.Location = new System.Drawing.Point(100, 86);
            this.m_txtboxNPMMin.MaxLength = 10;
            this.m_txtboxNPMMin.Name = "m_txtboxNPMMin";
            this.m_txtboxNPMMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNPMMin.TabIndex = 32;
            this.m_txtboxNPMMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblNPM
            // 
            this.m_lblNPM.AutoSize = true;
            this.m_lblNPM.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblNPM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblNPM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNPM.Location = new System.Drawing.Point(4, 89);
            this.m_lblNPM.Name = "m_lblNPM";
            this.m_lblNPM.Size = new System.Drawing.Size(28, 13);
            this.m_lblNPM.TabIndex = 35;
            this.m_lblNPM.Text = "NPM";
            // 
            // m_txtboxOPMARGINMax
            // 
            this.m_txtboxOPMARGINMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxOPMARGINMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxOPMARGINMax.Location = new System.Drawing.Point(169, 66);
            this.m_txtboxOPMARGINMax.MaxLength = 10;
            this.m_txtboxOPMARGINMax.Name = "m_txtboxOPMARGINMax";
            this.m_txtboxOPMARGINMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxOPMARGINMax.TabIndex = 31;
            this.m_txtboxOPMARGINMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxOPMARGINMin
            // 
            this.m_txtboxOPMARGINMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxOPMARGINMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxOPMARGINMin.Location = new System.Drawing.Point(100, 66);
            this.m_txtboxOPMARGINMin.MaxLength = 10;
            this.m_txtboxOPMARGINMin.Name = "m_txtboxOPMARGINMin";
            this.m_txtboxOPMARGINMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxOPMARGINMin.TabIndex = 30;
            this.m_txtboxOPMARGINMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblOPMargin
            // 
            this.m_lblOPMargin.AutoSize = true;
            this.m_lblOPMargin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblOPMargin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblOPMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblOPMargin.Location = new System.Drawing.Point(4, 69);
            this.m_lblOPMargin.Name = "m_lblOPMargin";
            this.m_lblOPMargin.Size = new System.Drawing.Size(56, 13);
            this.m_lblOPMargin.TabIndex = 32;
            this.m_lblOPMargin.Text = "OP Margin";
            // 
            // m_txtboxDebtEquityRatioMax
            // 
            this.m_txtboxDebtEquityRatioMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxDebtEquityRatioMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxDebtEquityRatioMax.Location = new System.Drawing.Point(169, 46);
            this.m_txtboxDebtEquityRatioMax.MaxLength = 10;
            this.m_txtboxDebtEquityRatioMax.Name = "m_txtboxDebtEquityRatioMax";
            this.m_txtboxDebtEquityRatioMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxDebtEquityRatioMax.TabIndex = 29;
            this.m_txtboxDebtEquityRatioMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxDebtEquityRatioMin
            // 
            this.m_txtboxDebtEquityRatioMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxDebtEquityRatioMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxDebtEquityRatioMin.Location = new System.Drawing.Point(100, 46);
            this.m_txtboxDebtEquityRatioMin.MaxLength = 10;
            this.m_txtboxDebtEquityRatioMin.Name = "m_txtboxDebtEquityRatioMin";
            this.m_txtboxDebtEquityRatioMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxDebtEquityRatioMin.TabIndex = 28;
            this.m_txtboxDebtEquityRatioMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblDebtEquityRatio
            // 
            this.m_lblDebtEquityRatio.AutoSize = true;
            this.m_lblDebtEquityRatio.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblDebtEquityRatio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblDebtEquityRatio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblDebtEquityRatio.Location = new System.Drawing.Point(4, 49);
            this.m_lblDebtEquityRatio.Name = "m_lblDebtEquityRatio";
            this.m_lblDebtEquityRatio.Size = new System.Drawing.Size(52, 13);
            this.m_lblDebtEquityRatio.TabIndex = 29;
            this.m_lblDebtEquityRatio.Text = "D/E Ratio";
            // 
            // m_btnOK
            // 
            this.m_btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(171, 412);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(39, 25);
            this.m_btnOK.TabIndex = 71;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // cLorvaDexButton1
            // 
            this.cLorvaDexButton1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexButton1.Location = new System.Drawing.Point(214, 412);
            this.cLorvaDexButton1.Name = "cLorvaDexButton1";
            this.cLorvaDexButton1.Size = new System.Drawing.Size(43, 25);
            this.cLorvaDexButton1.TabIndex = 72;
            this.cLorvaDexButton1.Text = "Clear";
            this.cLorvaDexButton1.UseVisualStyleBackColor = true;
            this.cLorvaDexButton1.Click += new System.EventHandler(this.cTickerPlantButton1_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCancel.Location = new System.Drawing.Point(260, 412);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(48, 25);
            this.m_btnCancel.TabIndex = 73;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_GroupBoxStockScreenerNew
            // 
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNetProfitAfterTaxQOQMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNetProfitAfterTaxQOQMin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblNetProfitAfterTaxQOQ);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNetSalesQOQMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNetSalesQOQMin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblNetSalesQOQ);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_LblMaxNew);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_LblMinNew);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxOPMARGINMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxOPMARGINMin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblNPM);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNetProfitAfterTaxYOYMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblOPMargin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNPMMin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNetProfitAfterTaxYOYMin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxDebtEquityRatioMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNPMMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblNetProfitAfterTaxYOY);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxDebtEquityRatioMin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblRONW);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNetSalesYOYMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblDebtEquityRatio);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxRONWMin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxNetSalesYOYMin);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxBookValueMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblBookValue);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxRONWMax);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_lblNetSalesYOY);
            this.m_GroupBoxStockScreenerNew.Controls.Add(this.m_txtboxBookValueMin);
            this.m_GroupBoxStockScreenerNew.Location = new System.Drawing.Point(256, -1);
            this.m_GroupBoxStockScreenerNew.Name = "m_GroupBoxStockScreenerNew";
            this.m_GroupBoxStockScreenerNew.Size = new System.Drawing.Size(246, 214);
            this.m_GroupBoxStockScreenerNew.TabIndex = 47;
            this.m_GroupBoxStockScreenerNew.TabStop = false;
            // 
            // m_txtboxNetProfitAfterTaxQOQMax
            // 
            this.m_txtboxNetProfitAfterTaxQOQMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetProfitAfterTaxQOQMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetProfitAfterTaxQOQMax.Location = new System.Drawing.Point(169, 146);
            this.m_txtboxNetProfitAfterTaxQOQMax.MaxLength = 10;
            this.m_txtboxNetProfitAfterTaxQOQMax.Name = "m_txtboxNetProfitAfterTaxQOQMax";
            this.m_txtboxNetProfitAfterTaxQOQMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetProfitAfterTaxQOQMax.TabIndex = 39;
            this.m_txtboxNetProfitAfterTaxQOQMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxNetProfitAfterTaxQOQMin
            // 
            this.m_txtboxNetProfitAfterTaxQOQMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetProfitAfterTaxQOQMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetProfitAfterTaxQOQMin.Location = new System.Drawing.Point(100, 146);
            this.m_txtboxNetProfitAfterTaxQOQMin.MaxLength = 10;
            this.m_txtboxNetProfitAfterTaxQOQMin.Name = "m_txtboxNetProfitAfterTaxQOQMin";
            this.m_txtboxNetProfitAfterTaxQOQMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetProfitAfterTaxQOQMin.TabIndex = 38;
            this.m_txtboxNetProfitAfterTaxQOQMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblNetProfitAfterTaxQOQ
            // 
            this.m_lblNetProfitAfterTaxQOQ.AutoSize = true;
            this.m_lblNetProfitAfterTaxQOQ.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblNetProfitAfterTaxQOQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblNetProfitAfterTaxQOQ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNetProfitAfterTaxQOQ.Location = new System.Drawing.Point(4, 149);
            this.m_lblNetProfitAfterTaxQOQ.Name = "m_lblNetProfitAfterTaxQOQ";
            this.m_lblNetProfitAfterTaxQOQ.Size = new System.Drawing.Size(76, 13);
            this.m_lblNetProfitAfterTaxQOQ.TabIndex = 57;
            this.m_lblNetProfitAfterTaxQOQ.Text = "NPAT%(QOQ)";
            // 
            // m_txtboxNetSalesQOQMax
            // 
            this.m_txtboxNetSalesQOQMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetSalesQOQMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetSalesQOQMax.Location = new System.Drawing.Point(169, 126);
            this.m_txtboxNetSalesQOQMax.MaxLength = 10;
            this.m_txtboxNetSalesQOQMax.Name = "m_txtboxNetSalesQOQMax";
            this.m_txtboxNetSalesQOQMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetSalesQOQMax.TabIndex = 37;
            this.m_txtboxNetSalesQOQMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_txtboxNetSalesQOQMin
            // 
            this.m_txtboxNetSalesQOQMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxNetSalesQOQMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxNetSalesQOQMin.Location = new System.Drawing.Point(100, 126);
            this.m_txtboxNetSalesQOQMin.MaxLength = 10;
            this.m_txtboxNetSalesQOQMin.Name = "m_txtboxNetSalesQOQMin";
            this.m_txtboxNetSalesQOQMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxNetSalesQOQMin.TabIndex = 36;
            this.m_txtboxNetSalesQOQMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblNetSalesQOQ
            // 
            this.m_lblNetSalesQOQ.AutoSize = true;
            this.m_lblNetSalesQOQ.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblNetSalesQOQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblNetSalesQOQ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNetSalesQOQ.Location = new System.Drawing.Point(4, 129);
            this.m_lblNetSalesQOQ.Name = "m_lblNetSalesQOQ";
            this.m_lblNetSalesQOQ.Size = new System.Drawing.Size(95, 13);
            this.m_lblNetSalesQOQ.TabIndex = 56;
            this.m_lblNetSalesQOQ.Text = "Net Sales%(QOQ)";
            // 
            // m_LblMaxNew
            // 
            this.m_LblMaxNew.AutoSize = true;
            this.m_LblMaxNew.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblMaxNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblMaxNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblMaxNew.Location = new System.Drawing.Point(192, 7);
            this.m_LblMaxNew.Name = "m_LblMaxNew";
            this.m_LblMaxNew.Size = new System.Drawing.Size(27, 13);
            this.m_LblMaxNew.TabIndex = 51;
            this.m_LblMaxNew.Text = "Max";
            // 
            // m_LblMinNew
            // 
            this.m_LblMinNew.AutoSize = true;
            this.m_LblMinNew.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblMinNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblMinNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblMinNew.Location = new System.Drawing.Point(127, 7);
            this.m_LblMinNew.Name = "m_LblMinNew";
            this.m_LblMinNew.Size = new System.Drawing.Size(23, 13);
            this.m_LblMinNew.TabIndex = 50;
            this.m_LblMinNew.Text = "Min";
            // 
            // m_txtboxBookValueMax
            // 
            this.m_txtboxBookValueMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxBookValueMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxBookValueMax.Location = new System.Drawing.Point(169, 26);
            this.m_txtboxBookValueMax.MaxLength = 10;
            this.m_txtboxBookValueMax.Name = "m_txtboxBookValueMax";
            this.m_txtboxBookValueMax.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxBookValueMax.TabIndex = 27;
            this.m_txtboxBookValueMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_lblBookValue
            // 
            this.m_lblBookValue.AutoSize = true;
            this.m_lblBookValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblBookValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblBookValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblBookValue.Location = new System.Drawing.Point(4, 29);
            this.m_lblBookValue.Name = "m_lblBookValue";
            this.m_lblBookValue.Size = new System.Drawing.Size(59, 13);
            this.m_lblBookValue.TabIndex = 26;
            this.m_lblBookValue.Text = "Book Value";
            // 
            // m_txtboxBookValueMin
            // 
            this.m_txtboxBookValueMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtboxBookValueMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtboxBookValueMin.Location = new System.Drawing.Point(100, 26);
            this.m_txtboxBookValueMin.MaxLength = 10;
            this.m_txtboxBookValueMin.Name = "m_txtboxBookValueMin";
            this.m_txtboxBookValueMin.Size = new System.Drawing.Size(70, 21);
            this.m_txtboxBookValueMin.TabIndex = 26;
            this.m_txtboxBookValueMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_LabelHoldings
            // 
            this.m_LabelHoldings.AutoSize = true;
            this.m_LabelHoldings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelHoldings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHoldings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelHoldings.Location = new System.Drawing.Point(9, 216);
            this.m_LabelHoldings.Name = "m_LabelHoldings";
            this.m_LabelHoldings.Size = new System.Drawing.Size(55, 13);
            this.m_LabelHoldings.TabIndex = 49;
            this.m_LabelHoldings.Text = "Holdings";
            // 
            // m_lblHoldCollapse
            // 
            this.m_lblHoldCollapse.AutoSize = true;
            this.m_lblHoldCollapse.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblHoldCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblHoldCollapse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblHoldCollapse.Location = new System.Drawing.Point(63, 216);
            this.m_lblHoldCollapse.Name = "m_lblHoldCollapse";
            this.m_lblHoldCollapse.Size = new System.Drawing.Size(26, 13);
            this.m_lblHoldCollapse.TabIndex = 48;
            this.m_lblHoldCollapse.Text = "(+)";
            this.m_lblHoldCollapse.Click += new System.EventHandler(this.m_lblHoldCollapse_Click);
            // 
            // m_PanelHoldings
            // 
            this.m_PanelHoldings.Controls.Add(this.m_ChkPublic);
            this.m_PanelHoldings.Controls.Add(this.m_ChkGov);
            this.m_PanelHoldings.Controls.Add(this.m_ChkFrgn);
            this.m_PanelHoldings.Controls.Add(this.m_ChkCorp);
            this.m_PanelHoldings.Controls.Add(this.m_ChkInst);
            this.m_PanelHoldings.Controls.Add(this.m_ChkIndFrgn);
            this.m_PanelHoldings.Controls.Add(this.m_TxtPublicMax);
            this.m_PanelHoldings.Controls.Add(this.m_TxtPublicMin);
            this.m_PanelHoldings.Controls.Add(this.m_TxtCorpMax);
            this.m_PanelHoldings.Controls.Add(this.m_TxtCorpMin);
            this.m_PanelHoldings.Controls.Add(this.m_TxtGovMax);
            this.m_PanelHoldings.Controls.Add(this.m_TxtGovMin);
            this.m_PanelHoldings.Controls.Add(this.m_TxtInstMax);
            this.m_PanelHoldings.Controls.Add(this.m_TxtInstMin);
            this.m_PanelHoldings.Controls.Add(this.cLorvaDexLabel4);
            this.m_PanelHoldings.Controls.Add(this.cLorvaDexLabel5);
            this.m_PanelHoldings.Controls.Add(this.m_TxtFrgnMax);
            this.m_PanelHoldings.Controls.Add(this.m_TxtFrgnMin);
            this.m_PanelHoldings.Controls.Add(this.cLorvaDexLabel1);
            this.m_PanelHoldings.Controls.Add(this.cLorvaDexLabel2);
            this.m_PanelHoldings.Controls.Add(this.m_TxtIndFrgnMax);
            this.m_PanelHoldings.Controls.Add(this.m_TxtIndFrgnMin);
            this.m_PanelHoldings.Location = new System.Drawing.Point(5, 229);
            this.m_PanelHoldings.Name = "m_PanelHoldings";
            this.m_PanelHoldings.Size = new System.Drawing.Size(497, 91);
            this.m_PanelHoldings.TabIndex = 51;
            this.m_PanelHoldings.TabStop = false;
            this.m_PanelHoldings.Visible = false;
            // 
            // m_ChkPublic
            // 
            this.m_ChkPublic.AutoSize = true;
            this.m_ChkPublic.Location = new System.Drawing.Point(258, 67);
            this.m_ChkPublic.Name = "m_ChkPublic";
            this.m_ChkPublic.Size = new System.Drawing.Size(55, 17);
            this.m_ChkPublic.TabIndex = 59;
            this.m_ChkPublic.Text = "Public";
            this.m_ChkPublic.UseVisualStyleBackColor = true;
            this.m_ChkPublic.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // m_ChkGov
            // 
            this.m_ChkGov.AutoSize = true;
            this.m_ChkGov.Location = new System.Drawing.Point(258, 47);
            this.m_ChkGov.Name = "m_ChkGov";
            this.m_ChkGov.Size = new System.Drawing.Size(52, 17);
            this.m_ChkGov.TabIndex = 56;
            this.m_ChkGov.Text = "Govt.";
            this.m_ChkGov.UseVisualStyleBackColor = true;
            this.m_ChkGov.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // m_ChkFrgn
            // 
            this.m_ChkFrgn.AutoSize = true;
            this.m_ChkFrgn.Location = new System.Drawing.Point(258, 27);
            this.m_ChkFrgn.Name = "m_ChkFrgn";
            this.m_ChkFrgn.Size = new System.Drawing.Size(61, 17);
            this.m_ChkFrgn.TabIndex = 53;
            this.m_ChkFrgn.Text = "Foreign";
            this.m_ChkFrgn.UseVisualStyleBackColor = true;
            this.m_ChkFrgn.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // m_ChkCorp
            // 
            this.m_ChkCorp.AutoSize = true;
            this.m_ChkCorp.Location = new System.Drawing.Point(7, 67);
            this.m_ChkCorp.Name = "m_ChkCorp";
            this.m_ChkCorp.Size = new System.Drawing.Size(72, 17);
            this.m_ChkCorp.TabIndex = 50;
            this.m_ChkCorp.Text = "Corporate";
            this.m_ChkCorp.UseVisualStyleBackColor = true;
            this.m_ChkCorp.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // m_ChkInst
            // 
            this.m_ChkInst.AutoSize = true;
            this.m_ChkInst.Location = new System.Drawing.Point(7, 47);
            this.m_ChkInst.Name = "m_ChkInst";
            this.m_ChkInst.Size = new System.Drawing.Size(79, 17);
            this.m_ChkInst.TabIndex = 47;
            this.m_ChkInst.Text = "Institutional";
            this.m_ChkInst.UseVisualStyleBackColor = true;
            this.m_ChkInst.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // m_ChkIndFrgn
            // 
            this.m_ChkIndFrgn.AutoSize = true;
            this.m_ChkIndFrgn.Location = new System.Drawing.Point(7, 27);
            this.m_ChkIndFrgn.Name = "m_ChkIndFrgn";
            this.m_ChkIndFrgn.Size = new System.Drawing.Size(95, 17);
            this.m_ChkIndFrgn.TabIndex = 44;
            this.m_ChkIndFrgn.Text = "Indian/Foreign";
            this.m_ChkIndFrgn.UseVisualStyleBackColor = true;
            this.m_ChkIndFrgn.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // m_TxtPublicMax
            // 
            this.m_TxtPublicMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtPublicMax.Enabled = false;
            this.m_TxtPublicMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtPublicMax.Location = new System.Drawing.Point(421, 64);
            this.m_TxtPublicMax.MaxLength = 10;
            this.m_TxtPublicMax.Name = "m_TxtPublicMax";
            this.m_TxtPublicMax.Size = new System.Drawing.Size(70, 21);
            this.m_TxtPublicMax.TabIndex = 61;
            this.m_TxtPublicMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtPublicMin
            // 
            this.m_TxtPublicMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtPublicMin.Enabled = false;
            this.m_TxtPublicMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtPublicMin.Location = new System.Drawing.Point(352, 64);
            this.m_TxtPublicMin.MaxLength = 10;
            this.m_TxtPublicMin.Name = "m_TxtPublicMin";
            this.m_TxtPublicMin.Size = new System.Drawing.Size(70, 21);
            this.m_TxtPublicMin.TabIndex = 60;
            this.m_TxtPublicMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtCorpMax
            // 
            this.m_TxtCorpMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtCorpMax.Enabled = false;
            this.m_TxtCorpMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtCorpMax.Location = new System.Drawing.Point(171, 64);
            this.m_TxtCorpMax.MaxLength = 10;
            this.m_TxtCorpMax.Name = "m_TxtCorpMax";
            this.m_TxtCorpMax.Size = new System.Drawing.Size(70, 21);
            this.m_TxtCorpMax.TabIndex = 52;
            this.m_TxtCorpMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtCorpMin
            // 
            this.m_TxtCorpMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtCorpMin.Enabled = false;
            this.m_TxtCorpMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtCorpMin.Location = new System.Drawing.Point(102, 64);
            this.m_TxtCorpMin.MaxLength = 10;
            this.m_TxtCorpMin.Name = "m_TxtCorpMin";
            this.m_TxtCorpMin.Size = new System.Drawing.Size(70, 21);
            this.m_TxtCorpMin.TabIndex = 51;
            this.m_TxtCorpMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtGovMax
            // 
            this.m_TxtGovMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtGovMax.Enabled = false;
            this.m_TxtGovMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtGovMax.Location = new System.Drawing.Point(421, 44);
            this.m_TxtGovMax.MaxLength = 10;
            this.m_TxtGovMax.Name = "m_TxtGovMax";
            this.m_TxtGovMax.Size = new System.Drawing.Size(70, 21);
            this.m_TxtGovMax.TabIndex = 58;
            this.m_TxtGovMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtGovMin
            // 
            this.m_TxtGovMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtGovMin.Enabled = false;
            this.m_TxtGovMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtGovMin.Location = new System.Drawing.Point(352, 44);
            this.m_TxtGovMin.MaxLength = 10;
            this.m_TxtGovMin.Name = "m_TxtGovMin";
            this.m_TxtGovMin.Size = new System.Drawing.Size(70, 21);
            this.m_TxtGovMin.TabIndex = 57;
            this.m_TxtGovMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtInstMax
            // 
            this.m_TxtInstMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtInstMax.Enabled = false;
            this.m_TxtInstMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtInstMax.Location = new System.Drawing.Point(171, 44);
            this.m_TxtInstMax.MaxLength = 10;
            this.m_TxtInstMax.Name = "m_TxtInstMax";
            this.m_TxtInstMax.Size = new System.Drawing.Size(70, 21);
            this.m_TxtInstMax.TabIndex = 49;
            this.m_TxtInstMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtInstMin
            // 
            this.m_TxtInstMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtInstMin.Enabled = false;
            this.m_TxtInstMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtInstMin.Location = new System.Drawing.Point(102, 44);
            this.m_TxtInstMin.MaxLength = 10;
            this.m_TxtInstMin.Name = "m_TxtInstMin";
            this.m_TxtInstMin.Size = new System.Drawing.Size(70, 21);
            this.m_TxtInstMin.TabIndex = 48;
            this.m_TxtInstMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cLorvaDexLabel4
            // 
            this.cLorvaDexLabel4.AutoSize = true;
            this.cLorvaDexLabel4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel4.Location = new System.Drawing.Point(441, 7);
            this.cLorvaDexLabel4.Name = "cLorvaDexLabel4";
            this.cLorvaDexLabel4.Size = new System.Drawing.Size(27, 13);
            this.cLorvaDexLabel4.TabIndex = 63;
            this.cLorvaDexLabel4.Text = "Max";
            // 
            // cLorvaDexLabel5
            // 
            this.cLorvaDexLabel5.AutoSize = true;
            this.cLorvaDexLabel5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel5.Location = new System.Drawing.Point(376, 7);
            this.cLorvaDexLabel5.Name = "cLorvaDexLabel5";
            this.cLorvaDexLabel5.Size = new System.Drawing.Size(23, 13);
            this.cLorvaDexLabel5.TabIndex = 62;
            this.cLorvaDexLabel5.Text = "Min";
            // 
            // m_TxtFrgnMax
            // 
            this.m_TxtFrgnMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtFrgnMax.Enabled = false;
            this.m_TxtFrgnMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtFrgnMax.Location = new System.Drawing.Point(421, 24);
            this.m_TxtFrgnMax.MaxLength = 10;
            this.m_TxtFrgnMax.Name = "m_TxtFrgnMax";
            this.m_TxtFrgnMax.Size = new System.Drawing.Size(70, 21);
            this.m_TxtFrgnMax.TabIndex = 55;
            this.m_TxtFrgnMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtFrgnMin
            // 
            this.m_TxtFrgnMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtFrgnMin.Enabled = false;
            this.m_TxtFrgnMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtFrgnMin.Location = new System.Drawing.Point(352, 24);
            this.m_TxtFrgnMin.MaxLength = 10;
            this.m_TxtFrgnMin.Name = "m_TxtFrgnMin";
            this.m_TxtFrgnMin.Size = new System.Drawing.Size(70, 21);
            this.m_TxtFrgnMin.TabIndex = 54;
            this.m_TxtFrgnMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cLorvaDexLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(193, 7);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(27, 13);
            this.cLorvaDexLabel1.TabIndex = 59;
            this.cLorvaDexLabel1.Text = "Max";
            // 
            // cLorvaDexLabel2
            // 
            this.cLorvaDexLabel2.AutoSize = true;
            this.cLorvaDexLabel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel2.Location = new System.Drawing.Point(125, 7);
            this.cLorvaDexLabel2.Name = "cLorvaDexLabel2";
            this.cLorvaDexLabel2.Size = new System.Drawing.Size(23, 13);
            this.cLorvaDexLabel2.TabIndex = 58;
            this.cLorvaDexLabel2.Text = "Min";
            // 
            // m_TxtIndFrgnMax
            // 
            this.m_TxtIndFrgnMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtIndFrgnMax.Enabled = false;
            this.m_TxtIndFrgnMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtIndFrgnMax.Location = new System.Drawing.Point(171, 24);
            this.m_TxtIndFrgnMax.MaxLength = 10;
            this.m_TxtIndFrgnMax.Name = "m_TxtIndFrgnMax";
            this.m_TxtIndFrgnMax.Size = new System.Drawing.Size(70, 21);
            this.m_TxtIndFrgnMax.TabIndex = 46;
            this.m_TxtIndFrgnMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtIndFrgnMin
            // 
            this.m_TxtIndFrgnMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtIndFrgnMin.Enabled = false;
            this.m_TxtIndFrgnMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtIndFrgnMin.Location = new System.Drawing.Point(102, 24);
            this.m_TxtIndFrgnMin.MaxLength = 10;
            this.m_TxtIndFrgnMin.Name = "m_TxtIndFrgnMin";
            this.m_TxtIndFrgnMin.Size = new System.Drawing.Size(70, 21);
            this.m_TxtIndFrgnMin.TabIndex = 45;
            this.m_TxtIndFrgnMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_PanelDY
            // 
            this.m_PanelDY.Controls.Add(this.cLorvaDexLabel3);
            this.m_PanelDY.Controls.Add(this.cLorvaDexLabel6);
            this.m_PanelDY.Controls.Add(this.m_Chk52WLow);
            this.m_PanelDY.Controls.Add(this.m_Txt52WLowMax);
            this.m_PanelDY.Controls.Add(this.m_Txt52WLowMin);
            this.m_PanelDY.Controls.Add(this.m_Chk52WHigh);
            this.m_PanelDY.Controls.Add(this.m_ChkCurrent);
            this.m_PanelDY.Controls.Add(this.m_Txt52WHighMax);
            this.m_PanelDY.Controls.Add(this.m_Txt52WHighMin);
            this.m_PanelDY.Controls.Add(this.cLorvaDexLabel7);
            this.m_PanelDY.Controls.Add(this.cLorvaDexLabel8);
            this.m_PanelDY.Controls.Add(this.m_TxtCurrentMax);
            this.m_PanelDY.Controls.Add(this.m_TxtCurrentMin);
            this.m_PanelDY.Location = new System.Drawing.Point(5, 336);
            this.m_PanelDY.Name = "m_PanelDY";
            this.m_PanelDY.Size = new System.Drawing.Size(497, 71);
            this.m_PanelDY.TabIndex = 66;
            this.m_PanelDY.TabStop = false;
            this.m_PanelDY.Visible = false;
            // 
            // cLorvaDexLabel3
            // 
            this.cLorvaDexLabel3.AutoSize = true;
            this.cLorvaDexLabel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel3.Location = new System.Drawing.Point(441, 7);
            this.cLorvaDexLabel3.Name = "cLorvaDexLabel3";
            this.cLorvaDexLabel3.Size = new System.Drawing.Size(27, 13);
            this.cLorvaDexLabel3.TabIndex = 64;
            this.cLorvaDexLabel3.Text = "Max";
            // 
            // cLorvaDexLabel6
            // 
            this.cLorvaDexLabel6.AutoSize = true;
            this.cLorvaDexLabel6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel6.Location = new System.Drawing.Point(375, 7);
            this.cLorvaDexLabel6.Name = "cLorvaDexLabel6";
            this.cLorvaDexLabel6.Size = new System.Drawing.Size(23, 13);
            this.cLorvaDexLabel6.TabIndex = 63;
            this.cLorvaDexLabel6.Text = "Min";
            // 
            // m_Chk52WLow
            // 
            this.m_Chk52WLow.AutoSize = true;
            this.m_Chk52WLow.Location = new System.Drawing.Point(259, 27);
            this.m_Chk52WLow.Name = "m_Chk52WLow";
            this.m_Chk52WLow.Size = new System.Drawing.Size(93, 17);
            this.m_Chk52WLow.TabIndex = 68;
            this.m_Chk52WLow.Text = "52 Week Low";
            this.m_Chk52WLow.UseVisualStyleBackColor = true;
            this.m_Chk52WLow.CheckedChanged += new System.EventHandler(this.m_Chk52WLow_CheckedChanged);
            // 
            // m_Txt52WLowMax
            // 
            this.m_Txt52WLowMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_Txt52WLowMax.Enabled = false;
            this.m_Txt52WLowMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_Txt52WLowMax.Location = new System.Drawing.Point(421, 24);
            this.m_Txt52WLowMax.MaxLength = 10;
            this.m_Txt52WLowMax.Name = "m_Txt52WLowMax";
            this.m_Txt52WLowMax.Size = new System.Drawing.Size(70, 21);
            this.m_Txt52WLowMax.TabIndex = 70;
            this.m_Txt52WLowMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_Txt52WLowMin
            // 
            this.m_Txt52WLowMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_Txt52WLowMin.Enabled = false;
            this.m_Txt52WLowMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_Txt52WLowMin.Location = new System.Drawing.Point(352, 24);
            this.m_Txt52WLowMin.MaxLength = 10;
            this.m_Txt52WLowMin.Name = "m_Txt52WLowMin";
            this.m_Txt52WLowMin.Size = new System.Drawing.Size(70, 21);
            this.m_Txt52WLowMin.TabIndex = 69;
            this.m_Txt52WLowMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_Chk52WHigh
            // 
            this.m_Chk52WHigh.AutoSize = true;
            this.m_Chk52WHigh.Location = new System.Drawing.Point(7, 27);
            this.m_Chk52WHigh.Name = "m_Chk52WHigh";
            this.m_Chk52WHigh.Size = new System.Drawing.Size(95, 17);
            this.m_Chk52WHigh.TabIndex = 62;
            this.m_Chk52WHigh.Text = "52 Week High";
            this.m_Chk52WHigh.UseVisualStyleBackColor = true;
            this.m_Chk52WHigh.CheckedChanged += new System.EventHandler(this.m_Chk52WHigh_CheckedChanged);
            // 
            // m_ChkCurrent
            // 
            this.m_ChkCurrent.AutoSize = true;
            this.m_ChkCurrent.Location = new System.Drawing.Point(7, 47);
            this.m_ChkCurrent.Name = "m_ChkCurrent";
            this.m_ChkCurrent.Size = new System.Drawing.Size(60, 17);
            this.m_ChkCurrent.TabIndex = 65;
            this.m_ChkCurrent.Text = "Current";
            this.m_ChkCurrent.UseVisualStyleBackColor = true;
            this.m_ChkCurrent.CheckedChanged += new System.EventHandler(this.m_ChkCurrent_CheckedChanged);
            // 
            // m_Txt52WHighMax
            // 
            this.m_Txt52WHighMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_Txt52WHighMax.Enabled = false;
            this.m_Txt52WHighMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_Txt52WHighMax.Location = new System.Drawing.Point(171, 24);
            this.m_Txt52WHighMax.MaxLength = 10;
            this.m_Txt52WHighMax.Name = "m_Txt52WHighMax";
            this.m_Txt52WHighMax.Size = new System.Drawing.Size(70, 21);
            this.m_Txt52WHighMax.TabIndex = 64;
            this.m_Txt52WHighMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_Txt52WHighMin
            // 
            this.m_Txt52WHighMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_Txt52WHighMin.Enabled = false;
            this.m_Txt52WHighMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_Txt52WHighMin.Location = new System.Drawing.Point(102, 24);
            this.m_Txt52WHighMin.MaxLength = 10;
            this.m_Txt52WHighMin.Name = "m_Txt52WHighMin";
            this.m_Txt52WHighMin.Size = new System.Drawing.Size(70, 21);
            this.m_Txt52WHighMin.TabIndex = 63;
            this.m_Txt52WHighMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cLorvaDexLabel7
            // 
            this.cLorvaDexLabel7.AutoSize = true;
            this.cLorvaDexLabel7.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel7.Location = new System.Drawing.Point(188, 7);
            this.cLorvaDexLabel7.Name = "cLorvaDexLabel7";
            this.cLorvaDexLabel7.Size = new System.Drawing.Size(27, 13);
            this.cLorvaDexLabel7.TabIndex = 59;
            this.cLorvaDexLabel7.Text = "Max";
            // 
            // cLorvaDexLabel8
            // 
            this.cLorvaDexLabel8.AutoSize = true;
            this.cLorvaDexLabel8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel8.Location = new System.Drawing.Point(121, 7);
            this.cLorvaDexLabel8.Name = "cLorvaDexLabel8";
            this.cLorvaDexLabel8.Size = new System.Drawing.Size(23, 13);
            this.cLorvaDexLabel8.TabIndex = 58;
            this.cLorvaDexLabel8.Text = "Min";
            // 
            // m_TxtCurrentMax
            // 
            this.m_TxtCurrentMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtCurrentMax.Enabled = false;
            this.m_TxtCurrentMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtCurrentMax.Location = new System.Drawing.Point(171, 44);
            this.m_TxtCurrentMax.MaxLength = 10;
            this.m_TxtCurrentMax.Name = "m_TxtCurrentMax";
            this.m_TxtCurrentMax.Size = new System.Drawing.Size(70, 21);
            this.m_TxtCurrentMax.TabIndex = 67;
            this.m_TxtCurrentMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TxtCurrentMin
            // 
            this.m_TxtCurrentMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtCurrentMin.Enabled = false;
            this.m_TxtCurrentMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtCurrentMin.Location = new System.Drawing.Point(102, 44);
            this.m_TxtCurrentMin.MaxLength = 10;
            this.m_TxtCurrentMin.Name = "m_TxtCurrentMin";
            this.m_TxtCurrentMin.Size = new System.Drawing.Size(70, 21);
            this.m_TxtCurrentMin.TabIndex = 66;
            this.m_TxtCurrentMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_LabellDYCollapse
            // 
            this.m_LabellDYCollapse.AutoSize = true;
            this.m_LabellDYCollapse.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabellDYCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabellDYCollapse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabellDYCollapse.Location = new System.Drawing.Point(94, 323);
            this.m_LabellDYCollapse.Name = "m_LabellDYCollapse";
            this.m_LabellDYCollapse.Size = new System.Drawing.Size(26, 13);
            this.m_LabellDYCollapse.TabIndex = 64;
            this.m_LabellDYCollapse.Text = "(+)";
            this.m_LabellDYCollapse.Click += new System.EventHandler(this.m_LabellDYCollapse_Click);
            // 
            // m_LabelDY
            // 
            this.m_LabelDY.AutoSize = true;
            this.m_LabelDY.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelDY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDY.Location = new System.Drawing.Point(9, 323);
            this.m_LabelDY.Name = "m_LabelDY";
            this.m_LabelDY.Size = new System.Drawing.Size(86, 13);
            this.m_LabelDY.TabIndex = 65;
            this.m_LabelDY.Text = "Dividend Yield";
            // 
            // CFrmStockScreenerConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 440);
            this.Controls.Add(this.m_PanelDY);
            this.Controls.Add(this.m_LabellDYCollapse);
            this.Controls.Add(this.m_PanelHoldings);
            this.Controls.Add(this.m_LabelDY);
            this.Controls.Add(this.m_lblHoldCollapse);
            this.Controls.Add(this.m_LabelHoldings);
            this.Controls.Add(this.m_GroupBoxStockScreenerNew);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_GroupBoxStockScreener);
            this.Controls.Add(this.cLorvaDexButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmStockScreenerConfig";
            this.Text = "Filter";
            this.Load += new System.EventHandler(this.FrmStockScreenerConfig_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmStockScreenerConfig_KeyDown);
            this.m_GroupBoxStockScreener.ResumeLayout(false);
            this.m_GroupBoxStockScreener.PerformLayout();
            this.m_GroupBoxStockScreenerNew.ResumeLayout(false);
            this.m_GroupBoxStockScreenerNew.PerformLayout();
            this.m_PanelHoldings.ResumeLayout(false);
            this.m_PanelHoldings.PerformLayout();
            this.m_PanelDY.ResumeLayout(false);
            this.m_PanelDY.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Builds the portfolio search window's panels, combo boxes, buttons, list views and tooltips, and
 * wires their event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using FennoRel;
namespace TickerPlant_UI
{
    /// <summary>
    /// Summary description for cfrmPortfolioSearch.
    /// </summary>
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
    {     
        /// <summary>
        /// Layout stays suspended on each container until every child is added and placed, then
        /// resumes in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfrmPortfolioSearch));
            this.m_GroupBoxPortfolioSearch = new System.Windows.Forms.GroupBox();
            this.m_NSEDEBTPanel = new System.Windows.Forms.Panel();
            this.m_ComboIssuerDesc = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIssuerDesc = new System.Windows.Forms.Label();
            this.m_ComboIssuerName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIssuerName = new System.Windows.Forms.Label();
            this.m_PanelECOIND = new System.Windows.Forms.Panel();
            this.m_ComboBoxFrequency = new FennoRel.CTickerPlantComboBox();
            this.m_LblFrequencyName = new System.Windows.Forms.Label();
            this.m_ComboBoxEventName = new FennoRel.CTickerPlantComboBox();
            this.m_LblEventName = new System.Windows.Forms.Label();
            this.m_ComboBoxCountry = new FennoRel.CTickerPlantComboBox();
            this.m_LblCountryName = new System.Windows.Forms.Label();
            this.m_PanelInsurance = new System.Windows.Forms.Panel();            
            this.m_ComboPolicyName = new FennoRel.CTickerPlantComboBox();
            this.m_LblPolicyName = new System.Windows.Forms.Label();            
            this.m_ComboInsuranceCompany = new FennoRel.CTickerPlantComboBox();
            this.m_LblInsuranceCompany = new System.Windows.Forms.Label();
            this.m_NSEWDMPanel = new System.Windows.Forms.Panel();
            this.m_ComboIssuerType = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIssuerType = new System.Windows.Forms.Label();
            this.m_ComboIssuer = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIssuer = new System.Windows.Forms.Label();
            this.m_TullettPanel = new System.Windows.Forms.Panel();
            this.m_LabelDescription = new System.Windows.Forms.Label();
            this.m_ComboDescription = new FennoRel.CTickerPlantComboBox();
            this.m_ComboBoxInstrumentCodeDescr = new FennoRel.CTickerPlantComboBox();
            this.m_LabelInstrumentCodeDesc = new System.Windows.Forms.Label();
            this.m_LabelProductCode = new System.Windows.Forms.Label();
            this.m_ComboBoxProductCode = new FennoRel.CTickerPlantComboBox();
            this.m_ChkBoxContractType = new System.Windows.Forms.CheckBox();
            this.m_ComboContractType = new FennoRel.CTickerPlantComboBox();
            this.m_LabelBookIndicator = new System.Windows.Forms.Label();
            this.m_LabelSettlementType = new System.Windows.Forms.Label();
            this.m_ComboBookIndicator = new FennoRel.CTickerPlantComboBox();
            this.m_ComboSettlementDealType = new FennoRel.CTickerPlantComboBox();            
            this.m_ComboSymbol = new FennoRel.CTickerPlantComboBox();
            this.m_ComboCurrencyCode = new FennoRel.CTickerPlantComboBox();
            this.m_LabelCurrencyCode = new System.Windows.Forms.Label();                        
            this.m_TxtBoxSymbol = new System.Windows.Forms.TextBox();            
            this.m_ComboTradingType = new FennoRel.CTickerPlantComboBox();
            this.m_LabelTradingType = new System.Windows.Forms.Label();
            this.m_ComboExpiryDates = new FennoRel.CTickerPlantComboBox();
            this.m_ChkStartsWith = new System.Windows.Forms.CheckBox();            
            this.m_BtnPortFolioSearch = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxGroupSeries = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_ComboSector = new FennoRel.CTickerPlantComboBox();
            this.m_ComboInstrument = new FennoRel.CTickerPlantComboBox();
            this.m_ComboIndex = new FennoRel.CTickerPlantComboBox();
            this.m_ComboInstrumentType = new FennoRel.CTickerPlantComboBox();
            this.m_ComboOptionType = new FennoRel.CTickerPlantComboBox();
            this.m_ComboExchange  = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSector = new System.Windows.Forms.Label();
            this.m_LabelIndex = new System.Windows.Forms.Label();
            this.m_LabelOptionType = new System.Windows.Forms.Label();
            this.m_LabelExpiryDate = new System.Windows.Forms.Label();
            this.m_LabelGroup = new System.Windows.Forms.Label();
            this.m_LabelInstrument = new System.Windows.Forms.Label();
            this.m_LabelInstrumentType = new System.Windows.Forms.Label();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_GroupBoxCreate = new System.Windows.Forms.GroupBox();
            this.m_TxtBoxProfileName = new FennoRel.CTickerPlantTextBoxAlphabet();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_BtnProfileRemove = new FennoRel.CTickerPlantButton();
            this.m_ComboProfile = new FennoRel.CTickerPlantComboBox();
            this.m_LabelProfile = new System.Windows.Forms.Label();
            this.m_GroupBoxResults = new System.Windows.Forms.GroupBox();
            this.m_BtnAddAll = new FennoRel.CTickerPlantButton();
            this.m_BtnRemoveAll = new FennoRel.CTickerPlantButton();
            this.m_ListViewCreatePortfolio = new TickerPlant_UI.CListViewControl();
            this.m_BtnSave = new FennoRel.CTickerPlantButton();
            this.m_BtnAdd = new FennoRel.CTickerPlantButton();
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.m_BtnRemove = new FennoRel.CTickerPlantButton();
            this.m_PortfoliotoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ListViewPortfolio = new TickerPlant_UI.CListViewControl();
            this.m_GroupBoxPortfolioSearch.SuspendLayout();            
            this.m_NSEDEBTPanel.SuspendLayout();
            this.m_PanelECOIND.SuspendLayout();
            this.m_PanelInsurance.SuspendLayout();
            this.m_NSEWDMPanel.SuspendLayout();
            this.m_TullettPanel.SuspendLayout();
            this.m_GroupBoxCreate.SuspendLayout();
            this.m_GroupBoxResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxPortfolioSearch
            // 
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_NSEDEBTPanel);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_PanelECOIND);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_PanelInsurance);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_NSEWDMPanel);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ChkBoxContractType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_TullettPanel);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboContractType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelBookIndicator);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelSettlementType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboBookIndicator);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboSettlementDealType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboSymbol);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboCurrencyCode);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelCurrencyCode);            
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_TxtBoxSymbol);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboTradingType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelTradingType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboExpiryDates);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ListViewPortfolio);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ChkStartsWith);            
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_BtnPortFolioSearch);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_TxtBoxGroupSeries);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboSector);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboInstrument);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboIndex);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboInstrumentType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboOptionType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ComboExchange);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelSector);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelIndex);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelOptionType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelExpiryDate);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelGroup);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelInstrument);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelInstrumentType);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelSymbol);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_LabelExchange);
            this.m_GroupBoxPortfolioSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxPortfolioSearch.Location = new System.Drawing.Point(3, 45);
            this.m_GroupBoxPortfolioSearch.Margin = new System.Windows.Forms.Padding(5);
            this.m_GroupBoxPortfolioSearch.Name = "m_GroupBoxPortfolioSearch";
            this.m_GroupBoxPortfolioSearch.Size = new System.Drawing.Size(730, 242);
            this.m_GroupBoxPortfolioSearch.TabIndex = 5;
            this.m_GroupBoxPortfolioSearch.TabStop = false;
            this.m_GroupBoxPortfolioSearch.Text = "Portfolio Search";
            this.m_GroupBoxPortfolioSearch.UseCompatibleTextRendering = true;            
            // 
            // m_NSEDEBTPanel
            // 
            this.m_NSEDEBTPanel.Controls.Add(this.m_ComboIssuerDesc);
            this.m_NSEDEBTPanel.Controls.Add(this.m_LabelIssuerDesc);
            this.m_NSEDEBTPanel.Controls.Add(this.m_ComboIssuerName);
            this.m_NSEDEBTPanel.Controls.Add(this.m_LabelIssuerName);
            this.m_NSEDEBTPanel.Location = new System.Drawing.Point(6, 38);
            this.m_NSEDEBTPanel.Name = "m_NSEDEBTPanel";
            this.m_NSEDEBTPanel.Size = new System.Drawing.Size(606, 26);
            this.m_NSEDEBTPanel.TabIndex = 28;
            this.m_NSEDEBTPanel.Visible = false;
            // 
            // m_ComboIssuerDesc
            // 
            this.m_ComboIssuerDesc.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboIssuerDesc.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboIssuerDesc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboIssuerDesc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboIssuerDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboIssuerDesc.FormattingEnabled = true;
            this.m_ComboIssuerDesc.IntegralHeight = false;
            this.m_ComboIssuerDesc.Location = new System.Drawing.Point(266, 2);
            this.m_ComboIssuerDesc.MaxDropDownItems = 25;
            this.m_ComboIssuerDesc.MaxLength = 25;
            this.m_ComboIssuerDesc.Name = "m_ComboIssuerDesc";
            this.m_ComboIssuerDesc.Size = new System.Drawing.Size(154, 21);
            this.m_ComboIssuerDesc.Sorted = true;
            this.m_ComboIssuerDesc.TabIndex = 8;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboIssuerDesc, "Issuer Type");
            // 
            // m_LabelIssuerDesc
            // 
            this.m_LabelIssuerDesc.AutoSize = true;
            this.m_LabelIssuerDesc.Location = new System.Drawing.Point(184, 6);
            this.m_LabelIssuerDesc.Name = "m_LabelIssuerDesc";
            this.m_LabelIssuerDesc.Size = new System.Drawing.Size(67, 13);
            this.m_LabelIssuerDesc.TabIndex = 7;
            this.m_LabelIssuerDesc.Text = "Issuer Desc:";
            // 
            // m_ComboIssuerName
            // 
            this.m_ComboIssuerName.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboIssuerName.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboIssuerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboIssuerName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboIssuerName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboIssuerName.FormattingEnabled = true;
            this.m_ComboIssuerName.IntegralHeight = false;
            this.m_ComboIssuerName.Location = new System.Drawing.Point(87, 2);
            this.m_ComboIssuerName.MaxDropDownItems = 25;
            this.m_ComboIssuerName.MaxLength = 25;
            this.m_ComboIssuerName.Name = "m_ComboIssuerName";
            this.m_ComboIssuerName.Size = new System.Drawing.Size(91, 21);
            this.m_ComboIssuerName.Sorted = true;
            this.m_ComboIssuerName.TabIndex = 6;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboIssuerName, "Issuer");
            this.m_ComboIssuerName.SelectedIndexChanged += new System.EventHandler(this.m_ComboIssuerName_SelectedIndexChanged);
            // 
            // m_LabelIssuerName
            // 
            this.m_LabelIssuerName.AutoSize = true;
            this.m_LabelIssuerName.Location = new System.Drawing.Point(13, 6);
            this.m_LabelIssuerName.Name = "m_LabelIssuerName";
            this.m_LabelIssuerName.Size = new System.Drawing.Size(71, 13);
            this.m_LabelIssuerName.TabIndex = 1;
            this.m_LabelIssuerName.Text = "Issuer Name:";

            // 
            // m_PanelECOIND
            // 
            this.m_PanelECOIND.Controls.Add(this.m_ComboBoxFrequency);
            this.m_PanelECOIND.Controls.Add(this.m_LblFrequencyName);
            this.m_PanelECOIND.Controls.Add(this.m_ComboBoxEventName);
            this.m_PanelECOIND.Controls.Add(this.m_LblEventName);
            this.m_PanelECOIND.Controls.Add(this.m_ComboBoxCountry);
            this.m_PanelECOIND.Controls.Add(this.m_LblCountryName);           
            this.m_PanelECOIND.Location = new System.Drawing.Point(6, 13);
            this.m_PanelECOIND.Name = "m_PanelECOIND";
            this.m_PanelECOIND.Size = new System.Drawing.Size(718, 80);
            this.m_PanelECOIND.TabIndex = 27;
            // 
            // m_ComboBoxFrequency
            // 
            this.m_ComboBoxFrequency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboBoxFrequency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxFrequency.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxFrequency.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxFrequency.FormattingEnabled = true;
            this.m_ComboBoxFrequency.Location = new System.Drawing.Point(404, 26);
            this.m_ComboBoxFrequency.Name = "m_ComboBoxFrequency";
            this.m_ComboBoxFrequency.Size = new System.Drawing.Size(176, 21);
            this.m_ComboBoxFrequency.TabIndex = 5;
            this.m_ComboBoxFrequency.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxFrequency_SelectedIndexChanged);
            // 
            // m_LblFrequencyName
            // 
            this.m_LblFrequencyName.AutoSize = true;
            this.m_LblFrequencyName.Location = new System.Drawing.Point(335, 29);
            this.m_LblFrequencyName.Name = "m_LblFrequencyName";
            this.m_LblFrequencyName.Size = new System.Drawing.Size(65, 13);
            this.m_LblFrequencyName.TabIndex = 4;
            this.m_LblFrequencyName.Text = "Frequency :";
            // 
            // m_ComboBoxEventName
            // 
            this.m_ComboBoxEventName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboBoxEventName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxEventName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxEventName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxEventName.FormattingEnabled = true;
            this.m_ComboBoxEventName.Location = new System.Drawing.Point(87, 54);
            this.m_ComboBoxEventName.Name = "m_ComboBoxEventName";
            this.m_ComboBoxEventName.Size = new System.Drawing.Size(385, 21);
            this.m_ComboBoxEventName.TabIndex = 8;
            // 
            // m_LblEventName
            // 
            this.m_LblEventName.AutoSize = true;
            this.m_LblEventName.Location = new System.Drawing.Point(16, 58);
            this.m_LblEventName.Name = "m_LblEventName";
            this.m_LblEventName.Size = new System.Drawing.Size(72, 13);
            this.m_LblEventName.TabIndex = 2;
            this.m_LblEventName.Text = "Event Name :";
            // 
            // m_ComboBoxCountry
            // 
            this.m_ComboBoxCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboBoxCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxCountry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxCountry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxCountry.FormattingEnabled = true;
            this.m_ComboBoxCountry.Location = new System.Drawing.Point(88, 27);
            this.m_ComboBoxCountry.Name = "m_ComboBoxCountry";
            this.m_ComboBoxCountry.Size = new System.Drawing.Size(176, 21);
            this.m_ComboBoxCountry.TabIndex = 1;
            this.m_ComboBoxCountry.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxCountry_SelectedIndexChanged);
            // 
            // m_LblCountryName
            // 
            this.m_LblCountryName.AutoSize = true;
            this.m_LblCountryName.Location = new System.Drawing.Point(16, 30);
            this.m_LblCountryName.Name = "m_LblCountryName";
            this.m_LblCountryName.Size = new System.Drawing.Size(53, 13);
            this.m_LblCountryName.TabIndex = 0;
            this.m_LblCountryName.Text = "Country :";

            // 
            // m_PanelInsurance
            // 
            this.m_PanelInsurance.Controls.Add(this.m_ComboPolicyName);
            this.m_PanelInsurance.Controls.Add(this.m_LblPolicyName);
            this.m_PanelInsurance.Controls.Add(this.m_ComboInsuranceCompany);
            this.m_PanelInsurance.Controls.Add(this.m_LblInsuranceCompany);            
            this.m_PanelInsurance.Location = new System.Drawing.Point(6, 14);
            this.m_PanelInsurance.Name = "m_PanelInsurance";
            this.m_PanelInsurance.Size = new System.Drawing.Size(718, 80);
            this.m_PanelInsurance.TabIndex = 26;
            // 
            // m_ComboPolicyName
            // 
            this.m_ComboPolicyName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboPolicyName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboPolicyName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboPolicyName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboPolicyName.FormattingEnabled = true;
            this.m_ComboPolicyName.Location = new System.Drawing.Point(88, 55);
            this.m_ComboPolicyName.Name = "m_ComboPolicyName";
            this.m_ComboPolicyName.Size = new System.Drawing.Size(320, 21);
            this.m_ComboPolicyName.TabIndex = 3;
            this.m_ComboPolicyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboPolicyName_KeyDown);
            // 
            // m_LblPolicyName
            // 
            this.m_LblPolicyName.AutoSize = true;
            this.m_LblPolicyName.Location = new System.Drawing.Point(16, 58);
            this.m_LblPolicyName.Name = "m_LblPolicyName";
            this.m_LblPolicyName.Size = new System.Drawing.Size(71, 13);
            this.m_LblPolicyName.TabIndex = 2;
            this.m_LblPolicyName.Text = "Policy Name :";
            // 
            // m_ComboInsuranceCompany
            // 
            this.m_ComboInsuranceCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboInsuranceCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboInsuranceCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboInsuranceCompany.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboInsuranceCompany.FormattingEnabled = true;
            this.m_ComboInsuranceCompany.Location = new System.Drawing.Point(88, 26);
            this.m_ComboInsuranceCompany.Name = "m_ComboInsuranceCompany";
            this.m_ComboInsuranceCompany.Size = new System.Drawing.Size(320, 21);
            this.m_ComboInsuranceCompany.TabIndex = 1;
            this.m_ComboInsuranceCompany.SelectedIndexChanged += new System.EventHandler(this.m_ComboInsuranceCompany_SelectedIndexChanged);
            // 
            // m_LblInsuranceCompany
            // 
            this.m_LblInsuranceCompany.AutoSize = true;
            this.m_LblInsuranceCompany.Location = new System.Drawing.Point(16, 29);
            this.m_LblInsuranceCompany.Name = "m_LblInsuranceCompany";
            this.m_LblInsuranceCompany.Size = new System.Drawing.Size(59, 13);
            this.m_LblInsuranceCompany.TabIndex = 0;
            this.m_LblInsuranceCompany.Text = "Company :";

            // 
            // m_NSEWDMPanel
            // 
            this.m_NSEWDMPanel.Controls.Add(this.m_ComboIssuerType);
            this.m_NSEWDMPanel.Controls.Add(this.m_LabelIssuerType);
            this.m_NSEWDMPanel.Controls.Add(this.m_ComboIssuer);
            this.m_NSEWDMPanel.Controls.Add(this.m_LabelIssuer);
            this.m_NSEWDMPanel.Location = new System.Drawing.Point(9, 40);
            this.m_NSEWDMPanel.Name = "m_NSEWDMPanel";
            this.m_NSEWDMPanel.Size = new System.Drawing.Size(606, 26);
            this.m_NSEWDMPanel.TabIndex = 25;
            this.m_NSEWDMPanel.Visible = false;
            // 
            // m_ComboIssuerType
            // 
            this.m_ComboIssuerType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboIssuerType.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboIssuerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboIssuerType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboIssuerType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboIssuerType.FormattingEnabled = true;
            this.m_ComboIssuerType.IntegralHeight = false;
            this.m_ComboIssuerType.Location = new System.Drawing.Point(353, 2);
            this.m_ComboIssuerType.MaxDropDownItems = 25;
            this.m_ComboIssuerType.MaxLength = 25;
            this.m_ComboIssuerType.Name = "m_ComboIssuerType";
            this.m_ComboIssuerType.Size = new System.Drawing.Size(154, 21);
            this.m_ComboIssuerType.Sorted = true;
            this.m_ComboIssuerType.TabIndex = 8;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboIssuerType, "Issuer Type");
            this.m_ComboIssuerType.SelectedIndexChanged += new System.EventHandler(this.m_ComboIssuerType_SelectedIndexChanged);
            // 
            // m_LabelIssuerType
            // 
            this.m_LabelIssuerType.AutoSize = true;
            this.m_LabelIssuerType.Location = new System.Drawing.Point(271, 6);
            this.m_LabelIssuerType.Name = "m_LabelIssuerType";
            this.m_LabelIssuerType.Size = new System.Drawing.Size(68, 13);
            this.m_LabelIssuerType.TabIndex = 7;
            this.m_LabelIssuerType.Text = "Issuer Type:";
            // 
            // m_ComboIssuer
            // 
            this.m_ComboIssuer.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboIssuer.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboIssuer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboIssuer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboIssuer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboIssuer.FormattingEnabled = true;
            this.m_ComboIssuer.IntegralHeight = false;
            this.m_ComboIssuer.Location = new System.Drawing.Point(85, 2);
            this.m_ComboIssuer.MaxDropDownItems = 25;
            this.m_ComboIssuer.MaxLength = 25;
            this.m_ComboIssuer.Name = "m_ComboIssuer";
            this.m_ComboIssuer.Size = new System.Drawing.Size(135, 21);
            this.m_ComboIssuer.Sorted = true;
            this.m_ComboIssuer.TabIndex = 6;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboIssuer, "Issuer");
            this.m_ComboIssuer.SelectedIndexChanged += new System.EventHandler(this.m_ComboIssuer_SelectedIndexChanged);
            // 
            // m_LabelIssuer
            // 
            this.m_LabelIssuer.AutoSize = true;
            this.m_LabelIssuer.Location = new System.Drawing.Point(13, 6);
            this.m_LabelIssuer.Name = "m_LabelIssuer";
            this.m_LabelIssuer.Size = new System.Drawing.Size(41, 13);
            this.m_LabelIssuer.TabIndex = 1;
            this.m_LabelIssuer.Text = "Issuer:";
            // 
            // m_TullettPanel
            // 
            this.m_TullettPanel.Controls.Add(this.m_LabelDescription);
            this.m_TullettPanel.Controls.Add(this.m_ComboDescription);
            this.m_TullettPanel.Controls.Add(this.m_ComboBoxInstrumentCodeDescr);
            this.m_TullettPanel.Controls.Add(this.m_LabelInstrumentCodeDesc);
            this.m_TullettPanel.Controls.Add(this.m_LabelProductCode);
            this.m_TullettPanel.Controls.Add(this.m_ComboBoxProductCode);
            this.m_TullettPanel.Location = new System.Drawing.Point(6, 40);
            this.m_TullettPanel.Name = "m_TullettPanel";
            this.m_TullettPanel.Size = new System.Drawing.Size(619, 56);
            this.m_TullettPanel.TabIndex = 27;
            this.m_TullettPanel.Visible = false;
            // 
            // m_LabelDescription
            // 
            this.m_LabelDescription.AutoSize = true;
            this.m_LabelDescription.Location = new System.Drawing.Point(9, 34);
            this.m_LabelDescription.Name = "m_LabelDescription";
            this.m_LabelDescription.Size = new System.Drawing.Size(64, 13);
            this.m_LabelDescription.TabIndex = 29;
            this.m_LabelDescription.Text = "Description:";
            // 
            // m_ComboDescription
            // 
            this.m_ComboDescription.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboDescription.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboDescription.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboDescription.Enabled = false;
            this.m_ComboDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDescription.FormattingEnabled = true;
            this.m_ComboDescription.Location = new System.Drawing.Point(87, 32);
            this.m_ComboDescription.MaxLength = 25;
            this.m_ComboDescription.Name = "m_ComboDescription";
            this.m_ComboDescription.Size = new System.Drawing.Size(226, 21);
            this.m_ComboDescription.TabIndex = 28;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboDescription, "OptionType");
            // 
            // m_ComboBoxInstrumentCodeDescr
            // 
            this.m_ComboBoxInstrumentCodeDescr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxInstrumentCodeDescr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxInstrumentCodeDescr.FormattingEnabled = true;
            this.m_ComboBoxInstrumentCodeDescr.Location = new System.Drawing.Point(385, 4);
            this.m_ComboBoxInstrumentCodeDescr.Name = "m_ComboBoxInstrumentCodeDescr";
            this.m_ComboBoxInstrumentCodeDescr.Size = new System.Drawing.Size(166, 21);
            this.m_ComboBoxInstrumentCodeDescr.TabIndex = 3;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboBoxInstrumentCodeDescr, "Instrument Code Descr");
            this.m_ComboBoxInstrumentCodeDescr.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxInstrumentCodeDescr_SelectedIndexChanged);
            // 
            // m_LabelInstrumentCodeDesc
            // 
            this.m_LabelInstrumentCodeDesc.AutoSize = true;
            this.m_LabelInstrumentCodeDesc.Location = new System.Drawing.Point(234, 8);
            this.m_LabelInstrumentCodeDesc.Name = "m_LabelInstrumentCodeDesc";
            this.m_LabelInstrumentCodeDesc.Size = new System.Drawing.Size(148, 13);
            this.m_LabelInstrumentCodeDesc.TabIndex = 2;
            this.m_LabelInstrumentCodeDesc.Text = "Instrument Code Description:";
            // 
            // m_LabelProductCode
            // 
            this.m_LabelProductCode.AutoSize = true;
            this.m_LabelProductCode.Location = new System.Drawing.Point(10, 9);
            this.m_LabelProductCode.Name = "m_LabelProductCode";
            this.m_LabelProductCode.Size = new System.Drawing.Size(76, 13);
            this.m_LabelProductCode.TabIndex = 1;
            this.m_LabelProductCode.Text = "Product Code:";
            // 
            // m_ComboBoxProductCode
            // 
            this.m_ComboBoxProductCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxProductCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxProductCode.FormattingEnabled = true;
            this.m_ComboBoxProductCode.Location = new System.Drawing.Point(86, 4);
            this.m_ComboBoxProductCode.Name = "m_ComboBoxProductCode";
            this.m_ComboBoxProductCode.Size = new System.Drawing.Size(135, 21);
            this.m_ComboBoxProductCode.TabIndex = 0;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboBoxProductCode, "Product Code");
            this.m_ComboBoxProductCode.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxProductCode_SelectedIndexChanged);
            // 
            // m_ChkBoxContractType
            // 
            this.m_ChkBoxContractType.AutoSize = true;
            this.m_ChkBoxContractType.Location = new System.Drawing.Point(187, 73);
            this.m_ChkBoxContractType.Name = "m_ChkBoxContractType";
            this.m_ChkBoxContractType.Size = new System.Drawing.Size(95, 17);
            this.m_ChkBoxContractType.TabIndex = 14;
            this.m_ChkBoxContractType.Text = "Contract Type";
            this.m_ChkBoxContractType.UseVisualStyleBackColor = true;
            this.m_ChkBoxContractType.Visible = false;
            this.m_ChkBoxContractType.CheckedChanged += new System.EventHandler(this.m_ChkBoxContractType_CheckedChanged);
            // 
            // m_ComboContractType
            // 
            this.m_ComboContractType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboContractType.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboContractType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboContractType.Enabled = false;
            this.m_ComboContractType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboContractType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboContractType.FormattingEnabled = true;
            this.m_ComboContractType.Location = new System.Drawing.Point(282, 70);
            this.m_ComboContractType.MaxLength = 25;
            this.m_ComboContractType.Name = "m_ComboContractType";
            this.m_ComboContractType.Size = new System.Drawing.Size(110, 21);
            this.m_ComboContractType.TabIndex = 15;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboContractType, "Index");
            this.m_ComboContractType.Visible = false;
            // 
            // m_LabelBookIndicator
            // 
            this.m_LabelBookIndicator.AutoSize = true;
            this.m_LabelBookIndicator.Location = new System.Drawing.Point(190, 45);
            this.m_LabelBookIndicator.Name = "m_LabelBookIndicator";
            this.m_LabelBookIndicator.Size = new System.Drawing.Size(80, 13);
            this.m_LabelBookIndicator.TabIndex = 24;
            this.m_LabelBookIndicator.Text = "Book Indicator:";
            this.m_LabelBookIndicator.Click += new System.EventHandler(this.m_LabelBookIndicator_Click);
            // 
            // m_LabelSettlementType
            // 
            this.m_LabelSettlementType.AutoSize = true;
            this.m_LabelSettlementType.Location = new System.Drawing.Point(190, 75);
            this.m_LabelSettlementType.Name = "m_LabelSettlementType";
            this.m_LabelSettlementType.Size = new System.Drawing.Size(66, 13);
            this.m_LabelSettlementType.TabIndex = 23;
            this.m_LabelSettlementType.Text = "Settl. Type  ";
            // 
            // m_ComboBookIndicator
            // 
            this.m_ComboBookIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBookIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBookIndicator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBookIndicator.FormattingEnabled = true;
            this.m_ComboBookIndicator.Location = new System.Drawing.Point(282, 42);
            this.m_ComboBookIndicator.Name = "m_ComboBookIndicator";
            this.m_ComboBookIndicator.Size = new System.Drawing.Size(110, 21);
            this.m_ComboBookIndicator.TabIndex = 22;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboBookIndicator, "Book Indicator");
            this.m_ComboBookIndicator.SelectedIndexChanged += new System.EventHandler(this.m_ComboBookIndicator_SelectedIndexChanged);
            this.m_ComboBookIndicator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBookIndicator_KeyDown);
            // 
            // m_ComboSettlementDealType
            // 
            this.m_ComboSettlementDealType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboSettlementDealType.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboSettlementDealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSettlementDealType.Enabled = false;
            this.m_ComboSettlementDealType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboSettlementDealType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSettlementDealType.FormattingEnabled = true;
            this.m_ComboSettlementDealType.Location = new System.Drawing.Point(282, 70);
            this.m_ComboSettlementDealType.MaxLength = 25;
            this.m_ComboSettlementDealType.Name = "m_ComboSettlementDealType";
            this.m_ComboSettlementDealType.Size = new System.Drawing.Size(110, 21);
            this.m_ComboSettlementDealType.TabIndex = 21;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboSettlementDealType, "Index");
            // 
            // m_ComboSymbol
            // 
            this.m_ComboSymbol.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboSymbol.Enabled = false;
            this.m_ComboSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSymbol.FormattingEnabled = true;
            this.m_ComboSymbol.Location = new System.Drawing.Point(94, 70);
            this.m_ComboSymbol.MaxLength = 25;
            this.m_ComboSymbol.Name = "m_ComboSymbol";
            this.m_ComboSymbol.Size = new System.Drawing.Size(90, 21);
            this.m_ComboSymbol.TabIndex = 20;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboSymbol, "OptionType");
            this.m_ComboSymbol.SelectedIndexChanged += new System.EventHandler(this.m_ComboSymbol_SelectedIndexChanged);
            this.m_ComboSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboSymbol_KeyDown);
            // 
            // m_ComboCurrencyCode
            // 
            this.m_ComboCurrencyCode.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboCurrencyCode.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboCurrencyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboCurrencyCode.Enabled = false;
            this.m_ComboCurrencyCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboCurrencyCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboCurrencyCode.FormattingEnabled = true;
            this.m_ComboCurrencyCode.Items.AddRange(new object[] {
            "USD",
            "EURO",
            "JPY",
            "STERLING",
            "AGG.TOTAL"});
            this.m_ComboCurrencyCode.Location = new System.Drawing.Point(460, 42);
            this.m_ComboCurrencyCode.MaxLength = 25;
            this.m_ComboCurrencyCode.Name = "m_ComboCurrencyCode";
            this.m_ComboCurrencyCode.Size = new System.Drawing.Size(101, 21);
            this.m_ComboCurrencyCode.TabIndex = 19;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboCurrencyCode, "Currency Code");
            this.m_ComboCurrencyCode.Visible = false;
            this.m_ComboCurrencyCode.SelectedIndexChanged += new System.EventHandler(this.m_ComboCurrencyCode_SelectedIndexChanged);
            // 
            // m_LabelCurrencyCode
            // 
            this.m_LabelCurrencyCode.AutoSize = true;
            this.m_LabelCurrencyCode.Location = new System.Drawing.Point(398, 42);
            this.m_LabelCurrencyCode.Name = "m_LabelCurrencyCode";
            this.m_LabelCurrencyCode.Size = new System.Drawing.Size(51, 26);
            this.m_LabelCurrencyCode.TabIndex = 18;
            this.m_LabelCurrencyCode.Text = "Currency\r\nCode:";
            // 
            // m_TxtBoxSymbol
            // 
            this.m_TxtBoxSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxSymbol.Location = new System.Drawing.Point(94, 70);
            this.m_TxtBoxSymbol.Name = "m_TxtBoxSymbol";
            this.m_TxtBoxSymbol.Size = new System.Drawing.Size(90, 21);
            this.m_TxtBoxSymbol.TabIndex = 13;
            this.m_PortfoliotoolTip.SetToolTip(this.m_TxtBoxSymbol, "Symbol");
            this.m_TxtBoxSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxSymbol_KeyDown);
            this.m_TxtBoxSymbol.Leave += new System.EventHandler(this.m_TxtBoxSymbol_Leave);
            this.m_TxtBoxSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxSymbol_KeyPress);
            // 
            // m_ComboTradingType
            // 
            this.m_ComboTradingType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboTradingType.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboTradingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTradingType.Enabled = false;
            this.m_ComboTradingType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboTradingType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboTradingType.FormattingEnabled = true;
            this.m_ComboTradingType.Location = new System.Drawing.Point(621, 14);
            this.m_ComboTradingType.MaxLength = 25;
            this.m_ComboTradingType.Name = "m_ComboTradingType";
            this.m_ComboTradingType.Size = new System.Drawing.Size(99, 21);
            this.m_ComboTradingType.TabIndex = 8;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboTradingType, "Instrument");
            this.m_ComboTradingType.Visible = false;
            this.m_ComboTradingType.SelectedIndexChanged += new System.EventHandler(this.m_ComboTradingType_SelectedIndexChanged);
            // 
            // m_LabelTradingType
            // 
            this.m_LabelTradingType.AutoSize = true;
            this.m_LabelTradingType.Location = new System.Drawing.Point(572, 14);
            this.m_LabelTradingType.Name = "m_LabelTradingType";
            this.m_LabelTradingType.Size = new System.Drawing.Size(43, 26);
            this.m_LabelTradingType.TabIndex = 17;
            this.m_LabelTradingType.Text = "Trading\r\nType:";
            this.m_LabelTradingType.Visible = false;
            // 
            // m_ComboExpiryDates
            // 
            this.m_ComboExpiryDates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboExpiryDates.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboExpiryDates.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboExpiryDates.FormattingEnabled = true;
            this.m_ComboExpiryDates.Location = new System.Drawing.Point(484, 72);
            this.m_ComboExpiryDates.Name = "m_ComboExpiryDates";
            this.m_ComboExpiryDates.Size = new System.Drawing.Size(125, 21);
            this.m_ComboExpiryDates.TabIndex = 16;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboExpiryDates, "ExpiryDate");
            // 
            // m_ChkStartsWith
            // 
            this.m_ChkStartsWith.AutoSize = true;
            this.m_ChkStartsWith.Checked = true;
            this.m_ChkStartsWith.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkStartsWith.Location = new System.Drawing.Point(6, 74);
            this.m_ChkStartsWith.Name = "m_ChkStartsWith";
            this.m_ChkStartsWith.Size = new System.Drawing.Size(87, 17);
            this.m_ChkStartsWith.TabIndex = 12;
            this.m_ChkStartsWith.Text = "Start Symbol";
            this.m_ChkStartsWith.UseVisualStyleBackColor = true;
            this.m_ChkStartsWith.Visible = false;
            this.m_ChkStartsWith.CheckedChanged += new System.EventHandler(this.m_ChkStartsWith_CheckedChanged);
            // 
            // m_BtnPortFolioSearch
            // 
            this.m_BtnPortFolioSearch.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnPortFolioSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPortFolioSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnPortFolioSearch.Location = new System.Drawing.Point(654, 40);
            this.m_BtnPortFolioSearch.Name = "m_BtnPortFolioSearch";
            this.m_BtnPortFolioSearch.Size = new System.Drawing.Size(66, 25);
            this.m_BtnPortFolioSearch.TabIndex = 17;
            this.m_BtnPortFolioSearch.Text = "S&earch";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnPortFolioSearch, "Search");
            this.m_BtnPortFolioSearch.UseVisualStyleBackColor = false;
            this.m_BtnPortFolioSearch.Click += new System.EventHandler(this.m_BtnPortFolioSearch_Click);
            // 
            // m_TxtBoxGroupSeries
            // 
            this.m_TxtBoxGroupSeries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxGroupSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxGroupSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxGroupSeries.Location = new System.Drawing.Point(282, 70);
            this.m_TxtBoxGroupSeries.MaxLength = 3;
            this.m_TxtBoxGroupSeries.Name = "m_TxtBoxGroupSeries";
            this.m_TxtBoxGroupSeries.Size = new System.Drawing.Size(110, 21);
            this.m_TxtBoxGroupSeries.TabIndex = 14;
            this.m_PortfoliotoolTip.SetToolTip(this.m_TxtBoxGroupSeries, "Group/Series");
            this.m_TxtBoxGroupSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxGroupSeries_KeyDown);
            this.m_TxtBoxGroupSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxGroupSeries_KeyPress);
            // 
            // m_ComboSector
            // 
            this.m_ComboSector.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboSector.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSector.Enabled = false;
            this.m_ComboSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboSector.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSector.FormattingEnabled = true;
            this.m_ComboSector.Location = new System.Drawing.Point(460, 42);
            this.m_ComboSector.MaxLength = 25;
            this.m_ComboSector.Name = "m_ComboSector";
            this.m_ComboSector.Size = new System.Drawing.Size(155, 21);
            this.m_ComboSector.TabIndex = 11;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboSector, "Sector");
            this.m_ComboSector.SelectedIndexChanged += new System.EventHandler(this.m_ComboSector_SelectedIndexChanged);
            this.m_ComboSector.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboSector_KeyDown);
            // 
            // m_ComboInstrument
            // 
            this.m_ComboInstrument.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboInstrument.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboInstrument.Enabled = false;
            this.m_ComboInstrument.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboInstrument.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboInstrument.FormattingEnabled = true;
            this.m_ComboInstrument.Items.AddRange(new object[] {
            "FUTURE",
            "OPTION"});
            this.m_ComboInstrument.Location = new System.Drawing.Point(460, 15);
            this.m_ComboInstrument.MaxLength = 25;
            this.m_ComboInstrument.Name = "m_ComboInstrument";
            this.m_ComboInstrument.Size = new System.Drawing.Size(100, 21);
            this.m_ComboInstrument.TabIndex = 7;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboInstrument, "Instrument");
            this.m_ComboInstrument.SelectedIndexChanged += new System.EventHandler(this.m_ComboInstrument_SelectedIndexChanged);
            // 
            // m_ComboIndex
            // 
            this.m_ComboIndex.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboIndex.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboIndex.Enabled = false;
            this.m_ComboIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboIndex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboIndex.FormattingEnabled = true;
            this.m_ComboIndex.Location = new System.Drawing.Point(282, 42);
            this.m_ComboIndex.MaxLength = 25;
            this.m_ComboIndex.Name = "m_ComboIndex";
            this.m_ComboIndex.Size = new System.Drawing.Size(110, 21);
            this.m_ComboIndex.TabIndex = 10;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboIndex, "Index");
            this.m_ComboIndex.SelectedIndexChanged += new System.EventHandler(this.m_ComboIndex_SelectedIndexChanged);
            this.m_ComboIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboIndex_KeyDown);
            // 
            // m_ComboInstrumentType
            // 
            this.m_ComboInstrumentType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboInstrumentType.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboInstrumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboInstrumentType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboInstrumentType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboInstrumentType.FormattingEnabled = true;
            this.m_ComboInstrumentType.Location = new System.Drawing.Point(283, 14);
            this.m_ComboInstrumentType.MaxLength = 25;
            this.m_ComboInstrumentType.Name = "m_ComboInstrumentType";
            this.m_ComboInstrumentType.Size = new System.Drawing.Size(110, 21);
            this.m_ComboInstrumentType.TabIndex = 6;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboInstrumentType, "InstrumentType");
            this.m_ComboInstrumentType.SelectedIndexChanged += new System.EventHandler(this.m_ComboInstrumentType_SelectedIndexChanged);
            // 
            // m_ComboOptionType
            // 
            this.m_ComboOptionType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboOptionType.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboOptionType.Enabled = false;
            this.m_ComboOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboOptionType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboOptionType.FormattingEnabled = true;
            this.m_ComboOptionType.Location = new System.Drawing.Point(94, 42);
            this.m_ComboOptionType.MaxLength = 25;
            this.m_ComboOptionType.Name = "m_ComboOptionType";
            this.m_ComboOptionType.Size = new System.Drawing.Size(90, 21);
            this.m_ComboOptionType.TabIndex = 9;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboOptionType, "OptionType");
            this.m_ComboOptionType.SelectedIndexChanged += new System.EventHandler(this.m_ComboOptionType_SelectedIndexChanged);
            // 
            // m_ComboExchange
            // 
            this.m_ComboExchange.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboExchange.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboExchange.FormattingEnabled = true;
            this.m_ComboExchange.IntegralHeight = false;
            this.m_ComboExchange.Location = new System.Drawing.Point(94, 14);
            this.m_ComboExchange.MaxDropDownItems = 25;
            this.m_ComboExchange.MaxLength = 25;
            this.m_ComboExchange.Name = "m_ComboExchange";
            this.m_ComboExchange.Size = new System.Drawing.Size(90, 21);
            this.m_ComboExchange.Sorted = true;
            this.m_ComboExchange.TabIndex = 5;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboExchange, "Exchange");
            this.m_ComboExchange.SelectedIndexChanged += new System.EventHandler(this.m_ComboExchange_SelectedIndexChanged);
            // 
            // m_LabelSector
            // 
            this.m_LabelSector.AutoSize = true;
            this.m_LabelSector.Location = new System.Drawing.Point(398, 49);
            this.m_LabelSector.Name = "m_LabelSector";
            this.m_LabelSector.Size = new System.Drawing.Size(42, 13);
            this.m_LabelSector.TabIndex = 14;
            this.m_LabelSector.Text = "Sector:";
            // 
            // m_LabelIndex
            // 
            this.m_LabelIndex.AutoSize = true;
            this.m_LabelIndex.Location = new System.Drawing.Point(190, 47);
            this.m_LabelIndex.Name = "m_LabelIndex";
            this.m_LabelIndex.Size = new System.Drawing.Size(39, 13);
            this.m_LabelIndex.TabIndex = 13;
            this.m_LabelIndex.Text = "Index:";
            // 
            // m_LabelOptionType
            // 
            this.m_LabelOptionType.AutoSize = true;
            this.m_LabelOptionType.Location = new System.Drawing.Point(22, 47);
            this.m_LabelOptionType.Name = "m_LabelOptionType";
            this.m_LabelOptionType.Size = new System.Drawing.Size(70, 13);
            this.m_LabelOptionType.TabIndex = 12;
            this.m_LabelOptionType.Text = "Option Type:";
            // 
            // m_LabelExpiryDate
            // 
            this.m_LabelExpiryDate.AutoSize = true;
            this.m_LabelExpiryDate.Location = new System.Drawing.Point(398, 75);
            this.m_LabelExpiryDate.Name = "m_LabelExpiryDate";
            this.m_LabelExpiryDate.Size = new System.Drawing.Size(63, 13);
            this.m_LabelExpiryDate.TabIndex = 5;
            this.m_LabelExpiryDate.Text = "Expiry Date";
            // 
            // m_LabelGroup
            // 
            this.m_LabelGroup.AutoSize = true;
            this.m_LabelGroup.Location = new System.Drawing.Point(190, 74);
            this.m_LabelGroup.Name = "m_LabelGroup";
            this.m_LabelGroup.Size = new System.Drawing.Size(73, 13);
            this.m_LabelGroup.TabIndex = 4;
            this.m_LabelGroup.Text = "Group/Series:";
            // 
            // m_LabelInstrument
            // 
            this.m_LabelInstrument.AutoSize = true;
            this.m_LabelInstrument.Location = new System.Drawing.Point(398, 21);
            this.m_LabelInstrument.Name = "m_LabelInstrument";
            this.m_LabelInstrument.Size = new System.Drawing.Size(64, 13);
            this.m_LabelInstrument.TabIndex = 3;
            this.m_LabelInstrument.Text = "Instrument:";
            // 
            // m_LabelInstrumentType
            // 
            this.m_LabelInstrumentType.AutoSize = true;
            this.m_LabelInstrumentType.Location = new System.Drawing.Point(190, 20);
            this.m_LabelInstrumentType.Name = "m_LabelInstrumentType";
            this.m_LabelInstrumentType.Size = new System.Drawing.Size(91, 13);
            this.m_LabelInstrumentType.TabIndex = 2;
            this.m_LabelInstrumentType.Text = "Instrument Type:";
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Location = new System.Drawing.Point(25, 72);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(45, 13);
            this.m_LabelSymbol.TabIndex = 1;
            this.m_LabelSymbol.Text = "Symbol:";
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(22, 20);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(58, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exchange:";
            // 
            // m_GroupBoxCreate
            // 
            this.m_GroupBoxCreate.Controls.Add(this.m_TxtBoxProfileName);
            this.m_GroupBoxCreate.Controls.Add(this.m_BtnApply);
            this.m_GroupBoxCreate.Controls.Add(this.m_BtnProfileRemove);
            this.m_GroupBoxCreate.Controls.Add(this.m_ComboProfile);
            this.m_GroupBoxCreate.Controls.Add(this.m_LabelProfile);
            this.m_GroupBoxCreate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxCreate.Location = new System.Drawing.Point(3, 0);
            this.m_GroupBoxCreate.Margin = new System.Windows.Forms.Padding(5);
            this.m_GroupBoxCreate.Name = "m_GroupBoxCreate";
            this.m_GroupBoxCreate.Size = new System.Drawing.Size(730, 45);
            this.m_GroupBoxCreate.TabIndex = 1;
            this.m_GroupBoxCreate.TabStop = false;
            this.m_GroupBoxCreate.Text = "Create";
            // 
            // m_TxtBoxProfileName
            // 
            this.m_TxtBoxProfileName.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxProfileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxProfileName.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_TxtBoxProfileName.Enabled = false;
            this.m_TxtBoxProfileName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxProfileName.Location = new System.Drawing.Point(83, 16);
            this.m_TxtBoxProfileName.Name = "m_TxtBoxProfileName";
            this.m_TxtBoxProfileName.ReadOnly = true;
            this.m_TxtBoxProfileName.Size = new System.Drawing.Size(100, 21);
            this.m_TxtBoxProfileName.TabIndex = 6;
            this.m_TxtBoxProfileName.Text = "Default";
            this.m_TxtBoxProfileName.Visible = false;

            this.m_PortfoliotoolTip.SetToolTip(this.m_TxtBoxProfileName, "Portfolio");
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(306, 14);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(66, 25);
            this.m_BtnApply.TabIndex = 4;
            this.m_BtnApply.Text = "&Apply";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnApply, "Apply");
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_BtnProfileRemove
            // 
            this.m_BtnProfileRemove.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnProfileRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnProfileRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnProfileRemove.Location = new System.Drawing.Point(234, 14);
            this.m_BtnProfileRemove.Name = "m_BtnProfileRemove";
            this.m_BtnProfileRemove.Size = new System.Drawing.Size(66, 25);
            this.m_BtnProfileRemove.TabIndex = 3;
            this.m_BtnProfileRemove.Text = "&Remove";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnProfileRemove, "Remove");
            this.m_BtnProfileRemove.UseVisualStyleBackColor = false;
            this.m_BtnProfileRemove.Click += new System.EventHandler(this.m_BtnProfileRemove_Click);
            // 
            // m_ComboProfile
            // 
            this.m_ComboProfile.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboProfile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboProfile.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboProfile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboProfile.FormattingEnabled = true;
            this.m_ComboProfile.Items.AddRange(new object[] {
            "NEW",
            "NEW"});
            this.m_ComboProfile.Location = new System.Drawing.Point(82, 16);
            this.m_ComboProfile.MaxDropDownItems = 11;
            this.m_ComboProfile.MaxLength = 15;
            this.m_ComboProfile.Name = "m_ComboProfile";
            this.m_ComboProfile.Size = new System.Drawing.Size(121, 21);
            this.m_ComboProfile.TabIndex = 2;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboProfile, "Portfolio");
            this.m_ComboProfile.SelectedIndexChanged += new System.EventHandler(this.m_ComboProfile_SelectedIndexChanged);
            this.m_ComboProfile.Leave += new System.EventHandler(this.m_ComboProfile_Leave);
            this.m_ComboProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboProfile_KeyPress);
            this.m_ComboProfile.TextUpdate += new System.EventHandler(this.m_ComboProfile_TextUpdate);
            this.m_ComboProfile.TextChanged += new System.EventHandler(this.m_ComboProfile_TextChanged);
            // 
            // m_LabelProfile
            // 
            this.m_LabelProfile.AutoSize = true;
            this.m_LabelProfile.Location = new System.Drawing.Point(25, 19);
            this.m_LabelProfile.Name = "m_LabelProfile";
            this.m_LabelProfile.Size = new System.Drawing.Size(51, 13);
            this.m_LabelProfile.TabIndex = 0;
            this.m_LabelProfile.Text = "Portfolio:";
         
            // 
            // m_GroupBoxResults
            // 
            this.m_GroupBoxResults.Controls.Add(this.m_BtnAddAll);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnRemoveAll);
            this.m_GroupBoxResults.Controls.Add(this.m_ListViewCreatePortfolio);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnSave);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnAdd);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnClose);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnRemove);
            this.m_GroupBoxResults.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxResults.Location = new System.Drawing.Point(3, 288);
            this.m_GroupBoxResults.Margin = new System.Windows.Forms.Padding(5);
            this.m_GroupBoxResults.Name = "m_GroupBoxResults";
            this.m_GroupBoxResults.Size = new System.Drawing.Size(730, 209);
            this.m_GroupBoxResults.TabIndex = 17;
            this.m_GroupBoxResults.TabStop = false;
            this.m_GroupBoxResults.Text = "Portfolio Results";
            // 
            // m_BtnAddAll
            // 
            this.m_BtnAddAll.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnAddAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnAddAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnAddAll.Location = new System.Drawing.Point(287, 16);
            this.m_BtnAddAll.Name = "m_BtnAddAll";
            this.m_BtnAddAll.Size = new System.Drawing.Size(66, 25);
            this.m_BtnAddAll.TabIndex = 19;
            this.m_BtnAddAll.Text = "Add A&ll";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnAddAll, "Add ALL");
            this.m_BtnAddAll.UseVisualStyleBackColor = false;
            this.m_BtnAddAll.Click += new System.EventHandler(this.m_BtnAddAll_Click);
            // 
            // m_BtnRemoveAll
            // 
            this.m_BtnRemoveAll.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnRemoveAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnRemoveAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnRemoveAll.Location = new System.Drawing.Point(427, 16);
            this.m_BtnRemoveAll.Name = "m_BtnRemoveAll";
            this.m_BtnRemoveAll.Size = new System.Drawing.Size(83, 25);
            this.m_BtnRemoveAll.TabIndex = 21;
            this.m_BtnRemoveAll.Text = "Remo&ve All";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnRemoveAll, "Remove ALL");
            this.m_BtnRemoveAll.UseVisualStyleBackColor = false;
            this.m_BtnRemoveAll.Click += new System.EventHandler(this.m_BtnRemoveAll_Click);
            // 
            // m_ListViewCreatePortfolio
            // 
            this.m_ListViewCreatePortfolio.AllowColumnReorder = true;
            this.m_ListViewCreatePortfolio.AllowDrop = true;
            this.m_ListViewCreatePortfolio.AllowReorder = true;
            this.m_ListViewCreatePortfolio.AllowRowReorder = true;
            this.m_ListViewCreatePortfolio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_ListViewCreatePortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewCreatePortfolio.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewCreatePortfolio.FullRowSelect = true;
            this.m_ListViewCreatePortfolio.GridLines = true;
            this.m_ListViewCreatePortfolio.Location = new System.Drawing.Point(6, 45);
            this.m_ListViewCreatePortfolio.MultiSelect = false;
            this.m_ListViewCreatePortfolio.Name = "m_ListViewCreatePortfolio";
            this.m_ListViewCreatePortfolio.Size = new System.Drawing.Size(716, 156);
            this.m_ListViewCreatePortfolio.SortedColumn = -1;
            this.m_ListViewCreatePortfolio.TabIndex = 25;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ListViewCreatePortfolio, "AddedProfile");
            this.m_ListViewCreatePortfolio.UseCompatibleStateImageBehavior = false;
            this.m_ListViewCreatePortfolio.View = System.Windows.Forms.View.Details;
            this.m_ListViewCreatePortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ListViewCreatePortfolio_MouseClick);
            this.m_ListViewCreatePortfolio.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_ListViewCreatePortfolio_ItemDrag);
            this.m_ListViewCreatePortfolio.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_ListViewCreatePortfolio_ColumnClick);
            this.m_ListViewCreatePortfolio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListViewCreatePortfolio_KeyDown);
            // 
            // m_BtnSave
            // 
            this.m_BtnSave.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnSave.Location = new System.Drawing.Point(584, 16);
            this.m_BtnSave.Name = "m_BtnSave";
            this.m_BtnSave.Size = new System.Drawing.Size(66, 25);
            this.m_BtnSave.TabIndex = 22;
            this.m_BtnSave.Text = "&Save";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnSave, "Save");
            this.m_BtnSave.UseVisualStyleBackColor = false;
            this.m_BtnSave.Click += new System.EventHandler(this.m_BtnSave_Click);
            // 
            // m_BtnAdd
            // 
            this.m_BtnAdd.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnAdd.Location = new System.Drawing.Point(357, 16);
            this.m_BtnAdd.Name = "m_BtnAdd";
            this.m_BtnAdd.Size = new System.Drawing.Size(66, 25);
            this.m_BtnAdd.TabIndex = 20;
            this.m_BtnAdd.Text = "A&dd";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnAdd, "Add");
            this.m_BtnAdd.UseVisualStyleBackColor = false;
            this.m_BtnAdd.Click += new System.EventHandler(this.m_BtnAdd_Click);
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnClose.Location = new System.Drawing.Point(654, 16);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(66, 25);
            this.m_BtnClose.TabIndex = 24;
            this.m_BtnClose.Text = "&Close";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnClose, "Close");
            this.m_BtnClose.UseVisualStyleBackColor = false;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_BtnRemove
            // 
            this.m_BtnRemove.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnRemove.Location = new System.Drawing.Point(514, 16);
            this.m_BtnRemove.Name = "m_BtnRemove";
            this.m_BtnRemove.Size = new System.Drawing.Size(66, 25);
            this.m_BtnRemove.TabIndex = 22;
            this.m_BtnRemove.Text = "Re&move";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnRemove, "Remove");
            this.m_BtnRemove.UseVisualStyleBackColor = false;
            this.m_BtnRemove.Click += new System.EventHandler(this.m_BtnRemove_Click);           
            // 
            // m_ListViewPortfolio
            // 
            this.m_ListViewPortfolio.AllowColumnReorder = true;
            this.m_ListViewPortfolio.AllowDrop = true;
            this.m_ListViewPortfolio.AllowReorder = false;
            this.m_ListViewPortfolio.AllowRowReorder = false;
            this.m_ListViewPortfolio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_ListViewPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewPortfolio.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewPortfolio.FullRowSelect = true;
            this.m_ListViewPortfolio.GridLines = true;
            this.m_ListViewPortfolio.Location = new System.Drawing.Point(7, 100);
            this.m_ListViewPortfolio.MultiSelect = false;
            this.m_ListViewPortfolio.Name = "m_ListViewPortfolio";
            this.m_ListViewPortfolio.Size = new System.Drawing.Size(715, 134);
            this.m_ListViewPortfolio.SortedColumn = -1;
            this.m_ListViewPortfolio.TabIndex = 18;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ListViewPortfolio, "Searched profile");
            this.m_ListViewPortfolio.UseCompatibleStateImageBehavior = false;
            this.m_ListViewPortfolio.View = System.Windows.Forms.View.Details;
            this.m_ListViewPortfolio.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_ListViewPortfolio_MouseDoubleClick);
            this.m_ListViewPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ListViewPortfolio_MouseClick);
            this.m_ListViewPortfolio.SelectedIndexChanged += new System.EventHandler(this.m_ListViewPortfolio_SelectedIndexChanged);
            this.m_ListViewPortfolio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListViewPortfolio_KeyDown);
            // 
            // CfrmPortfolioSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 503);
            this.Controls.Add(this.m_GroupBoxResults);
            this.Controls.Add(this.m_GroupBoxCreate);
            this.Controls.Add(this.m_GroupBoxPortfolioSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CfrmPortfolioSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Portfolio";
            this.Load += new System.EventHandler(this.Portfolio_Load);
            this.Activated += new System.EventHandler(this.CfrmPortfolioSearch_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CfrmPortfolioSearch_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CfrmPortfolioSearch_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CfrmPortfolioSearch_KeyDown);
            this.m_GroupBoxPortfolioSearch.ResumeLayout(false);
            this.m_GroupBoxPortfolioSearch.PerformLayout();        
            this.m_NSEDEBTPanel.ResumeLayout(false);
            this.m_NSEDEBTPanel.PerformLayout();
            this.m_PanelECOIND.ResumeLayout(false);
            this.m_PanelECOIND.PerformLayout();
            this.m_PanelInsurance.ResumeLayout(false);
            this.m_PanelInsurance.PerformLayout();
            this.m_NSEWDMPanel.ResumeLayout(false);
            this.m_NSEWDMPanel.PerformLayout();
            this.m_TullettPanel.ResumeLayout(false);
            this.m_TullettPanel.PerformLayout();
            this.m_GroupBoxCreate.ResumeLayout(false);
            this.m_GroupBoxCreate.PerformLayout();
            this.m_GroupBoxResults.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

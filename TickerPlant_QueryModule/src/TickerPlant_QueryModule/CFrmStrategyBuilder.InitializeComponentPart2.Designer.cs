namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
        private void InitializeComponentPart2()
        {
            //Creating the list of objects of different controls used on form
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_LabelReportWPCDataFreq = new System.Windows.Forms.Label();
            this.m_ComboBoxReportWPCConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportROC = new System.Windows.Forms.Panel();
            this.m_TextBoxReportROCValue = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportROCValue = new System.Windows.Forms.Label();
            this.m_ComboBoxReportROCInput = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.m_ComboBoxReportROCMovAvg = new System.Windows.Forms.ComboBox();
            this.m_LabelReportROCMovAvg = new System.Windows.Forms.Label();
            this.m_TextBoxReportROCZIndex = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportROCMovAvgPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportROCPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportROCPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportROCDataFreq = new System.Windows.Forms.ComboBox();
            this.m_LabelReportROCMovAvgPeriod = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.m_ComboBoxReportROCConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportCCI = new System.Windows.Forms.Panel();
            this.m_TextBoxReportCCIOBZone = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxReportCCIOverSoldZone = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxReportCCIValue = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportCCIOBOSZone = new System.Windows.Forms.Label();
            this.m_ComboBoxReportCCIMovingAvg = new System.Windows.Forms.ComboBox();
            this.m_LabelReportCCIMovAvg = new System.Windows.Forms.Label();
            this.m_TextBoxReportCCIZIndex = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxReportCCIMovingAvg = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportCCIPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportCCIPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportCCIDataFreq = new System.Windows.Forms.ComboBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.m_LabelReportCCIMovAvgPeriod = new System.Windows.Forms.Label();
            this.m_LabelReportCCIPeriod = new System.Windows.Forms.Label();
            this.m_LabelReportCCIDataFreq = new System.Windows.Forms.Label();
            this.m_ComboBoxReportCCICondition = new System.Windows.Forms.ComboBox();
            this.m_PanelReportRSI = new System.Windows.Forms.Panel();
            this.m_TextBoxReportRSIValue = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportRSIOverSoldZone = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportRSIOverBoughtZone = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportRSIOBOSZone = new System.Windows.Forms.Label();
            this.m_ComboBoxReportRSIMovAvg = new System.Windows.Forms.ComboBox();
            this.m_LabelReportRSIMovAvg = new System.Windows.Forms.Label();
            this.m_TextBoxReportRSIPercentageZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxReportRSIMovAvgPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportRSIPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportRSIPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportRSIDataFreq = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportRSIFieldType = new System.Windows.Forms.ComboBox();
            this.m_LabelReportRSIMovAvgPeriod = new System.Windows.Forms.Label();
            this.m_LabelReportRSIPeriod = new System.Windows.Forms.Label();
            this.m_LabelReportRSIDataFreq = new System.Windows.Forms.Label();
            this.m_ComboBoxReportRSIConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportAlligator = new System.Windows.Forms.Panel();
            this.m_LabelReportAlligatorTypeY = new System.Windows.Forms.Label();
            this.m_LabelReportAlligatorTypeX = new System.Windows.Forms.Label();
            this.m_ComboReportAlligatorY = new System.Windows.Forms.ComboBox();
            this.m_ComboReportAlligatorX = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportAlligatorOHLC = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportAlligatorY = new System.Windows.Forms.ComboBox();
            this.m_LabelReportAlligatorY = new System.Windows.Forms.Label();
            this.m_TextBoxReportAlligatorPercentageZ = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportAlligatorPeriodY = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportAlligatorPeriodX = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportAlligatorPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportAlligatorX = new System.Windows.Forms.ComboBox();
            this.m_LabelReportAlligatorX = new System.Windows.Forms.Label();
            this.m_ComboBoxReportAlligatorDataFreq = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportAlligatorInputY = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportAlligatorInputX = new System.Windows.Forms.ComboBox();
            this.m_LabelReportAlligatorPeriodY = new System.Windows.Forms.Label();
            this.m_LabelReportAlligatorInputY = new System.Windows.Forms.Label();
            this.m_LabelReportAlligatorPeriodX = new System.Windows.Forms.Label();
            this.m_LabelReportAlligatorDataFreq = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.m_ComboBoxReportAlligatorConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportAROON = new System.Windows.Forms.Panel();
            this.m_TextBoxReportAROONValue = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportAROONValue = new System.Windows.Forms.Label();
            this.m_ComboBoxReportAROONMovAvg = new System.Windows.Forms.ComboBox();
            this.m_LabelReportAROONMovAvg = new System.Windows.Forms.Label();
            this.m_TextBoxReportAROONPercentageZ = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportAROONMovAvgPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportAROONPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportAROONPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportAROONDataFreq = new System.Windows.Forms.ComboBox();
            this.m_LabelReportAROONMovAvgPeriod = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_LabelReportAROONDataFreq = new System.Windows.Forms.Label();
            this.m_ComboBoxReportAROONConditions = new System.Windows.Forms.ComboBox();
            this.m_panelReportATR = new System.Windows.Forms.Panel();
            this.m_comboBoxReportATRMovAvg = new System.Windows.Forms.ComboBox();
            this.m_labelReportATRMovAvg = new System.Windows.Forms.Label();
            this.m_TextBoxReportATRZPercent = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportATRMovAvgPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportATRPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_labelReportZPercent = new System.Windows.Forms.Label();
            this.m_comboBoxReportATRFreq = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.m_labelReportATRMovAvgPeriod = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_labelReprotATRPeriod = new System.Windows.Forms.Label();
            this.m_labelReportATRFreq = new System.Windows.Forms.Label();
            this.m_comboBoxReportATRCondition = new System.Windows.Forms.ComboBox();
            this.m_PanelReportTEMA = new System.Windows.Forms.Panel();
            this.m_comboBoxReportTemaX = new System.Windows.Forms.ComboBox();
            this.m_comboBoxReportTEMADataFreq = new System.Windows.Forms.ComboBox();
            this.m_labelReportTEMADataFreq = new System.Windows.Forms.Label();
            this.m_TextBoxReportTEMAPercentZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_labelReportTEMAPercentZ = new System.Windows.Forms.Label();
            this.m_comboBoxReportTEMAOHLC = new System.Windows.Forms.ComboBox();
            this.m_comboBoxReportTemaY = new System.Windows.Forms.ComboBox();
            this.m_labelReportTemaY = new System.Windows.Forms.Label();
            this.m_TextBoxReportTEMAPeriodY = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportTEMAPeriodX = new FennoRel.CLorvaDexTextBoxNumeric();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.m_labelReportTEMAInputX = new System.Windows.Forms.Label();
            this.m_comboBoxReportTEMAInputY = new System.Windows.Forms.ComboBox();
            this.m_comboBoxReportTEMAInputX = new System.Windows.Forms.ComboBox();
            this.m_labelReportTEMAPeriodY = new System.Windows.Forms.Label();
            this.m_labelReportTEMAInputY = new System.Windows.Forms.Label();
            this.m_labelReportTEMAPeriodX = new System.Windows.Forms.Label();
            this.m_label1ReportTEMAInputX = new System.Windows.Forms.Label();
            this.m_ComboBoxReportTEMACondition = new System.Windows.Forms.ComboBox();
            this.m_PanelReportDEMA = new System.Windows.Forms.Panel();
            this.m_comboBoxReportDemaX = new System.Windows.Forms.ComboBox();
            this.m_comboBoxReportDEMADataFreq = new System.Windows.Forms.ComboBox();
            this.m_labelReportDataFreq = new System.Windows.Forms.Label();
            this.m_TextBoxReportDEMAPercentZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_labelReportDEMAPercentZ = new System.Windows.Forms.Label();
            this.m_comboBoxReportDEMAOHLC = new System.Windows.Forms.ComboBox();
            this.m_comboBoxReportDemaY = new System.Windows.Forms.ComboBox();
            this.m_labelReportDemaY = new System.Windows.Forms.Label();
            this.m_TextBoxReportDEMAPeriodY = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TextBoxReportDEMAPeriodX = new FennoRel.CLorvaDexTextBoxNumeric();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.m_labelReportDemaX = new System.Windows.Forms.Label();
            this.m_comboBoxReportDemaInputY = new System.Windows.Forms.ComboBox();
            this.m_comboBoxReportDemaInputX = new System.Windows.Forms.ComboBox();
            this.m_labelReportDemaPeriodY = new System.Windows.Forms.Label();
            this.m_labelReportDemaInputY = new System.Windows.Forms.Label();
            this.m_labelReportPeriodX = new System.Windows.Forms.Label();
            this.m_labelReportInputX = new System.Windows.Forms.Label();
            this.m_ComboBoxReportDEMACondition = new System.Windows.Forms.ComboBox();
            this.m_PanelReportStockScreener = new System.Windows.Forms.Panel();
            this.m_TextBoxReportStockScreenerMax = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportStockScreenerMax = new System.Windows.Forms.Label();
            this.m_TextBoxReportStockScreenerMin = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportStockScreenerMin = new System.Windows.Forms.Label();
            this.m_ComboBoxReportStockScreenerConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportParabolicSAR = new System.Windows.Forms.Panel();
            this.m_ComboBoxReportParaSARMaxAcc = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportParaSARMinAcc = new System.Windows.Forms.ComboBox();
            this.m_LabelReportParaSARMaxAcc = new System.Windows.Forms.Label();
            this.m_TextBoxReportParaSARAccStep = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportParaSARAccStep = new System.Windows.Forms.Label();
            this.m_LabelReportParaSARMinAcc = new System.Windows.Forms.Label();
            this.m_TextBoxReportParaSARPercentageZ = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportParaSARPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportParaSARDataFreq = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportParaSARFieldType = new System.Windows.Forms.ComboBox();
            this.m_LabelReportParaSARDataFreq = new System.Windows.Forms.Label();
            this.m_ComboBoxReportParaSARConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportADX = new System.Windows.Forms.Panel();
            this.m_TextBoxReportADXValue = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportADXValue = new System.Windows.Forms.Label();
            this.m_ComboBoxReportADXConditions = new System.Windows.Forms.ComboBox();
            this.m_TextBoxReportADXPercentageZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxReportADXPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportADXPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportADXDataFreq = new System.Windows.Forms.ComboBox();
            this.m_LabelReportADXPeriod = new System.Windows.Forms.Label();
            this.m_LabelReportADXDataFreq = new System.Windows.Forms.Label();
            this.m_PanelReportMACD = new System.Windows.Forms.Panel();
            this.m_TextBoxReportMACDSignal = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportMACDSignal = new System.Windows.Forms.Label();
            this.m_TextBoxReportMACDShortPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportMACDShortTerm = new System.Windows.Forms.Label();
            this.m_TextBoxReportMACDLongPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportMACDLongTerm = new System.Windows.Forms.Label();
            this.m_TextBoxReportMACDPercentageZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportMACDPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportMACDDataFreq = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportMACDFieldType = new System.Windows.Forms.ComboBox();
            this.m_LabelReportMACDDataFreq = new System.Windows.Forms.Label();
            this.m_LabelReportMACDFieldType = new System.Windows.Forms.Label();
            this.m_ComboBoxReportMACDConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportPivotPoint = new System.Windows.Forms.Panel();
            this.m_TextBoxReportPivotPointPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportPivotPointPeriod = new System.Windows.Forms.Label();
            this.m_ComboBoxReportPivotPointFieldType = new System.Windows.Forms.ComboBox();
            this.m_LabelReportPivotPointFieldType = new System.Windows.Forms.Label();
            this.m_ComboBoxReportPivotPointFormulaType = new System.Windows.Forms.ComboBox();
            this.m_LabelReportPivotPointFormulaType = new System.Windows.Forms.Label();
            this.m_TextBoxReportPivotPointPercentageZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportPivotPointPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportPivotPointDataFreq = new System.Windows.Forms.ComboBox();
            this.m_LabelReportPivotPointDataFreq = new System.Windows.Forms.Label();
            this.m_ComboBoxReportPivotPointConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportSuperTrend = new System.Windows.Forms.Panel();
            this.m_LabelApplyOnSuperTrend = new System.Windows.Forms.Label();
            this.m_ComboBoxApplyOnSuperTrend = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportSuperTrendMultiplier = new System.Windows.Forms.ComboBox();
            this.m_LabelReportSuperTrendMultiplier = new System.Windows.Forms.Label();
            this.m_TextBoxReportSuperTrendPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportSuperTrendPeriod = new System.Windows.Forms.Label();
            this.m_TextBoxReportSuperTrendPercentZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportSuperTrendPercentage = new System.Windows.Forms.Label();
            this.m_ComboBoxReportSuperTrendDataFreq = new System.Windows.Forms.ComboBox();
            this.m_LabelReportSuperTrendDataFreq = new System.Windows.Forms.Label();
            this.m_ComboBoxReportSuperTrendConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportPriceQuery = new System.Windows.Forms.Panel();
            this.m_ComboBoxReportPriceQueryDataFreq = new System.Windows.Forms.ComboBox();
            this.m_LabelReportPriceQueryDataFreq = new System.Windows.Forms.Label();
            this.m_TextBoxReportPriceQueryPercentZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportPriceQueryPercent = new System.Windows.Forms.Label();
            this.m_TextBoxReportPriceQueryPeriod = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportPriceQueryPeriod = new System.Windows.Forms.Label();
            this.m_ComboBoxReportPriceQueryFieldType = new System.Windows.Forms.ComboBox();
            this.m_LabelReportPriceQueryFieldType = new System.Windows.Forms.Label();
            this.m_ComboBoxReportPriceQueryConditions = new System.Windows.Forms.ComboBox();
            this.m_PanelReportVolume = new System.Windows.Forms.Panel();
            this.m_ComboBoxReportVolumeDataFreq = new System.Windows.Forms.ComboBox();
            this.m_LabelReportVolumeDataFreq = new System.Windows.Forms.Label();
            this.m_TextBoxReportVolumePercentZ = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelReportVolumePercent = new System.Windows.Forms.Label();
            this.m_TextBoxReportVolumePeriodY = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportVolumePeriodY = new System.Windows.Forms.Label();
            this.m_ComboBoxReportVolumeConditions = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportVolumeMovAvgX = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxReportVolumeMovAvgY = new System.Windows.Forms.ComboBox();
            this.m_LabelReportVolumeMovAvgY = new System.Windows.Forms.Label();
            this.m_LabelReportVolumeMovAvgX = new System.Windows.Forms.Label();
            this.m_TextBoxReportVolumePeriodX = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelReportVolumePeriodX = new System.Windows.Forms.Label();
            this.m_PanelReportAddModifyConditionButtons = new System.Windows.Forms.Panel();
            this.m_ButtonReportConditionDelete = new System.Windows.Forms.Button();
            this.m_ButtonReportSaveCondition = new System.Windows.Forms.Button();
            this.m_ButtonReportConditionModify = new System.Windows.Forms.Button();
            this.m_ButtonReportConditionClear = new System.Windows.Forms.Button();
            this.m_PanelLeftReportBuilder = new System.Windows.Forms.Panel();
            this.m_PanelReportStudyTypeListBox = new System.Windows.Forms.Panel();
            this.m_ListBoxReportStudyTypes = new System.Windows.Forms.ListBox();
            this.m_PanelReportStudyTypeName = new System.Windows.Forms.Panel();
            this.m_LabelReportStudyType = new System.Windows.Forms.Label();
            this.m_PanelMain = new System.Windows.Forms.Panel();
            this.m_objToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TabControlStrategyModule.SuspendLayout();
            this.m_TabPageStrategyBuilder.SuspendLayout();
            this.m_SplitContainerStrategyBuilder.Panel1.SuspendLayout();
            this.m_SplitContainerStrategyBuilder.Panel2.SuspendLayout();
            this.m_SplitContainerStrategyBuilder.SuspendLayout();
            this.m_PanelLeftStrategyBuilder.SuspendLayout();
            this.m_PanelReferenceCheckedList.SuspendLayout();
            this.m_PanelConditionDataGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewConditions)).BeginInit();
            this.m_PanelSelectAllNone.SuspendLayout();
            this.m_PanelRelations.SuspendLayout();
            this.m_GroupBoxRadioAndOr.SuspendLayout();
            this.m_PanelRightStrategyBuilder.SuspendLayout();
            this.m_PanelStrategyList.SuspendLayout();
            this.m_PanelStrategyCreation.SuspendLayout();
            this.m_GBStrategyName.SuspendLayout();
            this.m_PanelExpressionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewExpList)).BeginInit();
            this.m_TabPageConditionBuilder.SuspendLayout();
            this.m_PanelConditionList.SuspendLayout();
            this.m_PanelRightTopConditionBuilder.SuspendLayout();
            this.m_PanelPowerTrade.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.m_PanelHV.SuspendLayout();
            this.m_GroupBoxHV.SuspendLayout();
            this.m_PanelCMO.SuspendLayout();
            this.m_GBCMOQueryIndicator.SuspendLayout();
            this.m_PanelDonchian.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.m_PanelCMF.SuspendLayout();
            this.m_GBCMFQueryIndicator.SuspendLayout();
            this.m_PanelAROON.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.m_PanelAlligator.SuspendLayout();
            this.m_GBAlligatorQueryIndicator.SuspendLayout();
            this.m_PanelMovAvg.SuspendLayout();
            this.m_GBMovAvgQueryIndicator.SuspendLayout();
            this.m_PanelATR.SuspendLayout();
            this.m_GBATRRQueryIndicator.SuspendLayout();
            this.m_PanelRSI.SuspendLayout();
            this.m_GBRSIQueryIndicator.SuspendLayout();
            this.m_PanelDEMA.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_PanelTEMA.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_panelIchimoku.SuspendLayout();
            this.m_GBIchimokuQueryIndicator.SuspendLayout();
            this.m_PanelOPM.SuspendLayout();
            this.m_GBOPMQueryIndicator.SuspendLayout();
            this.m_PanelPowerBlaster.SuspendLayout();
            this.m_GBPowerBlasterQueryIndicator.SuspendLayout();
            this.m_PanelPVT.SuspendLayout();
            this.m_GBPVTQueryIndicator.SuspendLayout();
            this.m_PanelStochastic.SuspendLayout();
            this.m_GBStochasticQueryIndicator.SuspendLayout();
            this.m_PanelROC.SuspendLayout();
            this.m_GBROCQueryIndicator.SuspendLayout();
            this.m_PanelPivotPoint.SuspendLayout();
            this.m_GBPivotPointQueryIndicator.SuspendLayout();
            this.m_PanelSwing.SuspendLayout();
            this.m_GBSwingQueryIndicator.SuspendLayout();
            this.m_PanelSuperTrend.SuspendLayout();
            this.m_GBSuperTrendQueryIndicator.SuspendLayout();
            this.m_PanelVolume.SuspendLayout();
            this.m_GBVolumeQueryIndicator.SuspendLayout();
            this.m_PanelOI.SuspendLayout();
            this.m_GBOIQueryIndicator.SuspendLayout();
            this.m_PanelKeltner.SuspendLayout();
            this.m_GBKeltnerQueryIndicator.SuspendLayout();
            this.m_PanelBollinger.SuspendLayout();
            this.m_GBBollQueryIndicator.SuspendLayout();
            this.m_PanelPriceQuery.SuspendLayout();
            this.m_GBPriceQueryIndicator.SuspendLayout();
            this.m_PanelTRIX.SuspendLayout();
            this.m_GBTRIXQueryIndicator.SuspendLayout();
            this.m_PanelADX.SuspendLayout();
            this.m_GBADXQueryIndicator.SuspendLayout();
            this.m_PanelCCI.SuspendLayout();
            this.m_GBCCIQueryIndicator.SuspendLayout();
            this.m_PanelWilliams.SuspendLayout();
            this.m_GBWilliamsQueryIndicator.SuspendLayout();
            this.m_PanelParabolicSAR.SuspendLayout();
            this.m_GBParaSARQueryIndicator.SuspendLayout();
            this.m_PanelMACD.SuspendLayout();
            this.m_GBMACDQueryIndicator.SuspendLayout();
            this.m_PanelAddModifyConditionButtons.SuspendLayout();
            this.m_PanelLeftConditionBuilder.SuspendLayout();
            this.m_PanelStudyTypeListBox.SuspendLayout();
            this.m_TabPageReportBuilder.SuspendLayout();
            this.m_PanelReportConditionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewReportConditions)).BeginInit();
            this.m_PanelReportRightTopConditionBuilder.SuspendLayout();
            this.m_panelReportIchimoku.SuspendLayout();
            this.m_PanelReportMovAvg.SuspendLayout();
            this.m_PanelReportCMF.SuspendLayout();
            this.m_PanelReportBollinger.SuspendLayout();
            this.m_PanelReportWPC.SuspendLayout();
            this.m_PanelReportROC.SuspendLayout();
            this.m_PanelReportCCI.SuspendLayout();
            this.m_PanelReportRSI.SuspendLayout();
            this.m_PanelReportAlligator.SuspendLayout();
            this.m_PanelReportAROON.SuspendLayout();
            this.m_panelReportATR.SuspendLayout();
            this.m_PanelReportTEMA.SuspendLayout();
            this.m_PanelReportDEMA.SuspendLayout();
            this.m_PanelReportStockScreener.SuspendLayout();
            this.m_PanelReportParabolicSAR.SuspendLayout();
            this.m_PanelReportADX.SuspendLayout();
            this.m_PanelReportMACD.SuspendLayout();
            this.m_PanelReportPivotPoint.SuspendLayout();
            this.m_PanelReportSuperTrend.SuspendLayout();
            this.m_PanelReportPriceQuery.SuspendLayout();
            this.m_PanelReportVolume.SuspendLayout();
            this.m_PanelReportAddModifyConditionButtons.SuspendLayout();
            this.m_PanelLeftReportBuilder.SuspendLayout();
            this.m_PanelReportStudyTypeListBox.SuspendLayout();
            this.m_PanelReportStudyTypeName.SuspendLayout();
            this.m_PanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabControlStrategyModule
            // 
            this.m_TabControlStrategyModule.Controls.Add(this.m_TabPageStrategyBuilder);
            this.m_TabControlStrategyModule.Controls.Add(this.m_TabPageConditionBuilder);
            this.m_TabControlStrategyModule.Controls.Add(this.m_TabPageReportBuilder);
            this.m_TabControlStrategyModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControlStrategyModule.Location = new System.Drawing.Point(0, 0);
            this.m_TabControlStrategyModule.Name = "m_TabControlStrategyModule";
            this.m_TabControlStrategyModule.SelectedIndex = 0;
            this.m_TabControlStrategyModule.Size = new System.Drawing.Size(736, 538);
            this.m_TabControlStrategyModule.TabIndex = 0;
            this.m_TabControlStrategyModule.Click += new System.EventHandler(this.m_TabControlStrategyModule_Click);
            // 
            // m_TabPageStrategyBuilder
            // 
            this.m_TabPageStrategyBuilder.BackColor = System.Drawing.Color.Black;
            this.m_TabPageStrategyBuilder.Controls.Add(this.m_SplitContainerStrategyBuilder);
            this.m_TabPageStrategyBuilder.ForeColor = System.Drawing.Color.Black;
            this.m_TabPageStrategyBuilder.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageStrategyBuilder.Name = "m_TabPageStrategyBuilder";
            this.m_TabPageStrategyBuilder.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageStrategyBuilder.Size = new System.Drawing.Size(728, 512);
            this.m_TabPageStrategyBuilder.TabIndex = 0;
            this.m_TabPageStrategyBuilder.Text = "Strategy Builder";
            this.m_TabPageStrategyBuilder.UseVisualStyleBackColor = true;
            // 
            // m_SplitContainerStrategyBuilder
            // 
            this.m_SplitContainerStrategyBuilder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerStrategyBuilder.Location = new System.Drawing.Point(3, 3);
            this.m_SplitContainerStrategyBuilder.Name = "m_SplitContainerStrategyBuilder";
            // 
            // m_SplitContainerStrategyBuilder.Panel1
            // 
            this.m_SplitContainerStrategyBuilder.Panel1.Controls.Add(this.m_PanelLeftStrategyBuilder);
            // 
            // m_SplitContainerStrategyBuilder.Panel2
            // 
            this.m_SplitContainerStrategyBuilder.Panel2.Controls.Add(this.m_PanelRightStrategyBuilder);
            this.m_SplitContainerStrategyBuilder.Size = new System.Drawing.Size(722, 506);
            this.m_SplitContainerStrategyBuilder.SplitterDistance = 253;
            this.m_SplitContainerStrategyBuilder.TabIndex = 8;
            this.m_SplitContainerStrategyBuilder.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerStrategyBuilder_SplitterMoved);
            // 
            // m_PanelLeftStrategyBuilder
            // 
            this.m_PanelLeftStrategyBuilder.BackColor = System.Drawing.Color.Black;
            this.m_PanelLeftStrategyBuilder.Controls.Add(this.m_PanelReferenceCheckedList);
            this.m_PanelLeftStrategyBuilder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelLeftStrategyBuilder.ForeColor = System.Drawing.Color.White;
            this.m_PanelLeftStrategyBuilder.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLeftStrategyBuilder.Name = "m_PanelLeftStrategyBuilder";
            this.m_PanelLeftStrategyBuilder.Size = new System.Drawing.Size(253, 506);
            this.m_PanelLeftStrategyBuilder.TabIndex = 6;
            // 
            // m_PanelReferenceCheckedList
            // 
            this.m_PanelReferenceCheckedList.BackColor = System.Drawing.Color.Black;
            this.m_PanelReferenceCheckedList.Controls.Add(this.m_PanelConditionDataGridView);
            this.m_PanelReferenceCheckedList.Controls.Add(this.m_PanelSelectAllNone);
            this.m_PanelReferenceCheckedList.Controls.Add(this.m_PanelRelations);
            this.m_PanelReferenceCheckedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelReferenceCheckedList.Location = new System.Drawing.Point(0, 0);
            this.m_PanelReferenceCheckedList.Name = "m_PanelReferenceCheckedList";
            this.m_PanelReferenceCheckedList.Size = new System.Drawing.Size(253, 506);
            this.m_PanelReferenceCheckedList.TabIndex = 1;
            // 
            // m_PanelConditionDataGridView
            // 
            this.m_PanelConditionDataGridView.Controls.Add(this.m_DataGridViewConditions);
            this.m_PanelConditionDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelConditionDataGridView.Location = new System.Drawing.Point(0, 21);
            this.m_PanelConditionDataGridView.Name = "m_PanelConditionDataGridView";
            this.m_PanelConditionDataGridView.Size = new System.Drawing.Size(253, 449);
            this.m_PanelConditionDataGridView.TabIndex = 25;
            // 
            // m_DataGridViewConditions
            // 
            this.m_DataGridViewConditions.AllowUserToAddRows = false;
            this.m_DataGridViewConditions.AllowUserToResizeRows = false;
            this.m_DataGridViewConditions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_DataGridViewConditions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_DataGridViewConditions.BackgroundColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewConditions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_DataGridViewConditions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_DataGridViewConditions.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_DataGridViewConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewConditions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_DataGridViewConditions.GridColor = System.Drawing.Color.White;
            this.m_DataGridViewConditions.Location = new System.Drawing.Point(0, 0);
            this.m_DataGridViewConditions.MultiSelect = false;
            this.m_DataGridViewConditions.Name = "m_DataGridViewConditions";
            this.m_DataGridViewConditions.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewConditions.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_DataGridViewConditions.RowHeadersVisible = false;
            this.m_DataGridViewConditions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_DataGridViewConditions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewConditions.Size = new System.Drawing.Size(253, 449);
            this.m_DataGridViewConditions.TabIndex = 2;
            this.m_DataGridViewConditions.TabStop = false;
            this.m_DataGridViewConditions.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewConditions_CellDoubleClick);
            this.m_DataGridViewConditions.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewConditions_CellClick);
            this.m_DataGridViewConditions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_DataGridViewConditions_KeyDown);
            this.m_DataGridViewConditions.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewConditions_CellContentClick);
            // 
            // m_PanelSelectAllNone
            // 
            this.m_PanelSelectAllNone.Controls.Add(this.m_LabelSelectNone);
            this.m_PanelSelectAllNone.Controls.Add(this.m_LabelAll);
            this.m_PanelSelectAllNone.Controls.Add(this.m_LabelSelectCondition);
            this.m_PanelSelectAllNone.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelSelectAllNone.Location = new System.Drawing.Point(0, 0);
            this.m_PanelSelectAllNone.Name = "m_PanelSelectAllNone";
            this.m_PanelSelectAllNone.Size = new System.Drawing.Size(253, 21);
            this.m_PanelSelectAllNone.TabIndex = 1;
            // 
            // m_LabelSelectNone
            // 
            this.m_LabelSelectNone.AutoSize = true;
            this.m_LabelSelectNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectNone.ForeColor = System.Drawing.Color.Silver;
            this.m_LabelSelectNone.Location = new System.Drawing.Point(72, 4);
            this.m_LabelSelectNone.Name = "m_LabelSelectNone";
            this.m_LabelSelectNone.Size = new System.Drawing.Size(33, 13);
            this.m_LabelSelectNone.TabIndex = 2;
            this.m_LabelSelectNone.Text = "None";
            this.m_objToolTip.SetToolTip(this.m_LabelSelectNone, "Unselect All");
            this.m_LabelSelectNone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_LabelSelectNone_MouseMove);
            this.m_LabelSelectNone.Click += new System.EventHandler(this.m_LabelSelectNone_Click);
            // 
            // m_LabelAll
            // 
            this.m_LabelAll.AutoSize = true;
            this.m_LabelAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelAll.ForeColor = System.Drawing.Color.Silver;
            this.m_LabelAll.Location = new System.Drawing.Point(52, 4);
            this.m_LabelAll.Name = "m_LabelAll";
            this.m_LabelAll.Size = new System.Drawing.Size(18, 13);
            this.m_LabelAll.TabIndex = 1;
            this.m_LabelAll.Text = "All";
            this.m_objToolTip.SetToolTip(this.m_LabelAll, "Select All");
            this.m_LabelAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_LabelAll_MouseMove);
            this.m_LabelAll.Click += new System.EventHandler(this.m_LabelAll_Click);
            // 
            // m_LabelSelectCondition
            // 
            this.m_LabelSelectCondition.AutoSize = true;
            this.m_LabelSelectCondition.Location = new System.Drawing.Point(14, 5);
            this.m_LabelSelectCondition.Name = "m_LabelSelectCondition";
            this.m_LabelSelectCondition.Size = new System.Drawing.Size(37, 13);
            this.m_LabelSelectCondition.TabIndex = 0;
            this.m_LabelSelectCondition.Text = "Select";
            // 
            // m_PanelRelations
            // 
            this.m_PanelRelations.BackColor = System.Drawing.Color.Black;
            this.m_PanelRelations.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelRelations.Controls.Add(this.m_GroupBoxRadioAndOr);
            this.m_PanelRelations.Controls.Add(this.m_CheckBoxRelation);
            this.m_PanelRelations.Controls.Add(this.m_ButtonAddCondInExp);
            this.m_PanelRelations.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelRelations.ForeColor = System.Drawing.Color.White;
            this.m_PanelRelations.Location = new System.Drawing.Point(0, 470);
            this.m_PanelRelations.Name = "m_PanelRelations";
            this.m_PanelRelations.Size = new System.Drawing.Size(253, 36);
            this.m_PanelRelations.TabIndex = 3;
            // 
            // m_GroupBoxRadioAndOr
            // 
            this.m_GroupBoxRadioAndOr.Controls.Add(this.m_RadioBtnOr);
            this.m_GroupBoxRadioAndOr.Controls.Add(this.m_RadioBtnAnd);
            this.m_GroupBoxRadioAndOr.ForeColor = System.Drawing.Color.White;
            this.m_GroupBoxRadioAndOr.Location = new System.Drawing.Point(77, -2);
            this.m_GroupBoxRadioAndOr.Name = "m_GroupBoxRadioAndOr";
            this.m_GroupBoxRadioAndOr.Size = new System.Drawing.Size(103, 31);
            this.m_GroupBoxRadioAndOr.TabIndex = 2;
            this.m_GroupBoxRadioAndOr.TabStop = false;
            // 
            // m_RadioBtnOr
            // 
            this.m_RadioBtnOr.AutoSize = true;
            this.m_RadioBtnOr.BackColor = System.Drawing.Color.Transparent;
            this.m_RadioBtnOr.ForeColor = System.Drawing.Color.White;
            this.m_RadioBtnOr.Location = new System.Drawing.Point(56, 10);
            this.m_RadioBtnOr.Name = "m_RadioBtnOr";
            this.m_RadioBtnOr.Size = new System.Drawing.Size(41, 17);
            this.m_RadioBtnOr.TabIndex = 1;
            this.m_RadioBtnOr.TabStop = true;
            this.m_RadioBtnOr.Text = "OR";
            this.m_RadioBtnOr.UseVisualStyleBackColor = false;
            // 
            // m_RadioBtnAnd
            // 
            this.m_RadioBtnAnd.AutoSize = true;
            this.m_RadioBtnAnd.BackColor = System.Drawing.Color.Transparent;
            this.m_RadioBtnAnd.ForeColor = System.Drawing.Color.White;
            this.m_RadioBtnAnd.Location = new System.Drawing.Point(7, 10);
            this.m_RadioBtnAnd.Name = "m_RadioBtnAnd";
            this.m_RadioBtnAnd.Size = new System.Drawing.Size(48, 17);
            this.m_RadioBtnAnd.TabIndex = 0;
            this.m_RadioBtnAnd.TabStop = true;
            this.m_RadioBtnAnd.Text = "AND";
            this.m_RadioBtnAnd.UseVisualStyleBackColor = false;
            // 
            // m_CheckBoxRelation
            // 
            this.m_CheckBoxRelation.AutoSize = true;
            this.m_CheckBoxRelation.ForeColor = System.Drawing.Color.White;
            this.m_CheckBoxRelation.Location = new System.Drawing.Point(8, 8);
            this.m_CheckBoxRelation.Name = "m_CheckBoxRelation";
            this.m_CheckBoxRelation.Size = new System.Drawing.Size(65, 17);
            this.m_CheckBoxRelation.TabIndex = 1;
            this.m_CheckBoxRelation.Text = "Relation";
            this.m_CheckBoxRelation.UseVisualStyleBackColor = true;
            this.m_CheckBoxRelation.CheckedChanged += new System.EventHandler(this.m_CheckBoxRelation_CheckedChanged);
            // 
            // m_ButtonAddCondInExp
            // 
            this.m_ButtonAddCondInExp.BackColor = System.Drawing.Color.White;
            this.m_ButtonAddCondInExp.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonAddCondInExp.Location = new System.Drawing.Point(188, 4);
            this.m_ButtonAddCondInExp.Name = "m_ButtonAddCondInExp";
            this.m_ButtonAddCondInExp.Size = new System.Drawing.Size(50, 23);
            this.m_ButtonAddCondInExp.TabIndex = 3;
            this.m_ButtonAddCondInExp.Text = "Add";
            this.m_objToolTip.SetToolTip(this.m_ButtonAddCondInExp, "Add Selected Conditions");
            this.m_ButtonAddCondInExp.UseVisualStyleBackColor = false;
            this.m_ButtonAddCondInExp.Click += new System.EventHandler(this.m_ButtonAddCondInExp_Click);
            // 
            // m_PanelRightStrategyBuilder
            // 
            this.m_PanelRightStrategyBuilder.Controls.Add(this.m_PanelStrategyList);
            this.m_PanelRightStrategyBuilder.Controls.Add(this.m_PanelStrategyCreation);
            this.m_PanelRightStrategyBuilder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelRightStrategyBuilder.Location = new System.Drawing.Point(0, 0);
            this.m_PanelRightStrategyBuilder.Name = "m_PanelRightStrategyBuilder";
            this.m_PanelRightStrategyBuilder.Size = new System.Drawing.Size(465, 506);
            this.m_PanelRightStrategyBuilder.TabIndex = 7;
            // 
            // m_PanelStrategyList
            // 
            this.m_PanelStrategyList.BackColor = System.Drawing.Color.Black;
            this.m_PanelStrategyList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelStrategyList.Controls.Add(this.m_ListBoxStrategyList);
            this.m_PanelStrategyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelStrategyList.ForeColor = System.Drawing.Color.White;
            this.m_PanelStrategyList.Location = new System.Drawing.Point(0, 355);
            this.m_PanelStrategyList.Name = "m_PanelStrategyList";
            this.m_PanelStrategyList.Size = new System.Drawing.Size(465, 151);
            this.m_PanelStrategyList.TabIndex = 6;
            // 
            // m_ListBoxStrategyList
            // 
            this.m_ListBoxStrategyList.BackColor = System.Drawing.Color.Black;
            this.m_ListBoxStrategyList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListBoxStrategyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListBoxStrategyList.ForeColor = System.Drawing.Color.White;
            this.m_ListBoxStrategyList.FormattingEnabled = true;
            this.m_ListBoxStrategyList.Location = new System.Drawing.Point(0, 0);
            this.m_ListBoxStrategyList.Name = "m_ListBoxStrategyList";
            this.m_ListBoxStrategyList.Size = new System.Drawing.Size(461, 145);
            this.m_ListBoxStrategyList.TabIndex = 6;
            this.m_ListBoxStrategyList.SelectedValueChanged += new System.EventHandler(this.m_ListBoxStrategyList_SelectedValueChanged);
            this.m_ListBoxStrategyList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListBoxStrategyList_KeyDown);
            // 
            // m_PanelStrategyCreation
            // 
            this.m_PanelStrategyCreation.BackColor = System.Drawing.Color.Black;
            this.m_PanelStrategyCreation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelStrategyCreation.Controls.Add(this.m_ButtonExpressionDelete);
            this.m_PanelStrategyCreation.Controls.Add(this.m_ButtonExpClear);
            this.m_PanelStrategyCreation.Controls.Add(this.m_TextBoxExpression);
            this.m_PanelStrategyCreation.Controls.Add(this.m_TextBoxMessage);
            this.m_PanelStrategyCreation.Controls.Add(this.m_ButtonExpModify);
            this.m_PanelStrategyCreation.Controls.Add(this.m_ButtonColor);
            this.m_PanelStrategyCreation.Controls.Add(this.m_GBStrategyName);
            this.m_PanelStrategyCreation.Controls.Add(this.m_PanelExpressionList);
            this.m_PanelStrategyCreation.Controls.Add(this.m_LabelMessage);
            this.m_PanelStrategyCreation.Controls.Add(this.m_LabelExpression);
            this.m_PanelStrategyCreation.Controls.Add(this.m_BtnAddExp);
            this.m_PanelStrategyCreation.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelStrategyCreation.Location = new System.Drawing.Point(0, 0);
            this.m_PanelStrategyCreation.Name = "m_PanelStrategyCreation";
            this.m_PanelStrategyCreation.Size = new System.Drawing.Size(465, 355);
            this.m_PanelStrategyCreation.TabIndex = 4;
            // 
            // m_ButtonExpressionDelete
            // 
            this.m_ButtonExpressionDelete.BackColor = System.Drawing.Color.White;
            this.m_ButtonExpressionDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonExpressionDelete.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonExpressionDelete.Location = new System.Drawing.Point(246, 57);
            this.m_ButtonExpressionDelete.Name = "m_ButtonExpressionDelete";
            this.m_ButtonExpressionDelete.Size = new System.Drawing.Size(47, 21);
            this.m_ButtonExpressionDelete.TabIndex = 6;
            this.m_ButtonExpressionDelete.Text = "Delete";
            this.m_objToolTip.SetToolTip(this.m_ButtonExpressionDelete, "Delete Expression");
            this.m_ButtonExpressionDelete.UseVisualStyleBackColor = false;
            this.m_ButtonExpressionDelete.Click += new System.EventHandler(this.m_ButtonExpressionDelete_Click);
            // 
            // m_ButtonExpClear
            // 
            this.m_ButtonExpClear.BackColor = System.Drawing.Color.White;
            this.m_ButtonExpClear.Location = new System.Drawing.Point(299, 57);
            this.m_ButtonExpClear.Name = "m_ButtonExpClear";
            this.m_ButtonExpClear.Size = new System.Drawing.Size(52, 21);
            this.m_ButtonExpClear.TabIndex = 7;
            this.m_ButtonExpClear.Text = "Clear";
            this.m_objToolTip.SetToolTip(this.m_ButtonExpClear, "Clear Expression");
            this.m_ButtonExpClear.UseVisualStyleBackColor = false;
            this.m_ButtonExpClear.Click += new System.EventHandler(this.m_ButtonExpClear_Click);
            // 
            // m_TextBoxExpression
            // 
            this.m_TextBoxExpression.Location = new System.Drawing.Point(73, 5);
            this.m_TextBoxExpression.MaxLength = 100;
            this.m_TextBoxExpression.Name = "m_TextBoxExpression";
            this.m_TextBoxExpression.Size = new System.Drawing.Size(373, 20);
            this.m_TextBoxExpression.TabIndex = 1;
            this.m_TextBoxExpression.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxExpression_KeyPress);
            // 
            // m_TextBoxMessage
            // 
            this.m_TextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxMessage.Location = new System.Drawing.Point(73, 30);
            this.m_TextBoxMessage.MaxLength = 100;
            this.m_TextBoxMessage.Name = "m_TextBoxMessage";
            this.m_TextBoxMessage.Size = new System.Drawing.Size(341, 21);
            this.m_TextBoxMessage.TabIndex = 2;
            // 
            // m_ButtonExpModify
            // 
            this.m_ButtonExpModify.BackColor = System.Drawing.Color.White;
            this.m_ButtonExpModify.Location = new System.Drawing.Point(189, 57);
            this.m_ButtonExpModify.Name = "m_ButtonExpModify";
            this.m_ButtonExpModify.Size = new System.Drawing.Size(52, 21);
            this.m_ButtonExpModify.TabIndex = 5;
            this.m_ButtonExpModify.Text = "Modify";
            this.m_objToolTip.SetToolTip(this.m_ButtonExpModify, "Modify Expression");
            this.m_ButtonExpModify.UseVisualStyleBackColor = false;
            this.m_ButtonExpModify.Click += new System.EventHandler(this.m_ButtonExpModify_Click);
            // 
            // m_ButtonColor
            // 
            this.m_ButtonColor.BackColor = System.Drawing.Color.DimGray;
            this.m_ButtonColor.Location = new System.Drawing.Point(420, 30);
            this.m_ButtonColor.Name = "m_ButtonColor";
            this.m_ButtonColor.Size = new System.Drawing.Size(26, 21);
            this.m_ButtonColor.TabIndex = 3;
            this.m_ButtonColor.UseVisualStyleBackColor = false;
            this.m_ButtonColor.Click += new System.EventHandler(this.m_ButtonColor_Click);
            // 
            // m_GBStrategyName
            // 
            this.m_GBStrategyName.Controls.Add(this.m_ButtonStrategyDelete);
            this.m_GBStrategyName.Controls.Add(this.m_TextBoxStrategy);
            this.m_GBStrategyName.Controls.Add(this.m_ButtonStrategyClear);
            this.m_GBStrategyName.Controls.Add(this.m_LabelStrategy);
            this.m_GBStrategyName.Controls.Add(this.m_ButtonAddStrategy);
            this.m_GBStrategyName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_GBStrategyName.Location = new System.Drawing.Point(0, 308);
            this.m_GBStrategyName.Name = "m_GBStrategyName";
            this.m_GBStrategyName.Size = new System.Drawing.Size(461, 43);
            this.m_GBStrategyName.TabIndex = 8;
            this.m_GBStrategyName.TabStop = false;
            // 
            // m_ButtonStrategyDelete
            // 
            this.m_ButtonStrategyDelete.BackColor = System.Drawing.Color.White;
            this.m_ButtonStrategyDelete.Location = new System.Drawing.Point(340, 13);
            this.m_ButtonStrategyDelete.Name = "m_ButtonStrategyDelete";
            this.m_ButtonStrategyDelete.Size = new System.Drawing.Size(52, 21);
            this.m_ButtonStrategyDelete.TabIndex = 3;
            this.m_ButtonStrategyDelete.Text = "Delete";
            this.m_objToolTip.SetToolTip(this.m_ButtonStrategyDelete, "Delete Strategy");
            this.m_ButtonStrategyDelete.UseVisualStyleBackColor = false;
            this.m_ButtonStrategyDelete.Click += new System.EventHandler(this.m_ButtonStrategyDelete_Click);
            // 
            // m_TextBoxStrategy
            // 
            this.m_TextBoxStrategy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStrategy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStrategy.Location = new System.Drawing.Point(73, 14);
            this.m_TextBoxStrategy.MaxLength = 30;
            this.m_TextBoxStrategy.Name = "m_TextBoxStrategy";
            this.m_TextBoxStrategy.Size = new System.Drawing.Size(200, 21);
            this.m_TextBoxStrategy.TabIndex = 1;
            this.m_TextBoxStrategy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxStrategy_KeyPress);
            // 
            // m_ButtonStrategyClear
            // 
            this.m_ButtonStrategyClear.BackColor = System.Drawing.Color.White;
            this.m_ButtonStrategyClear.Location = new System.Drawing.Point(398, 13);
            this.m_ButtonStrategyClear.Name = "m_ButtonStrategyClear";
            this.m_ButtonStrategyClear.Size = new System.Drawing.Size(52, 21);
            this.m_ButtonStrategyClear.TabIndex = 4;
            this.m_ButtonStrategyClear.Text = "Clear";
            this.m_objToolTip.SetToolTip(this.m_ButtonStrategyClear, "Clear Strategy");
            this.m_ButtonStrategyClear.UseVisualStyleBackColor = false;
            this.m_ButtonStrategyClear.Click += new System.EventHandler(this.m_ButtonStrategyClear_Click);
            // 
            // m_LabelStrategy
            // 
            this.m_LabelStrategy.AutoSize = true;
            this.m_LabelStrategy.ForeColor = System.Drawing.Color.White;
            this.m_LabelStrategy.Location = new System.Drawing.Point(12, 16);
            this.m_LabelStrategy.Name = "m_LabelStrategy";
            this.m_LabelStrategy.Size = new System.Drawing.Size(46, 13);
            this.m_LabelStrategy.TabIndex = 35;
            this.m_LabelStrategy.Text = "Strategy";
            // 
            // m_ButtonAddStrategy
            // 
            this.m_ButtonAddStrategy.BackColor = System.Drawing.Color.White;
            this.m_ButtonAddStrategy.Location = new System.Drawing.Point(280, 13);
            this.m_ButtonAddStrategy.Name = "m_ButtonAddStrategy";
            this.m_ButtonAddStrategy.Size = new System.Drawing.Size(54, 21);
            this.m_ButtonAddStrategy.TabIndex = 2;
            this.m_ButtonAddStrategy.Text = "Save";
            this.m_objToolTip.SetToolTip(this.m_ButtonAddStrategy, "Save Strategy");
            this.m_ButtonAddStrategy.UseVisualStyleBackColor = false;
            this.m_ButtonAddStrategy.Click += new System.EventHandler(this.m_ButtonAddStrategy_Click);
            // 
            // m_PanelExpressionList
            // 
            this.m_PanelExpressionList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_PanelExpressionList.Controls.Add(this.m_DataGridViewExpList);
            this.m_PanelExpressionList.Location = new System.Drawing.Point(10, 89);
            this.m_PanelExpressionList.Name = "m_PanelExpressionList";
            this.m_PanelExpressionList.Size = new System.Drawing.Size(445, 220);
            this.m_PanelExpressionList.TabIndex = 33;
            // 
            // m_DataGridViewExpList
            // 
            this.m_DataGridViewExpList.AllowUserToAddRows = false;
            this.m_DataGridViewExpList.AllowUserToResizeRows = false;
            this.m_DataGridViewExpList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_DataGridViewExpList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_DataGridViewExpList.BackgroundColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewExpList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.m_DataGridViewExpList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_DataGridViewExpList.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_DataGridViewExpList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewExpList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_DataGridViewExpList.GridColor = System.Drawing.Color.White;
            this.m_DataGridViewExpList.Location = new System.Drawing.Point(0, 0);
            this.m_DataGridViewExpList.MultiSelect = false;
            this.m_DataGridViewExpList.Name = "m_DataGridViewExpList";
            this.m_DataGridViewExpList.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewExpList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.m_DataGridViewExpList.RowHeadersVisible = false;
            this.m_DataGridViewExpList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_DataGridViewExpList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewExpList.Size = new System.Drawing.Size(445, 220);
            this.m_DataGridViewExpList.TabIndex = 7;
            this.m_DataGridViewExpList.TabStop = false;
            this.m_DataGridViewExpList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewExpList_CellClick);
            this.m_DataGridViewExpList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_DataGridViewExpList_KeyDown);
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.ForeColor = System.Drawing.Color.White;
            this.m_LabelMessage.Location = new System.Drawing.Point(12, 32);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(50, 13);
            this.m_LabelMessage.TabIndex = 31;
            this.m_LabelMessage.Text = "Message";
            // 
            // m_LabelExpression
            // 
            this.m_LabelExpression.AutoSize = true;
        }
    }
}

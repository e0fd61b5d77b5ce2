using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_QueryModule
{
    // The builder's core, which no file held: the study list's handler, the writing of a condition (tracker and report)
    // from the study's editor into its table, and a saved condition's description. Each is the inverse of the
    // builder's own loaders (m_ListBoxConditons_SelectedValueChanged, m_DataGridViewReportConditions_CellClick): the
    // same studies, the same condition texts and numbers, the same columns and controls.
    public partial class CFrmStrategyBuilder
    {
        // Shows the editor of the study picked in the list, fills the condition lists that depend on the study (MACD
        // and its histogram, ADX and DMI, as the report's list does) and starts each of its lists at its first item
        // (an input list at its fourth, Close) where nothing is chosen yet; the condition list always at its first (as
        // the report's list does).
        private void m_ListBoxStudyTypes_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == m_ListBoxStudyTypes.SelectedItem)
                {
                    return;
                }
                switch (m_ListBoxStudyTypes.SelectedItem.ToString())
                {
                    case "Alligator":
                        PanelVisibility(false, false, false, true, false);
                        m_PanelAlligator.BringToFront();
                        if (m_ComboBoxAlligatorConditions.Items.Count > 0)
                            m_ComboBoxAlligatorConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxAlligatorX, 0);
                        SelectFirst(m_ComboBoxAlligatorY, 0);
                        SelectFirst(m_ComboBoxAlligatorDataFreq, 0);
                        SelectFirst(m_ComboBoxAlligatorInputX, 3);
                        SelectFirst(m_ComboBoxAlligatorInputY, 3);
                        break;
                    case "TEMA":
                        PanelVisibility(true, false, false, false, false);
                        m_PanelTEMA.BringToFront();
                        if (m_ComboBoxTEMAConditions.Items.Count > 0)
                            m_ComboBoxTEMAConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxTEMAX, 0);
                        SelectFirst(m_ComboBoxTEMAY, 0);
                        SelectFirst(m_ComboBoxTEMAFreq, 0);
                        SelectFirst(m_ComboBoxTEMAInputX, 3);
                        SelectFirst(m_ComboBoxTEMAInputY, 3);
                        break;
                    case "DEMA":
                        PanelVisibility(false, true, false, false, false);
                        m_PanelDEMA.BringToFront();
                        if (m_ComboBoxDEMAConditions.Items.Count > 0)
                            m_ComboBoxDEMAConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxDEMAX, 0);
                        SelectFirst(m_ComboBoxDEMAY, 0);
                        SelectFirst(m_ComboBoxDEMAFreq, 0);
                        SelectFirst(m_ComboBoxDEMAInputX, 3);
                        SelectFirst(m_ComboBoxDEMAInputY, 3);
                        break;
                    case "Moving Average":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelMovAvg.BringToFront();
                        if (m_ComboBoxMovAvgConditions.Items.Count > 0)
                            m_ComboBoxMovAvgConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxMovAvgX, 0);
                        SelectFirst(m_ComboBoxMovAvgY, 0);
                        SelectFirst(m_ComboBoxMovAvgDataFreq, 0);
                        SelectFirst(m_ComboBoxMovAvgInputX, 3);
                        SelectFirst(m_ComboBoxMovAvgInputY, 3);
                        SelectFirst(m_ComboBoxMovAvgTrackerApplyOn, 0);
                        break;
                    case "Bollinger":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelBollinger.BringToFront();
                        if (m_ComboBoxBollingerConditions.Items.Count > 0)
                            m_ComboBoxBollingerConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxBolDataFreq, 0);
                        SelectFirst(m_ComboBoxBolInput, 3);
                        SelectFirst(m_ComboBoxBolOHLCInput, 3);
                        break;
                    case "Donchian":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false);
                        m_PanelDonchian.BringToFront();
                        if (m_ComboBoxDonchianConditions.Items.Count > 0)
                            m_ComboBoxDonchianConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxDonchianDataFreq, 0);
                        SelectFirst(m_ComboBoxDonInput, 3);
                        SelectFirst(m_ComboBoxDonOHLCInput, 3);
                        break;
                    case "MACD":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelMACD.BringToFront();
                        m_ComboBoxMACDConditions.Items.Clear();
                        m_ComboBoxMACDConditions.Items.Add("MACD CrossOver Signal Above Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD CrossUnder Signal Above Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("Signal CrossOver MACD Below Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("Signal CrossUnder MACD Below Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Entering Above Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Entering Below Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD CrossOver Signal by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD CrossUnder Signal by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Above Signal Above Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Below Signal Above Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("Signal Above MACD Below Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("Signal Below MACD Below Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Above Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Below Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Above Signal by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Below Signal by Z%");
                        if (m_ComboBoxMACDConditions.Items.Count > 0)
                            m_ComboBoxMACDConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxMACDDataFreq, 0);
                        SelectFirst(m_ComboBoxMACDFieldType, 3);
                        SelectFirst(m_ComboBoxMACDTrackerApplyOn, 0);
                        break;
                    case "MACD Histogram":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelMACD.BringToFront();
                        m_ComboBoxMACDConditions.Items.Clear();
                        m_ComboBoxMACDConditions.Items.Add("MACD Histogram Entering Above Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Histogram Entering Below Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Histogram Above Zero line by Z%");
                        m_ComboBoxMACDConditions.Items.Add("MACD Histogram Below Zero line by Z%");
                        if (m_ComboBoxMACDConditions.Items.Count > 0)
                            m_ComboBoxMACDConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxMACDDataFreq, 0);
                        SelectFirst(m_ComboBoxMACDFieldType, 3);
                        SelectFirst(m_ComboBoxMACDTrackerApplyOn, 0);
                        break;
                    case "Volume":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelVolume.BringToFront();
                        if (m_ComboBoxVolumeConditions.Items.Count > 0)
                            m_ComboBoxVolumeConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxVolumeMovAvgX, 0);
                        SelectFirst(m_ComboBoxVolumeMovAvgY, 0);
                        SelectFirst(m_ComboBoxVolumeDataFreq, 0);
                        break;
                    case "Open Interest":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelOI.BringToFront();
                        if (m_ComboBoxOIConditions.Items.Count > 0)
                            m_ComboBoxOIConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxOIMovAvgX, 0);
                        SelectFirst(m_ComboBoxOIMovAvgY, 0);
                        SelectFirst(m_ComboBoxOIDataFreq, 0);
                        break;
                    case "Parabolic SAR":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelParabolicSAR.BringToFront();
                        if (m_ComboBoxParaSARConditions.Items.Count > 0)
                            m_ComboBoxParaSARConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxParaSARDataFreq, 0);
                        SelectFirst(m_ComboBoxParaSARFieldType, 3);
                        break;
                    case "Super Trend":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelSuperTrend.BringToFront();
                        if (m_ComboBoxSuperTrendConditions.Items.Count > 0)
                            m_ComboBoxSuperTrendConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxSuperTrendDataFreq, 0);
                        SelectFirst(m_ComboBoxSuperTrendFieldType, 3);
                        break;
                    case "Chande Momentum Oscillator  [CMO]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false);
                        m_PanelCMO.BringToFront();
                        if (m_ComboBoxCMOConditions.Items.Count > 0)
                            m_ComboBoxCMOConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxCMOMovAvg, 0);
                        SelectFirst(m_ComboBoxCMODataFreq, 0);
                        SelectFirst(m_ComboBoxCMOFieldType, 3);
                        break;
                    case "Relative Strength Index [RSI]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelRSI.BringToFront();
                        if (m_ComboBoxRSIConditions.Items.Count > 0)
                            m_ComboBoxRSIConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxRSIMovAvg, 0);
                        SelectFirst(m_ComboBoxRSIDataFreq, 0);
                        SelectFirst(m_ComboBoxRSIFieldType, 3);
                        break;
                    case "Aroon Oscillator":
                        PanelVisibility(false, false, false, false, true);
                        m_PanelAROON.BringToFront();
                        if (m_ComboBoxAROONConditions.Items.Count > 0)
                            m_ComboBoxAROONConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxAROONMovAvg, 0);
                        SelectFirst(m_ComboBoxAROONDataFreq, 0);
                        break;
                    case "Average True Range [ATR]":
                        PanelVisibility(false, false, true, false, false);
                        m_PanelATR.BringToFront();
                        if (m_ComboBoxATRConditions.Items.Count > 0)
                            m_ComboBoxATRConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxATRMovAvg, 0);
                        SelectFirst(m_ComboBoxATRDataFreq, 0);
                        SelectFirst(m_ComboBoxATRFieldType, 3);
                        break;
                    case "Rate Of Change [ROC]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelROC.BringToFront();
                        if (m_ComboBoxROCConditions.Items.Count > 0)
                            m_ComboBoxROCConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxROCMovAvg, 0);
                        SelectFirst(m_ComboBoxROCDataFreq, 0);
                        SelectFirst(m_ComboBoxROCFieldType, 3);
                        break;
                    case "Commodity Channel Index [CCI]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelCCI.BringToFront();
                        if (m_ComboBoxCCIConditions.Items.Count > 0)
                            m_ComboBoxCCIConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxCCIMovAvg, 0);
                        SelectFirst(m_ComboBoxCCIDataFreq, 0);
                        break;
                    case "TRIX":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelTRIX.BringToFront();
                        if (m_ComboBoxTRIXConditions.Items.Count > 0)
                            m_ComboBoxTRIXConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxTRIXMovAvg, 0);
                        SelectFirst(m_ComboBoxTRIXDataFreq, 0);
                        SelectFirst(m_ComboBoxTRIXFieldType, 3);
                        break;
                    case "Stochastic":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelStochastic.BringToFront();
                        if (m_ComboBoxStochasticConditions.Items.Count > 0)
                            m_ComboBoxStochasticConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxStochasticMovAvg, 0);
                        SelectFirst(m_ComboBoxStochasticDataFreq, 0);
                        break;
                    case "Keltner Channel":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelKeltner.BringToFront();
                        if (m_ComboBoxKeltnerConditions.Items.Count > 0)
                            m_ComboBoxKeltnerConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxKeltnerDataFreq, 0);
                        break;
                    case "Price":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelPriceQuery.BringToFront();
                        if (m_ComboBoxPriceQueryConditions.Items.Count > 0)
                            m_ComboBoxPriceQueryConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxPriceQueryDataFreq, 0);
                        SelectFirst(m_ComboBoxPriceQueryFieldType, 3);
                        SelectFirst(m_ComboboxPriceInput2, 3);
                        SelectFirst(m_ComboBoxPriceTrackerApplyOn, 0);
                        break;
                    case "Directional Moving Index [DMI]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelADX.BringToFront();
                        m_ComboBoxADXConditions.Items.Clear();
                        m_ComboBoxADXConditions.Items.Add("(+)DI CrossOver (-)DI by Z%");
                        m_ComboBoxADXConditions.Items.Add("(+)DI CrossUnder (-)DI by Z%");
                        m_ComboBoxADXConditions.Items.Add("(+)DI CrossOver ADX by Z%");
                        m_ComboBoxADXConditions.Items.Add("(+)DI CrossUnder ADX by Z%");
                        m_ComboBoxADXConditions.Items.Add("(-)DI CrossOver ADX by Z%");
                        m_ComboBoxADXConditions.Items.Add("(-)DI CrossUnder ADX by Z%");
                        m_ComboBoxADXConditions.Items.Add("(+)DI Above (-)DI by Z%");
                        m_ComboBoxADXConditions.Items.Add("(+)DI Below (-)DI by Z%");
                        m_ComboBoxADXConditions.Items.Add("(+)DI Above ADX by Z%");
                        m_ComboBoxADXConditions.Items.Add("(+)DI Below ADX by Z%");
                        m_ComboBoxADXConditions.Items.Add("(-)DI Above ADX by Z%");
                        m_ComboBoxADXConditions.Items.Add("(-)DI Below ADX by Z%");
                        m_ComboBoxADXConditions.Items.Add("(+)DI Above Value");
                        m_ComboBoxADXConditions.Items.Add("(+)DI Below Value");
                        m_ComboBoxADXConditions.Items.Add("(-)DI Above Value");
                        m_ComboBoxADXConditions.Items.Add("(-)DI Below Value");
                        if (m_ComboBoxADXConditions.Items.Count > 0)
                            m_ComboBoxADXConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxADXMovAvg, 0);
                        SelectFirst(m_ComboBoxADXDataFreq, 0);
                        break;
                    case "Average Directional Index [ADX]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelADX.BringToFront();
                        m_ComboBoxADXConditions.Items.Clear();
                        m_ComboBoxADXConditions.Items.Add("ADX CrossOver Value by Z%");
                        m_ComboBoxADXConditions.Items.Add("ADX CrossUnder Value by Z%");
                        m_ComboBoxADXConditions.Items.Add("ADX Above Value");
                        m_ComboBoxADXConditions.Items.Add("ADX Below Value");
                        if (m_ComboBoxADXConditions.Items.Count > 0)
                            m_ComboBoxADXConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxADXMovAvg, 0);
                        SelectFirst(m_ComboBoxADXDataFreq, 0);
                        break;
                    case "Williams Per Rate":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false);
                        m_PanelWilliams.BringToFront();
                        if (m_ComboBoxWilliamsConditions.Items.Count > 0)
                            m_ComboBoxWilliamsConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxWilliamsMovAvg, 0);
                        SelectFirst(m_ComboBoxWilliamsDataFreq, 0);
                        break;
                    case "Pivot Point":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false);
                        m_PanelPivotPoint.BringToFront();
                        if (m_ComboBoxPivotPointConditions.Items.Count > 0)
                            m_ComboBoxPivotPointConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxPivotPointDataFreq, 0);
                        SelectFirst(m_ComboBoxPivotPointFieldType, 3);
                        break;
                    case "Swing":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false);
                        m_PanelSwing.BringToFront();
                        if (m_ComboBoxSwingConditions.Items.Count > 0)
                            m_ComboBoxSwingConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxSwingDataFreq, 0);
                        SelectFirst(m_ComboBoxSwingFieldType, 3);
                        break;
                    case "Power Trade":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true);
                        m_PanelPowerTrade.BringToFront();
                        if (m_ComboBoxPowerTradeCondition.Items.Count > 0)
                            m_ComboBoxPowerTradeCondition.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxDataFreqPowerTrade, 0);
                        break;
                    case "Price Volume Theory [PVT]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false);
                        m_PanelPVT.BringToFront();
                        if (m_ComboBoxPVTConditions.Items.Count > 0)
                            m_ComboBoxPVTConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxPVTDataFreq, 0);
                        break;
                    case "Open Price Movement [OPM]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false);
                        m_PanelOPM.BringToFront();
                        if (m_ComboBoxOPMConditions.Items.Count > 0)
                            m_ComboBoxOPMConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxOPMDataFreq, 0);
                        break;
                    case "Power Blaster":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false);
                        m_PanelPowerBlaster.BringToFront();
                        if (m_ComboBoxPowerBlasterConditions.Items.Count > 0)
                            m_ComboBoxPowerBlasterConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxPowerBlasterDataFreq, 0);
                        break;
                    case "Ichimoku":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false);
                        m_panelIchimoku.BringToFront();
                        if (m_ComboBoxIchimokuConditions.Items.Count > 0)
                            m_ComboBoxIchimokuConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxIchimokuX, 0);
                        SelectFirst(m_ComboBoxIchimokuY, 0);
                        SelectFirst(m_ComboBoxIchimokuDataFreq, 0);
                        SelectFirst(m_ComboBoxIchimokuInputX, 3);
                        SelectFirst(m_ComboBoxIchimokuInputY, 3);
                        break;
                    case "Chaikin Money Flow(CMF)":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false);
                        m_PanelCMF.BringToFront();
                        if (m_ComboBoxCMFConditions.Items.Count > 0)
                            m_ComboBoxCMFConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxCMFMovAvg, 0);
                        SelectFirst(m_ComboBoxCMFDataFreq, 0);
                        SelectFirst(m_ComboBoxCMOFieldType, 3);
                        break;
                    case "Historical Volatility [HV]":
                        PanelVisibility(false, false, false, false, false);
                        PanelVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false);
                        m_PanelHV.BringToFront();
                        if (m_ComboBoxHVConditions.Items.Count > 0)
                            m_ComboBoxHVConditions.SelectedIndex = 0;
                        SelectFirst(m_ComboBoxHVMovAvg, 0);
                        SelectFirst(m_ComboBoxHVDataFreq, 0);
                        break;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ListBoxStudyTypes_SelectedValueChanged ", objException.Message, 47);
            }
        }

        private static void SelectFirst(ComboBox f_ComboBox, int f_nIndex)
        {
            if (f_ComboBox.Items.Count > f_nIndex && f_ComboBox.SelectedIndex < 0)
            {
                f_ComboBox.SelectedIndex = f_nIndex;
            }
        }

        private static void SetConditionValue(DataTable f_Table, string f_strColumn, object f_objValue)
        {
            if (!f_Table.Columns.Contains(f_strColumn))
            {
                f_Table.Columns.Add(f_strColumn);
            }
            f_Table.Rows[0][f_strColumn] = f_objValue;
        }

        // The number of a study name (the inverse of CQueryModuleFunctions.GetStudyTypeFromCondition), looked for first
        // among f_arrPreferred (the Alligator and Ichimoku lines, whose averages share their names with the plain ones).
        private static int StudyTypeOf(string f_strName, int[] f_arrPreferred)
        {
            if (null != f_arrPreferred)
            {
                foreach (int l_nStudy in f_arrPreferred)
                {
                    if (CQueryModuleFunctions.GetStudyTypeFromCondition(l_nStudy, "") == f_strName)
                    {
                        return l_nStudy;
                    }
                }
            }
            for (int l_nStudy = 1; l_nStudy <= 60; l_nStudy++)
            {
                if (CQueryModuleFunctions.GetStudyTypeFromCondition(l_nStudy, "") == f_strName)
                {
                    return l_nStudy;
                }
            }
            return 0;
        }

        private static int FieldTypeOf(string f_strName, string f_strKind)
        {
            for (int l_nField = 0; l_nField <= 10; l_nField++)
            {
                if (f_strName != "" && CQueryModuleFunctions.GetFieldValueFromCondition(l_nField, f_strKind) == f_strName)
                {
                    return l_nField;
                }
            }
            return 0;
        }

        private static int FormulaTypeOf(string f_strName)
        {
            for (int l_nFormula = 0; l_nFormula <= 10; l_nFormula++)
            {
                if (f_strName != "" && CQueryModuleFunctions.GetFormulaTypeFromCondition(l_nFormula, "") == f_strName)
                {
                    return l_nFormula;
                }
            }
            return 0;
        }

        private static int AlligatorTypeOf(string f_strName)
        {
            for (int l_nType = 0; l_nType <= 10; l_nType++)
            {
                if (f_strName != "" && CQueryModuleFunctions.GetAlligatorTypeFromCondition(l_nType) == f_strName)
                {
                    return l_nType;
                }
            }
            return 0;
        }

        private int FrequencyOf(string f_strFrequency)
        {
            int l_nDuration = 0;
            string l_strName = "";
            GetFrequencyForCondition(f_strFrequency, ref l_nDuration, ref l_strName);
            return l_nDuration;
        }

        private int ReportFrequencyOf(string f_strFrequency)
        {
            int l_nDuration = 0;
            string l_strName = "";
            GetReportFrequencyForCondition(f_strFrequency, ref l_nDuration, ref l_strName);
            return l_nDuration;
        }

        // A condition's inputs as its description shows them, in the order of its table's columns: studies and fields
        // by their short names, the data frequency by its name, the trigger as Open in Bar or Real Time.
        private string ConditionInputs(DataTable f_Table, bool f_bReport)
        {
            List<string> l_listInputs = new List<string>();
            foreach (DataColumn l_Column in f_Table.Columns)
            {
                string l_strColumn = l_Column.ColumnName;
                string l_strValue = f_Table.Rows[0][l_Column].ToString();
                int l_nValue;
                if (l_strColumn == "CONDITIONTYPE" || l_strColumn == "OHLC" || l_strColumn == "HISTOGRAM")
                {
                    continue;
                }
                if (int.TryParse(l_strValue, out l_nValue))
                {
                    string l_strName = "";
                    if (l_strColumn.StartsWith("STUDYTYPE") || l_strColumn.StartsWith("MOVAVG"))
                        l_strName = CQueryModuleFunctions.GetStudyTypeFromCondition(l_nValue, "V");
                    else if (l_strColumn.EndsWith("FIELDTYPE") || l_strColumn.StartsWith("FIELDTYPE"))
                        l_strName = CQueryModuleFunctions.GetFieldValueFromCondition(l_nValue, "V");
                    else if (l_strColumn == "DATADURATION")
                        l_strName = f_bReport ? CQueryModuleFunctions.GetReportFrequencyFromCondition(l_nValue) : GetFrequencyFromCondition(l_nValue);
                    else if (l_strColumn == "QUERYINDICATOR")
                        l_strName = l_nValue == (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR ? "Open in Bar" : "Real Time";
                    if (l_strName != "")
                    {
                        l_strValue = l_strName;
                    }
                }
                l_listInputs.Add(l_strValue);
            }
            return string.Join(", ", l_listInputs.ToArray());
        }

        // Writes the condition set up in the editor of the study chosen in m_ListBoxStudyTypes into a table of its own (row 0:
        // STUDYTYPEX, CONDITIONTYPE and the study's inputs, under the columns the builder reads back when a condition is
        // picked), named by the condition's description, and adds it to m_DataSetConditionNames. f_strCondition gets the description.
        // False when no study or condition is chosen, or when the same condition is there already.
        private bool AddNewConditionInDataSet(ref string f_strCondition)
        {
            try
            {
                if (null == m_ListBoxStudyTypes.SelectedItem)
                {
                    return false;
                }
                string l_strStudy = m_ListBoxStudyTypes.SelectedItem.ToString();
                string l_strCondition = "";
                DataTable l_Table = new DataTable();
                l_Table.Rows.Add(l_Table.NewRow());
                switch (l_strStudy)
                {
                case "Alligator":
                    l_strCondition = m_ComboBoxAlligatorConditions.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "ALLIGATORX", AlligatorTypeOf(m_ComboBoxAlligatorTypeX.Text));
                    SetConditionValue(l_Table, "ALLIGATORY", AlligatorTypeOf(m_ComboBoxAlligatorTypeY.Text));
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_ComboBoxAlligatorX.Text, new int[] { 36, 37, 38 }));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxAlligatorY.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxAlligatorDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxAlligatorInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxAlligatorInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxAlligatorPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxAlligatorPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxAlligatorPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxAlligatorNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBAlligatorOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "TEMA":
                    l_strCondition = m_ComboBoxTEMAConditions.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_ComboBoxTEMAX.Text, null));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxTEMAY.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxTEMAFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxTEMAInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxTEMAInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_txtTEMAPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_txtTEMAPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_txtTEMAPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_txtTEMANoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBTEMAOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "DEMA":
                    l_strCondition = m_ComboBoxDEMAConditions.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_ComboBoxDEMAX.Text, null));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxDEMAY.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxDEMAFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxDEMAInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxDEMAInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_txtDEMAPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_txtDEMAPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_txtDEMAPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_txtDEMANoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBDEMAOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Moving Average":
                    l_strCondition = m_ComboBoxMovAvgConditions.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "OHLC Above Y within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYWITHINZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYWITHINZPER);
                            break;
                        case "OHLC Below Y within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYWITHINZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y  within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYWITHINZPER);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_ComboBoxMovAvgX.Text, new int[] { 1, 2, 3 }));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxMovAvgY.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxMovAvgDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxMovAvgInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxMovAvgInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxMovAvgPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxMovAvgPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxMovAvgPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxMovAvgNoOfBars.Text);
                    SetConditionValue(l_Table, "OFFSET1", cLorvaDexTextBoxOffset1Value1.Text);
                    SetConditionValue(l_Table, "OFFSET2", cLorvaDexTextBoxOffsetValue2.Text);
                    SetConditionValue(l_Table, "HA", m_ComboBoxMovAvgTrackerApplyOn.SelectedIndex);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBMovAvgOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Bollinger":
                    l_strCondition = m_ComboBoxBollingerConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.BOLLINGER);
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Bollinger Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERLOWERBANDBYZPER);
                            break;
                        case "OHLC CrossUnder Bollinger Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERLOWERBANDBYZPER);
                            break;
                        case "OHLC CrossOver Bollinger Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERMIDDLEBANDBYZPER);
                            break;
                        case "OHLC CrossUnder Bollinger Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERMIDDLEBANDBYZPER);
                            break;
                        case "OHLC CrossOver Bollinger Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERUPPERBANDBYZPER);
                            break;
                        case "OHLC CrossUnder Bollinger Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERUPPERBANDBYZPER);
                            break;
                        case "OHLC Above Bollinger Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERLOWERBANDBYZPER);
                            break;
                        case "OHLC Below Bollinger Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERLOWERBANDBYZPER);
                            break;
                        case "OHLC Above Bollinger Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERMIDDLEBANDBYZPER);
                            break;
                        case "OHLC Below Bollinger Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERMIDDLEBANDBYZPER);
                            break;
                        case "OHLC Above Bollinger Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERUPPERBANDBYZPER);
                            break;
                        case "OHLC Below Bollinger Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERUPPERBANDBYZPER);
                            break;
                        case "OHLC Above Bollinger Lower Band within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERLOWERBANDWITHINZPER);
                            break;
                        case "OHLC Below Bollinger Lower Band within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERLOWERBANDWITHINZPER);
                            break;
                        case "OHLC Above Bollinger Middle Band within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERMIDDLEBANDWITHINZPER);
                            break;
                        case "OHLC Below Bollinger Middle Band within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERMIDDLEBANDWITHINZPER);
                            break;
                        case "OHLC Above Bollinger Upper Band within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERUPPERBANDWITHINZPER);
                            break;
                        case "OHLC Below Bollinger Upper Band within 0-Z %":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERUPPERBANDWITHINZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxBolDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxBolInput.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxBolPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxBolPercentageZ.Text);
                    SetConditionValue(l_Table, "STDDEVPERIOD", m_TextBoxBolStdDev.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxBolNoOfBars.Text);
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxBolOHLCInput.Text, ""));
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBBollOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Donchian":
                    l_strCondition = m_ComboBoxDonchianConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.DONCHIAN);
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Donchian Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANLOWERBANDBYZPER);
                            break;
                        case "OHLC CrossUnder Donchian Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANLOWERBANDBYZPER);
                            break;
                        case "OHLC CrossOver Donchian Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANMIDDLEBANDBYZPER);
                            break;
                        case "OHLC CrossUnder Donchian Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANMIDDLEBANDBYZPER);
                            break;
                        case "OHLC CrossOver Donchian Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANUPPERBANDBYZPER);
                            break;
                        case "OHLC CrossUnder Donchian Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANUPPERBANDBYZPER);
                            break;
                        case "OHLC Above Donchian Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANLOWERBANDBYZPER);
                            break;
                        case "OHLC Below Donchian Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANLOWERBANDBYZPER);
                            break;
                        case "OHLC Above Donchian Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANMIDDLEBANDBYZPER);
                            break;
                        case "OHLC Below Donchian Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANMIDDLEBANDBYZPER);
                            break;
                        case "OHLC Above Donchian Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANUPPERBANDBYZPER);
                            break;
                        case "OHLC Below Donchian Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANUPPERBANDBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxDonchianDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxDonInput.Text, "DONCHIAN"));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxDonPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxDonPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxDonNoOfBars.Text);
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxDonOHLCInput.Text, "DONCHIAN"));
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBDonChianOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "MACD":
                case "MACD Histogram":
                    l_strCondition = m_ComboBoxMACDConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.MACD);
                    switch (l_strCondition)
                    {
                        case "MACD CrossOver Signal Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALABOVEZEROLINEBYZPER);
                            break;
                        case "MACD CrossUnder Signal Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALABOVEZEROLINEBYZPER);
                            break;
                        case "Signal CrossOver MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALBELOWZEROLINEBYZPER);
                            break;
                        case "Signal CrossUnder MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALBELOWZEROLINEBYZPER);
                            break;
                        case "MACD Entering Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGCROSSOVERABOVEZEROLINEBYZPER);
                            break;
                        case "MACD Entering Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGCROSSOVERBELOWZEROLINEBYZPER);
                            break;
                        case "MACD CrossOver Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALBYZPER);
                            break;
                        case "MACD CrossUnder Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALBYZPER);
                            break;
                        case "MACD Histogram Entering Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGOVERBOUGHTHISTOGRAMZONEBYZPER);
                            break;
                        case "MACD Histogram Entering Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGOVERSOLDHISTOGRAMZONEBYZPER);
                            break;
                        case "MACD Above Signal Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALABOVEZEROLINEBYZPER);
                            break;
                        case "MACD Below Signal Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALABOVEZEROLINEBYZPER);
                            break;
                        case "Signal Above MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALBELOWZEROLINEBYZPER);
                            break;
                        case "Signal Below MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALBELOWZEROLINEBYZPER);
                            break;
                        case "MACD Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE);
                            break;
                        case "MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE);
                            break;
                        case "MACD Above Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALBYZPER);
                            break;
                        case "MACD Below Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALBYZPER);
                            break;
                        case "MACD Histogram Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINOVERBOUGHTHISTOGRAMZONE);
                            break;
                        case "MACD Histogram Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINOVERSOLDHISTOGRAMZONE);
                            break;
                        default:
                            return false;
                    }
                    if (l_strStudy == "MACD Histogram")
                        SetConditionValue(l_Table, "HISTOGRAM", 1);
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxMACDDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxMACDFieldType.Text, ""));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxMACDPercentageZ.Text);
                    SetConditionValue(l_Table, "LONGPERIOD", m_TextBoxMACDLongPeriod.Text);
                    SetConditionValue(l_Table, "SHORTPERIOD", m_TextBoxMACDShortPeriod.Text);
                    SetConditionValue(l_Table, "SIGNALPERIOD", m_TextBoxMACDSignal.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxMACDNoOfBars.Text);
                    SetConditionValue(l_Table, "HA", m_ComboBoxMACDTrackerApplyOn.SelectedIndex);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBMACDOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Volume":
                    l_strCondition = m_ComboBoxVolumeConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.VOLUMEINDICES);
                    switch (l_strCondition)
                    {
                        case "Volume X Above Volume Y":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "Volume X Below Volume Y":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        case "Current X Minute Volume > Previous X Minute Volume by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVVOLBPER);
                            break;
                        case "Volume Rising For Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER);
                            break;
                        case "Volume Falling For Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER);
                            break;
                        case "Volume CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYVALUEBYZPER);
                            break;
                        case "Volume CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYVALUEBYZPER);
                            break;
                        case "Current X Minute Volume > Target":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVETARGETVOL);
                            break;
                        case "Current X Minute Volume > (Total - Current X Minute Volume) by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVETOTALVOLANDCURRENTVOLBYZPER);
                            break;
                        case "Volume Crossing Lowest Volume in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XLOWESTHIGHVOLUMEINPERIODBYZPER);
                            break;
                        case "Volume Crossing Highest Volume in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XHIGHESTLOWVOLUMEINPERIODBYZPER);
                            break;
                        case "Volume CrossUnder Lowest Volume in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XLOWESTHIGHVOLCROSSUNDERBYZPER);
                            break;
                        case "Volume CrossOver Highest Volume in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XHIGHESTLOWVOLCROSSOVERBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "VOLPERIODX", m_TextBoxVolumePeriodX.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxVolumePercentZ.Text);
                    SetConditionValue(l_Table, "MOVAVGX", StudyTypeOf(m_ComboBoxVolumeMovAvgX.Text, null));
                    SetConditionValue(l_Table, "MOVAVGY", StudyTypeOf(m_ComboBoxVolumeMovAvgY.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxVolumeDataFreq.Text));
                    SetConditionValue(l_Table, "VOLPERIODY", m_TextBoxVolumePeriodY.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBVolumeOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    if (l_strCondition == "Volume X Above Volume Y" || l_strCondition == "Volume X Below Volume Y")
                        SetConditionValue(l_Table, "MOVAVGX", 5);
                    break;
                case "Open Interest":
                    l_strCondition = m_ComboBoxOIConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.OPENINTERESTINDICES);
                    switch (l_strCondition)
                    {
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        case "Current X Minute OI > Previous X Minute OI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVVOLBPER);
                            break;
                        case "OI Rising For Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER);
                            break;
                        case "OI Falling For Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER);
                            break;
                        case "OI CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYVALUEBYZPER);
                            break;
                        case "OI CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYVALUEBYZPER);
                            break;
                        case "Current X Minute OI Above Previous Day X Minute OI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVDAYSVOLBPER);
                            break;
                        case "Current X Minute OI Below Previous Day X Minute OI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLBELOWPREVDAYSVOLBPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "OIPERIODX", m_TextBoxOIPeriodX.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxOIPercentZ.Text);
                    SetConditionValue(l_Table, "MOVAVGX", StudyTypeOf(m_ComboBoxOIMovAvgX.Text, null));
                    SetConditionValue(l_Table, "MOVAVGY", StudyTypeOf(m_ComboBoxOIMovAvgY.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxOIDataFreq.Text));
                    SetConditionValue(l_Table, "OIPERIODY", m_TextBoxOIPeriodY.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBOIOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Parabolic SAR":
                    l_strCondition = m_ComboBoxParaSARConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.PSAR);
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Previous SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERPREVSARBYZPER);
                            break;
                        case "OHLC CrossUnder Previous SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERPREVSARBYZPER);
                            break;
                        case "OHLC CrossOver SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERSARBYZPER);
                            break;
                        case "OHLC CrossUnder SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERSARBYZPER);
                            break;
                        case "OHLC Above Previous SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEPREVSARBYZPER);
                            break;
                        case "OHLC Below Previous SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWPREVSARBYZPER);
                            break;
                        case "OHLC Above SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVESARBYZPER);
                            break;
                        case "OHLC Below SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWSARBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxParaSARDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxParaSARFieldType.Text, ""));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxParaSARPercentageZ.Text);
                    SetConditionValue(l_Table, "MINACC", m_TextBoxParaSARMinAcc.Text);
                    SetConditionValue(l_Table, "MAXACC", m_TextBoxParaSARMaxAcc.Text);
                    SetConditionValue(l_Table, "ACCSTEP", m_TextBoxParaSARAccStep.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxParaSARNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBParaSAROpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Super Trend":
                    l_strCondition = m_ComboBoxSuperTrendConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.SUPERTREND);
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Super Trend by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERSUPERTRENDBYZPER);
                            break;
                        case "OHLC CrossUnder Super Trend by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERSUPERTRENDBYZPER);
                            break;
                        case "OHLC Above Super Trend by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVESUPERTRENDBYZPER);
                            break;
                        case "OHLC Below Super Trend by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWSUPERTRENDBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxSuperTrendDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxSuperTrendFieldType.Text, ""));
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxSuperTrendPeriod.Text);
                    SetConditionValue(l_Table, "MULTIPLIER", m_TextBoxSuperTrendMultiplier.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxSuperTrendPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxSuperTrendNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBSuperTrendOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Chande Momentum Oscillator  [CMO]":
                    l_strCondition = m_ComboBoxCMOConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.CMO);
                    switch (l_strCondition)
                    {
                        case "CMO CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGBYZPER);
                            break;
                        case "CMO CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGBYZPER);
                            break;
                        case "CMO Entering OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXENTERINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "CMO Entering OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXENTERINGOVERSOLDZONEBYZPER);
                            break;
                        case "CMO Exiting OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXEXITINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "CMO Exiting OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXEXITINGOVERSOLDZONEBYZPER);
                            break;
                        case "CMO CrossOver Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGINOVERBOUGHTZONEBYZPER);
                            break;
                        case "CMO CrossOver Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGINOVERSOLDZONEBYZPER);
                            break;
                        case "CMO CrossUnder Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGINOVERBOUGHTZONEBYZPER);
                            break;
                        case "CMO CrossUnder Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGINOVERSOLDZONEBYZPER);
                            break;
                        case "CMO Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGBYZPER);
                            break;
                        case "CMO Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGBYZPER);
                            break;
                        case "CMO Above Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGINOVERBOUGHTZONEBYZPER);
                            break;
                        case "CMO Above Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGINOVERSOLDZONEBYZPER);
                            break;
                        case "CMO Below Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGINOVERBOUGHTZONEBYZPER);
                            break;
                        case "CMO Below Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGINOVERSOLDZONEBYZPER);
                            break;
                        case "CMO Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE);
                            break;
                        case "CMO Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxCMOMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxCMODataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxCMOFieldType.Text, ""));
                    SetConditionValue(l_Table, "RSIPERIOD", m_TextBoxCMOPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxCMOMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", (l_strCondition.Contains("OverSold") ? m_TextBoxCMOOSZone.Text : (l_strCondition.Contains("Value") ? m_TextBoxCMOValue.Text : m_TextBoxCMOOBZone.Text)));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxCMOPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxCMONoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBCMOOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Relative Strength Index [RSI]":
                    l_strCondition = m_ComboBoxRSIConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.RSI);
                    switch (l_strCondition)
                    {
                        case "RSI CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGBYZPER);
                            break;
                        case "RSI CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGBYZPER);
                            break;
                        case "RSI Entering OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXENTERINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "RSI Entering OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXENTERINGOVERSOLDZONEBYZPER);
                            break;
                        case "RSI Exiting OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXEXITINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "RSI Exiting OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXEXITINGOVERSOLDZONEBYZPER);
                            break;
                        case "RSI CrossOver Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGINOVERBOUGHTZONEBYZPER);
                            break;
                        case "RSI CrossOver Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGINOVERSOLDZONEBYZPER);
                            break;
                        case "RSI CrossUnder Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGINOVERBOUGHTZONEBYZPER);
                            break;
                        case "RSI CrossUnder Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGINOVERSOLDZONEBYZPER);
                            break;
                        case "RSI Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGBYZPER);
                            break;
                        case "RSI Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGBYZPER);
                            break;
                        case "RSI Above Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGINOVERBOUGHTZONEBYZPER);
                            break;
                        case "RSI Above Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGINOVERSOLDZONEBYZPER);
                            break;
                        case "RSI Below Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGINOVERBOUGHTZONEBYZPER);
                            break;
                        case "RSI Below Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGINOVERSOLDZONEBYZPER);
                            break;
                        case "RSI Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEBYZPERINZEROLINE);
                            break;
                        case "RSI Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWBYZPERINZEROLINE);
                            break;
                        case "RSI Rising For Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXRISINGBYZPER);
                            break;
                        case "RSI Falling For Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXFALINGBYZPER);
                            break;
                        case "RSI Crossing Highest High in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCURRENTHIGHERHIGHINPREVPERIODBYZPER);
                            break;
                        case "RSI Crossing Lowest Low in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCURRENTLOWERLOWINPREVPERIODBYZPER);
                            break;
                        case "RSI CrossOver Highest High in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERHIGHERHIGHINPREVPERIODBYZPER);
                            break;
                        case "RSI CrossUnder Lowest Low in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERLOWERLOWINPREVPERIODBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxRSIMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxRSIDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxRSIFieldType.Text, ""));
                    SetConditionValue(l_Table, "RSIPERIOD", m_TextBoxRSIPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxRSIMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", (l_strCondition.Contains("OverSold") ? m_TextBoxRSIOverSoldZone.Text : (l_strCondition.Contains("Value") ? m_TextBoxRSIValue.Text : m_TextBoxRSIOverBoughtZone.Text)));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxRSIPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxRSINoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBRSIOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Aroon Oscillator":
                    l_strCondition = m_ComboBoxAROONConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.AROONOSCILLATOR);
                    switch (l_strCondition)
                    {
                        case "Aroon CrossOver Moving Average by Z% ":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.AROONXCROSSOVERMOVAVGBYZPER);
                            break;
                        case "Aroon CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.AROONXCROSSUNDERMOVAVGBYZPER);
                            break;
                        case "Aroon Entering Strong Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.AROONXENTERINGSTRONGBYZPER);
                            break;
                        case "Aroon Entering Weak Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.AROONXENTERINGWEAKBYZPER);
                            break;
                        case "Aroon Exiting Strong Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.AROONXEXITINGSTRONGBYZPER);
                            break;
                        case "Aroon Exiting Weak Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.AROONXEXITINGWEAKBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxAROONMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxAROONDataFreq.Text));
                    SetConditionValue(l_Table, "AROONPERIOD", m_TextBoxAROONPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxAROONMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", m_TextBoxAROONStrongZone.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxAROONZPer.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxAROONNBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBAROONOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Average True Range [ATR]":
                    l_strCondition = m_ComboBoxATRConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.ATR);
                    switch (l_strCondition)
                    {
                        case "ATR CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERMOVAVGBYZPER);
                            break;
                        case "ATR CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERMOVAVGBYZPER);
                            break;
                        case "ATR Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGBYZPER);
                            break;
                        case "ATR Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxATRMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxATRDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxATRFieldType.Text, ""));
                    SetConditionValue(l_Table, "ATRPERIOD", m_TextBoxATRPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxATRMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxATRPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxATRNoOfBars.Text);
                    SetConditionValue(l_Table, "ATRBARCONDITION", m_ComboBoxATRBarCond.SelectedIndex);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBATROpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Rate Of Change [ROC]":
                    l_strCondition = m_ComboBoxROCConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.ROC);
                    switch (l_strCondition)
                    {
                        case "ROC CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ROCXCROSSOVERMOVAVGABOVEZEROLINEBYZPER);
                            break;
                        case "ROC CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ROCXCROSSUNDERMOVAVGBELOWZEROLINEBYZPER);
                            break;
                        case "ROC CrossOver Moving Average Above Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSOVERABOVEZEROLINEBYZPER);
                            break;
                        case "ROC CrossOver Moving Average Below Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSOVERBELOWZEROLINEBYZPER);
                            break;
                        case "ROC CrossUnder Moving Average Above Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSUNDERBELOWABOVEZEROLINEBYZPER);
                            break;
                        case "ROC CrossUnder Moving Average Below Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSUNDERBELOWBELOWZEROLINEBYZPER);
                            break;
                        case "ROC CrossOver Zero-Line":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERZEROLINE);
                            break;
                        case "ROC CrossUnder Zero-Line":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERZEROLINE);
                            break;
                        case "ROC CrossOver Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.YCROSSOVERZEROLINEBYZPER);
                            break;
                        case "ROC CrossUnder Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.YCROSSUNDERZEROLINEBYZPER);
                            break;
                        case "ROC Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ROCXABOVEMOVAVGBYZPER);
                            break;
                        case "ROC Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ROCXBELOWMOVAVGBYZPER);
                            break;
                        case "ROC Above Moving Average Above Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGABOVEZEROLINEBYZPER);
                            break;
                        case "ROC Above Moving Average Below Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGBELOWZEROLINEBYZPER);
                            break;
                        case "ROC Below Moving Average Above Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGABOVEZEROLINEBYZPER);
                            break;
                        case "ROC Below Moving Average Below Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGBELOWZEROLINEBYZPER);
                            break;
                        case "ROC Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE);
                            break;
                        case "ROC Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxROCMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxROCDataFreq.Text));
                    SetConditionValue(l_Table, "ROCFIELDTYPE", FieldTypeOf(m_ComboBoxROCFieldType.Text, ""));
                    SetConditionValue(l_Table, "ROCPERIOD", m_TextBoxROCPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxROCMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "ROCVALUE", m_TextBoxROCValue.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxROCPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxROCNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBROCOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Commodity Channel Index [CCI]":
                    l_strCondition = m_ComboBoxCCIConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.CCI);
                    switch (l_strCondition)
                    {
                        case "CCI CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CCIXCROSSOVERMOVAVGBYZPER);
                            break;
                        case "CCI CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CCIXCROSSUNDERMOVAVGBYZPER);
                            break;
                        case "CCI Entering OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CCIXENTERINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "CCI Entering OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CCIXENTERINGOVERSOLDZONEBYZPER);
                            break;
                        case "CCI Exiting OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CCIXEXITINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "CCI Exiting OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CCIXEXITINGOVERSOLDZONEBYZPER);
                            break;
                        case "CCI Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CCIXABOVEMOVAVGBYZPER);
                            break;
                        case "CCI Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CCIXBELOWMOVAVGBYZPER);
                            break;
                        case "CCI Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE);
                            break;
                        case "CCI Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxCCIMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxCCIDataFreq.Text));
                    SetConditionValue(l_Table, "CCIPERIOD", m_TextBoxCCIPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxCCIMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", (l_strCondition.Contains("OverSold") ? m_TextBoxCCIOverSoldZone.Text : (l_strCondition.Contains("Value") ? m_TextBoxCCIValue.Text : m_TextBoxCCIOverBoughtZone.Text)));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxCCIPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxCCINoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBCCIOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "TRIX":
                    l_strCondition = m_ComboBoxTRIXConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.TRIX);
                    switch (l_strCondition)
                    {
                        case "TRIX CrossOver Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSOVERSIGNALBYZPER);
                            break;
                        case "TRIX CrossUnder Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSUNDERSIGNALBYZPER);
                            break;
                        case "TRIX CrossOver Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSOVERVALUEBYZPER);
                            break;
                        case "TRIX CrossUnder Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSUNDERVALUEBYZPER);
                            break;
                        case "TRIX Above Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXABOVESIGNALBYZPER);
                            break;
                        case "TRIX Below Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXBELOWSIGNALBYZPER);
                            break;
                        case "TRIX Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEVALUEBYZPER);
                            break;
                        case "TRIX Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWVALUEBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxTRIXMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxTRIXDataFreq.Text));
                    SetConditionValue(l_Table, "TRIXFIELDTYPE", FieldTypeOf(m_ComboBoxTRIXFieldType.Text, ""));
                    SetConditionValue(l_Table, "TRIXPERIOD", m_TextBoxTRIXPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxTRIXMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "TRIXVALUE", m_TextBoxTRIXValue.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxTRIXPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxTRIXNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBTRIXOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Stochastic":
                    l_strCondition = m_ComboBoxStochasticConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.STOCHASTIC);
                    switch (l_strCondition)
                    {
                        case "Stochastic CrossOver StochD by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDBYZPER);
                            break;
                        case "Stochastic CrossUnder StochD by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDBYZPER);
                            break;
                        case "Stochastic Entering OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXENTERINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "Stochastic Entering OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXENTERINGOVERSOLDZONEBYZPER);
                            break;
                        case "Stochastic Exiting OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXEXITINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "Stochastic Exiting OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXEXITINGOVERSOLDZONEBYZPER);
                            break;
                        case "Stochastic CrossOver StochD in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDINOVERBOUGHTZONEBYZPER);
                            break;
                        case "Stochastic CrossOver StochD in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDINOVERSOLDZONEBYZPER);
                            break;
                        case "Stochastic CrossUnder StochD in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDINOVERBOUGHTZONEBYZPER);
                            break;
                        case "Stochastic CrossUnder StochD in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDINOVERSOLDZONEBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxStochasticMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxStochasticDataFreq.Text));
                    SetConditionValue(l_Table, "STOCHASTICPERIOD", m_TextBoxStochasticPeriod.Text);
                    SetConditionValue(l_Table, "SMOOTHPERIOD", m_TextBoxStochasticSmoothPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxStochasticMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", (l_strCondition.Contains("OverSold") ? m_TextBoxStochasticOverSoldZone.Text : m_TextBoxStochasticOverBoughtZone.Text));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxStochasticPercentageZ.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBStochasticOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Keltner Channel":
                    l_strCondition = m_ComboBoxKeltnerConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.KELTNERCHANNEL);
                    switch (l_strCondition)
                    {
                        case "Close CrossOver Keltner Channel UpperBand by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERKELTNERUPBANDBYZPER);
                            break;
                        case "Close CrossUnder Keltner Channel UpperBand by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERKELTNERUPBANDBYZPER);
                            break;
                        case "Close CrossOver Keltner Channel LowerBand by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERKELTNERLOWBANDBYZPER);
                            break;
                        case "Close CrossUnder Keltner Channel LowerBand by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERKELTNERLOWBANDBYZPER);
                            break;
                        case "Close Above Keltner Channel UpperBand by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEKELTNERUPBANDBYZPER);
                            break;
                        case "Close Below Keltner Channel UpperBand by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWKELTNERUPBANDBYZPER);
                            break;
                        case "Close Above Keltner Channel LowerBand by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEKELTNERLOWBANDBYZPER);
                            break;
                        case "Close Below Keltner Channel LowerBand by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWKELTNERLOWBANDBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxKeltnerDataFreq.Text));
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxKeltnerPeriod.Text);
                    SetConditionValue(l_Table, "FACTOR", m_TextBoxKeltnerFactor.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxKeltnerPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxKeltnerNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBKeltnerOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Price":
                    l_strCondition = m_ComboBoxPriceQueryConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.PRICEQUERY);
                    switch (l_strCondition)
                    {
                        case "OHLC Rising For Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER);
                            break;
                        case "OHLC X Above OHLC Y":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER);
                            break;
                        case "OHLC Falling For Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER);
                            break;
                        case "OHLC X Below OHLC Y":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER);
                            break;
                        case "OHLC Rising For Last N Bars by Y Value in Rs.":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYVALUE);
                            break;
                        case "OHLC Falling For Last N Bars by Y Value in Rs.":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYVALUE);
                            break;
                        case "OHLC Crossing Highest High in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCURRENTHIGHERHIGHINPREVPERIODBYZPER);
                            break;
                        case "OHLC Crossing Lowest Low in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCURRENTLOWERLOWINPREVPERIODBYZPER);
                            break;
                        case "OHLC CrossOver Highest High in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERHIGHERHIGHINPREVPERIODBYZPER);
                            break;
                        case "OHLC CrossUnder Lowest Low in Last N Bars by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERLOWERLOWINPREVPERIODBYZPER);
                            break;
                        case "OHLC CrossOver Previous Day High":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYBYZPER);
                            break;
                        case "OHLC CrossUnder Previous Day High":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYBYZPER);
                            break;
                        case "OHLC CrossOver Previous Day Close":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYCLOSEBYZPER);
                            break;
                        case "OHLC CrossUnder Previous Day Close":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYCLOSEBYZPER);
                            break;
                        case "OHLC CrossOver Previous Day Low":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYLOWBYZPER);
                            break;
                        case "OHLC CrossUnder Previous Day Low":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYLOWBYZPER);
                            break;
                        case "OHLC Above Previous Day High":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYHIGHBYZPER);
                            break;
                        case "OHLC Below Previous Day High":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYHIGHBYZPER);
                            break;
                        case "OHLC Above Previous Day Close":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYCLOSEBYZPER);
                            break;
                        case "OHLC Below Previous Day Close":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYCLOSEBYZPER);
                            break;
                        case "OHLC Above Previous Day Low":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYLOWBYZPER);
                            break;
                        case "OHLC Below Previous Day Low":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYLOWBYZPER);
                            break;
                        case "OHLC Rising for N1 Bars by Z1% and Reversal for N2 Bars by Z2%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER_YFALLINGBYZPER);
                            break;
                        case "OHLC Falling for N1 Bars by Z1% and Reversal for N2 Bars by Z2%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XFALLINGBYZPER_YRISINGBYZPER);
                            break;
                        case "Open = High":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XOYVALUE);
                            break;
                        case "Open = Low":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XOLVALUE);
                            break;
                        case "Day High":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DAYHIGH);
                            break;
                        case "Day Low":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DAYLOW);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxPriceQueryDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxPriceQueryFieldType.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboboxPriceInput2.Text, ""));
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxPriceQueryPeriod.Text);
                    SetConditionValue(l_Table, "XOFPERIOD1", m_Period2Textbox.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxPriceQueryPercentageZ.Text);
                    SetConditionValue(l_Table, "N2BAR", m_TextBoxN2Value.Text);
                    SetConditionValue(l_Table, "HA", m_ComboBoxPriceTrackerApplyOn.SelectedIndex);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBPriceQueryOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Directional Moving Index [DMI]":
                case "Average Directional Index [ADX]":
                    l_strCondition = m_ComboBoxADXConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.ADX);
                    switch (l_strCondition)
                    {
                        case "(+)DI CrossOver (-)DI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSOVERDIMINUSBYZPER);
                            break;
                        case "(+)DI CrossUnder (-)DI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSUNDERDIMINUSBYZPER);
                            break;
                        case "(+)DI CrossOver ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSOVERADXBYZPER);
                            break;
                        case "(+)DI CrossUnder ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSUNDERADXBYZPER);
                            break;
                        case "(-)DI CrossOver ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXCROSSOVERADXBYZPER);
                            break;
                        case "(-)DI CrossUnder ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXCROSSUNDERADXBYZPER);
                            break;
                        case "ADX CrossOver Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ADXXCROSSOVERVALUEBYZPER);
                            break;
                        case "ADX CrossUnder Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ADXXCROSSUNDERVALUEBYZPER);
                            break;
                        case "(+)DI Above (-)DI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEDIMINUSBYZPER);
                            break;
                        case "(+)DI Below (-)DI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWDIMINUSBYZPER);
                            break;
                        case "(+)DI Above ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEADXBYZPER);
                            break;
                        case "(+)DI Below ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWADXBYZPER);
                            break;
                        case "(-)DI Above ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXABOVEADXBYZPER);
                            break;
                        case "(-)DI Below ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXBELOWADXBYZPER);
                            break;
                        case "ADX Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ADXXABOVEVALUEBYZPER);
                            break;
                        case "ADX Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.ADXXBELOWVALUEBYZPER);
                            break;
                        case "(+)DI Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEVALUEBYZPER);
                            break;
                        case "(+)DI Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWVALUEBYZPER);
                            break;
                        case "(-)DI Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXABOVEVALUEBYZPER);
                            break;
                        case "(-)DI Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXBELOWVALUEBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxADXMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxADXDataFreq.Text));
                    SetConditionValue(l_Table, "ADXPERIOD", m_TextBoxADXPeriod.Text);
                    SetConditionValue(l_Table, "ADXVALUE", m_TextBoxADXValue.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxADXMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxADXPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxADXNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBADXOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Williams Per Rate":
                    l_strCondition = m_ComboBoxWilliamsConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.WILLIAMSPERRATE);
                    switch (l_strCondition)
                    {
                        case "Williams CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXCROSSOVERMOVAVGBYZPER);
                            break;
                        case "Williams CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXCROSSUNDERMOVAVGBYZPER);
                            break;
                        case "Williams Entering OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXENTERINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "Williams Exiting OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXEXITINGOVERBOUGHTZONEBYZPER);
                            break;
                        case "Williams Entering OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXENTERINGOVERSOLDZONEBYZPER);
                            break;
                        case "Williams Exiting OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXEXITINGOVERSOLDZONEBYZPER);
                            break;
                        case "Williams Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXABOVEMOVAVGBYZPER);
                            break;
                        case "Williams Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXBELOWMOVAVGBYZPER);
                            break;
                        case "Williams Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE);
                            break;
                        case "Williams Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxWilliamsMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxWilliamsDataFreq.Text));
                    SetConditionValue(l_Table, "WILLIAMSPERIOD", m_TextBoxWilliamsPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxWilliamsMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", (l_strCondition.Contains("OverSold") ? m_TextBoxWilliamsOverSoldZone.Text : (l_strCondition.Contains("Value") ? m_TextBoxWilliamsValue.Text : m_TextBoxWilliamsOverBoughtZone.Text)));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxWilliamsPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxWilliamsNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBWilliamsOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Pivot Point":
                    l_strCondition = m_ComboBoxPivotPointConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.PIVOTPOINT);
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Pivot Point by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTBYZPER);
                            break;
                        case "OHLC CrossUnder Pivot Point by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTBYZPER);
                            break;
                        case "OHLC CrossOver R1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR1BYZPER);
                            break;
                        case "OHLC CrossUnder R1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR1BYZPER);
                            break;
                        case "OHLC CrossOver R2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR2BYZPER);
                            break;
                        case "OHLC CrossUnder R2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR2BYZPER);
                            break;
                        case "OHLC CrossOver R3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR3BYZPER);
                            break;
                        case "OHLC CrossUnder R3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR3BYZPER);
                            break;
                        case "OHLC CrossOver R4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR4BYZPER);
                            break;
                        case "OHLC CrossUnder R4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR4BYZPER);
                            break;
                        case "OHLC CrossOver S1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS1BYZPER);
                            break;
                        case "OHLC CrossUnder S1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS1BYZPER);
                            break;
                        case "OHLC CrossOver S2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS2BYZPER);
                            break;
                        case "OHLC CrossUnder S2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS2BYZPER);
                            break;
                        case "OHLC CrossOver S3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS3BYZPER);
                            break;
                        case "OHLC CrossUnder S3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS3BYZPER);
                            break;
                        case "OHLC CrossOver S4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS4BYZPER);
                            break;
                        case "OHLC CrossUnder S4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS4BYZPER);
                            break;
                        case "OHLC Above Pivot Point by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR1);
                            break;
                        case "OHLC Below Pivot Point by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR2);
                            break;
                        case "OHLC Above R1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR3);
                            break;
                        case "OHLC Below R1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR4);
                            break;
                        case "OHLC Above R2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS1);
                            break;
                        case "OHLC Below R2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS2);
                            break;
                        case "OHLC Above R3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS3);
                            break;
                        case "OHLC Below R3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS4);
                            break;
                        case "OHLC Above R4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR1);
                            break;
                        case "OHLC Below R4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR2);
                            break;
                        case "OHLC Above S1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR3);
                            break;
                        case "OHLC Below S1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR4);
                            break;
                        case "OHLC Above S2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS1);
                            break;
                        case "OHLC Below S2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS2);
                            break;
                        case "OHLC Above S3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS3);
                            break;
                        case "OHLC Below S3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS4);
                            break;
                        case "OHLC Above S4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR2R3R4S2S3S4);
                            break;
                        case "OHLC Below S4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR2R3R4S2S3S4);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxPivotPointDataFreq.Text));
                    SetConditionValue(l_Table, "PIVOTPOINTFIELDTYPE", FieldTypeOf(m_ComboBoxPivotPointFieldType.Text, ""));
                    SetConditionValue(l_Table, "FORMULATYPE", FormulaTypeOf(m_ComboBoxPivotPointFormulaType.Text));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxPivotPointPercentageZ.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBPivotPointOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Swing":
                    l_strCondition = m_ComboBoxSwingConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.SWING);
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Swing by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSWINGBYZPER);
                            break;
                        case "OHLC CrossUnder Swing by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSWINGBYZPER);
                            break;
                        case "Swing Moving Upward by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XMOVINGUPBYZPER);
                            break;
                        case "Swing Moving Downward by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XMOVINGDOWNBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxSwingDataFreq.Text));
                    SetConditionValue(l_Table, "SWINGFIELDTYPE", FieldTypeOf(m_ComboBoxSwingFieldType.Text, ""));
                    SetConditionValue(l_Table, "SWINGPERCENT", m_TextBoxSwingPercent.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxSwingPercentageZ.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBSwingOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Power Trade":
                    l_strCondition = m_ComboBoxPowerTradeCondition.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.POWERTRADEINDICATORS);
                    switch (l_strCondition)
                    {
                        case "Power Trade CrossOver Power Trade Up":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPOWERTRADEUP);
                            break;
                        case "Power Trade CrossUnder Power Trade Up":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPOWERTRADEUP);
                            break;
                        case "Power Trade CrossOver Power Trade Down":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPOWERTRADEDOWN);
                            break;
                        case "Power Trade CrossUnder Power Trade Down":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPOWERTRADEDOWN);
                            break;
                        case "Power Trade Above Power Trade Up":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPOWERTRADEUP);
                            break;
                        case "Power Trade Below Power Trade Up":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPOWERTRADEUP);
                            break;
                        case "Power Trade Above Power Trade Down":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPOWERTRADEDOWN);
                            break;
                        case "Power Trade Below Power Trade Down":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPOWERTRADEDOWN);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxDataFreqPowerTrade.Text));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxZPercentPowerTrade.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxNBarPowerTrade.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RadioButtonOpenInBarPowerTrade.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Price Volume Theory [PVT]":
                    l_strCondition = m_ComboBoxPVTConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.PVT);
                    switch (l_strCondition)
                    {
                        case "BUY":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XPVTBUY);
                            break;
                        case "SELL":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XPVTSELL);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxPVTDataFreq.Text));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxPVTPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxPVTNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBPVTOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Open Price Movement [OPM]":
                    l_strCondition = m_ComboBoxOPMConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.OPM);
                    switch (l_strCondition)
                    {
                        case "BUY":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XOPMBUY);
                            break;
                        case "SELL":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XOPMSELL);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxOPMDataFreq.Text));
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBOPMOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Power Blaster":
                    l_strCondition = m_ComboBoxPowerBlasterConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.POWERBLASTER);
                    switch (l_strCondition)
                    {
                        case "BUY":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XPOWERBLASTERBUY);
                            break;
                        case "SELL":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XPOWERBLASTERSELL);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxPowerBlasterDataFreq.Text));
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RBPowerBlasterOpenInBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Ichimoku":
                    l_strCondition = m_ComboBoxIchimokuConditions.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "CHIKOU_SPAN Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "CHIKOU_SPAN Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER);
                            break;
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "CHIKOU_SPAN CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        case "CHIKOU_SPAN CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_ComboBoxIchimokuX.Text, new int[] { 30, 29, 31, 32, 28 }));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxIchimokuY.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxIchimokuDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxIchimokuInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxIchimokuInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxIchimokuPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxIchimokuPeriodY1.Text);
                    SetConditionValue(l_Table, "PERIODX2", m_TextBoxIchimokuPeriodX2.Text);
                    SetConditionValue(l_Table, "PERIODY2", m_TextBoxIchimokuPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxIchimokuZPercent.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxIchimokuNoOfBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RadioButtonOpenBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Chaikin Money Flow(CMF)":
                    l_strCondition = m_ComboBoxCMFConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.CMF);
                    switch (l_strCondition)
                    {
                        case "CMF CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSOVERMOVAVGBYZPER);
                            break;
                        case "CMF CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSUNDERMOVAVGBYZPER);
                            break;
                        case "CMF Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMFXABOVEMOVAVGBYZPER);
                            break;
                        case "CMF Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMFXBELOWMOVAVGBYZPER);
                            break;
                        case "CMF CrossOver Zero Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSOVERZEROLINEBYZPER);
                            break;
                        case "CMF CrossUnder Zero Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSUNDERZEROLINEBYZPER);
                            break;
                        case "CMF Above Zero Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMFXABOVEZEROLINEBYZPER);
                            break;
                        case "CMF Below Zero Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.CMFXBELOWZEROLINEBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxCMFMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxCMFDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxCMOFieldType.Text, ""));
                    SetConditionValue(l_Table, "CMFPERIOD", m_TextBoxCMFPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxCMFMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxCMFZPercent.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxCMFNBars.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RadioButtonCMFOpenBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                case "Historical Volatility [HV]":
                    l_strCondition = m_ComboBoxHVConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", (int)CQueryModuleConstants.STUDYTYPE.HV);
                    switch (l_strCondition)
                    {
                        case "HV CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.HVXCROSSOVERMOVAVGBYZPER);
                            break;
                        case "HV CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.HVXCROSSUNDERMOVAVGBYZPER);
                            break;
                        case "HV Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.HVXABOVEMOVAVGBYZPER);
                            break;
                        case "HV Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", (int)CQueryModuleConstants.CONDITIONTYPE.HVXBELOWMOVAVGBYZPER);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxHVMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", FrequencyOf(m_ComboBoxHVDataFreq.Text));
                    SetConditionValue(l_Table, "HVPERIOD", m_TextBoxHVPeriod.Text);
                    SetConditionValue(l_Table, "HVANNUALIZATIONFACTOR", m_TextBoxHVAnnualizationFactor.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxHVMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxHVPercentageZ.Text);
                    SetConditionValue(l_Table, "NOOFBARS", m_TextBoxHVNBar.Text);
                    SetConditionValue(l_Table, "QUERYINDICATOR", (m_RadioButtonHVOpenBar.Checked ? (int)CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR : (int)CQueryModuleConstants.InfoFeedQueryIndicator.REAL_TIME));
                    break;
                    default:
                        return false;
                }
                string l_strConditionName = "";
                GetConditionName(l_Table, ref l_strConditionName);
                if (l_strConditionName == "")
                {
                    return false;
                }
                if (m_DataSetConditionNames.Tables.Contains(l_strConditionName))
                {
                    // a condition listed already is not added again (as AddConditionNamesInList ignores it)
                    return false;
                }
                l_Table.TableName = l_strConditionName;
                m_DataSetConditionNames.Tables.Add(l_Table);
                f_strCondition = l_strConditionName;
                return true;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "AddNewConditionInDataSet ", objException.Message, 47);
                return false;
            }
        }

        // The description of a saved condition (the text of its condition in the study's combo, then its inputs), by
        // which the builder lists it and names its table; "" for a study or condition it does not know.
        public void GetConditionName(DataTable f_Table, ref string f_strConditionName)
        {
            try
            {
                int l_nStudy = Convert.ToInt32(f_Table.Rows[0]["STUDYTYPEX"]);
                int l_nCondition = Convert.ToInt32(f_Table.Rows[0]["CONDITIONTYPE"]);
                string l_strText = "";
                switch (l_nStudy)
                {
                case (int)CQueryModuleConstants.STUDYTYPE.ALLIGATOR_EMA1:
                case (int)CQueryModuleConstants.STUDYTYPE.ALLIGATOR_EMA2:
                case (int)CQueryModuleConstants.STUDYTYPE.ALLIGATOR_EMA3:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.TEMA:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.DEMA:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.MOVINGAVERAGE:
                case (int)CQueryModuleConstants.STUDYTYPE.MOVINGAVERAGE2:
                case (int)CQueryModuleConstants.STUDYTYPE.MOVINGAVERAGE3:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYWITHINZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y within 0-Z %" : "X Above Y within 0-Z %";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYWITHINZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y within 0-Z %" : "X Below Y  within 0-Z %";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.BOLLINGER:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERLOWERBANDBYZPER:
                            l_strText = "OHLC CrossOver Bollinger Lower Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERLOWERBANDBYZPER:
                            l_strText = "OHLC CrossUnder Bollinger Lower Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERMIDDLEBANDBYZPER:
                            l_strText = "OHLC CrossOver Bollinger Middle Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERMIDDLEBANDBYZPER:
                            l_strText = "OHLC CrossUnder Bollinger Middle Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERBOLLINGERUPPERBANDBYZPER:
                            l_strText = "OHLC CrossOver Bollinger Upper Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERBOLLINGERUPPERBANDBYZPER:
                            l_strText = "OHLC CrossUnder Bollinger Upper Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERLOWERBANDBYZPER:
                            l_strText = "OHLC Above Bollinger Lower Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERLOWERBANDBYZPER:
                            l_strText = "OHLC Below Bollinger Lower Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERMIDDLEBANDBYZPER:
                            l_strText = "OHLC Above Bollinger Middle Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERMIDDLEBANDBYZPER:
                            l_strText = "OHLC Below Bollinger Middle Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERUPPERBANDBYZPER:
                            l_strText = "OHLC Above Bollinger Upper Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERUPPERBANDBYZPER:
                            l_strText = "OHLC Below Bollinger Upper Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERLOWERBANDWITHINZPER:
                            l_strText = "OHLC Above Bollinger Lower Band within 0-Z %";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERLOWERBANDWITHINZPER:
                            l_strText = "OHLC Below Bollinger Lower Band within 0-Z %";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERMIDDLEBANDWITHINZPER:
                            l_strText = "OHLC Above Bollinger Middle Band within 0-Z %";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERMIDDLEBANDWITHINZPER:
                            l_strText = "OHLC Below Bollinger Middle Band within 0-Z %";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEBOLLINGERUPPERBANDWITHINZPER:
                            l_strText = "OHLC Above Bollinger Upper Band within 0-Z %";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWBOLLINGERUPPERBANDWITHINZPER:
                            l_strText = "OHLC Below Bollinger Upper Band within 0-Z %";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.DONCHIAN:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANLOWERBANDBYZPER:
                            l_strText = "OHLC CrossOver Donchian Lower Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANLOWERBANDBYZPER:
                            l_strText = "OHLC CrossUnder Donchian Lower Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANMIDDLEBANDBYZPER:
                            l_strText = "OHLC CrossOver Donchian Middle Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANMIDDLEBANDBYZPER:
                            l_strText = "OHLC CrossUnder Donchian Middle Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERDONCHIANUPPERBANDBYZPER:
                            l_strText = "OHLC CrossOver Donchian Upper Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERDONCHIANUPPERBANDBYZPER:
                            l_strText = "OHLC CrossUnder Donchian Upper Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANLOWERBANDBYZPER:
                            l_strText = "OHLC Above Donchian Lower Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANLOWERBANDBYZPER:
                            l_strText = "OHLC Below Donchian Lower Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANMIDDLEBANDBYZPER:
                            l_strText = "OHLC Above Donchian Middle Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANMIDDLEBANDBYZPER:
                            l_strText = "OHLC Below Donchian Middle Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEDONCHIANUPPERBANDBYZPER:
                            l_strText = "OHLC Above Donchian Upper Band by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWDONCHIANUPPERBANDBYZPER:
                            l_strText = "OHLC Below Donchian Upper Band by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.MACD:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALABOVEZEROLINEBYZPER:
                            l_strText = "MACD CrossOver Signal Above Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALABOVEZEROLINEBYZPER:
                            l_strText = "MACD CrossUnder Signal Above Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALBELOWZEROLINEBYZPER:
                            l_strText = "Signal CrossOver MACD Below Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALBELOWZEROLINEBYZPER:
                            l_strText = "Signal CrossUnder MACD Below Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGCROSSOVERABOVEZEROLINEBYZPER:
                            l_strText = "MACD Entering Above Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGCROSSOVERBELOWZEROLINEBYZPER:
                            l_strText = "MACD Entering Below Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSIGNALBYZPER:
                            l_strText = "MACD CrossOver Signal by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSIGNALBYZPER:
                            l_strText = "MACD CrossUnder Signal by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGOVERBOUGHTHISTOGRAMZONEBYZPER:
                            l_strText = "MACD Histogram Entering Above Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XENTERINGOVERSOLDHISTOGRAMZONEBYZPER:
                            l_strText = "MACD Histogram Entering Below Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALABOVEZEROLINEBYZPER:
                            l_strText = "MACD Above Signal Above Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALABOVEZEROLINEBYZPER:
                            l_strText = "MACD Below Signal Above Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALBELOWZEROLINEBYZPER:
                            l_strText = "Signal Above MACD Below Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALBELOWZEROLINEBYZPER:
                            l_strText = "Signal Below MACD Below Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                            l_strText = "MACD Above Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                            l_strText = "MACD Below Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVESIGNALBYZPER:
                            l_strText = "MACD Above Signal by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWSIGNALBYZPER:
                            l_strText = "MACD Below Signal by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINOVERBOUGHTHISTOGRAMZONE:
                            l_strText = "MACD Histogram Above Zero line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINOVERSOLDHISTOGRAMZONE:
                            l_strText = "MACD Histogram Below Zero line by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.VOLUMEINDICES:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                            l_strText = f_Table.Columns.Contains("MOVAVGX") && f_Table.Rows[0]["MOVAVGX"].ToString() == "5" ? "Volume X Above Volume Y" : "X Above Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                            l_strText = f_Table.Columns.Contains("MOVAVGX") && f_Table.Rows[0]["MOVAVGX"].ToString() == "5" ? "Volume X Below Volume Y" : "X Below Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                            l_strText = "X CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                            l_strText = "X CrossUnder Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVVOLBPER:
                            l_strText = "Current X Minute Volume > Previous X Minute Volume by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER:
                            l_strText = "Volume Rising For Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER:
                            l_strText = "Volume Falling For Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYVALUEBYZPER:
                            l_strText = "Volume CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYVALUEBYZPER:
                            l_strText = "Volume CrossUnder Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVETARGETVOL:
                            l_strText = "Current X Minute Volume > Target";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVETOTALVOLANDCURRENTVOLBYZPER:
                            l_strText = "Current X Minute Volume > (Total - Current X Minute Volume) by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XLOWESTHIGHVOLUMEINPERIODBYZPER:
                            l_strText = "Volume Crossing Lowest Volume in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XHIGHESTLOWVOLUMEINPERIODBYZPER:
                            l_strText = "Volume Crossing Highest Volume in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XLOWESTHIGHVOLCROSSUNDERBYZPER:
                            l_strText = "Volume CrossUnder Lowest Volume in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XHIGHESTLOWVOLCROSSOVERBYZPER:
                            l_strText = "Volume CrossOver Highest Volume in Last N Bars by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.OPENINTERESTINDICES:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                            l_strText = "X CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                            l_strText = "X CrossUnder Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVVOLBPER:
                            l_strText = "Current X Minute OI > Previous X Minute OI by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER:
                            l_strText = "OI Rising For Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER:
                            l_strText = "OI Falling For Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYVALUEBYZPER:
                            l_strText = "OI CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYVALUEBYZPER:
                            l_strText = "OI CrossUnder Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLABOVEPREVDAYSVOLBPER:
                            l_strText = "Current X Minute OI Above Previous Day X Minute OI by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CURRENTVOLBELOWPREVDAYSVOLBPER:
                            l_strText = "Current X Minute OI Below Previous Day X Minute OI by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.PSAR:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERPREVSARBYZPER:
                            l_strText = "OHLC CrossOver Previous SAR by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERPREVSARBYZPER:
                            l_strText = "OHLC CrossUnder Previous SAR by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERSARBYZPER:
                            l_strText = "OHLC CrossOver SAR by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERSARBYZPER:
                            l_strText = "OHLC CrossUnder SAR by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEPREVSARBYZPER:
                            l_strText = "OHLC Above Previous SAR by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWPREVSARBYZPER:
                            l_strText = "OHLC Below Previous SAR by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVESARBYZPER:
                            l_strText = "OHLC Above SAR by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWSARBYZPER:
                            l_strText = "OHLC Below SAR by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.SUPERTREND:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERSUPERTRENDBYZPER:
                            l_strText = "OHLC CrossOver Super Trend by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERSUPERTRENDBYZPER:
                            l_strText = "OHLC CrossUnder Super Trend by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVESUPERTRENDBYZPER:
                            l_strText = "OHLC Above Super Trend by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWSUPERTRENDBYZPER:
                            l_strText = "OHLC Below Super Trend by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.CMO:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGBYZPER:
                            l_strText = "CMO CrossOver Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGBYZPER:
                            l_strText = "CMO CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXENTERINGOVERBOUGHTZONEBYZPER:
                            l_strText = "CMO Entering OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXENTERINGOVERSOLDZONEBYZPER:
                            l_strText = "CMO Entering OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXEXITINGOVERBOUGHTZONEBYZPER:
                            l_strText = "CMO Exiting OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXEXITINGOVERSOLDZONEBYZPER:
                            l_strText = "CMO Exiting OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGINOVERBOUGHTZONEBYZPER:
                            l_strText = "CMO CrossOver Moving Average in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSOVERMOVAVGINOVERSOLDZONEBYZPER:
                            l_strText = "CMO CrossOver Moving Average in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGINOVERBOUGHTZONEBYZPER:
                            l_strText = "CMO CrossUnder Moving Average in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXCROSSUNDERMOVAVGINOVERSOLDZONEBYZPER:
                            l_strText = "CMO CrossUnder Moving Average in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGBYZPER:
                            l_strText = "CMO Above Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGBYZPER:
                            l_strText = "CMO Below Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGINOVERBOUGHTZONEBYZPER:
                            l_strText = "CMO Above Moving Average in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXABOVEMOVAVGINOVERSOLDZONEBYZPER:
                            l_strText = "CMO Above Moving Average in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGINOVERBOUGHTZONEBYZPER:
                            l_strText = "CMO Below Moving Average in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMOXBELOWMOVAVGINOVERSOLDZONEBYZPER:
                            l_strText = "CMO Below Moving Average in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                            l_strText = "CMO Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                            l_strText = "CMO Below Value";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.RSI:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGBYZPER:
                            l_strText = "RSI CrossOver Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGBYZPER:
                            l_strText = "RSI CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXENTERINGOVERBOUGHTZONEBYZPER:
                            l_strText = "RSI Entering OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXENTERINGOVERSOLDZONEBYZPER:
                            l_strText = "RSI Entering OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXEXITINGOVERBOUGHTZONEBYZPER:
                            l_strText = "RSI Exiting OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXEXITINGOVERSOLDZONEBYZPER:
                            l_strText = "RSI Exiting OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGINOVERBOUGHTZONEBYZPER:
                            l_strText = "RSI CrossOver Moving Average in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERMOVAVGINOVERSOLDZONEBYZPER:
                            l_strText = "RSI CrossOver Moving Average in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGINOVERBOUGHTZONEBYZPER:
                            l_strText = "RSI CrossUnder Moving Average in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERMOVAVGINOVERSOLDZONEBYZPER:
                            l_strText = "RSI CrossUnder Moving Average in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGBYZPER:
                            l_strText = "RSI Above Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGBYZPER:
                            l_strText = "RSI Below Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGINOVERBOUGHTZONEBYZPER:
                            l_strText = "RSI Above Moving Average in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEMOVAVGINOVERSOLDZONEBYZPER:
                            l_strText = "RSI Above Moving Average in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGINOVERBOUGHTZONEBYZPER:
                            l_strText = "RSI Below Moving Average in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWMOVAVGINOVERSOLDZONEBYZPER:
                            l_strText = "RSI Below Moving Average in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEBYZPERINZEROLINE:
                            l_strText = "RSI Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXBELOWBYZPERINZEROLINE:
                            l_strText = "RSI Below Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXRISINGBYZPER:
                            l_strText = "RSI Rising For Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXFALINGBYZPER:
                            l_strText = "RSI Falling For Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCURRENTHIGHERHIGHINPREVPERIODBYZPER:
                            l_strText = "RSI Crossing Highest High in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCURRENTLOWERLOWINPREVPERIODBYZPER:
                            l_strText = "RSI Crossing Lowest Low in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSOVERHIGHERHIGHINPREVPERIODBYZPER:
                            l_strText = "RSI CrossOver Highest High in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.RSIXCROSSUNDERLOWERLOWINPREVPERIODBYZPER:
                            l_strText = "RSI CrossUnder Lowest Low in Last N Bars by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.AROONOSCILLATOR:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXCROSSOVERMOVAVGBYZPER:
                            l_strText = "Aroon CrossOver Moving Average by Z% ";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXCROSSUNDERMOVAVGBYZPER:
                            l_strText = "Aroon CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXENTERINGSTRONGBYZPER:
                            l_strText = "Aroon Entering Strong Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXENTERINGWEAKBYZPER:
                            l_strText = "Aroon Entering Weak Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXEXITINGSTRONGBYZPER:
                            l_strText = "Aroon Exiting Strong Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.AROONXEXITINGWEAKBYZPER:
                            l_strText = "Aroon Exiting Weak Zone by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.ATR:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERMOVAVGBYZPER:
                            l_strText = "ATR CrossOver Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERMOVAVGBYZPER:
                            l_strText = "ATR CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGBYZPER:
                            l_strText = "ATR Above Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGBYZPER:
                            l_strText = "ATR Below Moving Average by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.ROC:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXCROSSOVERMOVAVGABOVEZEROLINEBYZPER:
                            l_strText = "ROC CrossOver Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXCROSSUNDERMOVAVGBELOWZEROLINEBYZPER:
                            l_strText = "ROC CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSOVERABOVEZEROLINEBYZPER:
                            l_strText = "ROC CrossOver Moving Average Above Zero-Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSOVERBELOWZEROLINEBYZPER:
                            l_strText = "ROC CrossOver Moving Average Below Zero-Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSUNDERBELOWABOVEZEROLINEBYZPER:
                            l_strText = "ROC CrossUnder Moving Average Above Zero-Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXENTERINGCROSSUNDERBELOWBELOWZEROLINEBYZPER:
                            l_strText = "ROC CrossUnder Moving Average Below Zero-Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERZEROLINE:
                            l_strText = "ROC CrossOver Zero-Line";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERZEROLINE:
                            l_strText = "ROC CrossUnder Zero-Line";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.YCROSSOVERZEROLINEBYZPER:
                            l_strText = "ROC CrossOver Value by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.YCROSSUNDERZEROLINEBYZPER:
                            l_strText = "ROC CrossUnder Value by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXABOVEMOVAVGBYZPER:
                            l_strText = "ROC Above Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ROCXBELOWMOVAVGBYZPER:
                            l_strText = "ROC Below Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGABOVEZEROLINEBYZPER:
                            l_strText = "ROC Above Moving Average Above Zero-Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEMOVAVGBELOWZEROLINEBYZPER:
                            l_strText = "ROC Above Moving Average Below Zero-Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGABOVEZEROLINEBYZPER:
                            l_strText = "ROC Below Moving Average Above Zero-Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWMOVAVGBELOWZEROLINEBYZPER:
                            l_strText = "ROC Below Moving Average Below Zero-Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                            l_strText = "ROC Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                            l_strText = "ROC Below Value";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.CCI:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXCROSSOVERMOVAVGBYZPER:
                            l_strText = "CCI CrossOver Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXCROSSUNDERMOVAVGBYZPER:
                            l_strText = "CCI CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXENTERINGOVERBOUGHTZONEBYZPER:
                            l_strText = "CCI Entering OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXENTERINGOVERSOLDZONEBYZPER:
                            l_strText = "CCI Entering OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXEXITINGOVERBOUGHTZONEBYZPER:
                            l_strText = "CCI Exiting OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXEXITINGOVERSOLDZONEBYZPER:
                            l_strText = "CCI Exiting OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXABOVEMOVAVGBYZPER:
                            l_strText = "CCI Above Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CCIXBELOWMOVAVGBYZPER:
                            l_strText = "CCI Below Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                            l_strText = "CCI Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                            l_strText = "CCI Below Value";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.TRIX:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSOVERSIGNALBYZPER:
                            l_strText = "TRIX CrossOver Signal by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSUNDERSIGNALBYZPER:
                            l_strText = "TRIX CrossUnder Signal by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSOVERVALUEBYZPER:
                            l_strText = "TRIX CrossOver Value by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXCROSSUNDERVALUEBYZPER:
                            l_strText = "TRIX CrossUnder Value by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXABOVESIGNALBYZPER:
                            l_strText = "TRIX Above Signal by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.TRIXXBELOWSIGNALBYZPER:
                            l_strText = "TRIX Below Signal by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEVALUEBYZPER:
                            l_strText = "TRIX Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWVALUEBYZPER:
                            l_strText = "TRIX Below Value";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.STOCHASTIC:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDBYZPER:
                            l_strText = "Stochastic CrossOver StochD by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDBYZPER:
                            l_strText = "Stochastic CrossUnder StochD by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXENTERINGOVERBOUGHTZONEBYZPER:
                            l_strText = "Stochastic Entering OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXENTERINGOVERSOLDZONEBYZPER:
                            l_strText = "Stochastic Entering OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXEXITINGOVERBOUGHTZONEBYZPER:
                            l_strText = "Stochastic Exiting OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXEXITINGOVERSOLDZONEBYZPER:
                            l_strText = "Stochastic Exiting OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDINOVERBOUGHTZONEBYZPER:
                            l_strText = "Stochastic CrossOver StochD in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSOVERSTOCHDINOVERSOLDZONEBYZPER:
                            l_strText = "Stochastic CrossOver StochD in OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDINOVERBOUGHTZONEBYZPER:
                            l_strText = "Stochastic CrossUnder StochD in OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.STOCHASTICXCROSSUNDERSTOCHDINOVERSOLDZONEBYZPER:
                            l_strText = "Stochastic CrossUnder StochD in OverSold Zone by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.KELTNERCHANNEL:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERKELTNERUPBANDBYZPER:
                            l_strText = "Close CrossOver Keltner Channel UpperBand by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERKELTNERUPBANDBYZPER:
                            l_strText = "Close CrossUnder Keltner Channel UpperBand by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSOVERKELTNERLOWBANDBYZPER:
                            l_strText = "Close CrossOver Keltner Channel LowerBand by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXCROSSUNDERKELTNERLOWBANDBYZPER:
                            l_strText = "Close CrossUnder Keltner Channel LowerBand by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEKELTNERUPBANDBYZPER:
                            l_strText = "Close Above Keltner Channel UpperBand by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWKELTNERUPBANDBYZPER:
                            l_strText = "Close Below Keltner Channel UpperBand by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXABOVEKELTNERLOWBANDBYZPER:
                            l_strText = "Close Above Keltner Channel LowerBand by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.OHLCXBELOWKELTNERLOWBANDBYZPER:
                            l_strText = "Close Below Keltner Channel LowerBand by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.PRICEQUERY:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER:
                            l_strText = "OHLC Rising For Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYZPER:
                            l_strText = "OHLC Falling For Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYVALUE:
                            l_strText = "OHLC Rising For Last N Bars by Y Value in Rs.";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XFALINGBYVALUE:
                            l_strText = "OHLC Falling For Last N Bars by Y Value in Rs.";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCURRENTHIGHERHIGHINPREVPERIODBYZPER:
                            l_strText = "OHLC Crossing Highest High in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCURRENTLOWERLOWINPREVPERIODBYZPER:
                            l_strText = "OHLC Crossing Lowest Low in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERHIGHERHIGHINPREVPERIODBYZPER:
                            l_strText = "OHLC CrossOver Highest High in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERLOWERLOWINPREVPERIODBYZPER:
                            l_strText = "OHLC CrossUnder Lowest Low in Last N Bars by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYBYZPER:
                            l_strText = "OHLC CrossOver Previous Day High";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYBYZPER:
                            l_strText = "OHLC CrossUnder Previous Day High";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYCLOSEBYZPER:
                            l_strText = "OHLC CrossOver Previous Day Close";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYCLOSEBYZPER:
                            l_strText = "OHLC CrossUnder Previous Day Close";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPREVDAYLOWBYZPER:
                            l_strText = "OHLC CrossOver Previous Day Low";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPREVDAYLOWBYZPER:
                            l_strText = "OHLC CrossUnder Previous Day Low";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYHIGHBYZPER:
                            l_strText = "OHLC Above Previous Day High";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYHIGHBYZPER:
                            l_strText = "OHLC Below Previous Day High";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYCLOSEBYZPER:
                            l_strText = "OHLC Above Previous Day Close";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYCLOSEBYZPER:
                            l_strText = "OHLC Below Previous Day Close";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPREVDAYLOWBYZPER:
                            l_strText = "OHLC Above Previous Day Low";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPREVDAYLOWBYZPER:
                            l_strText = "OHLC Below Previous Day Low";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XRISINGBYZPER_YFALLINGBYZPER:
                            l_strText = "OHLC Rising for N1 Bars by Z1% and Reversal for N2 Bars by Z2%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XFALLINGBYZPER_YRISINGBYZPER:
                            l_strText = "OHLC Falling for N1 Bars by Z1% and Reversal for N2 Bars by Z2%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XOYVALUE:
                            l_strText = "Open = High";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XOLVALUE:
                            l_strText = "Open = Low";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DAYHIGH:
                            l_strText = "Day High";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DAYLOW:
                            l_strText = "Day Low";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.ADX:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSOVERDIMINUSBYZPER:
                            l_strText = "(+)DI CrossOver (-)DI by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSUNDERDIMINUSBYZPER:
                            l_strText = "(+)DI CrossUnder (-)DI by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSOVERADXBYZPER:
                            l_strText = "(+)DI CrossOver ADX by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXCROSSUNDERADXBYZPER:
                            l_strText = "(+)DI CrossUnder ADX by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXCROSSOVERADXBYZPER:
                            l_strText = "(-)DI CrossOver ADX by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXCROSSUNDERADXBYZPER:
                            l_strText = "(-)DI CrossUnder ADX by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ADXXCROSSOVERVALUEBYZPER:
                            l_strText = "ADX CrossOver Value by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ADXXCROSSUNDERVALUEBYZPER:
                            l_strText = "ADX CrossUnder Value by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEDIMINUSBYZPER:
                            l_strText = "(+)DI Above (-)DI by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWDIMINUSBYZPER:
                            l_strText = "(+)DI Below (-)DI by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEADXBYZPER:
                            l_strText = "(+)DI Above ADX by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWADXBYZPER:
                            l_strText = "(+)DI Below ADX by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXABOVEADXBYZPER:
                            l_strText = "(-)DI Above ADX by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXBELOWADXBYZPER:
                            l_strText = "(-)DI Below ADX by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ADXXABOVEVALUEBYZPER:
                            l_strText = "ADX Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.ADXXBELOWVALUEBYZPER:
                            l_strText = "ADX Below Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXABOVEVALUEBYZPER:
                            l_strText = "(+)DI Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIPLUSXBELOWVALUEBYZPER:
                            l_strText = "(+)DI Below Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXABOVEVALUEBYZPER:
                            l_strText = "(-)DI Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.DIMINUSXBELOWVALUEBYZPER:
                            l_strText = "(-)DI Below Value";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.WILLIAMSPERRATE:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXCROSSOVERMOVAVGBYZPER:
                            l_strText = "Williams CrossOver Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXCROSSUNDERMOVAVGBYZPER:
                            l_strText = "Williams CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXENTERINGOVERBOUGHTZONEBYZPER:
                            l_strText = "Williams Entering OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXEXITINGOVERBOUGHTZONEBYZPER:
                            l_strText = "Williams Exiting OverBought Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXENTERINGOVERSOLDZONEBYZPER:
                            l_strText = "Williams Entering OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXEXITINGOVERSOLDZONEBYZPER:
                            l_strText = "Williams Exiting OverSold Zone by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXABOVEMOVAVGBYZPER:
                            l_strText = "Williams Above Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.WILLIAMSXBELOWMOVAVGBYZPER:
                            l_strText = "Williams Below Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINZEROLINE:
                            l_strText = "Williams Above Value";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINZEROLINE:
                            l_strText = "Williams Below Value";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.PIVOTPOINT:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTBYZPER:
                            l_strText = "OHLC CrossOver Pivot Point by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTBYZPER:
                            l_strText = "OHLC CrossUnder Pivot Point by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR1BYZPER:
                            l_strText = "OHLC CrossOver R1 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR1BYZPER:
                            l_strText = "OHLC CrossUnder R1 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR2BYZPER:
                            l_strText = "OHLC CrossOver R2 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR2BYZPER:
                            l_strText = "OHLC CrossUnder R2 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR3BYZPER:
                            l_strText = "OHLC CrossOver R3 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR3BYZPER:
                            l_strText = "OHLC CrossUnder R3 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTR4BYZPER:
                            l_strText = "OHLC CrossOver R4 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTR4BYZPER:
                            l_strText = "OHLC CrossUnder R4 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS1BYZPER:
                            l_strText = "OHLC CrossOver S1 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS1BYZPER:
                            l_strText = "OHLC CrossUnder S1 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS2BYZPER:
                            l_strText = "OHLC CrossOver S2 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS2BYZPER:
                            l_strText = "OHLC CrossUnder S2 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS3BYZPER:
                            l_strText = "OHLC CrossOver S3 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS3BYZPER:
                            l_strText = "OHLC CrossUnder S3 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPIVOTPOINTS4BYZPER:
                            l_strText = "OHLC CrossOver S4 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPIVOTPOINTS4BYZPER:
                            l_strText = "OHLC CrossUnder S4 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR1:
                            l_strText = "OHLC Above Pivot Point by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR2:
                            l_strText = "OHLC Below Pivot Point by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR3:
                            l_strText = "OHLC Above R1 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR4:
                            l_strText = "OHLC Below R1 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS1:
                            l_strText = "OHLC Above R2 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS2:
                            l_strText = "OHLC Below R2 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS3:
                            l_strText = "OHLC Above R3 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTS4:
                            l_strText = "OHLC Below R3 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR1:
                            l_strText = "OHLC Above R4 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR2:
                            l_strText = "OHLC Below R4 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR3:
                            l_strText = "OHLC Above S1 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR4:
                            l_strText = "OHLC Below S1 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS1:
                            l_strText = "OHLC Above S2 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS2:
                            l_strText = "OHLC Below S2 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS3:
                            l_strText = "OHLC Above S3 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTS4:
                            l_strText = "OHLC Below S3 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEBYZPERINPIVOTPOINTR2R3R4S2S3S4:
                            l_strText = "OHLC Above S4 by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWBYZPERINPIVOTPOINTR2R3R4S2S3S4:
                            l_strText = "OHLC Below S4 by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.SWING:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERSWINGBYZPER:
                            l_strText = "OHLC CrossOver Swing by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERSWINGBYZPER:
                            l_strText = "OHLC CrossUnder Swing by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XMOVINGUPBYZPER:
                            l_strText = "Swing Moving Upward by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XMOVINGDOWNBYZPER:
                            l_strText = "Swing Moving Downward by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.POWERTRADEINDICATORS:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPOWERTRADEUP:
                            l_strText = "Power Trade CrossOver Power Trade Up";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPOWERTRADEUP:
                            l_strText = "Power Trade CrossUnder Power Trade Up";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERPOWERTRADEDOWN:
                            l_strText = "Power Trade CrossOver Power Trade Down";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERPOWERTRADEDOWN:
                            l_strText = "Power Trade CrossUnder Power Trade Down";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPOWERTRADEUP:
                            l_strText = "Power Trade Above Power Trade Up";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPOWERTRADEUP:
                            l_strText = "Power Trade Below Power Trade Up";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEPOWERTRADEDOWN:
                            l_strText = "Power Trade Above Power Trade Down";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWPOWERTRADEDOWN:
                            l_strText = "Power Trade Below Power Trade Down";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.PVT:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XPVTBUY:
                            l_strText = "BUY";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XPVTSELL:
                            l_strText = "SELL";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.OPM:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XOPMBUY:
                            l_strText = "BUY";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XOPMSELL:
                            l_strText = "SELL";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.POWERBLASTER:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XPOWERBLASTERBUY:
                            l_strText = "BUY";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XPOWERBLASTERSELL:
                            l_strText = "SELL";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_CHIKOUSPAN:
                case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_KIJUNSEN:
                case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_SENKOUSPAN_A:
                case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_SENKOUSPAN_B:
                case (int)CQueryModuleConstants.STUDYTYPE.ICHIMOKU_TENKANSEN:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER:
                            l_strText = "OHLC Above Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER:
                            l_strText = "OHLC Below Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER:
                            l_strText = "OHLC CrossOver Y by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER:
                            l_strText = "OHLC CrossUnder Y by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.CMF:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSOVERMOVAVGBYZPER:
                            l_strText = "CMF CrossOver Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSUNDERMOVAVGBYZPER:
                            l_strText = "CMF CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXABOVEMOVAVGBYZPER:
                            l_strText = "CMF Above Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXBELOWMOVAVGBYZPER:
                            l_strText = "CMF Below Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSOVERZEROLINEBYZPER:
                            l_strText = "CMF CrossOver Zero Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXCROSSUNDERZEROLINEBYZPER:
                            l_strText = "CMF CrossUnder Zero Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXABOVEZEROLINEBYZPER:
                            l_strText = "CMF Above Zero Line by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.CMFXBELOWZEROLINEBYZPER:
                            l_strText = "CMF Below Zero Line by Z%";
                            break;
                    }
                    break;
                case (int)CQueryModuleConstants.STUDYTYPE.HV:
                    switch (l_nCondition)
                    {
                        case (int)CQueryModuleConstants.CONDITIONTYPE.HVXCROSSOVERMOVAVGBYZPER:
                            l_strText = "HV CrossOver Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.HVXCROSSUNDERMOVAVGBYZPER:
                            l_strText = "HV CrossUnder Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.HVXABOVEMOVAVGBYZPER:
                            l_strText = "HV Above Moving Average by Z%";
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.HVXBELOWMOVAVGBYZPER:
                            l_strText = "HV Below Moving Average by Z%";
                            break;
                    }
                    break;
                }
                if (l_strText == "")
                {
                    f_strConditionName = "";
                    return;
                }
                f_strConditionName = l_strText + " (" + ConditionInputs(f_Table, false) + ")";
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetConditionName ", objException.Message, 47);
                f_strConditionName = "";
            }
        }

        // Writes the condition set up in the editor of the study chosen in m_ListBoxReportStudyTypes into a table of its own (row 0:
        // STUDYTYPEX, CONDITIONTYPE and the study's inputs, under the columns the builder reads back when a condition is
        // picked), named by the condition's description, and adds it to m_DataSetReportConditionNames. f_strCondition gets the description.
        // False when no study or condition is chosen, or when the same condition is there already.
        private bool AddNewConditionInReportDataSet(ref string f_strCondition)
        {
            try
            {
                if (null == m_ListBoxReportStudyTypes.SelectedItem)
                {
                    return false;
                }
                string l_strStudy = m_ListBoxReportStudyTypes.SelectedItem.ToString();
                string l_strCondition = "";
                DataTable l_Table = new DataTable();
                l_Table.Rows.Add(l_Table.NewRow());
                switch (l_strStudy)
                {
                case "Alligator":
                    l_strCondition = m_ComboBoxReportAlligatorConditions.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithI);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithI);
                            break;
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithI);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithI);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_ComboBoxReportAlligatorX.Text, new int[] { 36, 37, 38 }));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportAlligatorY.Text, null));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxReportAlligatorInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxReportAlligatorInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxReportAlligatorPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxReportAlligatorPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportAlligatorPercentageZ.Text);
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportAlligatorDataFreq.Text));
                    SetConditionValue(l_Table, "ALLIGATORX", AlligatorTypeOf(m_ComboReportAlligatorX.Text));
                    SetConditionValue(l_Table, "ALLIGATORY", AlligatorTypeOf(m_ComboReportAlligatorY.Text));
                    break;
                case "Ichimoku":
                    l_strCondition = m_ComboBoxReportIchimokuConditions.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithO);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithO);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithO);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithO);
                            break;
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithO);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithO);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithO);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithO);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "HA", (m_ComboBoxIchimokuApplyOn.Text == "HeikenAshi" ? 1 : 0));
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_ComboBoxReportIchimokuX.Text, new int[] { 28, 29, 31, 32, 30 }));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportIchimokuY.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportIchimokuDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxReportIchimokuInputX.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxReportIchimokuPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxReportIchimokuPeriodY1.Text);
                    SetConditionValue(l_Table, "PERIODX2", m_TextBoxReportIchimokuPeriodX2.Text);
                    SetConditionValue(l_Table, "PERIODY2", m_TextBoxReportIchimokuPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportIchimokuZPercent.Text);
                    break;
                case "Moving Average":
                    l_strCondition = m_ComboBoxReportMovAvgConditions.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithI);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithI);
                            break;
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithI);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithI);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_ComboBoxReportMovAvgX.Text, new int[] { 1, 3, 2 }));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportMovAvgY.Text, null));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxReportMovAvgInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxReportMovAvgInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxReportMovAvgPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxReportMovAvgPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportMovAvgPercentageZ.Text);
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportMovAvgDataFreq.Text));
                    SetConditionValue(l_Table, "HA", (m_ComboBoxApplyOn.Text == "HeikenAshi" ? 1 : 0));
                    break;
                case "DEMA":
                    l_strCondition = m_ComboBoxReportDEMACondition.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithI);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithI);
                            break;
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithI);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithI);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_comboBoxReportDemaX.Text, null));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_comboBoxReportDemaY.Text, null));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_comboBoxReportDemaInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_comboBoxReportDemaInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxReportDEMAPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxReportDEMAPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportDEMAPercentZ.Text);
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_comboBoxReportDEMADataFreq.Text));
                    break;
                case "TEMA":
                    l_strCondition = m_ComboBoxReportTEMACondition.Text;
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossOver_PeriodWithI);
                            break;
                        case "OHLC CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionOldClose_CrossUnder_PeriodWithI);
                            break;
                        case "OHLC Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Above Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PeriodWithI);
                            break;
                        case "OHLC Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithI);
                            SetConditionValue(l_Table, "OHLC", 1);
                            break;
                        case "X Below Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PeriodWithI);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEX", StudyTypeOf(m_comboBoxReportTemaX.Text, null));
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_comboBoxReportTemaY.Text, null));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_comboBoxReportTEMAInputX.Text, ""));
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_comboBoxReportTEMAInputY.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxReportTEMAPeriodX.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxReportTEMAPeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportTEMAPercentZ.Text);
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_comboBoxReportTEMADataFreq.Text));
                    break;
                case "Average True Range [ATR]":
                    l_strCondition = m_comboBoxReportATRCondition.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.AverageTrueRange);
                    switch (l_strCondition)
                    {
                        case "ATR CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionATR_CrossOver_MovAvg_PerX_PerY_PerZ);
                            break;
                        case "ATR CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionATR_CrossUnder_MovAvg_PerX_PerY_PerZ);
                            break;
                        case "ATR Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionATR_Above_MovAvg_PerX_PerY_PerZ);
                            break;
                        case "ATR Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionATR_Below_MovAvg_PerX_PerY_PerZ);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxReportATRPeriod.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxReportATRMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportATRZPercent.Text);
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_comboBoxReportATRFreq.Text));
                    break;
                case "Volume":
                    l_strCondition = m_ComboBoxReportVolumeConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.Volume);
                    switch (l_strCondition)
                    {
                        case "X CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionPriceMovAvgCrossOverDual);
                            break;
                        case "X CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionPriceMovAvgCrossUnderDual);
                            break;
                        case "Volume CrossOver Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionVolMovAvgCrossOverDual);
                            break;
                        case "Volume CrossUnder Y by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionVolMovAvgCrossUnderDual);
                            break;
                        case "Volume Rising For Last N Bars":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionVolRisingForLastNBars);
                            break;
                        case "Volume Falling For Last N Bars":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionVolFallingForLastNBars);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "VOLPERIODX", m_TextBoxReportVolumePeriodX.Text);
                    SetConditionValue(l_Table, "MOVAVGX", StudyTypeOf(m_ComboBoxReportVolumeMovAvgX.Text, null));
                    SetConditionValue(l_Table, "MOVAVGY", StudyTypeOf(m_ComboBoxReportVolumeMovAvgY.Text, null));
                    SetConditionValue(l_Table, "VOLPERIODY", m_TextBoxReportVolumePeriodY.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportVolumePercentZ.Text);
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportVolumeDataFreq.Text));
                    break;
                case "Price":
                    l_strCondition = m_ComboBoxReportPriceQueryConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.Price);
                    switch (l_strCondition)
                    {
                        case "OHLC Rising For Last N Bars":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionPriceRisingForLastNBars);
                            break;
                        case "OHLC Falling For Last N Bars":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionPriceFallingForLastNBars);
                            break;
                        case "OHLC Crossing Highest High in Last N Bars":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionPriceCrossingUpHighestHighForLastNBars);
                            break;
                        case "OHLC Crossing Lowest Low in Last N Bars":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionPriceCrossingDownLowestLowForLastNBars);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxReportPriceQueryFieldType.Text, ""));
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportPriceQueryPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportPriceQueryPercentZ.Text);
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportPriceQueryDataFreq.Text));
                    break;
                case "Super Trend":
                    l_strCondition = m_ComboBoxReportSuperTrendConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.SuperTrend);
                    switch (l_strCondition)
                    {
                        case "Close CrossOver Super Trend by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSuperTrend_CrossOver_Close_Indicator);
                            break;
                        case "Close CrossUnder Super Trend by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSuperTrend_CrossUnder_Close_Indicator);
                            break;
                        case "Close Above Super Trend by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSuperTrend_Above_Close_Indicator);
                            break;
                        case "Close Below Super Trend by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSuperTrend_Below_Close_Indicator);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportSuperTrendDataFreq.Text));
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportSuperTrendPeriod.Text);
                    SetConditionValue(l_Table, "MULTIPLIER", m_ComboBoxReportSuperTrendMultiplier.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportSuperTrendPercentZ.Text);
                    SetConditionValue(l_Table, "HA", (m_ComboBoxApplyOnSuperTrend.Text == "HeikenAshi" ? 1 : 0));
                    break;
                case "Relative Strength Index [RSI]":
                    l_strCondition = m_ComboBoxReportRSIConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.RelativeStrengthIndex);
                    switch (l_strCondition)
                    {
                        case "RSI CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_CrossOver_MovAvg);
                            break;
                        case "RSI CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_CrossUnder_MovAvg);
                            break;
                        case "RSI Entering OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Entering_OB_Zone);
                            break;
                        case "RSI Entering OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Entering_OS_Zone);
                            break;
                        case "RSI Exiting OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Exiting_OB_Zone);
                            break;
                        case "RSI Exiting OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Exiting_OS_Zone);
                            break;
                        case "RSI CrossOver Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_CrossOver_MovAvg_Inside_OB_Zone);
                            break;
                        case "RSI CrossOver Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_CrossOver_MovAvg_Inside_OS_Zone);
                            break;
                        case "RSI CrossUnder Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_CrossUnder_MovAvg_Inside_OB_Zone);
                            break;
                        case "RSI CrossUnder Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_CrossUnder_MovAvg_Inside_OS_Zone);
                            break;
                        case "RSI Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Above_MovAvg);
                            break;
                        case "RSI Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Below_MovAvg);
                            break;
                        case "RSI Above Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Above_MovAvg_Inside_OB_Zone);
                            break;
                        case "RSI Above Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Above_MovAvg_Inside_OS_Zone);
                            break;
                        case "RSI Below Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Below_MovAvg_Inside_OB_Zone);
                            break;
                        case "RSI Below Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Below_MovAvg_Inside_OS_Zone);
                            break;
                        case "RSI Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Above_Value);
                            break;
                        case "RSI Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionRSI_Below_Value);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportRSIMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportRSIDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxReportRSIFieldType.Text, ""));
                    SetConditionValue(l_Table, "RSIPERIOD", m_TextBoxReportRSIPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportRSIMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", (l_strCondition.Contains("OverSold") ? m_TextBoxReportRSIOverSoldZone.Text : (l_strCondition.Contains("Value") ? m_TextBoxReportRSIValue.Text : m_TextBoxReportRSIOverBoughtZone.Text)));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportRSIPercentageZ.Text);
                    break;
                case "Commodity Channel Index [CCI]":
                    l_strCondition = m_ComboBoxReportCCICondition.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.CommodityChannelIndex);
                    switch (l_strCondition)
                    {
                        case "CCI CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_CrossOver_MovAvg);
                            break;
                        case "CCI CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_CrossUnder_MovAvg);
                            break;
                        case "CCI Entering OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Entering_OB_Zone);
                            break;
                        case "CCI Entering OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Entering_OS_Zone);
                            break;
                        case "CCI Exiting OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Exiting_OB_Zone);
                            break;
                        case "CCI Exiting OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Exiting_OS_Zone);
                            break;
                        case "CCI CrossOver Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_CrossOver_MovAvg_Inside_OB_Zone);
                            break;
                        case "CCI CrossOver Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_CrossOver_MovAvg_Inside_OS_Zone);
                            break;
                        case "CCI CrossUnder Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_CrossUnder_MovAvg_Inside_OB_Zone);
                            break;
                        case "CCI CrossUnder Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_CrossUnder_MovAvg_Inside_OS_Zone);
                            break;
                        case "CCI Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Above_MovAvg);
                            break;
                        case "CCI Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Below_MovAvg);
                            break;
                        case "CCI Above Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Above_MovAvg_Inside_OB_Zone);
                            break;
                        case "CCI Above Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Above_MovAvg_Inside_OS_Zone);
                            break;
                        case "CCI Below Moving Average in OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Below_MovAvg_Inside_OB_Zone);
                            break;
                        case "CCI Below Moving Average in OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Below_MovAvg_Inside_OS_Zone);
                            break;
                        case "CCI Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Above_Value);
                            break;
                        case "CCI Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCCI_Below_Value);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportCCIMovingAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportCCIDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxReportCCIFieldType.Text, ""));
                    SetConditionValue(l_Table, "RSIPERIOD", m_TextBoxReportCCIPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportCCIMovingAvg.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", (l_strCondition.Contains("OverSold") ? m_TextBoxReportCCIOverSoldZone.Text : (l_strCondition.Contains("Value") ? m_TextBoxReportCCIValue.Text : m_TextBoxReportCCIOBZone.Text)));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportCCIZIndex.Text);
                    break;
                case "Aroon Oscillator":
                    l_strCondition = m_ComboBoxReportAROONConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.AroonOscillator);
                    switch (l_strCondition)
                    {
                        case "Aroon CrossOver Moving Average by Z% ":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionAROON_CrossOver_MovAvg);
                            break;
                        case "Aroon CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionAROON_CrossUnder_MovAvg);
                            break;
                        case "Aroon Entering Strong Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionAROON_Entering_Strong_Zone);
                            break;
                        case "Aroon Entering Weak Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionAROON_Entering_Weak_Zone);
                            break;
                        case "Aroon Exiting Strong Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionAROON_Exiting_Strong_Zone);
                            break;
                        case "Aroon Exiting Weak Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionAROON_Exiting_Weak_Zone);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportAROONMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportAROONDataFreq.Text));
                    SetConditionValue(l_Table, "AROONPERIOD", m_TextBoxReportAROONPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportAROONMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", m_TextBoxReportAROONValue.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportAROONPercentageZ.Text);
                    break;
                case "Pivot Point":
                    l_strCondition = m_ComboBoxReportPivotPointConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.PivotPointB);
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Pivot Point by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_PivotPoint);
                            break;
                        case "OHLC CrossUnder Pivot Point by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_PivotPoint);
                            break;
                        case "OHLC Above Pivot Point by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_PivotPoint);
                            break;
                        case "OHLC Below Pivot Point by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_PivotPoint);
                            break;
                        case "OHLC CrossOver R1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_R1);
                            break;
                        case "OHLC CrossUnder R1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_R1);
                            break;
                        case "OHLC CrossOver R2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_R2);
                            break;
                        case "OHLC CrossUnder R2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_R2);
                            break;
                        case "OHLC CrossOver R3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_R3);
                            break;
                        case "OHLC CrossUnder R3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_R3);
                            break;
                        case "OHLC CrossOver R4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_R4);
                            break;
                        case "OHLC CrossUnder R4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_R4);
                            break;
                        case "OHLC CrossOver S1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_S1);
                            break;
                        case "OHLC CrossUnder S1 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_S1);
                            break;
                        case "OHLC CrossOver S2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_S2);
                            break;
                        case "OHLC CrossUnder S2 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_S2);
                            break;
                        case "OHLC CrossOver S3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_S3);
                            break;
                        case "OHLC CrossUnder S3 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_S3);
                            break;
                        case "OHLC CrossOver S4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_S4);
                            break;
                        case "OHLC CrossUnder S4 by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_S4);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportPivotPointDataFreq.Text));
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportPivotPointPeriod.Text);
                    SetConditionValue(l_Table, "PIVOTPOINTFIELDTYPE", FieldTypeOf(m_ComboBoxReportPivotPointFieldType.Text, ""));
                    SetConditionValue(l_Table, "FORMULATYPE", FormulaTypeOf(m_ComboBoxReportPivotPointFormulaType.Text));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportPivotPointPercentageZ.Text);
                    break;
                case "MACD":
                case "MACD Histogram":
                    l_strCondition = m_ComboBoxReportMACDConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.MovingAverageConveregenceDivergence);
                    switch (l_strCondition)
                    {
                        case "MACD CrossOver Signal Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_CrossOver_Signal_Above_Zero_Line);
                            break;
                        case "MACD CrossUnder Signal Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_CrossUnder_Signal_Above_Zero_Line);
                            break;
                        case "Signal CrossOver MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_CrossOver_Signal_Below_Zero_Line);
                            break;
                        case "Signal CrossUnder MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_CrossUnder_Signal_Below_Zero_Line);
                            break;
                        case "MACD Entering Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Entering_Above_Zero_Line);
                            break;
                        case "MACD Entering Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Entering_Below_Zero_Line);
                            break;
                        case "MACD CrossOver Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_CrossOver_Signal);
                            break;
                        case "MACD CrossUnder Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_CrossUnder_Signal);
                            break;
                        case "MACD Histogram Entering Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Histogram_Entering_Above_Zero_Line);
                            break;
                        case "MACD Histogram Entering Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Histogram_Entering_Below_Zero_Line);
                            break;
                        case "MACD Above Signal Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Above_Signal_Above_Zero_Line);
                            break;
                        case "MACD Below Signal Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Below_Signal_Above_Zero_Line);
                            break;
                        case "Signal Above MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Above_Signal_Below_Zero_Line);
                            break;
                        case "Signal Below MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Below_Signal_Below_Zero_Line);
                            break;
                        case "MACD Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Above_Zero_Line);
                            break;
                        case "MACD Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Below_Zero_Line);
                            break;
                        case "MACD Above Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Above_Signal);
                            break;
                        case "MACD Below Signal by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Below_Signal);
                            break;
                        case "MACD Histogram Above Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Histogram_Above_Zero_Line);
                            break;
                        case "MACD Histogram Below Zero line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionMACD_Histogram_Below_Zero_Line);
                            break;
                        default:
                            return false;
                    }
                    if (l_strStudy == "MACD Histogram")
                        SetConditionValue(l_Table, "HISTOGRAM", 1);
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportMACDDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxReportMACDFieldType.Text, ""));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportMACDPercentageZ.Text);
                    SetConditionValue(l_Table, "LONGPERIOD", m_TextBoxReportMACDLongPeriod.Text);
                    SetConditionValue(l_Table, "SHORTPERIOD", m_TextBoxReportMACDShortPeriod.Text);
                    SetConditionValue(l_Table, "SIGNALPERIOD", m_TextBoxReportMACDSignal.Text);
                    break;
                case "Directional Moving Index [DMI]":
                case "Average Directional Index [ADX]":
                    l_strCondition = m_ComboBoxReportADXConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.AvgDirectionalIndex);
                    switch (l_strCondition)
                    {
                        case "(+)DI CrossOver (-)DI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_PlusDI_CrossOver_MinusDI);
                            break;
                        case "(+)DI CrossUnder (-)DI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_PlusDI_CrossUnder_MinusDI);
                            break;
                        case "(+)DI CrossOver ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_PlusDI_CrossOver_ADX);
                            break;
                        case "(+)DI CrossUnder ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_PlusDI_CrossUnder_ADX);
                            break;
                        case "(-)DI CrossOver ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_MinusDI_CrossOver_ADX);
                            break;
                        case "(-)DI CrossUnder ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_MinusDI_CrossUnder_ADX);
                            break;
                        case "ADX CrossOver Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionADX_CrossOver_Value);
                            break;
                        case "ADX CrossUnder Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionADX_CrossUnder_Value);
                            break;
                        case "(+)DI Above (-)DI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_PlusDI_Above_MinusDI);
                            break;
                        case "(+)DI Below (-)DI by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_PlusDI_Below_MinusDI);
                            break;
                        case "(+)DI Above ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_PlusDI_Above_ADX);
                            break;
                        case "(+)DI Below ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_PlusDI_Below_ADX);
                            break;
                        case "(-)DI Above ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_MinusDI_Above_ADX);
                            break;
                        case "(-)DI Below ADX by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionDMI_MinusDI_Below_ADX);
                            break;
                        case "ADX Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionADX_Above_Value);
                            break;
                        case "ADX Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionADX_Below_Value);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportADXDataFreq.Text));
                    SetConditionValue(l_Table, "ADXPERIOD", m_TextBoxReportADXPeriod.Text);
                    SetConditionValue(l_Table, "ADXVALUE", m_TextBoxReportADXValue.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportADXPercentageZ.Text);
                    break;
                case "Parabolic SAR":
                    l_strCondition = m_ComboBoxReportParaSARConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.ParabolicSAR);
                    switch (l_strCondition)
                    {
                        case "Close CrossOver Previous SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionParaboliSAR_Close_CrossOver_PreviousSAR);
                            break;
                        case "Close CrossUnder Previous SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionParaboliSAR_Close_CrossUnder_PreviousSAR);
                            break;
                        case "Close CrossOver SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionParaboliSAR_Close_CrossOver_SAR);
                            break;
                        case "Close CrossUnder SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionParaboliSAR_Close_CrossUnder_SAR);
                            break;
                        case "Close Above Previous SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionParaboliSAR_Close_Above_PreviousSAR);
                            break;
                        case "Close Below Previous SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionParaboliSAR_Close_Below_PreviousSAR);
                            break;
                        case "Close Above SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionParaboliSAR_Close_Above_SAR);
                            break;
                        case "Close Below SAR by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionParaboliSAR_Close_Below_SAR);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportParaSARDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPE", FieldTypeOf(m_ComboBoxReportParaSARFieldType.Text, ""));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportParaSARPercentageZ.Text);
                    SetConditionValue(l_Table, "MINACC", m_ComboBoxReportParaSARMinAcc.Text);
                    SetConditionValue(l_Table, "MAXACC", m_ComboBoxReportParaSARMaxAcc.Text);
                    SetConditionValue(l_Table, "ACCSTEP", m_TextBoxReportParaSARAccStep.Text);
                    break;
                case "Fundamentals":
                    l_strCondition = m_ComboBoxReportStockScreenerConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.FUNDAMENTALS);
                    switch (l_strCondition)
                    {
                        case "LTP":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_LTP_Min_Max);
                            break;
                        case "%Change":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_Percentage_Min_Max);
                            break;
                        case "Market Cap(Mln)":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_Market_cap);
                            break;
                        case "Net Sales TTM(Crs)":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_Sales);
                            break;
                        case "EPS":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_EPS);
                            break;
                        case "P/E Ratio":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_PE_RATIO);
                            break;
                        case "P/B Ratio":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_PB_RATIO);
                            break;
                        case "P/S Ratio":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_PS_RATIO);
                            break;
                        case "Face Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_Face_Value);
                            break;
                        case "Book Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_Book_Value);
                            break;
                        case "D/E Ratio":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_DE_Ratio);
                            break;
                        case "OP Margin":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_OP_Margin);
                            break;
                        case "NPM":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_NPM);
                            break;
                        case "RONW":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_RONW);
                            break;
                        case "Net Sales%(YOY)":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_NET_SALES_Percentage_YoY);
                            break;
                        case "NPAT%(YOY)":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionSS_NPAT_Percentage_YoY);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "MINVALUE", (m_TextBoxReportStockScreenerMin.Text.Trim() == "" ? "-1000" : m_TextBoxReportStockScreenerMin.Text.Trim()));
                    SetConditionValue(l_Table, "MAXVALUE", (m_TextBoxReportStockScreenerMax.Text.Trim() == "" ? "-1000" : m_TextBoxReportStockScreenerMax.Text.Trim()));
                    break;
                case "Rate Of Change [ROC]":
                    l_strCondition = m_ComboBoxReportROCConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.RateOfChange);
                    switch (l_strCondition)
                    {
                        case "ROC CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossOver_MovAvg);
                            break;
                        case "ROC CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossUnder_MovAvg);
                            break;
                        case "ROC CrossOver Moving Average Above Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossOver_MovAvg_Above_ZeroLine);
                            break;
                        case "ROC CrossOver Moving Average Below Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossOver_MovAvg_Below_ZeroLine);
                            break;
                        case "ROC CrossUnder Moving Average Above Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossUnder_MovAvg_Above_ZeroLine);
                            break;
                        case "ROC CrossUnder Moving Average Below Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossUnder_MovAvg_Below_ZeroLine);
                            break;
                        case "ROC CrossOver Zero-Line":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossOver_ZeroLine);
                            break;
                        case "ROC CrossUnder Zero-Line":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossUnder_ZeroLine);
                            break;
                        case "ROC CrossOver Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossOver_Value);
                            break;
                        case "ROC CrossUnder Value by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_CrossUnder_Value);
                            break;
                        case "ROC Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_Above_MovAvg);
                            break;
                        case "ROC Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_Below_MovAvg);
                            break;
                        case "ROC Above Moving Average Above Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_Above_MovAvg_Above_ZeroLine);
                            break;
                        case "ROC Above Moving Average Below Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_Above_MovAvg_Below_ZeroLine);
                            break;
                        case "ROC Below Moving Average Above Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_Below_MovAvg_Above_ZeroLine);
                            break;
                        case "ROC Below Moving Average Below Zero-Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_Below_MovAvg_Below_ZeroLine);
                            break;
                        case "ROC Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_Above_Value);
                            break;
                        case "ROC Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionROC_Below_Value);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportROCMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportROCDataFreq.Text));
                    SetConditionValue(l_Table, "ROCFIELDTYPE", FieldTypeOf(m_ComboBoxReportROCInput.Text, ""));
                    SetConditionValue(l_Table, "ROCPERIOD", m_TextBoxReportROCPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportROCMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "ROCVALUE", m_TextBoxReportROCValue.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportROCZIndex.Text);
                    break;
                case "Williams Per Rate":
                    l_strCondition = m_ComboBoxWilliamsConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.WilliamsPerContent);
                    switch (l_strCondition)
                    {
                        case "Williams CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_CrossOver_MovAvg);
                            break;
                        case "Williams CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_CrossUnder_MovAvg);
                            break;
                        case "Williams Entering OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_Entering_OB_Zone);
                            break;
                        case "Williams Exiting OverBought Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_Exiting_OB_Zone);
                            break;
                        case "Williams Entering OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_Entering_OS_Zone);
                            break;
                        case "Williams Exiting OverSold Zone by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_Exiting_OS_Zone);
                            break;
                        case "Williams Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_Above_MovAvg);
                            break;
                        case "Williams Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_Below_MovAvg);
                            break;
                        case "Williams Above Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_Above_Value);
                            break;
                        case "Williams Below Value":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionWilliams_Below_Value);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportWPCMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportWPCDataFreq.Text));
                    SetConditionValue(l_Table, "WILLIAMSPERIOD", m_TextBoxReportWPCPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportWPCMovingAvg.Text);
                    SetConditionValue(l_Table, "OVERBOUGHTSOLD", (l_strCondition.Contains("OverSold") ? m_TextBoxReportWPCOverSoldZone.Text : (l_strCondition.Contains("Value") ? m_TextBoxReportWPCValue.Text : m_TextBoxReportWPCOBZone.Text)));
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportWPCZIndex.Text);
                    break;
                case "Bollinger":
                    l_strCondition = m_ComboBoxReportBollingerConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.BollingerBands);
                    switch (l_strCondition)
                    {
                        case "OHLC CrossOver Bollinger Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_BollingerLowerBand);
                            break;
                        case "OHLC CrossUnder Bollinger Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_BollingerLowerBand);
                            break;
                        case "OHLC CrossOver Bollinger Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_BollingerMiddleBand);
                            break;
                        case "OHLC CrossUnder Bollinger Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_BollingerMiddleBand);
                            break;
                        case "OHLC CrossOver Bollinger Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossOver_BollingerUpperBand);
                            break;
                        case "OHLC CrossUnder Bollinger Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_CrossUnder_BollingerUpperBand);
                            break;
                        case "OHLC Above Bollinger Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_BollingerLowerBand);
                            break;
                        case "OHLC Below Bollinger Lower Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_BollingerLowerBand);
                            break;
                        case "OHLC Above Bollinger Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_BollingerMiddleBand);
                            break;
                        case "OHLC Below Bollinger Middle Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_BollingerMiddleBand);
                            break;
                        case "OHLC Above Bollinger Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Above_BollingerUpperBand);
                            break;
                        case "OHLC Below Bollinger Upper Band by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionClose_Below_BollingerUpperBand);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportBollingerDataFreq.Text));
                    SetConditionValue(l_Table, "FIELDTYPEX", FieldTypeOf(m_ComboBoxReportBollingerInput.Text, ""));
                    SetConditionValue(l_Table, "PERIODX", m_TextBoxReportBollingerPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportBollingerPercentageZ.Text);
                    SetConditionValue(l_Table, "PERIODY", m_TextBoxReportBollingerStdDev.Text);
                    SetConditionValue(l_Table, "FIELDTYPEY", FieldTypeOf(m_ComboBoxReportBollingerOHLC.Text, ""));
                    SetConditionValue(l_Table, "EXACTDATE", (m_CheckBoxBollingerExactDate.Checked ? 1 : 0));
                    break;
                case "Chaikin Money Flow(CMF)":
                    l_strCondition = m_ComboBoxReportCMFConditions.Text;
                    SetConditionValue(l_Table, "STUDYTYPEX", CStudyTypes.ChaikinMoneyFlow);
                    switch (l_strCondition)
                    {
                        case "CMF Above Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCMF_Above_MovAvg);
                            break;
                        case "CMF Below Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCMF_Below_MovAvg);
                            break;
                        case "CMF Above Zero Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCMF_Above_ZeroLine);
                            break;
                        case "CMF Below Zero Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCMF_Below_ZeroLine);
                            break;
                        case "CMF CrossOver Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCMF_CrossOver_MovAvg);
                            break;
                        case "CMF CrossUnder Moving Average by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCMF_CrossUnder_MovAvg);
                            break;
                        case "CMF CrossOver Zero Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCMF_CrossOver_ZeroLine);
                            break;
                        case "CMF CrossUnder Zero Line by Z%":
                            SetConditionValue(l_Table, "CONDITIONTYPE", CConstants.COnditionCMF_CrossUnder_ZeroLine);
                            break;
                        default:
                            return false;
                    }
                    SetConditionValue(l_Table, "STUDYTYPEY", StudyTypeOf(m_ComboBoxReportCMFMovAvg.Text, null));
                    SetConditionValue(l_Table, "DATADURATION", ReportFrequencyOf(m_ComboBoxReportCMFDataFreq.Text));
                    SetConditionValue(l_Table, "CMFPERIOD", m_TextBoxReportCMFPeriod.Text);
                    SetConditionValue(l_Table, "PERIOD", m_TextBoxReportCMFMovAvgPeriod.Text);
                    SetConditionValue(l_Table, "PERCENTAGEZ", m_TextBoxReportCMFPercentageZ.Text);
                    break;
                    default:
                        return false;
                }
                string l_strConditionName = "";
                GetReportConditionName(l_Table, ref l_strConditionName);
                if (l_strConditionName == "")
                {
                    return false;
                }
                if (m_DataSetReportConditionNames.Tables.Contains(l_strConditionName))
                {
                    return false;
                }
                l_Table.TableName = l_strConditionName;
                m_DataSetReportConditionNames.Tables.Add(l_Table);
                f_strCondition = l_strConditionName;
                return true;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "AddNewConditionInReportDataSet ", objException.Message, 47);
                return false;
            }
        }

        // The description of a saved condition (the text of its condition in the study's combo, then its inputs), by
        // which the builder lists it and names its table; "" for a study or condition it does not know.
        public void GetReportConditionName(DataTable f_Table, ref string f_strConditionName)
        {
            try
            {
                int l_nStudy = Convert.ToInt32(f_Table.Rows[0]["STUDYTYPEX"]);
                int l_nCondition = Convert.ToInt32(f_Table.Rows[0]["CONDITIONTYPE"]);
                string l_strText = "";
                switch (l_nStudy)
                {
                case CStudyTypes.AlligatorSellFractal:
                case CStudyTypes.AlligatorSellAO:
                case CStudyTypes.AlligatorBuyAO:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionOldClose_CrossOver_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case CConstants.COnditionOldClose_CrossUnder_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                        case CConstants.COnditionClose_Above_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case CConstants.COnditionClose_Below_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.IchimokuTenkenSen:
                case CStudyTypes.IchimokuKyojen:
                case CStudyTypes.IchimokuSendouSpanA:
                case CStudyTypes.IchimokuSendouSpanB:
                case CStudyTypes.IchimokuChikouSpan:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionClose_Above_PeriodWithO:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case CConstants.COnditionClose_Below_PeriodWithO:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                        case CConstants.COnditionOldClose_CrossOver_PeriodWithO:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case CConstants.COnditionOldClose_CrossUnder_PeriodWithO:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.MovingAverageSimple:
                case CStudyTypes.MovingAverageExponential:
                case CStudyTypes.MovingAverageWeighted:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionOldClose_CrossOver_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case CConstants.COnditionOldClose_CrossUnder_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                        case CConstants.COnditionClose_Above_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case CConstants.COnditionClose_Below_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.DoubleExponentialMvgAvg:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionOldClose_CrossOver_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case CConstants.COnditionOldClose_CrossUnder_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                        case CConstants.COnditionClose_Above_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case CConstants.COnditionClose_Below_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.TripleExponentialMvgAvg:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionOldClose_CrossOver_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossOver Y by Z%" : "X CrossOver Y by Z%";
                            break;
                        case CConstants.COnditionOldClose_CrossUnder_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC CrossUnder Y by Z%" : "X CrossUnder Y by Z%";
                            break;
                        case CConstants.COnditionClose_Above_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Above Y by Z%" : "X Above Y by Z%";
                            break;
                        case CConstants.COnditionClose_Below_PeriodWithI:
                            l_strText = f_Table.Columns.Contains("OHLC") ? "OHLC Below Y by Z%" : "X Below Y by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.AverageTrueRange:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionATR_CrossOver_MovAvg_PerX_PerY_PerZ:
                            l_strText = "ATR CrossOver Moving Average by Z%";
                            break;
                        case CConstants.COnditionATR_CrossUnder_MovAvg_PerX_PerY_PerZ:
                            l_strText = "ATR CrossUnder Moving Average by Z%";
                            break;
                        case CConstants.COnditionATR_Above_MovAvg_PerX_PerY_PerZ:
                            l_strText = "ATR Above Moving Average by Z%";
                            break;
                        case CConstants.COnditionATR_Below_MovAvg_PerX_PerY_PerZ:
                            l_strText = "ATR Below Moving Average by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.Volume:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionPriceMovAvgCrossOverDual:
                            l_strText = "X CrossOver Y by Z%";
                            break;
                        case CConstants.COnditionPriceMovAvgCrossUnderDual:
                            l_strText = "X CrossUnder Y by Z%";
                            break;
                        case CConstants.COnditionVolMovAvgCrossOverDual:
                            l_strText = "Volume CrossOver Y by Z%";
                            break;
                        case CConstants.COnditionVolMovAvgCrossUnderDual:
                            l_strText = "Volume CrossUnder Y by Z%";
                            break;
                        case CConstants.COnditionVolRisingForLastNBars:
                            l_strText = "Volume Rising For Last N Bars";
                            break;
                        case CConstants.COnditionVolFallingForLastNBars:
                            l_strText = "Volume Falling For Last N Bars";
                            break;
                    }
                    break;
                case CStudyTypes.Price:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionPriceRisingForLastNBars:
                            l_strText = "OHLC Rising For Last N Bars";
                            break;
                        case CConstants.COnditionPriceFallingForLastNBars:
                            l_strText = "OHLC Falling For Last N Bars";
                            break;
                        case CConstants.COnditionPriceCrossingUpHighestHighForLastNBars:
                            l_strText = "OHLC Crossing Highest High in Last N Bars";
                            break;
                        case CConstants.COnditionPriceCrossingDownLowestLowForLastNBars:
                            l_strText = "OHLC Crossing Lowest Low in Last N Bars";
                            break;
                    }
                    break;
                case CStudyTypes.SuperTrend:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionSuperTrend_CrossOver_Close_Indicator:
                            l_strText = "Close CrossOver Super Trend by Z%";
                            break;
                        case CConstants.COnditionSuperTrend_CrossUnder_Close_Indicator:
                            l_strText = "Close CrossUnder Super Trend by Z%";
                            break;
                        case CConstants.COnditionSuperTrend_Above_Close_Indicator:
                            l_strText = "Close Above Super Trend by Z%";
                            break;
                        case CConstants.COnditionSuperTrend_Below_Close_Indicator:
                            l_strText = "Close Below Super Trend by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.RelativeStrengthIndex:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionRSI_CrossOver_MovAvg:
                            l_strText = "RSI CrossOver Moving Average by Z%";
                            break;
                        case CConstants.COnditionRSI_CrossUnder_MovAvg:
                            l_strText = "RSI CrossUnder Moving Average by Z%";
                            break;
                        case CConstants.COnditionRSI_Entering_OB_Zone:
                            l_strText = "RSI Entering OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_Entering_OS_Zone:
                            l_strText = "RSI Entering OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_Exiting_OB_Zone:
                            l_strText = "RSI Exiting OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_Exiting_OS_Zone:
                            l_strText = "RSI Exiting OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_CrossOver_MovAvg_Inside_OB_Zone:
                            l_strText = "RSI CrossOver Moving Average in OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_CrossOver_MovAvg_Inside_OS_Zone:
                            l_strText = "RSI CrossOver Moving Average in OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_CrossUnder_MovAvg_Inside_OB_Zone:
                            l_strText = "RSI CrossUnder Moving Average in OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_CrossUnder_MovAvg_Inside_OS_Zone:
                            l_strText = "RSI CrossUnder Moving Average in OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_Above_MovAvg:
                            l_strText = "RSI Above Moving Average by Z%";
                            break;
                        case CConstants.COnditionRSI_Below_MovAvg:
                            l_strText = "RSI Below Moving Average by Z%";
                            break;
                        case CConstants.COnditionRSI_Above_MovAvg_Inside_OB_Zone:
                            l_strText = "RSI Above Moving Average in OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_Above_MovAvg_Inside_OS_Zone:
                            l_strText = "RSI Above Moving Average in OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_Below_MovAvg_Inside_OB_Zone:
                            l_strText = "RSI Below Moving Average in OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_Below_MovAvg_Inside_OS_Zone:
                            l_strText = "RSI Below Moving Average in OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionRSI_Above_Value:
                            l_strText = "RSI Above Value";
                            break;
                        case CConstants.COnditionRSI_Below_Value:
                            l_strText = "RSI Below Value";
                            break;
                    }
                    break;
                case CStudyTypes.CommodityChannelIndex:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionCCI_CrossOver_MovAvg:
                            l_strText = "CCI CrossOver Moving Average by Z%";
                            break;
                        case CConstants.COnditionCCI_CrossUnder_MovAvg:
                            l_strText = "CCI CrossUnder Moving Average by Z%";
                            break;
                        case CConstants.COnditionCCI_Entering_OB_Zone:
                            l_strText = "CCI Entering OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_Entering_OS_Zone:
                            l_strText = "CCI Entering OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_Exiting_OB_Zone:
                            l_strText = "CCI Exiting OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_Exiting_OS_Zone:
                            l_strText = "CCI Exiting OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_CrossOver_MovAvg_Inside_OB_Zone:
                            l_strText = "CCI CrossOver Moving Average in OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_CrossOver_MovAvg_Inside_OS_Zone:
                            l_strText = "CCI CrossOver Moving Average in OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_CrossUnder_MovAvg_Inside_OB_Zone:
                            l_strText = "CCI CrossUnder Moving Average in OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_CrossUnder_MovAvg_Inside_OS_Zone:
                            l_strText = "CCI CrossUnder Moving Average in OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_Above_MovAvg:
                            l_strText = "CCI Above Moving Average by Z%";
                            break;
                        case CConstants.COnditionCCI_Below_MovAvg:
                            l_strText = "CCI Below Moving Average by Z%";
                            break;
                        case CConstants.COnditionCCI_Above_MovAvg_Inside_OB_Zone:
                            l_strText = "CCI Above Moving Average in OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_Above_MovAvg_Inside_OS_Zone:
                            l_strText = "CCI Above Moving Average in OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_Below_MovAvg_Inside_OB_Zone:
                            l_strText = "CCI Below Moving Average in OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_Below_MovAvg_Inside_OS_Zone:
                            l_strText = "CCI Below Moving Average in OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionCCI_Above_Value:
                            l_strText = "CCI Above Value";
                            break;
                        case CConstants.COnditionCCI_Below_Value:
                            l_strText = "CCI Below Value";
                            break;
                    }
                    break;
                case CStudyTypes.AroonOscillator:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionAROON_CrossOver_MovAvg:
                            l_strText = "Aroon CrossOver Moving Average by Z% ";
                            break;
                        case CConstants.COnditionAROON_CrossUnder_MovAvg:
                            l_strText = "Aroon CrossUnder Moving Average by Z%";
                            break;
                        case CConstants.COnditionAROON_Entering_Strong_Zone:
                            l_strText = "Aroon Entering Strong Zone by Z%";
                            break;
                        case CConstants.COnditionAROON_Entering_Weak_Zone:
                            l_strText = "Aroon Entering Weak Zone by Z%";
                            break;
                        case CConstants.COnditionAROON_Exiting_Strong_Zone:
                            l_strText = "Aroon Exiting Strong Zone by Z%";
                            break;
                        case CConstants.COnditionAROON_Exiting_Weak_Zone:
                            l_strText = "Aroon Exiting Weak Zone by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.PivotPointB:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionClose_CrossOver_PivotPoint:
                            l_strText = "OHLC CrossOver Pivot Point by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_PivotPoint:
                            l_strText = "OHLC CrossUnder Pivot Point by Z%";
                            break;
                        case CConstants.COnditionClose_Above_PivotPoint:
                            l_strText = "OHLC Above Pivot Point by Z%";
                            break;
                        case CConstants.COnditionClose_Below_PivotPoint:
                            l_strText = "OHLC Below Pivot Point by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_R1:
                            l_strText = "OHLC CrossOver R1 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_R1:
                            l_strText = "OHLC CrossUnder R1 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_R2:
                            l_strText = "OHLC CrossOver R2 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_R2:
                            l_strText = "OHLC CrossUnder R2 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_R3:
                            l_strText = "OHLC CrossOver R3 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_R3:
                            l_strText = "OHLC CrossUnder R3 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_R4:
                            l_strText = "OHLC CrossOver R4 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_R4:
                            l_strText = "OHLC CrossUnder R4 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_S1:
                            l_strText = "OHLC CrossOver S1 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_S1:
                            l_strText = "OHLC CrossUnder S1 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_S2:
                            l_strText = "OHLC CrossOver S2 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_S2:
                            l_strText = "OHLC CrossUnder S2 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_S3:
                            l_strText = "OHLC CrossOver S3 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_S3:
                            l_strText = "OHLC CrossUnder S3 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_S4:
                            l_strText = "OHLC CrossOver S4 by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_S4:
                            l_strText = "OHLC CrossUnder S4 by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.MovingAverageConveregenceDivergence:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionMACD_CrossOver_Signal_Above_Zero_Line:
                            l_strText = "MACD CrossOver Signal Above Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_CrossUnder_Signal_Above_Zero_Line:
                            l_strText = "MACD CrossUnder Signal Above Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_CrossOver_Signal_Below_Zero_Line:
                            l_strText = "Signal CrossOver MACD Below Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_CrossUnder_Signal_Below_Zero_Line:
                            l_strText = "Signal CrossUnder MACD Below Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Entering_Above_Zero_Line:
                            l_strText = "MACD Entering Above Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Entering_Below_Zero_Line:
                            l_strText = "MACD Entering Below Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_CrossOver_Signal:
                            l_strText = "MACD CrossOver Signal by Z%";
                            break;
                        case CConstants.COnditionMACD_CrossUnder_Signal:
                            l_strText = "MACD CrossUnder Signal by Z%";
                            break;
                        case CConstants.COnditionMACD_Histogram_Entering_Above_Zero_Line:
                            l_strText = "MACD Histogram Entering Above Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Histogram_Entering_Below_Zero_Line:
                            l_strText = "MACD Histogram Entering Below Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Above_Signal_Above_Zero_Line:
                            l_strText = "MACD Above Signal Above Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Below_Signal_Above_Zero_Line:
                            l_strText = "MACD Below Signal Above Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Above_Signal_Below_Zero_Line:
                            l_strText = "Signal Above MACD Below Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Below_Signal_Below_Zero_Line:
                            l_strText = "Signal Below MACD Below Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Above_Zero_Line:
                            l_strText = "MACD Above Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Below_Zero_Line:
                            l_strText = "MACD Below Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Above_Signal:
                            l_strText = "MACD Above Signal by Z%";
                            break;
                        case CConstants.COnditionMACD_Below_Signal:
                            l_strText = "MACD Below Signal by Z%";
                            break;
                        case CConstants.COnditionMACD_Histogram_Above_Zero_Line:
                            l_strText = "MACD Histogram Above Zero line by Z%";
                            break;
                        case CConstants.COnditionMACD_Histogram_Below_Zero_Line:
                            l_strText = "MACD Histogram Below Zero line by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.AvgDirectionalIndex:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionDMI_PlusDI_CrossOver_MinusDI:
                            l_strText = "(+)DI CrossOver (-)DI by Z%";
                            break;
                        case CConstants.COnditionDMI_PlusDI_CrossUnder_MinusDI:
                            l_strText = "(+)DI CrossUnder (-)DI by Z%";
                            break;
                        case CConstants.COnditionDMI_PlusDI_CrossOver_ADX:
                            l_strText = "(+)DI CrossOver ADX by Z%";
                            break;
                        case CConstants.COnditionDMI_PlusDI_CrossUnder_ADX:
                            l_strText = "(+)DI CrossUnder ADX by Z%";
                            break;
                        case CConstants.COnditionDMI_MinusDI_CrossOver_ADX:
                            l_strText = "(-)DI CrossOver ADX by Z%";
                            break;
                        case CConstants.COnditionDMI_MinusDI_CrossUnder_ADX:
                            l_strText = "(-)DI CrossUnder ADX by Z%";
                            break;
                        case CConstants.COnditionADX_CrossOver_Value:
                            l_strText = "ADX CrossOver Value by Z%";
                            break;
                        case CConstants.COnditionADX_CrossUnder_Value:
                            l_strText = "ADX CrossUnder Value by Z%";
                            break;
                        case CConstants.COnditionDMI_PlusDI_Above_MinusDI:
                            l_strText = "(+)DI Above (-)DI by Z%";
                            break;
                        case CConstants.COnditionDMI_PlusDI_Below_MinusDI:
                            l_strText = "(+)DI Below (-)DI by Z%";
                            break;
                        case CConstants.COnditionDMI_PlusDI_Above_ADX:
                            l_strText = "(+)DI Above ADX by Z%";
                            break;
                        case CConstants.COnditionDMI_PlusDI_Below_ADX:
                            l_strText = "(+)DI Below ADX by Z%";
                            break;
                        case CConstants.COnditionDMI_MinusDI_Above_ADX:
                            l_strText = "(-)DI Above ADX by Z%";
                            break;
                        case CConstants.COnditionDMI_MinusDI_Below_ADX:
                            l_strText = "(-)DI Below ADX by Z%";
                            break;
                        case CConstants.COnditionADX_Above_Value:
                            l_strText = "ADX Above Value";
                            break;
                        case CConstants.COnditionADX_Below_Value:
                            l_strText = "ADX Below Value";
                            break;
                    }
                    break;
                case CStudyTypes.ParabolicSAR:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionParaboliSAR_Close_CrossOver_PreviousSAR:
                            l_strText = "Close CrossOver Previous SAR by Z%";
                            break;
                        case CConstants.COnditionParaboliSAR_Close_CrossUnder_PreviousSAR:
                            l_strText = "Close CrossUnder Previous SAR by Z%";
                            break;
                        case CConstants.COnditionParaboliSAR_Close_CrossOver_SAR:
                            l_strText = "Close CrossOver SAR by Z%";
                            break;
                        case CConstants.COnditionParaboliSAR_Close_CrossUnder_SAR:
                            l_strText = "Close CrossUnder SAR by Z%";
                            break;
                        case CConstants.COnditionParaboliSAR_Close_Above_PreviousSAR:
                            l_strText = "Close Above Previous SAR by Z%";
                            break;
                        case CConstants.COnditionParaboliSAR_Close_Below_PreviousSAR:
                            l_strText = "Close Below Previous SAR by Z%";
                            break;
                        case CConstants.COnditionParaboliSAR_Close_Above_SAR:
                            l_strText = "Close Above SAR by Z%";
                            break;
                        case CConstants.COnditionParaboliSAR_Close_Below_SAR:
                            l_strText = "Close Below SAR by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.FUNDAMENTALS:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionSS_LTP_Min_Max:
                            l_strText = "LTP";
                            break;
                        case CConstants.COnditionSS_Percentage_Min_Max:
                            l_strText = "%Change";
                            break;
                        case CConstants.COnditionSS_Market_cap:
                            l_strText = "Market Cap(Mln)";
                            break;
                        case CConstants.COnditionSS_Sales:
                            l_strText = "Net Sales TTM(Crs)";
                            break;
                        case CConstants.COnditionSS_EPS:
                            l_strText = "EPS";
                            break;
                        case CConstants.COnditionSS_PE_RATIO:
                            l_strText = "P/E Ratio";
                            break;
                        case CConstants.COnditionSS_PB_RATIO:
                            l_strText = "P/B Ratio";
                            break;
                        case CConstants.COnditionSS_PS_RATIO:
                            l_strText = "P/S Ratio";
                            break;
                        case CConstants.COnditionSS_Face_Value:
                            l_strText = "Face Value";
                            break;
                        case CConstants.COnditionSS_Book_Value:
                            l_strText = "Book Value";
                            break;
                        case CConstants.COnditionSS_DE_Ratio:
                            l_strText = "D/E Ratio";
                            break;
                        case CConstants.COnditionSS_OP_Margin:
                            l_strText = "OP Margin";
                            break;
                        case CConstants.COnditionSS_NPM:
                            l_strText = "NPM";
                            break;
                        case CConstants.COnditionSS_RONW:
                            l_strText = "RONW";
                            break;
                        case CConstants.COnditionSS_NET_SALES_Percentage_YoY:
                            l_strText = "Net Sales%(YOY)";
                            break;
                        case CConstants.COnditionSS_NPAT_Percentage_YoY:
                            l_strText = "NPAT%(YOY)";
                            break;
                    }
                    break;
                case CStudyTypes.RateOfChange:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionROC_CrossOver_MovAvg:
                            l_strText = "ROC CrossOver Moving Average by Z%";
                            break;
                        case CConstants.COnditionROC_CrossUnder_MovAvg:
                            l_strText = "ROC CrossUnder Moving Average by Z%";
                            break;
                        case CConstants.COnditionROC_CrossOver_MovAvg_Above_ZeroLine:
                            l_strText = "ROC CrossOver Moving Average Above Zero-Line by Z%";
                            break;
                        case CConstants.COnditionROC_CrossOver_MovAvg_Below_ZeroLine:
                            l_strText = "ROC CrossOver Moving Average Below Zero-Line by Z%";
                            break;
                        case CConstants.COnditionROC_CrossUnder_MovAvg_Above_ZeroLine:
                            l_strText = "ROC CrossUnder Moving Average Above Zero-Line by Z%";
                            break;
                        case CConstants.COnditionROC_CrossUnder_MovAvg_Below_ZeroLine:
                            l_strText = "ROC CrossUnder Moving Average Below Zero-Line by Z%";
                            break;
                        case CConstants.COnditionROC_CrossOver_ZeroLine:
                            l_strText = "ROC CrossOver Zero-Line";
                            break;
                        case CConstants.COnditionROC_CrossUnder_ZeroLine:
                            l_strText = "ROC CrossUnder Zero-Line";
                            break;
                        case CConstants.COnditionROC_CrossOver_Value:
                            l_strText = "ROC CrossOver Value by Z%";
                            break;
                        case CConstants.COnditionROC_CrossUnder_Value:
                            l_strText = "ROC CrossUnder Value by Z%";
                            break;
                        case CConstants.COnditionROC_Above_MovAvg:
                            l_strText = "ROC Above Moving Average by Z%";
                            break;
                        case CConstants.COnditionROC_Below_MovAvg:
                            l_strText = "ROC Below Moving Average by Z%";
                            break;
                        case CConstants.COnditionROC_Above_MovAvg_Above_ZeroLine:
                            l_strText = "ROC Above Moving Average Above Zero-Line by Z%";
                            break;
                        case CConstants.COnditionROC_Above_MovAvg_Below_ZeroLine:
                            l_strText = "ROC Above Moving Average Below Zero-Line by Z%";
                            break;
                        case CConstants.COnditionROC_Below_MovAvg_Above_ZeroLine:
                            l_strText = "ROC Below Moving Average Above Zero-Line by Z%";
                            break;
                        case CConstants.COnditionROC_Below_MovAvg_Below_ZeroLine:
                            l_strText = "ROC Below Moving Average Below Zero-Line by Z%";
                            break;
                        case CConstants.COnditionROC_Above_Value:
                            l_strText = "ROC Above Value";
                            break;
                        case CConstants.COnditionROC_Below_Value:
                            l_strText = "ROC Below Value";
                            break;
                    }
                    break;
                case CStudyTypes.WilliamsPerContent:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionWilliams_CrossOver_MovAvg:
                            l_strText = "Williams CrossOver Moving Average by Z%";
                            break;
                        case CConstants.COnditionWilliams_CrossUnder_MovAvg:
                            l_strText = "Williams CrossUnder Moving Average by Z%";
                            break;
                        case CConstants.COnditionWilliams_Entering_OB_Zone:
                            l_strText = "Williams Entering OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionWilliams_Exiting_OB_Zone:
                            l_strText = "Williams Exiting OverBought Zone by Z%";
                            break;
                        case CConstants.COnditionWilliams_Entering_OS_Zone:
                            l_strText = "Williams Entering OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionWilliams_Exiting_OS_Zone:
                            l_strText = "Williams Exiting OverSold Zone by Z%";
                            break;
                        case CConstants.COnditionWilliams_Above_MovAvg:
                            l_strText = "Williams Above Moving Average by Z%";
                            break;
                        case CConstants.COnditionWilliams_Below_MovAvg:
                            l_strText = "Williams Below Moving Average by Z%";
                            break;
                        case CConstants.COnditionWilliams_Above_Value:
                            l_strText = "Williams Above Value";
                            break;
                        case CConstants.COnditionWilliams_Below_Value:
                            l_strText = "Williams Below Value";
                            break;
                    }
                    break;
                case CStudyTypes.BollingerBands:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionClose_CrossOver_BollingerLowerBand:
                            l_strText = "OHLC CrossOver Bollinger Lower Band by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_BollingerLowerBand:
                            l_strText = "OHLC CrossUnder Bollinger Lower Band by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_BollingerMiddleBand:
                            l_strText = "OHLC CrossOver Bollinger Middle Band by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_BollingerMiddleBand:
                            l_strText = "OHLC CrossUnder Bollinger Middle Band by Z%";
                            break;
                        case CConstants.COnditionClose_CrossOver_BollingerUpperBand:
                            l_strText = "OHLC CrossOver Bollinger Upper Band by Z%";
                            break;
                        case CConstants.COnditionClose_CrossUnder_BollingerUpperBand:
                            l_strText = "OHLC CrossUnder Bollinger Upper Band by Z%";
                            break;
                        case CConstants.COnditionClose_Above_BollingerLowerBand:
                            l_strText = "OHLC Above Bollinger Lower Band by Z%";
                            break;
                        case CConstants.COnditionClose_Below_BollingerLowerBand:
                            l_strText = "OHLC Below Bollinger Lower Band by Z%";
                            break;
                        case CConstants.COnditionClose_Above_BollingerMiddleBand:
                            l_strText = "OHLC Above Bollinger Middle Band by Z%";
                            break;
                        case CConstants.COnditionClose_Below_BollingerMiddleBand:
                            l_strText = "OHLC Below Bollinger Middle Band by Z%";
                            break;
                        case CConstants.COnditionClose_Above_BollingerUpperBand:
                            l_strText = "OHLC Above Bollinger Upper Band by Z%";
                            break;
                        case CConstants.COnditionClose_Below_BollingerUpperBand:
                            l_strText = "OHLC Below Bollinger Upper Band by Z%";
                            break;
                    }
                    break;
                case CStudyTypes.ChaikinMoneyFlow:
                    switch (l_nCondition)
                    {
                        case CConstants.COnditionCMF_Above_MovAvg:
                            l_strText = "CMF Above Moving Average by Z%";
                            break;
                        case CConstants.COnditionCMF_Below_MovAvg:
                            l_strText = "CMF Below Moving Average by Z%";
                            break;
                        case CConstants.COnditionCMF_Above_ZeroLine:
                            l_strText = "CMF Above Zero Line by Z%";
                            break;
                        case CConstants.COnditionCMF_Below_ZeroLine:
                            l_strText = "CMF Below Zero Line by Z%";
                            break;
                        case CConstants.COnditionCMF_CrossOver_MovAvg:
                            l_strText = "CMF CrossOver Moving Average by Z%";
                            break;
                        case CConstants.COnditionCMF_CrossUnder_MovAvg:
                            l_strText = "CMF CrossUnder Moving Average by Z%";
                            break;
                        case CConstants.COnditionCMF_CrossOver_ZeroLine:
                            l_strText = "CMF CrossOver Zero Line by Z%";
                            break;
                        case CConstants.COnditionCMF_CrossUnder_ZeroLine:
                            l_strText = "CMF CrossUnder Zero Line by Z%";
                            break;
                    }
                    break;
                }
                if (l_strText == "")
                {
                    f_strConditionName = "";
                    return;
                }
                f_strConditionName = l_strText + " (" + ConditionInputs(f_Table, true) + ")";
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetReportConditionName ", objException.Message, 47);
                f_strConditionName = "";
            }
        }
    }
}

/*
 * These are the list-box event handlers of the strategy builder form. Picking a study type shows
 * that study's report panel and resets its combo boxes to default choices. Picking a strategy
 * loads its saved .dat file into a DataSet, which is split into expression rows and named
 * condition tables. Those fill the expression grid and the condition list, and the study selectors
 * are reset. Pressing Delete in the strategy or condition list calls the matching delete routine.
 * Each handler catches every exception and writes it to CErrorLog, so a failure leaves the form as
 * far as it got.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using TickerPlant_QueryModule;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// Display Panels and Subpanels
        /// </summary>
        private void m_ListBoxReportStudyTypes_SelectedValueChanged(object sender, EventArgs e)
        {
            // An exception from any step is logged and the rest of the case is skipped. One
            // example is a SelectedIndex of 3 on a combo box with fewer than four items. The panel
            // may then already be visible while some combo boxes keep old values.
            try
            {
                // SelectedValueChanged also fires when the selection is cleared, so a null item
                // means nothing is shown or reset.
                if (null != m_ListBoxReportStudyTypes.SelectedItem)
                {
                    // Cases match the displayed item text exactly and case-sensitively. If a list
                    // entry is renamed without changing its case label, the switch falls through,
                    // no panel changes, and the lines after the switch still run.
                    switch (m_ListBoxReportStudyTypes.SelectedItem.ToString())
                    {
                        case "Alligator":
                            // PanelReportVisibility takes 21 flags in a fixed order. Alligator
                            // passes true in the 1st and 14th positions, and the 1st is shared
                            // with Moving Average and ATR.
                            PanelReportVisibility(true, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false);
                            m_PanelReportAlligator.BringToFront();
                            m_ComboBoxReportAlligatorConditions.SelectedIndex = 0;
                            m_ComboBoxReportAlligatorX.SelectedIndex = 0;
                            m_ComboBoxReportAlligatorY.SelectedIndex = 0;
                            // Input combo boxes start at their fourth entry (index 3), while
                            // condition, period and frequency boxes start at the first.
                            m_ComboBoxReportAlligatorInputX.SelectedIndex = 3;
                            m_ComboBoxReportAlligatorInputY.SelectedIndex = 3;
                            m_ComboBoxReportAlligatorDataFreq.SelectedIndex = 0;
                            break;
                        case "Rate Of Change [ROC]":
                            // ROC is the 18th flag.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false,false);
                            m_PanelReportROC.BringToFront();
                            m_ComboBoxReportROCConditions.SelectedIndex = 0;
                            m_ComboBoxReportROCInput.SelectedIndex = 3;
                            m_ComboBoxReportROCDataFreq.SelectedIndex = 0;
                            m_ComboBoxReportROCMovAvg.SelectedIndex = 0;
                            break;
                        case "Moving Average":
                            // Moving Average sets only the 1st flag, the same one Alligator and
                            // ATR also set alongside their own.
                            PanelReportVisibility(true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,false);
                            m_PanelReportMovAvg.BringToFront();
                            m_ComboBoxReportMovAvgConditions.SelectedIndex = 0;
                            m_ComboBoxReportMovAvgX.SelectedIndex = 0;
                            // m_ComboBoxApplyOn is reset with the moving-average panel even though
                            // its name carries no study prefix.
                            m_ComboBoxApplyOn.SelectedIndex = 0;
                            m_ComboBoxReportMovAvgY.SelectedIndex = 0;
                            m_ComboBoxReportMovAvgInputX.SelectedIndex = 3;
                            m_ComboBoxReportMovAvgInputY.SelectedIndex = 3;
                            m_ComboBoxReportMovAvgDataFreq.SelectedIndex = 0;
                            break;
                        case "Average True Range [ATR]":
                            // ATR passes the 1st and 13th flags.
                            PanelReportVisibility(true, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false);
                            m_panelReportATR.BringToFront();
                            m_comboBoxReportATRCondition.SelectedIndex = 0;
                            m_comboBoxReportATRMovAvg.SelectedIndex = 0;
                            m_comboBoxReportATRFreq.SelectedIndex = 0;
                            break;
                        case "Volume":
                            // Volume is the 2nd flag, and every one of its combo boxes starts at
                            // the first entry.
                            PanelReportVisibility(false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportVolume.BringToFront();
                            m_ComboBoxReportVolumeConditions.SelectedIndex = 0;
                            m_ComboBoxReportVolumeMovAvgX.SelectedIndex = 0;
                            m_ComboBoxReportVolumeMovAvgY.SelectedIndex = 0;
                            m_ComboBoxReportVolumeDataFreq.SelectedIndex = 0;
                            break;
                        case "Price":
                            // Price is the 3rd flag. Its field-type box starts at index 3 like the
                            // other input boxes.
                            PanelReportVisibility(false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportPriceQuery.BringToFront();
                            m_ComboBoxReportPriceQueryConditions.SelectedIndex = 0;
                            m_ComboBoxReportPriceQueryFieldType.SelectedIndex = 3;
                            m_ComboBoxReportPriceQueryDataFreq.SelectedIndex = 0;
                            break;
                        case "Super Trend":
                            // Super Trend is the 4th flag.
                            PanelReportVisibility(false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportSuperTrend.BringToFront();
                            m_ComboBoxReportSuperTrendConditions.SelectedIndex = 0;
                            m_ComboBoxReportSuperTrendMultiplier.SelectedIndex = 0;
                            m_ComboBoxReportSuperTrendDataFreq.SelectedIndex = 0;
                            m_ComboBoxApplyOnSuperTrend.SelectedIndex = 0;
                            break;
                        case "Relative Strength Index [RSI]":
                            // RSI is the 5th flag.
                            PanelReportVisibility(false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportRSI.BringToFront();
                            m_ComboBoxReportRSIConditions.SelectedIndex = 0;
                            m_ComboBoxReportRSIMovAvg.SelectedIndex = 0;
                            m_ComboBoxReportRSIDataFreq.SelectedIndex = 0;
                            m_ComboBoxReportRSIFieldType.SelectedIndex = 3;
                            break;
                        case "Commodity Channel Index [CCI]":
                            // CCI is the 17th flag.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false);
                            m_PanelReportCCI.BringToFront();
                            m_ComboBoxReportCCICondition.SelectedIndex = 0;
                            m_ComboBoxReportCCIMovingAvg.SelectedIndex = 0;
                            m_ComboBoxReportCCIDataFreq.SelectedIndex = 0;
                            m_ComboBoxReportCCIFieldType.SelectedIndex = 3;
                            break;
                        case "Aroon Oscillator":
                            // Aroon is the 15th flag.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false);
                            m_PanelReportAROON.BringToFront();
                            m_ComboBoxReportAROONConditions.SelectedIndex = 0;
                            m_ComboBoxReportAROONMovAvg.SelectedIndex = 0;
                            m_ComboBoxReportAROONDataFreq.SelectedIndex = 0;
                            break;
                        case "Ichimoku":
                            // Ichimoku is the 16th flag.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false);
                            m_panelIchimoku.BringToFront();
                            m_ComboBoxReportIchimokuConditions.SelectedIndex = 0;
                            m_ComboBoxReportIchimokuX.SelectedIndex = 0;
                            m_ComboBoxReportIchimokuY.SelectedIndex = 0;
                            m_ComboBoxIchimokuApplyOn.SelectedIndex = 0;
                            // Unlike the other studies' input boxes, Ichimoku's input X starts at
                            // index 0.
                            m_ComboBoxReportIchimokuInputX.SelectedIndex = 0;
                            m_ComboBoxReportIchimokuDataFreq.SelectedIndex = 0;
                            break;
                        case "Pivot Point":
                            // Pivot Point is the 6th flag.
                            PanelReportVisibility(false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportPivotPoint.BringToFront();
                            m_ComboBoxReportPivotPointConditions.SelectedIndex = 0;
                            m_ComboBoxReportPivotPointDataFreq.SelectedIndex = 0;
                            m_ComboBoxReportPivotPointFieldType.SelectedIndex = 3;
                            m_ComboBoxReportPivotPointFormulaType.SelectedIndex = 0;
                            break;
                        case "MACD":
                            // MACD and MACD Histogram both use the 7th flag and the same panel and
                            // combo boxes. They differ only in the condition list built below.
                            PanelReportVisibility(false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportMACD.BringToFront();
                            // The shared condition box is emptied and refilled on every selection,
                            // so it lists only the conditions of the study just picked. Clearing
                            // the items also drops its selection to -1.
                            m_ComboBoxReportMACDConditions.Items.Clear();
                            m_ComboBoxReportMACDConditions.Items.Add("MACD CrossOver Signal Above Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD CrossUnder Signal Above Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("Signal CrossOver MACD Below Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("Signal CrossUnder MACD Below Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Entering Above Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Entering Below Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD CrossOver Signal by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD CrossUnder Signal by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Above Signal Above Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Below Signal Above Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("Signal Above MACD Below Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("Signal Below MACD Below Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Above Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Below Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Above Signal by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Below Signal by Z%");
                            // Index 0 is set only after the refill, because the box was empty a
                            // moment earlier. With all 16 items added, index 0 is "MACD CrossOver
                            // Signal Above Zero line by Z%".
                            m_ComboBoxReportMACDConditions.SelectedIndex = 0;
                            m_ComboBoxReportMACDFieldType.SelectedIndex = 3;
                            m_ComboBoxReportMACDDataFreq.SelectedIndex = 0;
                            break;
                        case "MACD Histogram":
                            PanelReportVisibility(false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportMACD.BringToFront();
                            // The histogram variant rebuilds the same box with its own four
                            // conditions, replacing any MACD list left from an earlier pick.
                            m_ComboBoxReportMACDConditions.Items.Clear();
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Histogram Entering Above Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Histogram Entering Below Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Histogram Above Zero line by Z%");
                            m_ComboBoxReportMACDConditions.Items.Add("MACD Histogram Below Zero line by Z%");
                            m_ComboBoxReportMACDConditions.SelectedIndex = 0;
                            m_ComboBoxReportMACDFieldType.SelectedIndex = 3;
                            m_ComboBoxReportMACDDataFreq.SelectedIndex = 0;
                            break;
                        case "Average Directional Index [ADX]":
                            // ADX and DMI share the 8th flag, the ADX panel and its condition box.
                            // Each case rebuilds the box with its own items, 4 for ADX and 12 for
                            // DMI.
                            PanelReportVisibility(false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportADX.BringToFront();
                            m_ComboBoxReportADXConditions.Items.Clear();
                            m_ComboBoxReportADXConditions.Items.Add("ADX CrossOver Value by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("ADX CrossUnder Value by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("ADX Above Value");
                            m_ComboBoxReportADXConditions.Items.Add("ADX Below Value");
                            m_ComboBoxReportADXConditions.SelectedIndex = 0;
                            m_ComboBoxReportADXDataFreq.SelectedIndex = 0;
                            break;
                        case "Directional Moving Index [DMI]":
                            // No field-type box is reset for ADX or DMI; only conditions and data
                            // frequency are set.
                            PanelReportVisibility(false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportADX.BringToFront();
                            m_ComboBoxReportADXConditions.Items.Clear();
                            m_ComboBoxReportADXConditions.Items.Add("(+)DI CrossOver (-)DI by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(+)DI CrossUnder (-)DI by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(+)DI CrossOver ADX by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(+)DI CrossUnder ADX by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(-)DI CrossOver ADX by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(-)DI CrossUnder ADX by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(+)DI Above (-)DI by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(+)DI Below (-)DI by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(+)DI Above ADX by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(+)DI Below ADX by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(-)DI Above ADX by Z%");
                            m_ComboBoxReportADXConditions.Items.Add("(-)DI Below ADX by Z%");
                            m_ComboBoxReportADXConditions.SelectedIndex = 0;
                            m_ComboBoxReportADXDataFreq.SelectedIndex = 0;
                            break;
                        case "Parabolic SAR":
                            // Parabolic SAR is the 9th flag. Both acceleration boxes start at
                            // their first entry.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportParabolicSAR.BringToFront();
                            m_ComboBoxReportParaSARConditions.SelectedIndex = 0;
                            m_ComboBoxReportParaSARFieldType.SelectedIndex = 3;
                            m_ComboBoxReportParaSARDataFreq.SelectedIndex = 0;
                            m_ComboBoxReportParaSARMinAcc.SelectedIndex = 0;                            
                            m_ComboBoxReportParaSARMaxAcc.SelectedIndex = 0;                            
                            break;
                        case "Fundamentals":
                            // Fundamentals is the 10th flag. It shows the stock screener panel and
                            // resets only that panel's condition box.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportStockScreener.BringToFront();
                            m_ComboBoxReportStockScreenerConditions.SelectedIndex = 0;
                            break;
                        case "DEMA":
                            // DEMA is the 11th flag; TEMA below is the 12th. Both follow the same
                            // X/Y period and X/Y input pattern as Alligator.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false);
                            m_PanelReportDEMA.BringToFront();
                            m_ComboBoxReportDEMACondition.SelectedIndex = 0;
                            m_comboBoxReportDemaX.SelectedIndex = 0;
                            m_comboBoxReportDemaY.SelectedIndex = 0;
                            m_comboBoxReportDemaInputX.SelectedIndex = 3;
                            m_comboBoxReportDemaInputY.SelectedIndex = 3;
                            m_comboBoxReportDEMADataFreq.SelectedIndex = 0;
                            break;
                        case "TEMA":
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false);
                            m_PanelReportTEMA.BringToFront();
                            m_ComboBoxReportTEMACondition.SelectedIndex = 0;
                            m_comboBoxReportTemaX.SelectedIndex = 0;
                            m_comboBoxReportTemaY.SelectedIndex = 0;
                            m_comboBoxReportTEMAInputX.SelectedIndex = 3;
                            m_comboBoxReportTEMAInputY.SelectedIndex = 3;
                            m_comboBoxReportTEMADataFreq.SelectedIndex = 0;
                            break;
                        case "Williams Per Rate":
                            // Williams Per Rate is the 19th flag.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,false,true, false, false);
                            m_PanelReportWPC.BringToFront();
                            m_ComboBoxReportWPCConditions.SelectedIndex = 0;
                            m_ComboBoxReportWPCMovAvg.SelectedIndex = 0;
                            m_ComboBoxReportWPCDataFreq.SelectedIndex = 0;
                            break;
                        case "Bollinger":
                            // Bollinger is the 20th flag. It re-enables the OHLC and input boxes
                            // after resetting them to index 3.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false);
                            m_PanelReportBollinger.BringToFront();
                            m_ComboBoxReportBollingerConditions.SelectedIndex = 0;
                            m_ComboBoxReportBollingerInput.SelectedIndex = 3;
                            m_ComboBoxReportBollingerOHLC.SelectedIndex =3;
                            m_ComboBoxReportBollingerOHLC.Enabled= true;
                            m_ComboBoxReportBollingerInput.Enabled = true;
                            m_ComboBoxReportBollingerDataFreq.SelectedIndex = 0;
                            break;
                        case "Chaikin Money Flow(CMF)":
                            // CMF passes the 21st flag but brings the Bollinger panel forward and
                            // resets the Bollinger combo boxes. Unlike the Bollinger case, it does
                            // not set Enabled on the OHLC and input boxes, so they keep whatever
                            // enabled state they already had.
                            PanelReportVisibility(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true);
                            m_PanelReportBollinger.BringToFront();
                            m_ComboBoxReportBollingerConditions.SelectedIndex = 0;
                            m_ComboBoxReportBollingerInput.SelectedIndex = 3;
                            m_ComboBoxReportBollingerOHLC.SelectedIndex =3;
                            m_ComboBoxReportBollingerDataFreq.SelectedIndex = 0;
                            break;
                    }
                    // This runs after every non-null selection, including text that matched no
                    // case, so the condition-type values are reinitialized whichever panel is
                    // showing.
                    InititializeReportConditionTypeValues();                    
                    // Dropping the condition-list selection keeps a previously chosen condition
                    // from staying highlighted against a newly shown study panel.
                    m_ListBoxConditons.SelectedItems.Clear();
                }
            }
            catch (Exception err)
            {
                // Only the message is logged, and nothing is rethrown. The UI keeps whatever
                // partial state the failing case reached.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ListBoxReportStudyTypes_SelectedValueChanged ", err.Message, 47);
            }
        }

        /// <summary>
        /// Fetches all the expresion and conditions added to the selected strategy
        /// Adds it in data gridview 
        /// </summary>
        private void m_ListBoxStrategyList_SelectedValueChanged(object sender, EventArgs e)
        {
            // A failure anywhere below is logged by the catch. That includes a missing file, a
            // duplicate table name, a table with no rows or a missing "Studies" tree node. If the
            // failure comes after the clears, the grid and condition list are left partly rebuilt.
            try
            {
                // The previous strategy's DataSet is dropped before the null check, so clearing
                // the selection also discards what was loaded.
                m_DataSetStrategyNames = new DataSet();
                if (null != m_ListBoxStrategyList.SelectedItem)
                {
                    // The item text serves as both the .dat file name under m_strFolderPath and
                    // the text later shown in m_TextBoxStrategy.
                    string strSelectedStretegyName = m_ListBoxStrategyList.SelectedItem.ToString();
                    // The file is read before any list is cleared. If the .dat file is missing or
                    // unreadable, the exception reaches the catch and the lists keep showing the
                    // previous strategy.
                    // through a stream, as the file was written: ReadXml(path) takes the path as a URI, where "\" is a separator
                    using (System.IO.FileStream l_objStream = System.IO.File.OpenRead(m_strFolderPath + @"\" + strSelectedStretegyName + ".dat"))
                    {
                        m_DataSetStrategyNames.ReadXml(l_objStream);
                    }
                    // The expression and condition rows, the stored condition tables and the
                    // condition list are cleared together, so all of them are rebuilt from the
                    // file just read.
                    m_DataTableAddExpression.Rows.Clear();
                    m_DataTableAddCondition.Rows.Clear();
                    m_DataSetConditionNames.Tables.Clear();
                    m_ListBoxConditons.Items.Clear();
                    String tablename = "";
                    System.Data.DataTable tableCondition;
                    // Table names decide each table's role: names starting with "E" are
                    // expressions, and names starting with "C" are conditions. The check is
                    // case-sensitive, and tables with any other name are ignored.
                    foreach (System.Data.DataTable tableStrategy in m_DataSetStrategyNames.Tables)
                    {
                        tablename = tableStrategy.TableName.ToString();
                        if (tablename.StartsWith("E"))
                        {
                            // Only the first row of each expression table is imported. A table
                            // with no rows throws here, and the catch leaves the lists
                            // half-filled.
                            m_DataTableAddExpression.ImportRow(tableStrategy.Rows[0]);
                        }
                        else if (tablename.StartsWith("C"))
                        {
                            String strConditionName = "";
                            // GetConditionName writes the name back through the ref argument. A
                            // condition table whose name stays empty is skipped entirely, with no
                            // list entry and no stored table.
                            GetConditionName(tableStrategy, ref strConditionName);
                            if (strConditionName != "")
                            {
                                AddConditionNamesInList(strConditionName, tablename, 0, -1);
                                tableCondition = new System.Data.DataTable();
                                tableCondition = tableStrategy.Clone();
                                // After this assignment tableCondition is the same object as
                                // tableStrategy. The rename and added column below therefore also
                                // change the table inside m_DataSetStrategyNames. If another table
                                // in that set already has the new name, the DataSet rejects the
                                // rename with an exception.
                                tableCondition = tableStrategy;
                                tableCondition.TableName = strConditionName;
                                // Tables without a QUERYINDICATOR column get one. Only the first
                                // row receives OPEN_IN_BAR, as an int, and any other rows stay
                                // DBNull.
                                if (!tableCondition.Columns.Contains("QUERYINDICATOR"))
                                {
                                    tableCondition.Columns.Add("QUERYINDICATOR");
                                    tableCondition.Rows[0]["QUERYINDICATOR"] = Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR);
                                }
                                // A copy is stored, so m_DataSetConditionNames keeps its own
                                // tables after m_DataSetStrategyNames is replaced on the next
                                // selection. Two conditions that resolve to the same name would
                                // make this Add throw.
                                m_DataSetConditionNames.Tables.Add(tableCondition.Copy());
                            }
                        }
                    }
                    // The grid is redrawn only after every expression row has been imported.
                    ReDrawDataGridView(m_DataGridViewExpList);
                    m_TextBoxStrategy.Text = strSelectedStretegyName;
                    m_TextBoxExpression.Text = "";
                    m_TextBoxMessage.Text = "";
                    // The color button returns to m_ColorButtonColor, and modify stays disabled
                    // until an expression is picked again.
                    m_ButtonColor.BackColor = m_ColorButtonColor;
                    m_ButtonExpModify.Enabled = false;
                    // The conditions are re-sorted by RowCount after the condition list has been
                    // fully refilled.
                    SortConditions("RowCount", 0);
                    // Both click counters restart at zero for the newly loaded strategy.
                    m_nCondtionClickCount = 0;
                    m_nExpressionClickCount = 0;
                    // The study list is moved to its second entry.
                    m_ListBoxStudyTypes.SelectedIndex = 1;
                    // With HideSelection off, the tree keeps showing its selected node even when
                    // the tree does not have focus.
                    m_TreeViewStudyType.HideSelection = false;
                    // The first child of the node keyed "Studies" is selected. If that key is
                    // missing, the lookup returns null and the next access throws.
                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes[0];
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ListBoxStrategyList_SelectedValueChanged ", err.Message, 47);
            }
        }

        /// <summary>
        /// Handles key press event for delete key in listbox of strategies
        /// </summary>
        private void m_ListBoxStrategyList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyValue 46 is the Delete key, so other keys do nothing.
                if (e.KeyValue == 46)
                {
                    // DeleteStrategy works on the currently selected strategy.
                    DeleteStrategy();
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_ListBoxStrategyList_KeyDown", err.Message, 47);
            }
        }


        /// <summary>
        /// Handles key press event for delete key in listbox of Condition names
        /// </summary>
        private void m_ListBoxConditons_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // As in the strategy list, only the Delete key (46) triggers removal.
                if (e.KeyValue == 46)
                {
                    // DeleteCondition is called for whichever condition is selected in
                    // m_ListBoxConditons.
                    DeleteCondition();
                }
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_TextBoxExpression_KeyPress ", err.Message, 47);
            }
        }
    }
}

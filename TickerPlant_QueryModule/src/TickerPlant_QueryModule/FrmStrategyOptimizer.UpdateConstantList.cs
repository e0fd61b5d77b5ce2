/*
 * Rebuilds the two constant pickers of the strategy optimizer form from the conditions currently
 * chosen as entry and exit. For each chosen condition name it reads row 0 of the table with that
 * name in m_DataSetConditionNames and branches on the STUDYTYPEX column. Each branch turns the row
 * into a "label-period" string for X, optionally one for Y, and for MACD a third one from the
 * short period. Each new string is appended to both m_Const1ComboBox and m_Const2ComboBox, may
 * raise m_nMaxPeriod, and is recorded per condition in m_objConstantCondMapping. After the loop it
 * selects defaults, restores the saved m_strConst1 and m_strConst2 when they still exist, and
 * otherwise calls the selection-changed handlers directly. Any exception is logged and ends the
 * rebuild early.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Data;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : TickerPlant_UI.frmUIBaseAsync
    {
        #region  ====== UPDATE COMBOBOX and START CONDITION VALUES ======
        /// <summary>
        /// Takes no parameters and returns nothing. All input comes from the entry and exit
        /// parameter combo boxes and m_DataSetConditionNames. All output goes to form state: both
        /// constant combo boxes, m_objConstantCondMapping, m_objDependantIndicators, m_nMaxPeriod,
        /// m_nCondtionSubType and m_strCondtionSubType. It has to run after the condition tables
        /// are loaded, because every chosen name is used as a table name. A name with no table
        /// yields a null table, and the exception this raises is handled by the catch at the
        /// bottom.
        /// </summary>
        public void m_UpdateConstantList()
        {
            // The whole rebuild is one guarded block. A missing table, a missing column, an empty
            // Rows collection or a period that is not plain integer text all throw. The catch then
            // logs the message and the method returns. The combo boxes keep only what was added
            // before the failure, and no default selection or reload step runs.
            try
            {
                // Holds the condition names in the order entry, then exit. If both boxes show the
                // same condition, the name appears twice. The second pass reads the same row and
                // builds the same strings, so the contains-checks and the mapping-key check below
                // add nothing new for it.
                List<string> _ListConditions = new List<string>();

                // SelectedItem is null when nothing is chosen, so an empty entry or exit box adds
                // no condition. With neither chosen, the loop runs zero times, both constant lists
                // stay empty, and the default selection step is skipped because the item count is
                // zero.
                if (null != m_ParameterEnterComboBox.SelectedItem)
                    _ListConditions.Add(m_ParameterEnterComboBox.SelectedItem.ToString());
                if (null != m_ParameterExitComboBox.SelectedItem)
                    _ListConditions.Add(m_ParameterExitComboBox.SelectedItem.ToString());

                if (null != m_ParameterShortEnterComboBox.SelectedItem)
                    if (null != m_ParameterShortExitComboBox.SelectedItem)
                    {
                    }

                // These working values are declared outside the loop and are not reset for each
                // condition. A branch that assigns only m_strStudyTypeX keeps the Y label and both
                // periods left by the previous condition, or these initial values on the first
                // pass. The periods start as "0", so Convert.ToInt32 on them succeeds even when no
                // branch sets them. A STUDYTYPEX that matches no case on the first pass yields the
                // X entry "-0".
                string m_strStudyTypeX = "";
                string m_strStudyTypeY = "";
                string m_strperiodX = "0";
                string m_strperiodY = "0";
                // Only the MACD branch assigns this value, from SHORTPERIOD. It is read only when
                // the X label contains "MACD". There it forms a third combo entry and is compared
                // against m_nMaxPeriod, so it must be integer text.
                string m_strStudyTypeZ = "0"; //for MACD Value

                // The two combo boxes and the mapping are emptied together, so the rebuild starts
                // from nothing. Every Add further down is made to both boxes in the same order, so
                // the two lists always hold identical items at identical indexes.
                // m_objDependantIndicators and m_nMaxPeriod are not cleared here. This method only
                // ever raises m_nMaxPeriod.
                m_Const1ComboBox.Items.Clear();
                m_Const2ComboBox.Items.Clear();
                m_objConstantCondMapping.Clear();

                // One pass per chosen condition name. Each pass reads only row 0 of the table with
                // exactly that name. Any further rows are ignored.
                foreach (string items in _ListConditions)
                {
                    // The constants for this one condition, stored in m_objConstantCondMapping at
                    // the end of the pass. A new list is created on every pass, so two conditions
                    // never share one list object.
                    List<string> lstConstants = new List<string>();
                    // Records whether the Y period is a count of bars. It starts true for every
                    // condition. The SUPERTREND branch clears it, and so do the RSI condition
                    // types whose Y value is an overbought/oversold level. When it is false, the Y
                    // period is neither parsed as an integer nor compared with m_nMaxPeriod.
                    bool bPeriodYIsBarCount = true;

                    // The branch is chosen by STUDYTYPEX from row 0, converted with
                    // Convert.ToInt32. A value that matches no case below skips all label building
                    // for this pass. The strings added afterwards are then whatever the working
                    // values already hold.
                    int m_nStudytype = Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["STUDYTYPEX"]);


                    switch (m_nStudytype)
                    {
                        // Three study types share this branch. Each label is an alligator prefix
                        // (from ALLIGATORX or ALLIGATORY), an underscore, then the study name (for
                        // STUDYTYPEX or STUDYTYPEY). Both labels are non-empty, so every condition
                        // here adds an X entry and a Y entry, and both periods count as bar
                        // counts.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.SUPERTREND_LONG:
                        case (int)CQueryModuleConstants.InfoFeedStudyType.SUPERTREND_LONG_FLIP:
                        case (int)CQueryModuleConstants.InfoFeedStudyType.SUPERTREND_SHORT:
                            {
                                string m_strAlligatorX;
                                string m_strAlligatorY;

                                // Worked example: if the X prefix came back as A, the study name
                                // as N and PERIODX were 13, the X entry would be "A_N-13". The Y
                                // entry is built the same way from ALLIGATORY, STUDYTYPEY and
                                // PERIODY.
                                m_strAlligatorX = CQueryModuleFunctions.GetAlligatorTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["ALLIGATORX"]));
                                m_strAlligatorY = CQueryModuleFunctions.GetAlligatorTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["ALLIGATORY"]));
                                m_strStudyTypeX = m_strAlligatorX + "_" + Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["STUDYTYPEX"]), "");
                                m_strStudyTypeY = m_strAlligatorY + "_" + Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["STUDYTYPEY"]), "");
                                // PERIODX and PERIODY are copied as text through ToString. They
                                // are parsed later by Convert.ToInt32, so they must hold whole
                                // numbers. A decimal or empty value throws there and ends the
                                // rebuild.
                                m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["PERIODX"].ToString();
                                m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["PERIODY"].ToString();
                            }
                            break;
                        // Plain moving-average comparisons. Both labels are study names looked up
                        // from STUDYTYPEX and STUDYTYPEY, with periods from PERIODX and PERIODY.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.SIMPLE:
                        case (int)CQueryModuleConstants.InfoFeedStudyType.EXPONENT:
                        case (int)CQueryModuleConstants.InfoFeedStudyType.WILDERS:
                            {
                                // Worked example: with names S and E and periods 10 and 20, the
                                // pass adds "S-10" and "E-20" to both boxes. Both periods are bar
                                // counts, so m_nMaxPeriod ends at 20 or more. If X and Y resolve
                                // to the same label and period, the Y entry is already present and
                                // is not added twice.
                                m_strStudyTypeX = Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["STUDYTYPEX"]), "");
                                m_strStudyTypeY = Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["STUDYTYPEY"]), "");
                                m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["PERIODX"].ToString();
                                m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["PERIODY"].ToString();

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Band conditions. X is the study name plus a band suffix chosen from
                        // CONDITIONTYPE below. Y is the fixed label STDDEV, with its period taken
                        // from STDDEVPERIOD instead of PERIODY. That Y period is treated as a bar
                        // count, so STDDEVPERIOD must be integer text.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.STANDARD_DEVIATION:
                            {
                                m_strStudyTypeX = Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["STUDYTYPEX"]), "");
                                // Y is a constant label here, so two standard-deviation conditions
                                // with the same STDDEVPERIOD share one STDDEV entry. The second
                                // one is found by the contains-check and not added again.
                                m_strStudyTypeY = "STDDEV";
                                m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["PERIODX"].ToString();
                                m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["STDDEVPERIOD"].ToString();

                                if (items.Equals(Convert.ToString(m_ParameterEnterComboBox.SelectedItem)))
                                {
                                    m_nCondtionSubType = Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]);
                                }
                                else
                                {
                                    m_nCondtionSubType = Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]);
                                }

                                // CONDITIONTYPE values map to bands in pairs: 1 and 2 give Lower,
                                // 3 and 4 give Middle, 5 and 6 give Upper. The enum name is
                                // upper-cased and appended after an underscore, so a study name N
                                // with type 4 becomes "N_MIDDLE". Any other value adds no suffix
                                // and leaves m_strCondtionSubType as it was. Both sub-type values
                                // are form fields, so the last band condition processed is what
                                // remains visible to other code afterwards.
                                switch (m_nCondtionSubType)
                                {
                                    case 1:
                                    case 2:
                                        m_strCondtionSubType = CQueryModuleConstants.InfofeedBollingerBandType.Lower.ToString();
                                        m_strStudyTypeX = m_strStudyTypeX + "_" + m_strCondtionSubType.ToUpper();
                                        break;
                                    case 3:
                                    case 4:
                                        m_strCondtionSubType = CQueryModuleConstants.InfofeedBollingerBandType.Middle.ToString();
                                        m_strStudyTypeX = m_strStudyTypeX + "_" + m_strCondtionSubType.ToUpper();
                                        break;
                                    case 5:
                                    case 6:
                                        m_strCondtionSubType = CQueryModuleConstants.InfofeedBollingerBandType.Upper.ToString();
                                        m_strStudyTypeX = m_strStudyTypeX + "_" + m_strCondtionSubType.ToUpper();
                                        break;
                                }

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("FIELDTYPEY"))
                                {

                                }
                                else
                                {

                                }

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Builds up to three MACD constants from one row. X is the study name
                        // wrapped around a MACD expression, with the long period as its period. Y
                        // is the signal line of the same expression, with SIGNALPERIOD. The short
                        // period becomes a third entry, added after the mapping step near the end
                        // of the loop.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.MOVING_AVERAGE_CONVERGENCE_DIVERGENCE:
                            {
                                // Row 0 is held once in drMACD, and the column reads below use it.
                                DataRow drMACD = m_DataSetConditionNames.Tables[items].Rows[0];

                                m_strStudyTypeX = Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(drMACD["STUDYTYPEX"]), "");
                                m_strStudyTypeY = "Signal(MACD(LT,ST,OHLC))";
                                m_strperiodX = Convert.ToString(drMACD["LONGPERIOD"]);//"MACD LONGPERIOD";                                
                                m_strperiodY = Convert.ToString(drMACD["SIGNALPERIOD"]); //"MACD SIGNALPERIOD";
                                m_strStudyTypeZ = Convert.ToString(drMACD["SHORTPERIOD"]);  //"MACD SHORTPERIOD";

                                // FIELDTYPE is cast to InfoFeedFieldType with no range check.
                                // GetFieldTypeForCondition fills m_strValue through its ref
                                // parameter with the field text used inside the expression.
                                // m_strValue starts empty, so if the helper leaves it unchanged
                                // the expression ends in an empty field, as in "MACD(26,12,)".
                                CQueryModuleConstants.InfoFeedFieldType m_enFieldType = (CQueryModuleConstants.InfoFeedFieldType)Convert.ToInt32(drMACD["FIELDTYPE"]);
                                int m_nCount = 1;
                                string m_strValue = "";

                                GetFieldTypeForCondition(m_enFieldType, ref m_nCount, ref m_strValue);

                                // The placeholders are replaced in the order LT, ST, OHLC. With
                                // LONGPERIOD 26, SHORTPERIOD 12 and field text F,
                                // "MACD(LT,ST,OHLC)" becomes "MACD(26,ST,OHLC)", then
                                // "MACD(26,12,OHLC)", then "MACD(26,12,F)". The field text goes in
                                // last, so any letters it contains are never hit by the LT or ST
                                // replacements.
                                string m_strMACDValue = "MACD(LT,ST,OHLC)".Replace("LT", m_strperiodX).Replace("ST", m_strStudyTypeZ).Replace("OHLC", m_strValue);

                                // MACD CrossOver / CrossUnder signal
                                m_strStudyTypeY = m_strStudyTypeY.Replace("MACD(LT,ST,OHLC)", m_strMACDValue);

                                // Continuing the example with a study name M, the X entry becomes
                                // "M(MACD(26,12,F))-26". With SIGNALPERIOD 9, the Y entry is
                                // "Signal(MACD(26,12,F))-9". The X label now always contains
                                // "MACD", which later adds the third entry "M(MACD(26,12,F))-12".
                                m_strStudyTypeX = m_strStudyTypeX + "(" + m_strMACDValue + ")";

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("HISTOGRAM"))
                                {

                                }
                                else
                                {

                                }
                                // Only a few condition types change the constants. Types 5, 6, 15
                                // and 16 clear the Y label, so those conditions get no signal-line
                                // entry and their mapping list holds X alone. Every other type,
                                // and any unlisted value, keeps the signal-line Y built above.
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: // (Histogram) Blue bars above zero, held above zero
                                        break;
                                    case 2: // (Histogram) Red bars below zero, held below zero
                                        break;
                                    case 3: // (Histogram) Walk up to zero (from below)
                                        break;
                                    case 4: // (Histogram) Walk down to zero (from above)
                                        break;
                                    case 5: // (Histogram) Change from blue bar to red
                                        m_strStudyTypeY = "";
                                        break;
                                    case 6: // (Histogram) Change from red bar to blue
                                        m_strStudyTypeY = "";
                                        break;
                                    case 7: // (Histogram) Histogram will show 3 consecutive rising red bars
                                        break;
                                    case 8: // (Histogram) Histogram will show 3 consecutive falling red bars
                                        break;
                                    case 9: // (Histogram) Histogram will show 3 consecutive falling blue bars
                                        break;
                                    case 10: // (Histogram) Histogram will show 3 consecutive rising blue bars
                                        break;
                                    case 11: // (MACD,Histogram) Walk up to zero (histogram should hold)
                                        break;
                                    case 12: // (MACD ,Histogram)Walk Down to Zero(histogram should hold)
                                        break;
                                    case 13: // MACD crossover single moving average
                                        break;
                                    case 14: // MACD crossunder single moving average
                                        break;
                                    case 15: // MACD crossover single moving average  above zero line
                                        m_strStudyTypeY = "";
                                        break;
                                    case 16: // MACD crossunder single moving average  below zero line
                                        m_strStudyTypeY = "";
                                        break;
                                    case 17: // MACD crossover single moving average  below zero line
                                        break;
                                    case 18: // MACD crossunder single moving average  above zero line
                                        break;
                                    case 19: // MACD above value
                                        break;
                                    case 20: // MACD below value
                                        break;
                                }
                            }
                            break;
                        case (int)CQueryModuleConstants.InfoFeedStudyType.VOLUME:
                            {
                                m_strStudyTypeX = "Volume";

                                if (!m_Const1ComboBox.Items.Contains(CQueryModuleConstants.InfoFeedStudyType.VOLUME))
                                    m_strStudyTypeX = "Volume";

                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: //Volume Above Weekly Average
                                        m_strStudyTypeX = m_strStudyTypeX + " X Above Y by Z%";
                                        break;
                                    case 2: //Volume below Weekly Average
                                        m_strStudyTypeX = m_strStudyTypeX + " X Below Y by Z%";
                                        break;
                                    case 3: //Volume Moving Average crosses above Weekly Moving Average
                                        m_strStudyTypeX = m_strStudyTypeX + " X CrossOver Y by Z%";
                                        break;
                                    case 4:  //Volume Moving Average crosses below Weekly Moving Average
                                        m_strStudyTypeX = m_strStudyTypeX + " X CrossUnder Y by Z%";
                                        break;
                                    case 5:  //Volume increases >2% of previous day
                                        m_strStudyTypeX = m_strStudyTypeX + " Current X Minute Volume > Previous X Minute Volume by Z%";
                                        break;
                                    case 6:      // Volume rises 2% or more for the past two days
                                        m_strStudyTypeX = m_strStudyTypeX + " Volume Rising For Last N Bars by Z%";
                                        break;
                                    case 7: // Volume falls 2% or more for the past two days
                                        m_strStudyTypeX = m_strStudyTypeX + " Volume Falling For Last N Bars by Z%";
                                        break;
                                    case 8:
                                        m_strStudyTypeX = m_strStudyTypeX + " Volume CrossOver Y by Z%";
                                        break;
                                    case 9:
                                        m_strStudyTypeX = m_strStudyTypeX + " Volume CrossUnder Y by Z%";
                                        break;
                                    case 10:
                                        m_strStudyTypeX = m_strStudyTypeX + " Current X Minute Volume > Target";
                                        break;
                                    case 11:
                                        m_strStudyTypeX = m_strStudyTypeX + " Current X Minute Volume > (Total - Current X Minute Volume) by Z%";
                                        break;
                                    case 12:
                                        m_strStudyTypeX = m_strStudyTypeX + " Volume Crossing Highest Volume in Last N Bars by Z%";
                                        break;
                                    case 13:
                                        m_strStudyTypeX = m_strStudyTypeX + " Volume Crossing Lowest Volume in Last N Bars by Z%";
                                        break;
                                    case 14:
                                        m_strStudyTypeX = m_strStudyTypeX + " Volume CrossOver Highest Volume in Last N Bars by Z%";
                                        break;
                                    case 15:
                                        m_strStudyTypeX = m_strStudyTypeX + " Volume CrossUnder Lowest Volume in Last N Bars by Z%";
                                        break;
                                }
                                // to get data for moving average type
                                m_strStudyTypeX = Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["MOVAVGX"]), "");
                                // The volume pass ends with the X and Y labels set to
                                // moving-average study names from MOVAVGX and MOVAVGY, and the
                                // periods set from VOLPERIODX and VOLPERIODY. These are the values
                                // the combo boxes receive. Both periods count toward m_nMaxPeriod,
                                // so they must be integer text. For example, with the same name S
                                // for both and periods 5 and 20, the pass adds "S-5" and "S-20".
                                m_strStudyTypeY = Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["MOVAVGY"]), "");
                                // to get data for moving average period
                                m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["VOLPERIODX"].ToString();
                                m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["VOLPERIODY"].ToString();

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // This branch and the parabolic SAR, ROC, CCI, TRIX, stochastic, Keltner,
                        // pivot point, Williams, PVT, OPM and Power Blaster branches below assign
                        // only the X label. The Y label and both periods keep what the previous
                        // condition left, or "" and "0" on the first pass. So a lone open-interest
                        // condition of type 6 adds the single entry "Open Interest OI CrossOver Y
                        // by Z%-0".
                        case (int)CQueryModuleConstants.InfoFeedStudyType.OPEN_INTEREST:
                            {
                                m_strStudyTypeX = "Open Interest";

                                // The label is built by appending a phrase to the base name "Open
                                // Interest". A CONDITIONTYPE outside 1–7 leaves just "Open
                                // Interest".
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: //Open Interest Moving Average crosses above another Open Interest Moving Average
                                        m_strStudyTypeX = m_strStudyTypeX + " X CrossOver Y by Z%";
                                        break;
                                    case 2:  //Open Interest Moving Average crosses below another Open Interest Moving Average
                                        m_strStudyTypeX = m_strStudyTypeX + " X CrossUnder Y by Z%";
                                        break;
                                    case 3:  //Open Interest increases >2% of previous day
                                        m_strStudyTypeX = m_strStudyTypeX + " Current X Minute OI > Previous X Minute OI by Z%";
                                        break;
                                    case 4:  // Open interest rises 2% or more for the past two days
                                        m_strStudyTypeX = m_strStudyTypeX + " OI Rising For Last N Bars by Z%";
                                        break;
                                    case 5: // Open interest falls 2% or more for the past two days
                                        m_strStudyTypeX = m_strStudyTypeX + " OI Falling For Last N Bars by Z%";
                                        break;
                                    case 6: // Open interest Moving Average crosses above OpenIntMovingAvg
                                        m_strStudyTypeX = m_strStudyTypeX + " OI CrossOver Y by Z%";
                                        break;
                                    case 7:  // Open Int Moving Average crosses below OpenIntMovingAvg
                                        m_strStudyTypeX = m_strStudyTypeX + " OI CrossUnder Y by Z%";
                                        break;
                                }

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        case (int)CQueryModuleConstants.InfoFeedStudyType.PARABOLIC_SAR://Parabolic SAR
                            {
                                // Eight phrases are appended to the base label. Type 3, for
                                // example, gives "Parabolic SAR OHLC CrossOver SAR by Z%". A value
                                // outside 1–8 leaves the bare base label, followed by whatever X
                                // period is current.
                                m_strStudyTypeX = "Parabolic SAR";

                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1:
                                        m_strStudyTypeX = m_strStudyTypeX + " OHLC CrossOver Previous SAR by Z%";
                                        break;
                                    case 2:
                                        m_strStudyTypeX = m_strStudyTypeX + " OHLC CrossUnder Previous SAR by Z%";
                                        break;
                                    case 3:
                                        m_strStudyTypeX = m_strStudyTypeX + " OHLC CrossOver SAR by Z%";
                                        break;
                                    case 4:
                                        m_strStudyTypeX = m_strStudyTypeX + " OHLC CrossUnder SAR by Z%";
                                        break;
                                    case 5:
                                        m_strStudyTypeX = m_strStudyTypeX + " OHLC Above Previous SAR by Z%";
                                        break;
                                    case 6:
                                        m_strStudyTypeX = m_strStudyTypeX + " OHLC Below Previous SAR by Z%";
                                        break;
                                    case 7:
                                        m_strStudyTypeX = m_strStudyTypeX + " OHLC Above SAR by Z%";
                                        break;
                                    case 8:
                                        m_strStudyTypeX = m_strStudyTypeX + " OHLC Below SAR by Z%";
                                        break;
                                }

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Unlike the alligator-prefixed SUPERTREND_LONG group above, this type
                        // uses fixed labels and reads its own PERIOD and MULTIPLIER columns. The
                        // bar-count flag is cleared before the switch. So even when CONDITIONTYPE
                        // matches none of the four variants, the carried-over Y period is not
                        // parsed as an integer on this pass.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.SUPERTREND:
                            {
                                bPeriodYIsBarCount = false;
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    // All four variants fill identical values. With PERIOD 10 and
                                    // MULTIPLIER 3, the entries are "SUPERTREND_PERIOD-10" and
                                    // "SUPERTREND_MULTIPLIER-3", and only the 10 can raise
                                    // m_nMaxPeriod. Two Supertrend conditions with different
                                    // periods add two X entries, but a shared multiplier adds one
                                    // Y entry.
                                    case (int)CQueryModuleConstants.InfoFeedSupertrendType.LONG:
                                        {
                                            m_strStudyTypeX = "SUPERTREND_PERIOD";
                                            m_strStudyTypeY = "SUPERTREND_MULTIPLIER";
                                            m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                            // MULTIPLIER becomes Y's period. It is not a bar
                                            // count, so it is left out of m_nMaxPeriod and may be
                                            // a fraction such as "2.5".
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["MULTIPLIER"].ToString();
                                        }

                                        break;
                                    case (int)CQueryModuleConstants.InfoFeedSupertrendType.LONG_FLIP:
                                        {
                                            m_strStudyTypeX = "SUPERTREND_PERIOD";
                                            m_strStudyTypeY = "SUPERTREND_MULTIPLIER";
                                            m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["MULTIPLIER"].ToString();
                                        }

                                        break;
                                    case (int)CQueryModuleConstants.InfoFeedSupertrendType.SHORT:
                                        {
                                            m_strStudyTypeX = "SUPERTREND_PERIOD";
                                            m_strStudyTypeY = "SUPERTREND_MULTIPLIER";
                                            m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["MULTIPLIER"].ToString();
                                        }
                                        break;
                                    case (int)CQueryModuleConstants.InfoFeedSupertrendType.SHORT_FLIP:
                                        {
                                            m_strStudyTypeX = "SUPERTREND_PERIOD";
                                            m_strStudyTypeY = "SUPERTREND_MULTIPLIER";
                                            m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["MULTIPLIER"].ToString();

                                        }

                                        break;

                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // X is the study name for STUDYTYPEX, with RSIPERIOD as its period. Y
                        // comes from Indicators.RSI.GetRSICondition, which receives the condition
                        // name and the whole data set. The result is compared with "EMA" after
                        // trimming.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.RELATIVE_STRENGTH_INDEX:
                            {
                                // updating the ComboBox when RSI is present in the Query
                                m_strStudyTypeX = Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["STUDYTYPEX"]), "");
                                m_strStudyTypeY = Indicators.RSI.GetRSICondition(items, m_DataSetConditionNames);
                                m_strperiodX = m_DataSetConditionNames.Tables[items].Rows[0]["RSIPERIOD"].ToString();
                                // When Y is "EMA", it is rewritten to name the average of this
                                // RSI. If X were R and RSIPERIOD 14, "EMA(RSI)" becomes
                                // "EMA(R_14)". The Y entry then reads "EMA(R_14)-" followed by the
                                // Y period chosen below.
                                if (m_strStudyTypeY.Trim() == "EMA".Trim())
                                    m_strStudyTypeY = "EMA(RSI)".Replace("RSI", m_strStudyTypeX + "_" + m_strperiodX);
                                // PERIOD is the default Y period. Types 1, 2, 11 and 12 read the
                                // same column again. Type 7 and every unlisted type keep this
                                // value and stay bar counts. Only the level-based types replace
                                // it.
                                m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                        }

                                        break;
                                    case 2:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                        }
                                        break;
                                    // Types 3–6, 17 and 18 take the Y period from OVERBOUGHTSOLD
                                    // and clear the bar-count flag. With a level of 70, the Y
                                    // entry ends in "-70", but m_nMaxPeriod is not touched. A
                                    // fractional level never reaches Convert.ToInt32.
                                    case 3:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["OVERBOUGHTSOLD"].ToString();
                                            bPeriodYIsBarCount = false;
                                        }

                                        break;
                                    case 4:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["OVERBOUGHTSOLD"].ToString();
                                            bPeriodYIsBarCount = false;
                                        }
                                        break;
                                    case 5:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["OVERBOUGHTSOLD"].ToString();
                                            bPeriodYIsBarCount = false;
                                        }
                                        break;
                                    case 6:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["OVERBOUGHTSOLD"].ToString();
                                            bPeriodYIsBarCount = false;
                                        }
                                        break;
                                    case 7:
                                        {

                                        }

                                        break;
                                    case 11:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                        }
                                        break;
                                    case 12:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["PERIOD"].ToString();
                                        }
                                        break;
                                    case 17:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["OVERBOUGHTSOLD"].ToString();
                                            bPeriodYIsBarCount = false;
                                        }
                                        break;
                                    case 18:
                                        {
                                            m_strperiodY = m_DataSetConditionNames.Tables[items].Rows[0]["OVERBOUGHTSOLD"].ToString();
                                            bPeriodYIsBarCount = false;
                                        }
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Only the X label is chosen here, as a complete fixed text for types
                        // 1–18. Types 4 and 5 appear out of numeric order but map as written: 4 is
                        // CrossUnder above the zero-line and 5 is CrossOver below it. An unlisted
                        // value keeps the X label from the previous pass.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.RATE_OF_CHANGE:
                            {
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1:
                                        {
                                            m_strStudyTypeX = "ROC CrossOver Moving Average by Z%";
                                        }

                                        break;
                                    case 2:
                                        {
                                            m_strStudyTypeX = "ROC CrossUnder Moving Average by Z%";
                                        }

                                        break;
                                    case 3:
                                        {
                                            m_strStudyTypeX = "ROC CrossOver Moving Average Above Zero-Line by Z%";
                                        }

                                        break;
                                    case 5:
                                        {
                                            m_strStudyTypeX = "ROC CrossOver Moving Average Below Zero-Line by Z%";
                                        }

                                        break;
                                    case 4:
                                        {
                                            m_strStudyTypeX = "ROC CrossUnder Moving Average Above Zero-Line by Z%";
                                        }

                                        break;
                                    case 6:
                                        {
                                            m_strStudyTypeX = "ROC CrossUnder Moving Average Below Zero-Line by Z%";
                                        }
                                        break;
                                    case 7:
                                        {
                                            m_strStudyTypeX = "ROC CrossOver Zero-Line";
                                        }
                                        break;
                                    case 8:
                                        {
                                            m_strStudyTypeX = "ROC CrossUnder Zero-Line";
                                        }
                                        break;
                                    // Types 9 and 10 compare ROC with a value and still end in "by
                                    // Z%". The plain above/below-value types 17 and 18 have no "by
                                    // Z%" suffix.
                                    case 9: // ROC Crossover value
                                        {
                                            m_strStudyTypeX = "ROC CrossOver Value by Z%";
                                        }
                                        break;
                                    case 10: // ROC CrossUnder value
                                        {
                                            m_strStudyTypeX = "ROC CrossUnder Value by Z%";
                                        }

                                        break;
                                    case 11:
                                        {
                                            m_strStudyTypeX = "ROC Above Moving Average by Z%";
                                        }
                                        break;
                                    case 12:
                                        {
                                            m_strStudyTypeX = "ROC Below Moving Average by Z%";
                                        }
                                        break;
                                    case 13:
                                        {
                                            m_strStudyTypeX = "ROC Above Moving Average Above Zero-Line by Z%";
                                        }
                                        break;
                                    case 15:
                                        {
                                            m_strStudyTypeX = "ROC Above Moving Average Below Zero-Line by Z%";
                                        }
                                        break;
                                    case 14:
                                        {
                                            m_strStudyTypeX = "ROC Below Moving Average Above Zero-Line by Z%";
                                        }
                                        break;
                                    case 16:
                                        {
                                            m_strStudyTypeX = "ROC Below Moving Average Below Zero-Line by Z%";
                                        }
                                        break;
                                    case 17: // ROC Above value
                                        {
                                            m_strStudyTypeX = "ROC Above Value";
                                        }
                                        break;
                                    case 18: // ROC Below value
                                        {
                                            m_strStudyTypeX = "ROC Below Value";
                                        }

                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Ten fixed CCI labels, one per CONDITIONTYPE 1–10. The crossing, zone and
                        // moving-average comparisons end in "by Z%", while the value comparisons 9
                        // and 10 do not. As a first condition, type 3 adds "CCI Entering
                        // OverBought Zone by Z%-0", because the X period is still the initial "0".
                        case (int)CQueryModuleConstants.InfoFeedStudyType.COMMODITY_CHANNEL_INDEX:
                            {
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: //CCI crossOver Moving Average                                            
                                        {
                                            m_strStudyTypeX = "CCI CrossOver Moving Average by Z%";
                                        }

                                        break;
                                    case 2: //CCI crossUnder Moving Average                                            
                                        {
                                            m_strStudyTypeX = "CCI CrossUnder Moving Average by Z%";
                                        }

                                        break;
                                    case 3: // CCI Overbought
                                        {
                                            m_strStudyTypeX = "CCI Entering OverBought Zone by Z%";
                                        }

                                        break;
                                    case 4: // CCI Oversold
                                        {
                                            m_strStudyTypeX = "CCI Entering OverSold Zone by Z%";
                                        }

                                        break;
                                    case 5:
                                        {
                                            m_strStudyTypeX = "CCI Exiting OverBought Zone by Z%";
                                        }

                                        break;
                                    case 6:
                                        {
                                            m_strStudyTypeX = "CCI Exiting OverSold Zone by Z%";
                                        }

                                        break;
                                    case 7: // CCI Above Moving Average
                                        {
                                            m_strStudyTypeX = "CCI Above Moving Average by Z%";
                                        }

                                        break;
                                    case 8: // CCI below Moving Average
                                        {
                                            m_strStudyTypeX = "CCI Below Moving Average by Z%";
                                        }

                                        break;
                                    case 9:  // CCI above value
                                        {
                                            m_strStudyTypeX = "CCI Above Value";
                                        }

                                        break;
                                    case 10: // CCI below value
                                        {
                                            m_strStudyTypeX = "CCI Below Value";
                                        }
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Eight fixed TRIX labels. Types 1–6 end in "by Z%" and types 7 and 8 do
                        // not. With type 5, the X entry is "TRIX Above Signal by Z%", then a
                        // hyphen, then whichever X period is current.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.TR_TRIX:
                            {
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {

                                    case 1: // TRIX  Crossover signal
                                        {
                                            m_strStudyTypeX = "TRIX CrossOver Signal by Z%";
                                        }
                                        break;
                                    case 2: // TRIX Crossunder signal
                                        {
                                            m_strStudyTypeX = "TRIX CrossUnder Signal by Z%";
                                        }
                                        break;
                                    case 3: // TRIX crossOver value
                                        {
                                            m_strStudyTypeX = "TRIX CrossOver Value by Z%";
                                        }
                                        break;
                                    case 4: // TRIX crossunder value
                                        {
                                            m_strStudyTypeX = "TRIX CrossUnder Value by Z%";
                                        }

                                        break;
                                    case 5: // TRIX Above  signal
                                        {
                                            m_strStudyTypeX = "TRIX Above Signal by Z%";
                                        }
                                        break;
                                    case 6: // TRIX Below signal
                                        {
                                            m_strStudyTypeX = "TRIX Below Signal by Z%";
                                        }
                                        break;
                                    case 7: // TRIX Above Value
                                        {
                                            m_strStudyTypeX = "TRIX Above Value";
                                        }
                                        break;
                                    case 8: // TRIX Below value
                                        {
                                            m_strStudyTypeX = "TRIX Below Value";
                                        }
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Ten fixed stochastic labels. Types 1 and 2 are crossings of StochD, 3–6
                        // enter or exit the overbought/oversold zones, and 7–10 are StochD
                        // crossings inside a zone. All of them end in "by Z%".
                        case (int)CQueryModuleConstants.InfoFeedStudyType.STOCHASTIC:
                            {
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {

                                    case 1: // STOCHASTIC SLOW K CROSOVER SLOW D
                                        {
                                            m_strStudyTypeX = "Stochastic CrossOver StochD by Z%";
                                        }
                                        break;
                                    case 2: // STOCHASTIC SLOW K CROSUNDER SLOW D
                                        {
                                            m_strStudyTypeX = "Stochastic CrossUnder StochD by Z%";
                                        }
                                        break;
                                    case 3: // STOCH CROSOVER OVER BOUGHT 1
                                        {
                                            m_strStudyTypeX = "Stochastic Entering OverBought Zone by Z%";
                                        }
                                        break;
                                    case 4: // STOCH CROSOVER OVER SOLD 1
                                        {
                                            m_strStudyTypeX = "Stochastic Entering OverSold Zone by Z%";
                                        }
                                        break;
                                    case 5: // STOCH CROSUNDER OVER BOUGHT 1
                                        {
                                            m_strStudyTypeX = "Stochastic Exiting OverBought Zone by Z%";
                                        }
                                        break;
                                    case 6: // STOCH CROSUNDER OVER SOLD 1
                                        {
                                            m_strStudyTypeX = "Stochastic Exiting OverSold Zone by Z%";
                                        }
                                        break;
                                    case 7: // SLOW K CROSOVER OVER BOUGHT 1
                                        {
                                            m_strStudyTypeX = "Stochastic CrossOver StochD in OverBought Zone by Z%";
                                        }

                                        break;
                                    case 8: // SLOW K CROSOVER OVER SOLD 1
                                        {
                                            m_strStudyTypeX = "Stochastic CrossOver StochD in OverSold Zone by Z%";
                                        }

                                        break;
                                    case 9: // SLOW K CROSUNDER OVER BOUGHT 1
                                        {
                                            m_strStudyTypeX = "Stochastic CrossUnder StochD in OverBought Zone by Z%";
                                        }
                                        break;
                                    case 10: // SLOW K CROSUNDER OVER SOLD 1
                                        {
                                            m_strStudyTypeX = "Stochastic CrossUnder StochD in OverSold Zone by Z%";
                                        }
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Eight fixed Keltner labels. Types 3 and 4 are listed in reverse order: 3
                        // is CrossUnder LowerBand and 4 is CrossOver LowerBand. Types 5–8 are
                        // above/below comparisons with the upper, then the lower, band.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.KELTNER_CHANNEL:
                            {
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: //Close CrossOver Keltner UpperBand
                                        {
                                            m_strStudyTypeX = "Close CrossOver Keltner Channel UpperBand by Z%";
                                        }
                                        break;
                                    case 2:  //Close CrossUnder Keltner UpperBand
                                        {
                                            m_strStudyTypeX = "Close CrossUnder Keltner Channel UpperBand by Z%";
                                        }
                                        break;
                                    case 4:  // Close CrossOver Keltner LowerBand
                                        {
                                            m_strStudyTypeX = "Close CrossOver Keltner Channel LowerBand by Z%";
                                        }
                                        break;
                                    case 3: // Close CrossUnder Keltner LowerBand
                                        {
                                            m_strStudyTypeX = "Close CrossUnder Keltner Channel LowerBand by Z%";
                                        }
                                        break;
                                    case 5: // Close Above Keltner UpperBand
                                        {
                                            m_strStudyTypeX = "Close Above Keltner Channel UpperBand by Z%";
                                        }
                                        break;
                                    case 6: // Close Below Keltner UpperBand
                                        {
                                            m_strStudyTypeX = "Close Below Keltner Channel UpperBand by Z%";
                                        }
                                        break;
                                    case 7: // Close Above Keltner LowerBand
                                        {
                                            m_strStudyTypeX = "Close Above Keltner Channel LowerBand by Z%";
                                        }

                                        break;
                                    case 8: // Close Below Keltner LowerBand
                                        {
                                            m_strStudyTypeX = "Close Below Keltner Channel LowerBand by Z%";
                                        }
                                        break;
                                }

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // X is the fixed label "Price" for every price condition type. All price
                        // conditions in one rebuild therefore share one X entry whenever their
                        // current X period is the same.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.PRICE:
                            {
                                m_strStudyTypeX = "Price";

                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: // CrossOver Strong Resistance
                                        {
                                        }
                                        break;
                                    case 2: // CrossUnder Strong Resistance
                                        {
                                        }
                                        break;
                                    case 3:// CrossOver Strong Support
                                        {
                                        }
                                        break;
                                    case 4:// CrossUnder Strong Support
                                        {
                                        }
                                        break;
                                    case 5: // Above Strong Resistance
                                        {
                                        }
                                        break;
                                    case 6: // Below Strong Resistance
                                        {
                                        }
                                        break;
                                    case 7: // Above Strong Support
                                        {
                                        }

                                        break;
                                    case 8: // Below Strong Support
                                        {
                                        }
                                        break;
                                }

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        case (int)CQueryModuleConstants.InfoFeedStudyType.AVERAGE_DIRECTIONAL_INDEX:
                            {
                                // X is the fixed label "Average Directional Index [ADX]" for every
                                // ADX condition type, followed by whatever X period is current.
                                m_strStudyTypeX = "Average Directional Index [ADX]";

                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: // ADX Above Value
                                        {
                                        }
                                        break;
                                    case 2: // ADX Below Value
                                        {
                                        }
                                        break;
                                    case 3: // ADX PDI above Value
                                        {
                                        }
                                        break;
                                    case 4: // ADX MDI Above Value
                                        {
                                        }
                                        break;
                                    case 5: // ADX PDI Below Value
                                        {
                                        }
                                        break;
                                    case 6: // ADX MDI Below Value
                                        {
                                        }
                                        break;
                                    case 7: // ADX PDI above ADX
                                        {
                                        }
                                        break;
                                    case 8: // ADX MDI Above ADX
                                        {
                                        }
                                        break;
                                    case 9: // ADX PDI Below ADX
                                        {
                                        }
                                        break;
                                    case 10: // ADX MDI Below ADX
                                        {
                                        }

                                        break;
                                    case 11: // ADX PDI crossover MDI
                                        {
                                        }
                                        break;
                                    case 12: // ADX MDI crossover PDI
                                        {
                                        }
                                        break;
                                    case 13: // ADX PDI Crossunder MDI
                                        {
                                        }
                                        break;
                                    case 14: // ADX MDI crossunder PDI
                                        {
                                        }
                                        break;
                                    case 15: // ADX crossover value
                                        {
                                        }
                                        break;
                                    case 16: // ADx crossunder value
                                        {
                                        }

                                        break;
                                }

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Ten fixed Williams labels. The order differs from CCI: here 3 and 4
                        // enter and exit the overbought zone, and 5 and 6 enter and exit the
                        // oversold zone. Types 9 and 10 are value comparisons with no "by Z%"
                        // suffix.
                        case (int)CQueryModuleConstants.InfoFeedStudyType.WILLIAMS_SR:// Williams %R
                            {
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1:
                                        {
                                            m_strStudyTypeX = "Williams CrossOver Moving Average by Z%";
                                        }
                                        break;
                                    case 2:
                                        {
                                            m_strStudyTypeX = "Williams CrossUnder Moving Average by Z%";
                                        }
                                        break;
                                    case 3:
                                        {
                                            m_strStudyTypeX = "Williams Entering OverBought Zone by Z%";
                                        }
                                        break;
                                    case 4:
                                        {
                                            m_strStudyTypeX = "Williams Exiting OverBought Zone by Z%";
                                        }
                                        break;
                                    case 5:
                                        {
                                            m_strStudyTypeX = "Williams Entering OverSold Zone by Z%";
                                        }
                                        break;
                                    case 6:
                                        {
                                            m_strStudyTypeX = "Williams Exiting OverSold Zone by Z%";
                                        }
                                        break;
                                    case 7:
                                        {
                                            m_strStudyTypeX = "Williams Above Moving Average by Z%";
                                        }
                                        break;
                                    case 8:
                                        {
                                            m_strStudyTypeX = "Williams Below Moving Average by Z%";
                                        }
                                        break;
                                    case 9:  // williams above value
                                        {
                                            m_strStudyTypeX = "Williams Above Value";
                                        }
                                        break;
                                    case 10: // williams below value
                                        {
                                            m_strStudyTypeX = "Williams Below Value";
                                        }
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Thirty-six fixed labels in two runs. Types 1–18 are crossings of OHLC
                        // against the pivot point, then R1–R4, then S1–S4, with odd numbers
                        // CrossOver and even numbers CrossUnder. Types 19–36 repeat the same
                        // levels as comparisons, with odd numbers Above and even numbers Below.
                        // For example, type 12 gives "OHLC CrossUnder S1 by Z%" and type 30 gives
                        // "OHLC Below S1 by Z%".
                        case (int)CQueryModuleConstants.InfoFeedStudyType.PIVOT_POINT:// pivot point
                            {
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: // Pivot point CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver Pivot Point by Z%";
                                        }
                                        break;
                                    case 2: // Pivot point CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder Pivot Point by Z%";
                                        }
                                        break;
                                    case 3: // R1 CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver R1 by Z%";
                                        }
                                        break;
                                    case 4: // R1 CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder R1 by Z%";
                                        }
                                        break;
                                    case 5: // R2 CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver R2 by Z%";
                                        }
                                        break;
                                    case 6: // R2 CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder R2 by Z%";
                                        }
                                        break;
                                    case 7: // R3 CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver R3 by Z%";
                                        }
                                        break;
                                    case 8: // R3 CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder R3 by Z%";
                                        }
                                        break;
                                    case 9: // R4 CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver R4 by Z%";
                                        }
                                        break;
                                    case 10: // R4 CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder R4 by Z%";
                                        }
                                        break;
                                    case 11: // S1 CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver S1 by Z%";
                                        }
                                        break;
                                    case 12: // S1 CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder S1 by Z%";
                                        }
                                        break;
                                    case 13: // S2 CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver S2 by Z%";
                                        }
                                        break;
                                    case 14: // S2 CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder S2 by Z%";
                                        }
                                        break;
                                    case 15: // S3 CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver S3 by Z%";
                                        }
                                        break;
                                    case 16: // S3 CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder S3 by Z%";
                                        }
                                        break;
                                    case 17: // S4 CrossOver OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossOver S4 by Z%";
                                        }
                                        break;
                                    case 18: // S4 CrossUnder OHLC
                                        {
                                            m_strStudyTypeX = "OHLC CrossUnder S4 by Z%";
                                        }
                                        break;
                                    case 19: // OHLC Above Pivot point
                                        {
                                            m_strStudyTypeX = "OHLC Above Pivot Point by Z%";
                                        }
                                        break;
                                    case 20: // OHLC Below Pivot point
                                        {
                                            m_strStudyTypeX = "OHLC Below Pivot Point by Z%";
                                        }
                                        break;
                                    case 21: // OHLC Above R1
                                        {
                                            m_strStudyTypeX = "OHLC Above R1 by Z%";
                                        }
                                        break;
                                    case 22: // OHLC Below R1
                                        {
                                            m_strStudyTypeX = "OHLC Below R1 by Z%";
                                        }
                                        break;
                                    case 23: // OHLC Above R2
                                        {
                                            m_strStudyTypeX = "OHLC Above R2 by Z%";
                                        }
                                        break;
                                    case 24: // OHLC Below R2
                                        {
                                            m_strStudyTypeX = "OHLC Below R2 by Z%";
                                        }
                                        break;
                                    case 25: // OHLC Above R3
                                        {
                                            m_strStudyTypeX = "OHLC Above R3 by Z%";
                                        }
                                        break;
                                    case 26: // OHLC Below R3
                                        {
                                            m_strStudyTypeX = "OHLC Below R3 by Z%";
                                        }
                                        break;
                                    case 27: // OHLC Above R4
                                        {
                                            m_strStudyTypeX = "OHLC Above R4 by Z%";
                                        }
                                        break;
                                    case 28: // OHLC Below R4
                                        {
                                            m_strStudyTypeX = "OHLC Below R4 by Z%";
                                        }
                                        break;
                                    case 29: // OHLC Above S1
                                        {
                                            m_strStudyTypeX = "OHLC Above S1 by Z%";
                                        }
                                        break;
                                    case 30: // OHLC Below S1
                                        {
                                            m_strStudyTypeX = "OHLC Below S1 by Z%";
                                        }
                                        break;
                                    case 31: // OHLC Above S2
                                        {
                                            m_strStudyTypeX = "OHLC Above S2 by Z%";
                                        }
                                        break;
                                    case 32: // OHLC Below S2
                                        {
                                            m_strStudyTypeX = "OHLC Below S2 by Z%";
                                        }
                                        break;
                                    case 33: // OHLC Above S3
                                        {
                                            m_strStudyTypeX = "OHLC Above S3 by Z%";
                                        }
                                        break;
                                    case 34: // OHLC Below S3
                                        {
                                            m_strStudyTypeX = "OHLC Below S3 by Z%";
                                        }
                                        break;
                                    case 35: // OHLC Above S4
                                        {
                                            m_strStudyTypeX = "OHLC Above S4 by Z%";
                                        }
                                        break;
                                    case 36: // OHLC Below S4
                                        {
                                            m_strStudyTypeX = "OHLC Below S4 by Z%";
                                        }
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        case (int)CQueryModuleConstants.InfoFeedStudyType.SWING:
                            {
                                // X is the fixed label "Swing" for every swing condition type.
                                m_strStudyTypeX = "Swing";

                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1:
                                        {
                                        }
                                        break;
                                    case 2:
                                        {
                                        }
                                        break;
                                    case 3:
                                        {
                                        }
                                        break;
                                    case 4:
                                        {
                                        }
                                        break;
                                }

                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // PVT
                        case (int)CQueryModuleConstants.InfoFeedStudyType.PVT:
                            {
                                // The base label gets " BUY" for type 1 or " SELL" for type 2,
                                // giving "Price Volume Theory [PVT] BUY". Any other value leaves
                                // the bare base label.
                                m_strStudyTypeX = "Price Volume Theory [PVT]";
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: // Price Volume Buy signal                                                                                                                     

                                        m_strStudyTypeX = m_strStudyTypeX + " BUY";
                                        break;
                                    case 2: // Price Volume sell signal
                                        m_strStudyTypeX = m_strStudyTypeX + " SELL";
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // OPM
                        case (int)CQueryModuleConstants.InfoFeedStudyType.OPM:
                            {
                                // Same pattern as PVT: "Open Price Movement [OPM] BUY" for type 1
                                // and "Open Price Movement [OPM] SELL" for type 2.
                                m_strStudyTypeX = "Open Price Movement [OPM]";
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: // OPM Buy signal                                                                                                                     

                                        m_strStudyTypeX = m_strStudyTypeX + " BUY";
                                        break;
                                    case 2: // OPM sell signal
                                        m_strStudyTypeX = m_strStudyTypeX + " SELL";
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                        // Power Blaster
                        case (int)CQueryModuleConstants.InfoFeedStudyType.POWERBLASTER:
                            {
                                // Same pattern again: "Power Blaster BUY" or "Power Blaster SELL"
                                // for types 1 and 2, otherwise the bare label.
                                m_strStudyTypeX = "Power Blaster";
                                switch (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["CONDITIONTYPE"]))
                                {
                                    case 1: // Powerblasting Buy signal                                                                                                                     

                                        m_strStudyTypeX = m_strStudyTypeX + " BUY";
                                        break;
                                    case 2: // powerblasting sell signal
                                        m_strStudyTypeX = m_strStudyTypeX + " SELL";
                                        break;
                                }
                                if (m_DataSetConditionNames.Tables[items].Columns.Contains("QUERYINDICATOR"))
                                {
                                    if (Convert.ToInt32(m_DataSetConditionNames.Tables[items].Rows[0]["QUERYINDICATOR"]) == Convert.ToInt32(CQueryModuleConstants.InfoFeedQueryIndicator.OPEN_IN_BAR))
                                    {
                                        /// code for open in bar
                                    }
                                    else
                                    {
                                        //code for close in bar
                                    }
                                }
                            }
                            break;
                    }

                    // The X entry is added only if the first box does not already hold it. The
                    // second box always receives the same Add, so checking one list covers both.
                    // Example: if "N-50" is new and m_nMaxPeriod is 20, the maximum becomes 50. An
                    // X entry found already present is not compared again, because it was compared
                    // when first added in this rebuild.
                    if (!m_Const1ComboBox.Items.Contains(m_strStudyTypeX + "-" + m_strperiodX))
                    {
                        m_Const1ComboBox.Items.Add(m_strStudyTypeX + "-" + m_strperiodX);
                        m_Const2ComboBox.Items.Add(m_strStudyTypeX + "-" + m_strperiodX);

                        // Convert.ToInt32 needs plain integer text here. An empty or fractional X
                        // period throws and ends the rebuild through the catch, after the entry
                        // itself has already been added to both boxes.
                        if (Convert.ToInt32(m_strperiodX) > m_nMaxPeriod)
                            m_nMaxPeriod = Convert.ToInt32(m_strperiodX);
                    }

                    // A null or empty Y label adds nothing. This is how the MACD cases that clear
                    // Y, and a first pass whose branch never sets Y, produce only an X entry.
                    if (m_strStudyTypeY != "" && m_strStudyTypeY != null)
                        if (!m_Const1ComboBox.Items.Contains(m_strStudyTypeY + "-" + m_strperiodY))
                        {
                            // The flag is tested first in the condition below, and && stops there
                            // when it is false. So for a multiplier such as "2.5", Convert.ToInt32
                            // is never called. The entry itself is still added to both boxes
                            // first.
                            m_Const1ComboBox.Items.Add(m_strStudyTypeY + "-" + m_strperiodY);
                            m_Const2ComboBox.Items.Add(m_strStudyTypeY + "-" + m_strperiodY);

                            // Y's "period" can be a multiplier or an overbought/oversold level,
                            // not only a bar count; only bar counts count toward m_nMaxPeriod.
                            if (bPeriodYIsBarCount && Convert.ToInt32(m_strperiodY) > m_nMaxPeriod)
                                m_nMaxPeriod = Convert.ToInt32(m_strperiodY);
                        }

                    // Each condition name gets one mapping entry, the first time it is seen in
                    // this rebuild. Because the check is on the name, a condition chosen as both
                    // entry and exit keeps the list built on its first pass.
                    if (!m_objConstantCondMapping.ContainsKey(items))
                    {
                        // The order of the list depends on the condition name, not the study type.
                        // Names containing "Bollinger" list Y first, then X, and also skip an
                        // empty X. Example: labels N_UPPER with period 20 and STDDEV with period 2
                        // map to [STDDEV-2, N_UPPER-20].
                        if (items.Contains("Bollinger"))
                        {
                            if (m_strStudyTypeY != "" && m_strStudyTypeY != null)
                                lstConstants.Add(m_strStudyTypeY + "-" + m_strperiodY);
                            if (m_strStudyTypeX != "" && m_strStudyTypeX != null)
                                lstConstants.Add(m_strStudyTypeX + "-" + m_strperiodX);
                        }
                        else
                        {
                            // For every other name, X comes first and is added even when its label
                            // is empty. So a first-pass condition whose study type matched no case
                            // maps to ["-0"].
                            lstConstants.Add(m_strStudyTypeX + "-" + m_strperiodX);
                            if (m_strStudyTypeY != "" && m_strStudyTypeY != null)
                                lstConstants.Add(m_strStudyTypeY + "-" + m_strperiodY);
                        }

                        // Because the list is stored here, other code can look up, for each
                        // condition name, exactly the constants this pass added to the boxes. The
                        // MACD third entry is added after this point and is not part of the list.
                        m_objConstantCondMapping.Add(items, lstConstants);
                    }
                    // interdependent MACD
                    if (m_strStudyTypeX.Contains("MACD"))
                    {
                        // Any X label containing "MACD" also gets a third entry: the X label with
                        // the short period. In the earlier example that entry is
                        // "M(MACD(26,12,F))-12". The contains-check keeps it from being added
                        // twice when the same MACD condition is both entry and exit.
                        if (!m_Const1ComboBox.Items.Contains(m_strStudyTypeX + "-" + m_strStudyTypeZ))
                        {
                            m_Const1ComboBox.Items.Add(m_strStudyTypeX + "-" + m_strStudyTypeZ);
                            m_Const2ComboBox.Items.Add(m_strStudyTypeX + "-" + m_strStudyTypeZ);

                            // m_objDependantIndicators links the X entry (long period) to its
                            // short-period partner, for example "M(MACD(26,12,F))-26" to
                            // "M(MACD(26,12,F))-12". An existing key is removed first so the new
                            // pair replaces it instead of colliding with Add. This map is not
                            // cleared at the top, so pairs from earlier rebuilds stay unless
                            // replaced.
                            if (m_objDependantIndicators.ContainsKey(m_strStudyTypeX + "-" + m_strperiodX))
                                m_objDependantIndicators.Remove(m_strStudyTypeX + "-" + m_strperiodX);
                            m_objDependantIndicators.Add(m_strStudyTypeX + "-" + m_strperiodX, m_strStudyTypeX + "-" + m_strStudyTypeZ);

                            // The short period counts as a bar count. With 12, and a maximum
                            // already at 26 from the X entry, nothing changes.
                            if (Convert.ToInt32(m_strStudyTypeZ) > m_nMaxPeriod)
                                m_nMaxPeriod = Convert.ToInt32(m_strStudyTypeZ);
                        }
                    }
                }
                // Defaults: the first box takes the first entry, and the second box takes the
                // second entry when there are two or more. This way the two pickers start on
                // different constants. With one entry, both start on it. With none, no index is
                // set.
                if (m_Const1ComboBox.Items.Count >= 1)
                {
                    m_Const1ComboBox.SelectedIndex = 0;
                    m_Const2ComboBox.SelectedIndex = m_Const1ComboBox.Items.Count == 1 ? 0 : 1;
                }
                // reload feature
                if (m_strConst1 != "" && m_Const1ComboBox.Items.Contains(m_strConst1))
                { m_Const1ComboBox.SelectedItem = m_strConst1; }
                else
                {
                    // If no saved choice exists (m_strConst1 is "") or it is missing from the
                    // rebuilt list, the handler is called directly with null for both sender and
                    // event args. That handler must therefore not rely on either argument. A saved
                    // choice that is still present is restored through SelectedItem instead.
                    m_Const1ComboBox_SelectedIndexChanged(null, null);
                }
                if (m_strConst2 != "" && m_Const2ComboBox.Items.Contains(m_strConst2))
                { m_Const2ComboBox.SelectedItem = m_strConst2; }
                else
                {
                    // The second box follows the same rule independently. Its saved choice
                    // m_strConst2 can be restored even when the first box's choice was not, and
                    // the reverse.
                    m_Const2ComboBox_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception exp)
            {
                // The exception is written to the error log with the form name, a fixed label, the
                // message and a number, and is then swallowed. Callers get no sign that the combo
                // boxes or the mapping were left incomplete.
                CErrorLog.WriteLog(m_strFormName, "m_ListBoxConditons_SelectedValueChanged ", exp.Message, 47);
            }
        }
        #endregion
    }
}

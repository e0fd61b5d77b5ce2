/*
 * Builds a strategy-optimization data request from the form's controls, runs it through the async
 * base form, then registers indicator ranges, builds candles from the returned data set and shows
 * ranked results. FormAndProcessRequest copies the UI settings into fields, packs a tag/value
 * filter string into m_stRequestStructure and starts the async process. ProcessFunctionAsync uses
 * that stored structure to fill m_objDataSet. FormCandle reads m_objDataSet, registers every
 * indicator with m_objIndicatorFactory through registerIndicators and the MACD and Bollinger
 * helpers, and then builds candles. FormCandleCallback waits on the factory's handles, compares
 * and calculates the results, and binds them to the grid. clearParameters empties the conditions,
 * the indicators and the results between runs.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Runtime;
using System.Collections.Generic;
using System.Threading;


using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_QueryModule.Indicators;
namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : frmUIBaseAsync
    {
        #region " OPTIMIZATION REQUEST HANDLING "
        public void FormAndProcessRequest()
        {
            try
            {
                // Both times are reset on every run, but only the start time is replaced below, so
                // m_strEndTime always stays "000000" after this method.
                m_strStartTime = "000000";
                m_strEndTime = "000000";

                ClearComboBoxParameters();
                // The chart start time is kept per segment in a shared hashtable. When it is
                // present, it is turned into HHmmss form by removing the character at index 2 and
                // appending seconds, so "09:15" becomes "0915" and then "091500". A string shorter
                // than three characters makes Remove throw, and the catch below logs it.
                if (CUIFunctions.m_objHashTableChartStartTime.Contains(m_nSegmentId))
                {
                    m_strStartTime = (string)CUIFunctions.m_objHashTableChartStartTime[m_nSegmentId];
                    m_strStartTime = m_strStartTime.Remove(2, 1) + "00";
                }

                // The front panel stays visible while the run is in progress; FormCandleCallback
                // hides it with SendToBack.
                m_PanelFront.Visible = true;
                m_nCurrentOI = 0;
                int m_nVolume = 0;
                int m_nPeriods = 0;


                // The duration unit chooses the request type sent under the RequestType tag.
                // Minutes gives 1 and also copies m_nDurationValue into the filter's m_nVolumeTo;
                // any other unit gives 2.
                m_strDurationString = m_TPComboBoxDuration.Text;
                m_stFilterCriteria.m_strUnits = m_strDurationString;
                if (m_strDurationString == MINUTES_STRING)
                {
                    m_nPeriods = 1;
                    m_stFilterCriteria.m_nVolumeTo = m_nDurationValue;
                }
                else
                {
                    m_nPeriods = 2;
                }

                // When the key info contains "@@", the text before it is parsed as a volume and
                // the text after it becomes the key. For example, "500@@A|B" gives volume 500 and
                // key "A#B". Because the split reads the unreplaced field, the '|' to '#'
                // replacement is applied again afterwards. A non-numeric prefix makes
                // Convert.ToInt32 throw, and the catch logs it.
                string l_strActualKeyInfo = m_strActualKeyInfo.Replace('|', '#');
                if (m_strActualKeyInfo.Contains("@@"))
                {
                    m_nVolume = Convert.ToInt32(m_strActualKeyInfo.Split(new[] { "@@" }, StringSplitOptions.None)[0]);
                    l_strActualKeyInfo = m_strActualKeyInfo.Split(new[] { "@@" }, StringSplitOptions.None)[1];
                }

                l_strActualKeyInfo = l_strActualKeyInfo.Replace('|', '#');
                // The delay for this segment and instrument type is sent under the DelayValue tag
                // of the filter string.
                int l_nDelay = CCommonFunctions.GetDelay(m_nSegmentId, m_nInstrumentType);

                if (m_chkLongSetting.Checked)
                {
                    m_bIsLong = true;
                }
                else
                {
                    m_bIsLong = false;
                }

                if (m_chkShortSetting.Checked)
                {
                    m_bIsShort = true;
                }
                else
                {
                    m_bIsShort = false;
                }

                // SelectedItem.ToString throws when a combo has no selection. That ends the method
                // before any request is sent, and the catch logs the error.
                m_strEnterLongStrategy = m_StrategyEnterComboBox.SelectedItem.ToString();
                m_strConditionForWorkspace = m_ParameterEnterComboBox.SelectedItem.ToString();

                m_strExitLongStrategy = m_LongExitComboBox.SelectedItem.ToString();
                m_strCondition2ForWorkspace = m_ParameterExitComboBox.SelectedItem.ToString();


                //1
                m_strConst1ForWorkspace = m_Const1ComboBox.Text;

                // Min, max and step are kept as raw text here. registerIndicators and the MACD and
                // Bollinger helpers parse them later, and non-numeric text throws at that point.
                m_strConst1Min = m_txtMinEnLngC1.Text;
                m_strConst1Max = m_txtMaxEnLngC1.Text;
                m_strConst1Steps = m_txtStepsEnLngC1.Text;

                //2
                m_strConst2ForWorkspace = m_Const2ComboBox.Text;
                m_strConst2Min = m_txtMinEnLngC2.Text;
                m_strConst2Max = m_txtMaxEnLngC2.Text;
                m_strConst2Steps = m_txtStepsEnLngC2.Text;

                // Each optional setting is assigned only when its box is checked. This method
                // never clears these fields, so an unchecked option keeps the value from an
                // earlier run.
                if (m_chkSlipPer.Checked)
                {
                    m_strSlipPercent = m_txtSlipPer.Text;
                    m_strMinSlipRate = m_txtMinSlipRate.Text;
                }
                if (m_chkTargetProfit.Checked)
                { m_strTargetProfitPercent = m_txtTargetProfit.Text; }
                if (m_chkStopLoss.Checked)
                {
                    m_strStopLossPercent = m_txtStopLoss.Text;
                    // The trailing stop is read only when the stop loss is checked.
                    // m_bIsTraillingStopLossChecked is only ever set to true here, never back to
                    // false.
                    if (m_chkTrailingStopLoss.Checked)
                    {
                        m_bIsTraillingStopLossChecked = true;
                        m_strTrailingStopLossPercent = m_txtTrailingStopLoss.Text;
                        m_strMinProfitPercent = m_txtMinProfit.Text;
                    }
                }
                if (m_chkNoActivity.Checked)
                { m_strNoActivityBar = m_txtNoActivity.Text; }


                // The period text is sent only for minute durations; for other units m_strPeriod
                // keeps whatever it held before.
                if (m_strDurationString == MINUTES_STRING)
                {
                    m_stFilterCriteria.m_strPeriod = m_MinuteTextBox.Text;
                }

                m_stFilterCriteria.m_strFromdate = m_nFromDate.ToString();
                m_stFilterCriteria.m_strToDate = m_nToDate.ToString();




                // Each field is written as separator, numeric tag code (the enum cast to short),
                // equals sign and value, and a closing separator follows ToDate. The eight pairs
                // go in this order: segment, instrument type, request type, key info, time zone
                // offset, delay, from date, to date.
                string l_strFilterCriteria = _L_TAG_SEPARATOR + (short)CQueryModuleConstants.QueryModuleTags.Segment + _L_EQUALS +
                    m_nSegmentId + _L_TAG_SEPARATOR + (short)CQueryModuleConstants.QueryModuleTags.InstrumentType + _L_EQUALS +
                    m_nInstrumentType + _L_TAG_SEPARATOR + (short)CQueryModuleConstants.QueryModuleTags.RequestType + _L_EQUALS +
                    m_nPeriods + _L_TAG_SEPARATOR + (short)CQueryModuleConstants.QueryModuleTags.KeyInfoValue + _L_EQUALS +
                    l_strActualKeyInfo + _L_TAG_SEPARATOR + (short)CQueryModuleConstants.QueryModuleTags.TimeZoneOffset + _L_EQUALS +
                    CCommonConstants.LORVADEX_TIME_ZONE_OFFSET + _L_TAG_SEPARATOR + (short)CQueryModuleConstants.QueryModuleTags.DelayValue + _L_EQUALS +
                    l_nDelay + _L_TAG_SEPARATOR + (short)CQueryModuleConstants.QueryModuleTags.FromDate + _L_EQUALS +
                    m_nFromDate + _L_TAG_SEPARATOR + (short)CQueryModuleConstants.QueryModuleTags.ToDate + _L_EQUALS + m_nToDate + _L_TAG_SEPARATOR;



                // The structure is stored in a field rather than passed on, because
                // ProcessFunctionAsync reads m_stRequestStructure directly.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // The header's segment and instrument are fixed to CASH and EQUITY; the form's
                // real segment and instrument type travel only inside the filter string.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.LOAD_STRATEGY_OPTIMIZED_VALUES);
                m_stRequestStructure.l_nSegmentId = Convert.ToInt32(WebServiceConstant.LorvaDexSegment.CASH);
                m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(WebServiceConstant.LorvaDexInstrument.EQUITY);

                // ASCII encoding turns any non-ASCII character in the key info or other values
                // into '?'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);

                m_bIsRunningWebServiceReq = true;

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed, so the front panel shown earlier stays visible.
                CErrorLog.WriteLog("CFrmScripWatch", "FormAndProcessRequest()", objEx.Message, (short)ErrLog.DATABASE_LOG);
            }
        }

        /// <summary>
        /// Neither argument is read; the method only starts the base class's async processing and
        /// logs any exception.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                base.StartAsyncProcess();
            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "ProcessWebRequest()", objEx.Message, (short)ErrLog.DATABASE_LOG);
            }

        }

        /// <summary>
        /// RaiseBaseEvent receives the stored request and fills m_objDataSet by reference;
        /// FormCandle and FormCandleCallback read that data set later. m_bIsFromDashBoard is set
        /// afterwards and is cleared again when results are shown or an error occurs.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            m_bIsFromDashBoard = true;
        }

        #endregion " OPTIMIZATION REQUEST HANDLING "

        #region " FORM CANDLE "

        /// <summary>
        /// Registers indicators for every item in the first constant's list and builds candles, but
        /// only when the response's first table has rows.
        /// </summary>
        public void FormCandle()
        {
            // An empty response skips indicator registration and candle building and only clears
            // the running flag.
            if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
            {
                int l_nReader = m_objDataSet.Tables[0].Rows.Count - 1;

                // The array is sized from the combo's item count. The copy itself touches the
                // control, so it runs on the UI thread through Invoke when needed.
                string[] l_objArrayItems = new string[m_Const1ComboBox.Items.Count];

                if (InvokeRequired)
                    Invoke(new MethodInvoker(() =>
                    {
                        //Logic added to get the already populated list of 1st constant
                        m_Const1ComboBox.Items.CopyTo(l_objArrayItems, 0);
                    }));
                else
                    //Logic added to get the already populated list of 1st constant
                    m_Const1ComboBox.Items.CopyTo(l_objArrayItems, 0);

                //Call to RegisterIndicators will register indicators for further calling in common condition function
                registerIndicators(l_objArrayItems);

                // Candles are built only after every indicator has been registered with the
                // factory.
                CreateCandlefromData();
            }
            else
            {
                m_bIsOptimizationRunning = false;
            }
        }

        /// <summary>
        /// Builds a MACD indicator's parameter range from its parent entry in
        /// m_objDependantIndicators. The three numeric arguments are not read.
        /// </summary>
        private void FindShortPeriodMACD(int f_nMin, int f_nMax, int f_nStep, string f_strIndicatorName, out IndicatorParameters f_objParameter)
        {
            #region " Check if indicator parent parameters are being optimized "

            string l_strParent;

            int l_nIntValue;

            // data stays false and Min, Max and Step stay unset when the indicator has no parent
            // entry.
            f_objParameter = new IndicatorParameters();
            f_objParameter.data = false;

            int l_nMin = 0;
            int l_nMax = 0;
            int l_nStep = 0;

            string l_strConst1 = "";
            string l_strConst2 = "";

            // Invoke runs the lambda on the UI thread and blocks until it finishes, so both
            // constant names are available to the code below.
            m_txtMinEnLngC1.Invoke(new ThreadStart(() =>
            {
                l_strConst1 = CCommonFunctions.ExtractIndicatorName(m_Const1ComboBox.SelectedItem.ToString());
                l_strConst2 = CCommonFunctions.ExtractIndicatorName(m_Const2ComboBox.SelectedItem.ToString());
            }));

            if (m_objDependantIndicators.ContainsKey(f_strIndicatorName) == true)
            {
                l_strParent = m_objDependantIndicators[f_strIndicatorName];

                // The trimmed parent name is compared first with constant 1 and then with constant
                // 2, so constant 1 wins when both match.
                if (l_strConst1 == l_strParent.Trim())
                {
                    m_txtMinEnLngC1.Invoke(new ThreadStart(() =>
                    {
                        l_nMin = Convert.ToInt32(m_txtMinEnLngC1.Text);
                        l_nMax = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                        l_nStep = Convert.ToInt32(m_txtStepsEnLngC1.Text);
                    }));
                    f_objParameter.data = true;
                }
                else if (l_strConst2 == l_strParent.Trim())
                {
                    m_txtMinEnLngC2.Invoke(new ThreadStart(() =>
                    {
                        l_nMin = Convert.ToInt32(m_txtMinEnLngC2.Text);
                        l_nMax = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                        l_nStep = Convert.ToInt32(m_txtStepsEnLngC2.Text);
                    }));
                    f_objParameter.data = true;
                }
                else
                {
                    // Neither constant optimizes the parent, so its range is fixed at the number
                    // after its first '-'. For example, a parent "X-26" gives Min 26, Max 26, Step
                    // 1. A parent without '-' throws.
                    l_nIntValue = Convert.ToInt32(l_strParent.Split('-')[1]);
                    l_nMin = l_nIntValue;
                    l_nMax = l_nIntValue;
                    l_nStep = 1;
                    f_objParameter.data = true;
                }

                f_objParameter.Min = l_nMin;
                f_objParameter.Max = l_nMax;
                f_objParameter.Step = l_nStep;
            }

            #endregion " Check if indicator parent parameters are being optimized "
        }

        /// <summary>
        /// Works out a Bollinger indicator's standard-deviation range and band sub-type from the
        /// selected entry and exit condition tables. The three numeric arguments are not read.
        /// </summary>
        private void FindStandardDeviationRangeBollinger(int f_nMin, int f_nMax, int f_nStep, string f_strIndicatorName, out IndicatorParameters f_objParameter)
        {
            #region " Bollinger "

            string l_strConditionTypeString;
            string l_strPeriod;

            string l_strIndicatorType;
            string l_strIndicatorTypeX;
            // The entry condition's table is named by the selected entry parameter, and its first
            // row holds CONDITIONTYPE. A missing table or an empty table throws, and nothing in
            // this method catches it.
            int l_nCondPeriod = (Convert.ToInt32(m_DataSetConditionNames.Tables[m_ParameterEnterComboBox.SelectedItem.ToString()].Rows[0]["CONDITIONTYPE"]));


            f_objParameter = new IndicatorParameters();
            f_objParameter.data = false;

            int l_nMin = 0;
            int l_nMax = 0;
            double l_nStep = 0;
            l_strConditionTypeString = "";
            l_strPeriod = "";

            // The band word is the text between '_' and '-'. For example, "BOL_UPPER-20" gives
            // "UPPER"; a name without '_' throws.
            l_strIndicatorTypeX = f_strIndicatorName.Split('-')[0].Split('_')[1];

            // The entry condition's table is used only when its PERIODX equals this indicator's
            // period and its band type matches the band word; otherwise the exit condition's table
            // is used.
            if (m_DataSetConditionNames.Tables[m_ParameterEnterComboBox.SelectedItem.ToString()].Rows[0]["PERIODX"].ToString().Equals(f_strIndicatorName.Split('-')[1].ToString()))
            {
                if ((l_nCondPeriod == (int)CQueryModuleConstants.InfofeedBands.BollingerLower || l_nCondPeriod == (int)CQueryModuleConstants.InfofeedBands.BollingerLowerBreakout) && l_strIndicatorTypeX.Equals("LOWER"))
                    l_strPeriod = m_ParameterEnterComboBox.SelectedItem.ToString();
                else if ((l_nCondPeriod == (int)CQueryModuleConstants.InfofeedBands.BollingerMiddle || l_nCondPeriod == (int)CQueryModuleConstants.InfofeedBands.BollingerMiddleBreakout) && l_strIndicatorTypeX.Equals("MIDDLE"))
                    l_strPeriod = m_ParameterEnterComboBox.SelectedItem.ToString();
                else if ((l_nCondPeriod == (int)CQueryModuleConstants.InfofeedBands.BollingerUpper || l_nCondPeriod == (int)CQueryModuleConstants.InfofeedBands.BollingerUpperBreakout) && l_strIndicatorTypeX.Equals("UPPER"))
                    l_strPeriod = m_ParameterEnterComboBox.SelectedItem.ToString();
                else
                    l_strPeriod = m_ParameterExitComboBox.SelectedItem.ToString();
            }
            else
            {
                l_strPeriod = m_ParameterExitComboBox.SelectedItem.ToString();
            }

            // Three cases follow: the indicator is neither selected constant, it is constant 1, or
            // it is constant 2.
            if (!((f_strIndicatorName == Convert.ToString(m_Const1ComboBox.SelectedItem)) || (f_strIndicatorName == Convert.ToString(m_Const2ComboBox.SelectedItem))))
            {
                // When the indicator's period differs from the chosen condition's PERIODX, Min,
                // Max and Step stay 0.
                if (f_strIndicatorName.Split('-')[1] == m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["PERIODX"].ToString())
                {
                    // The range comes from whichever selected constant's period equals
                    // STDDEVPERIOD, checking constant 1 first.
                    if (Convert.ToString(m_Const1ComboBox.SelectedItem).Split('-')[1] ==
                        m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["STDDEVPERIOD"].ToString())
                    {
                        if (m_txtMinEnLngC1.InvokeRequired)
                            m_txtMinEnLngC1.Invoke(new ThreadStart(() =>
                            {
                                l_nMin = Convert.ToInt32(m_txtMinEnLngC1.Text);
                                l_nMax = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                                // The step is parsed as a double here, which allows fractional
                                // steps; registerIndicators parses steps as integers.
                                l_nStep = Convert.ToDouble(m_txtStepsEnLngC1.Text);
                            }));
                        else
                        {
                            l_nMin = Convert.ToInt32(m_txtMinEnLngC1.Text);
                            l_nMax = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                            l_nStep = Convert.ToDouble(m_txtStepsEnLngC1.Text);
                        }
                    }
                    else if (Convert.ToString(m_Const2ComboBox.SelectedItem).Split('-')[1] ==
                        m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["STDDEVPERIOD"].ToString())
                    {
                        if (m_txtMinEnLngC2.InvokeRequired)
                            m_txtMinEnLngC2.Invoke(new ThreadStart(() =>
                            {
                                l_nMin = Convert.ToInt32(m_txtMinEnLngC2.Text);
                                l_nMax = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                                l_nStep = Convert.ToDouble(m_txtStepsEnLngC2.Text);
                            }));
                        else
                        {
                            l_nMin = Convert.ToInt32(m_txtMinEnLngC2.Text);
                            l_nMax = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                            l_nStep = Convert.ToDouble(m_txtStepsEnLngC2.Text);
                        }
                    }
                    else
                    {
                        // No constant optimizes the standard deviation, so the range is fixed at
                        // STDDEVPERIOD. For example, "2" gives Min 2, Max 2, Step 1.
                        l_strIndicatorType = m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["STDDEVPERIOD"].ToString();
                        l_nMin = Convert.ToInt32(l_strIndicatorType);
                        l_nMax = Convert.ToInt32(l_strIndicatorType);
                        l_nStep = 1;
                    }
                }

                l_strConditionTypeString = m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["CONDITIONTYPE"].ToString();
            }
            else if (f_strIndicatorName == Convert.ToString(m_Const1ComboBox.SelectedItem))
            {
                // The indicator is constant 1 itself. Its standard-deviation range comes from
                // constant 2 when constant 2's period equals STDDEVPERIOD; otherwise it is fixed
                // at STDDEVPERIOD.
                l_strIndicatorType = m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["STDDEVPERIOD"].ToString();
                l_strConditionTypeString = m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["CONDITIONTYPE"].ToString();
                if (l_strIndicatorType == Convert.ToString(m_Const2ComboBox.SelectedItem).Split('-')[1])
                {
                    if (m_txtMinEnLngC2.InvokeRequired)
                        m_txtMinEnLngC2.Invoke(new ThreadStart(() =>
                        {
                            l_nMin = Convert.ToInt32(m_txtMinEnLngC2.Text);
                            l_nMax = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                            l_nStep = Convert.ToDouble(m_txtStepsEnLngC2.Text);
                        }));
                    else
                    {
                        l_nMin = Convert.ToInt32(m_txtMinEnLngC2.Text);
                        l_nMax = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                        l_nStep = Convert.ToDouble(m_txtStepsEnLngC2.Text);
                    }
                }
                else
                {
                    l_nMin = Convert.ToInt32(l_strIndicatorType);
                    l_nMax = Convert.ToInt32(l_strIndicatorType);
                    l_nStep = 1;
                }
            }
            else
            {
                // This mirrors the constant 1 case with the roles swapped: constant 1's boxes
                // supply the range when its period equals STDDEVPERIOD.
                l_strIndicatorType = m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["STDDEVPERIOD"].ToString();
                l_strConditionTypeString = m_DataSetConditionNames.Tables[l_strPeriod].Rows[0]["CONDITIONTYPE"].ToString();
                if (l_strIndicatorType == Convert.ToString(m_Const1ComboBox.SelectedItem).Split('-')[1])
                {
                    if (m_txtMinEnLngC1.InvokeRequired)
                        m_txtMinEnLngC1.Invoke(new ThreadStart(() =>
                        {
                            l_nMin = Convert.ToInt32(m_txtMinEnLngC1.Text);
                            l_nMax = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                            l_nStep = Convert.ToDouble(m_txtStepsEnLngC1.Text);
                        }));
                    else
                    {
                        l_nMin = Convert.ToInt32(m_txtMinEnLngC1.Text);
                        l_nMax = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                        l_nStep = Convert.ToDouble(m_txtStepsEnLngC1.Text);
                    }
                }
                else
                {
                    l_nMin = Convert.ToInt32(l_strIndicatorType);
                    l_nMax = Convert.ToInt32(l_strIndicatorType);
                    l_nStep = 1;
                }
            }

            // data is never set to true on any path of this method.
            f_objParameter.Min = l_nMin;
            f_objParameter.Max = l_nMax;
            f_objParameter.Step = l_nStep;

            // The condition code is mapped to a band by the first half of its enum name: Lower*,
            // Middle* or Upper*. When no group matches, IndicatorSubType is left unset.
            if (l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.LowerLower).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.LowerLowerBreakout).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.LowerMiddle).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.LowerMiddleBreakOut).ToString()))
            {
                f_objParameter.IndicatorSubType = CQueryModuleConstants.InfofeedBollingerBandType.Lower.ToString();
            }
            else if (l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.MiddleLower).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.MiddleLowerBreakOut).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.MiddleMiddle).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.MiddleMiddleBreakOut).ToString()))
            {
                f_objParameter.IndicatorSubType = CQueryModuleConstants.InfofeedBollingerBandType.Middle.ToString();
            }
            else if (l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.UpperLower).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.UpperLowerBreakOut).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.UpperMiddle).ToString()) ||
                l_strConditionTypeString.Equals(((int)CQueryModuleConstants.InfolfeedBollingerBandX.UpperMiddleBreakOut).ToString()))
            {
                f_objParameter.IndicatorSubType = CQueryModuleConstants.InfofeedBollingerBandType.Upper.ToString();
            }

            #endregion " Bollinger "
        }

        /// <summary>
        /// This function register indicators for further calling in common condition function
        /// </summary>
        /// <param name="f_objIndicators">Indicators for which the indicator object is to be created</param>
        private void registerIndicators(string[] f_objIndicators)
        {
            string l_strConditionValue_A = m_nCondtionSubType.ToString();
            IndicatorParameters l_objParameters = new IndicatorParameters();
            // These variables live outside the loop, so their values carry from one item to the
            // next. For example, an item that is neither MACD nor BOL is registered with the
            // parameters produced for the previous item, or the initial empty object.
            int l_nMin = 1;
            int l_nMax = 1;
            int l_nStep = 1;
            string l_strIndicatorKey = "";


            foreach (string l_strIndicator in f_objIndicators)
            {
                // Items are compared by value with the two selected constants. Both combos need a
                // selection, because a SelectedIndex of -1 makes the array index throw.
                if (l_strIndicator != Convert.ToString(f_objIndicators[m_Const1ComboBox.SelectedIndex]) && l_strIndicator != Convert.ToString(f_objIndicators[m_Const2ComboBox.SelectedIndex]))
                {
                    // The fixed period is the number after '-'. For example, "SMA-14" gives 14; a
                    // missing or non-numeric part throws.
                    int l_PeriodX = Convert.ToInt32(l_strIndicator.Split('-')[1]);
                    if (l_strIndicator.StartsWith("MACD") == true)
                        FindShortPeriodMACD(l_PeriodX, l_PeriodX, 1, l_strIndicator, out l_objParameters);
                    if (l_strIndicator.StartsWith("BOL") == true)
                        FindStandardDeviationRangeBollinger(l_nMin, l_nMax, l_nStep, l_strIndicator, out l_objParameters);
                    // A standard-deviation item is registered with period 1 whatever its name
                    // says.
                    if (l_strIndicator.StartsWith("STDDEV") == true)
                    {
                        l_PeriodX = 1;
                        l_nStep = 1;
                        l_strIndicatorKey = f_objIndicators[m_Const1ComboBox.SelectedIndex];
                    }
                    // A fixed indicator is registered with its name prefix as the type, the same
                    // period as min and max, step 1, and the sixth argument false.
                    m_objIndicatorFactory.Register(l_strIndicator.Split('-')[0], l_PeriodX, l_PeriodX, 1, l_strIndicator, false, false, InputType.close, l_objParameters);
                }
                else if (l_strIndicator == Convert.ToString(f_objIndicators[m_Const1ComboBox.SelectedIndex]))
                {
                    // The range is read from constant 1's boxes as integers; empty or fractional
                    // text throws FormatException.
                    if (!l_strIndicator.StartsWith("STDDEV"))
                    {
                        if (m_txtMinEnLngC1.InvokeRequired)
                            m_txtMinEnLngC1.Invoke(new ThreadStart(() =>
                            {
                                l_nMin = Convert.ToInt32(m_txtMinEnLngC1.Text);
                                l_nMax = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                                l_nStep = Convert.ToInt32(m_txtStepsEnLngC1.Text);
                                l_strIndicatorKey = f_objIndicators[m_Const1ComboBox.SelectedIndex];
                            }));
                        else
                        {
                            l_nMin = Convert.ToInt32(m_txtMinEnLngC1.Text);
                            l_nMax = Convert.ToInt32(m_txtMaxEnLngC1.Text);
                            l_nStep = Convert.ToInt32(m_txtStepsEnLngC1.Text);
                            l_strIndicatorKey = f_objIndicators[m_Const1ComboBox.SelectedIndex];
                        }

                    }
                    if (l_strIndicator.StartsWith("MACD") == true)
                        FindShortPeriodMACD(l_nMin, l_nMax, l_nStep, l_strIndicator, out l_objParameters);
                    if (l_strIndicator.StartsWith("BOL") == true)
                        FindStandardDeviationRangeBollinger(l_nMin, l_nMax, l_nStep, l_strIndicator, out l_objParameters);
                    if (l_strIndicator.StartsWith("STDDEV") == true)
                    {
                        // A standard-deviation constant is registered with a range of 1 to 1, step
                        // 1.
                        l_nMin = 1;
                        l_nMax = 1;
                        l_nStep = 1;
                        l_strIndicatorKey = f_objIndicators[m_Const1ComboBox.SelectedIndex];
                    }
                    // An optimized constant is registered under the selected item's key with the
                    // sixth argument true, unlike the false used for fixed items.
                    m_objIndicatorFactory.Register(l_strIndicatorKey.Split('-')[0], l_nMin, l_nMax, l_nStep, l_strIndicatorKey, false, true, InputType.close, l_objParameters);
                }
                else
                {
                    // This branch is reached only for the item that matches constant 2's selection
                    // and not constant 1's.
                    if (!l_strIndicator.StartsWith("STDDEV"))
                    {
                        if (m_txtMinEnLngC2.InvokeRequired)
                            m_txtMinEnLngC2.Invoke(new ThreadStart(() =>
                            {
                                l_nMin = Convert.ToInt32(m_txtMinEnLngC2.Text);
                                l_nMax = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                                l_nStep = Convert.ToInt32(m_txtStepsEnLngC2.Text);
                                l_strIndicatorKey = f_objIndicators[m_Const2ComboBox.SelectedIndex];
                            }));
                        else
                        {
                            l_nMin = Convert.ToInt32(m_txtMinEnLngC2.Text);
                            l_nMax = Convert.ToInt32(m_txtMaxEnLngC2.Text);
                            l_nStep = Convert.ToInt32(m_txtStepsEnLngC2.Text);
                            l_strIndicatorKey = f_objIndicators[m_Const2ComboBox.SelectedIndex];
                        }
                    }
                    if (l_strIndicator.StartsWith("MACD") == true)
                        FindShortPeriodMACD(l_nMin, l_nMax, l_nStep, l_strIndicator, out l_objParameters);
                    if (l_strIndicator.StartsWith("BOL") == true)
                        FindStandardDeviationRangeBollinger(l_nMin, l_nMax, l_nStep, l_strIndicator, out l_objParameters);
                    if (l_strIndicator.StartsWith("STDDEV") == true)
                    {
                        l_nMin = 1;
                        l_nMax = 1;
                        l_nStep = 1;
                        l_strIndicatorKey = f_objIndicators[m_Const2ComboBox.SelectedIndex];
                    }
                    // This registration uses constant 2's range and key with the sixth argument
                    // true.
                    m_objIndicatorFactory.Register(l_strIndicatorKey.Split('-')[0], l_nMin, l_nMax, l_nStep, l_strIndicatorKey, false, true, InputType.close, l_objParameters);
                }
            }
        }


        //CallBack function for FormCandle
        public void FormCandleCallback(IAsyncResult f_objAsyncResult)
        {
            // EndInvoke rethrows any exception raised inside the async delegate, so failures of
            // the candle work land in the catch below.
            try
            {
                //The AsyncState property will contain the updateChangeDelegate instance
                m_objFormCandle l_objResult = (m_objFormCandle)f_objAsyncResult.AsyncState;
                //End the invocation of the updateChange delegate
                l_objResult.EndInvoke(f_objAsyncResult);

                // The stopwatch times the candle work; it is then reset and timed again for the
                // comparison and calculation.
                m_objWatch.Stop();
                if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Blocks until every wait handle from the indicator factory is signalled.
                    // WaitHandle.WaitAll throws NotSupportedException for more than 64 handles,
                    // and that exception lands in the catch.
                    WaitHandle.WaitAll(m_objIndicatorFactory.getWaitHandles());
                    m_objWatch.Reset();
                    m_objWatch.Start();
                    // Compare runs before CalculateParameters, which then fills
                    // m_objCalculatedParameters with the results table.
                    Compare();
                    CalculateParameters(out m_objCalculatedParameters);
                    m_objWatch.Stop();
                    // The grid is refreshed only inside this branch, that is, only when the
                    // callback runs off the UI thread.
                    if (InvokeRequired)
                    {
                        m_PagingDataGridView.TPNoOfRecords = (short)100;
                        m_PagingDataGridView.TPSetZeroToBlank = false;
                        m_PagingDataGridView.Invoke(new MethodInvoker(() =>
                        {
                            // The results are sorted by the "NetProfit/Loss" column in descending
                            // order, and ToTable binds a sorted copy of the table to the grid.
                            m_objDataView = m_objCalculatedParameters.DefaultView;
                            m_objDataView.Sort = "NetProfit/Loss Desc ";
                            m_PagingDataGridView.TPDataSource = m_objDataView.ToTable();
                            m_PanelFront.SendToBack();
                            m_bIsFromDashBoard = false;
                            
                        }));
                    }

                    // The factory's wait handles are released before the running flag is cleared.
                    m_objIndicatorFactory.ReleaseAllWaitHandles();
                    m_bIsOptimizationRunning = false;
                }
                else
                {
                    // With no rows, the flags and panel are reset on the UI thread, but only when
                    // InvokeRequired is true.
                    if (InvokeRequired)
                    {
                        m_PagingDataGridView.Invoke(new MethodInvoker(() =>
                        {
                            m_bIsOptimizationRunning = false;
                            m_PanelFront.SendToBack();
                             m_bIsFromDashBoard = false;
                        }));
                    }
                }
            }
            catch (Exception objEx)
            {
                // An error anywhere in the callback still releases the handles and resets the
                // flags and the panel.
                CErrorLog.WriteLog("FrmStrategyOptimizer", "FormCandleCallback()", objEx.Message, (short)ErrLog.DATABASE_LOG);
                m_objIndicatorFactory.ReleaseAllWaitHandles();
                m_bIsOptimizationRunning = false;
                m_PanelFront.SendToBack();
                m_bIsFromDashBoard = false;
            }

        }
        #endregion " FORM CANDLE "
        
        /// <summary>
        /// Empties the stored conditions, the registered indicators and the result rows, then
        /// rebinds the grid to the emptied table. DataTable.Clear removes the rows but keeps the
        /// columns.
        /// </summary>
        public void clearParameters()
        {
            try
            {
                if (m_objConditions != null)
                    m_objConditions.Clear();
                
                // The indicator factory is cleared without a null check; if it throws, the
                // remaining steps are skipped and the error is silently ignored.
                m_objIndicatorFactory.clearIndicators();
                
                if (m_objCalculatedParameters != null)
                    m_objCalculatedParameters.Clear();

                m_PagingDataGridView.TPDataSource = m_objCalculatedParameters;
            }
            catch (Exception)
            {

            }
        }
    }
}

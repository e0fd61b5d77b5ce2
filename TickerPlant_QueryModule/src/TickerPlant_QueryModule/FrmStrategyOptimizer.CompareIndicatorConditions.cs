/*
 * Compares two saved indicator conditions over a date window and records where each one's values
 * cross. Compare() builds a ConditionResult for each of the first two keys of
 * m_objConstantCondMapping. It trims each indicator's data to the window's rows, then gets the
 * condition type and the scan routine from getConditonType, which reads the saved condition
 * tables. It starts one thread per condition and joins both. Each scan pairs indicator value
 * columns, walks the rows from the highest index down, and stores crossing row IDs in the result's
 * Points under a "from-to" key, setting IsCompleted when the scan ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Data.OleDb;
using System.Globalization;
using TickerPlant_QueryModule.Indicators;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : frmUIBaseAsync
    {
        /// <summary>
        /// Can be called off the form's thread, and blocks until both condition threads end. It
        /// handles exactly two conditions: the first two keys of m_objConstantCondMapping, after
        /// the optional reordering below. With fewer than two keys, indexing the missing one throws
        /// inside the loop and is logged, and that slot's thread stays null.
        /// </summary>
        public void Compare()
        {
            // One slot per condition. A slot stays null when building its condition throws, and
            // the joins at the end check for that.
            Thread[] l_arrThreadId = new Thread[2];
            string[] l_arrCondKeys;
            string l_strCondName = "";
            // Invoke runs the delegate on the form's thread and waits for it to finish, so the
            // name is set before the keys are ordered below.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate()
                {
                    // the first condition's name: its table's name (the optimizer names each condition table by it; no
                    // saved condition holds a CONDITIONNAMEX column, which was read here)
                    l_strCondName = m_DataSetConditionNames.Tables[0].TableName;
                }));
            }
            // The mapping's keys are copied into an array so the two conditions can be addressed
            // by position, 0 and 1.
            l_arrCondKeys = new string[m_objConstantCondMapping.Count];
            m_objConstantCondMapping.Keys.CopyTo(l_arrCondKeys,0);
            if (l_arrCondKeys.Length > 1)
            {
                // When the second key equals the name of the first condition table, the array is
                // replaced by what swapElements returns for it. This ties slot order to the order
                // of m_DataSetConditionNames' tables.
                if (l_arrCondKeys[1] == l_strCondName)
                {
                    l_arrCondKeys = swapElements(l_arrCondKeys);
                }
            }

            for (int lnIndex = 0; lnIndex < 2; lnIndex++)
            {
                try
                {
                    // Each condition gets its own result object, named by its key. The thread
                    // started below fills that object in place.
                    ConditionResult l_objResult = new ConditionResult(l_arrCondKeys[lnIndex]);
                    // FindDate turns m_nFromDate and m_nToDate into dates using the same
                    // m_strDurationString, giving the window used to cut the indicator tables.
                    DateTime l_objFromDate = FindDate(m_strDurationString, m_nFromDate);
                    DateTime l_objToDate = FindDate(m_strDurationString, m_nToDate);
                    // The mapping's list for this key holds up to two indicator keys, which the
                    // factory resolves. A missing entry leaves that indicator null. With no entry
                    // at all, the getData access below throws, and the condition is logged and
                    // skipped.
                    Iindicator l_objIndicator1 = m_objConstantCondMapping[l_arrCondKeys[lnIndex]].Count > 0 ? m_objIndicatorFactory.getIndicator(m_objConstantCondMapping[l_arrCondKeys[lnIndex]][0]) : null;
                    Iindicator l_objIndicator2 = m_objConstantCondMapping[l_arrCondKeys[lnIndex]].Count > 1 ? m_objIndicatorFactory.getIndicator(m_objConstantCondMapping[l_arrCondKeys[lnIndex]][1]) : null;
                    // The checks run in order, so the first matching prefix in either slot wins.
                    // An EMA(RSI indicator outranks a MACD one, and MACD outranks BOL, whichever
                    // slot each sits in. Keys with none of these prefixes give Simple.
                    if ((l_objIndicator1 != null && l_objIndicator1.IndicatorKey.StartsWith("EMA(RSI"))||(l_objIndicator2!= null && l_objIndicator2.IndicatorKey.StartsWith("EMA(RSI")))
                    {
                        l_objResult.Comparison = ComparisonType.EMA_RSI;
                    }
                    else if ((l_objIndicator1 != null && l_objIndicator1.IndicatorKey.StartsWith("MACD")) || (l_objIndicator2 != null && l_objIndicator2.IndicatorKey.StartsWith("MACD")))
                    {
                        l_objResult.Comparison = ComparisonType.MACD;
                    }
                    else if ((l_objIndicator1 != null && l_objIndicator1.IndicatorKey.StartsWith("BOL")) || (l_objIndicator2 != null && l_objIndicator2.IndicatorKey.StartsWith("BOL")))
                    {
                        l_objResult.Comparison = ComparisonType.BOLLLINGER;
                    }
                    else
                    {
                        l_objResult.Comparison = ComparisonType.Simple;
                    }
                    l_objResult.Indicators[0] = l_objIndicator1;
                    // A DataTable hands out the same DefaultView object each time, so the
                    // RowFilter set here remains on getData's view after this method. ToTable
                    // copies only the filtered rows into a new table.
                    DataView l_objData = l_objIndicator1.getData.DefaultView;
                    // Counts the price rows whose dtDateTime falls after the from date and up to
                    // and including the to date, then adds two. Example: 30 rows in the window
                    // give lnEndRow 32, so indicator rows with ID up to 32 are kept. The dates
                    // enter the filter expression as text, in their default string form.
                    int lnEndRow = m_objDataSet.Tables[0].Select("Convert(dtDateTime,'System.DateTime') > '" + l_objFromDate + "' and Convert(dtDateTime,'System.DateTime') <= '" + l_objToDate + "'").Length+2;
                    // Filtering on ID rather than on dates cuts both indicator tables at the same
                    // bound, so their rows can be compared by position later.
                    l_objData.RowFilter = "ID <= "+lnEndRow+"";
                    l_objResult.Comaparer1 = l_objData.ToTable();
                    // Only a condition with a second indicator gets Comaparer2. Compare(object)
                    // reads it, so a one-indicator condition sent there fails in its scan and is
                    // logged.
                    if (l_objIndicator2 != null)
                    {
                        l_objResult.Indicators[1] = l_objIndicator2;
                        l_objData = l_objIndicator2.getData.DefaultView;
                        l_objData.RowFilter = "ID <= " + lnEndRow + "";
                        l_objResult.Comaparer2 = l_objData.ToTable();
                    }
                    #region Compare each indicator
                    ParameterizedThreadStart l_objDelegate = null;
                    // Returns the condition type and, through the out parameter, the routine the
                    // thread will run. It reads the condition's saved table, so a key with no
                    // matching table in m_DataSetConditionNames throws here, and the condition is
                    // logged before being added to m_objConditions.
                    l_objResult.ConditionType = getConditonType (l_arrCondKeys[lnIndex] , out l_objDelegate);
                    // The result is listed before its thread starts. The thread writes Points into
                    // this same object, and IsCompleted shows whether its scan finished.
                    m_objConditions.Add(l_objResult);
                    // The result object is the thread's argument. Every routine getConditonType
                    // can pick takes it as an object.
                    l_arrThreadId[lnIndex]= new Thread(l_objDelegate);
                    l_arrThreadId[lnIndex].Start(l_objResult);
                    #endregion
                }
                catch (Exception PException)
                {
                    // A failure for one condition is logged and the loop moves on, so the other
                    // condition still gets its thread.
                    CErrorLog.WriteLog(m_strFormName, "CalculateParameters()", "Message :- " + PException.Message + " Stacktrace :- " + PException.StackTrace + "", 47);
                }
            }
            // The joins make this method return only after both scans have ended, so the results
            // in m_objConditions are final once it returns.
            if (l_arrThreadId[0] != null)
            {
                l_arrThreadId[0].Join();
            }
            if (l_arrThreadId[1] != null)
            {
                l_arrThreadId[1].Join();
            }
        }

        /// <summary>
        /// Picks the condition type from words in the condition's name instead of from saved
        /// numbers. The upper-cased name is tested for CROSSOVER, CROSSUNDER, ENTERING, EXITING,
        /// ABOVE and BELOW in that order, and the first match wins. A name with none of these words
        /// keeps CROSSOVER. The routine defaults to Compare(object). Only ENTERING and EXITING
        /// names whose STUDYTYPEX maps to "RSI" switch it to RSI.CompareEntering.
        /// </summary>
        private ConditionType getConditonType1(string f_strCondition, out ParameterizedThreadStart f_objCompare)
        {
            ConditionType l_objConditonType = ConditionType.CROSSOVER;
            // ParameterizedThreadStart needs a method taking object, so this binds to
            // Compare(object), not to the ConditionResult overload.
            f_objCompare = new ParameterizedThreadStart(Compare);
            // CROSSOVER is tested first, so a name containing both CROSSOVER and ABOVE is typed
            // CROSSOVER.
            if (f_strCondition.ToUpper().Contains(ConditionType.CROSSOVER.ToString()))
                l_objConditonType=ConditionType.CROSSOVER;
            else if(f_strCondition.ToUpper().Contains(ConditionType.CROSSUNDER.ToString()))
                l_objConditonType = ConditionType.CROSSUNDER;
            else if (f_strCondition.ToUpper().Contains(ConditionType.ENTERING.ToString()))
            {
                // STUDYTYPEX comes from row 0 of the table named after the condition.
                // Factory.GetStudyTypeFromCondition turns that number into the indicator name the
                // switch tests. "MACD" and every other name keep Compare(object).
                string l_strIndicator = TickerPlant_QueryModule.Indicators.Factory.GetStudyTypeFromCondition( Convert .ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["STUDYTYPEX"]),"");
                switch (l_strIndicator)
                {
                    case "RSI":
                        f_objCompare = new ParameterizedThreadStart(RSI.CompareEntering);
                        break;
                    case "MACD":
                        break;
                }
                    l_objConditonType = ConditionType.ENTERING;
            }
            else if (f_strCondition.ToUpper().Contains(ConditionType.EXITING.ToString()))
            {
                // EXITING gets the same RSI routine as ENTERING; only the returned type tells the
                // two apart.
                string l_strIndicator = TickerPlant_QueryModule.Indicators.Factory.GetStudyTypeFromCondition(Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["STUDYTYPEX"]), "");
                switch (l_strIndicator)
                {
                    case "RSI":
                        f_objCompare = new ParameterizedThreadStart(RSI.CompareEntering);
                        break;
                    case "MACD":
                        break;
                }
                l_objConditonType = ConditionType.EXITING;
            }
            else if (f_strCondition.ToUpper().Contains(ConditionType.ABOVE.ToString()))
            {
                l_objConditonType =  ConditionType.ABOVE;

            }
            else if (f_strCondition.ToUpper().Contains(ConditionType.BELOW.ToString()))
                l_objConditonType = ConditionType.BELOW;
            return l_objConditonType;
        }

        /// <summary>
        /// Picks the condition type and the thread routine from two numbers in row 0 of the table
        /// named f_strCondition. STUDYTYPEX selects the indicator family and CONDITIONTYPE the rule
        /// within it. Unless a branch says otherwise, the result is CROSSOVER with Compare(object).
        /// The MACD and RSI families first switch the routine to their own Compare method, then
        /// override it for particular rule numbers.
        /// </summary>
        private ConditionType getConditonType(string f_strCondition, out ParameterizedThreadStart f_objCompare)
        {
            ConditionType l_objConditonType =  ConditionType.CROSSOVER;
            f_objCompare = new ParameterizedThreadStart(Compare);
            // A missing or empty table, or a value Convert.ToInt32 cannot turn into a number
            // (DBNull included), throws here. Compare() catches this and skips the condition.
            int l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["STUDYTYPEX"]);
            switch (l_nStudyType)
            {
                // The six moving-average study types share one rule set, and all of them run
                // Compare(object) against the second indicator.
                case 1://EMA/SMA
                case 2://WMA
                case 3://DEMA
                case 36://EMA90
                case 37://EMA180
                case 38://EMA270
                    // Any CONDITIONTYPE other than the four below keeps CROSSOVER.
                    l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        // the moving averages' conditions as the builder numbers them (CONDITIONTYPE), which saved them
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XABOVEYBYZPER://CLOSE>EMA
                            l_objConditonType = ConditionType.ABOVE;
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XBELOWYBYZPER://CLOSE<EMA
                            l_objConditonType = ConditionType.BELOW;
                            break;
                        // Re-setting the routine leaves the default Compare(object) in place. The
                        // cross direction is carried only by the type.
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER://EMA over EMA
                            f_objCompare = new ParameterizedThreadStart(Compare);
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case (int)CQueryModuleConstants.CONDITIONTYPE.XCROSSUNDERYBYZPER://EMA under EMA
                            f_objCompare = new ParameterizedThreadStart(Compare);
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                    }
                    break;
                // TEMA rules come in alternating pairs. 1, 3 and 5 are CROSSOVER; 2, 4 and 6 are
                // CROSSUNDER; 7, 9 and 11 are ABOVE; 8, 10 and 12 are BELOW. Example:
                // CONDITIONTYPE 4 gives CROSSUNDER. The routine stays Compare(object).
                case 4://TEMA
                    l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 2:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        case 3:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 4:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        case 5:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 6:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        case 7:
                            l_objConditonType = ConditionType.ABOVE;
                            break;
                        case 8:
                            l_objConditonType = ConditionType.BELOW;
                            break;
                        case 9:
                            l_objConditonType = ConditionType.ABOVE;
                            break;
                        case 10:
                            l_objConditonType = ConditionType.BELOW;
                            break;
                        case 11:
                            l_objConditonType = ConditionType.ABOVE;
                            break;
                        case 12:
                            l_objConditonType = ConditionType.BELOW;
                            break;

                    }
                    break;
                // MACD conditions run MACD.Compare, except rules 5, 6, 15 and 16, which use
                // MACD.CompareAboveBelow. Rules 1, 3 and 7 cross over; 2, 4 and 8 cross under; 17
                // and 18 give ABOVE and BELOW. Rules 9 to 14, 19 and 20 change nothing, leaving
                // CROSSOVER with MACD.Compare.
                case 5://MACD
                    f_objCompare = new ParameterizedThreadStart(MACD.Compare);
                    l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 2:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        case 3:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 4:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        // Entering and exiting use the same CompareAboveBelow routine as rules 15
                        // and 16; only the type distinguishes them.
                        case 5:
                            l_objConditonType = ConditionType.ENTERING;
                            f_objCompare = new ParameterizedThreadStart(MACD.CompareAboveBelow);
                            break;
                        case 6:
                            l_objConditonType = ConditionType.EXITING;
                            f_objCompare = new ParameterizedThreadStart(MACD.CompareAboveBelow);
                            break;
                        case 7:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 8:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                        case 11:
                            break;
                        case 12:
                            break;
                        case 13:
                            break;
                        case 14:
                            break;
                        case 15:
                            l_objConditonType = ConditionType.ABOVE;
                            f_objCompare = new ParameterizedThreadStart(MACD.CompareAboveBelow);
                            break;
                        case 16:
                            l_objConditonType = ConditionType.BELOW;
                            f_objCompare = new ParameterizedThreadStart(MACD.CompareAboveBelow);
                            break;
                        case 17:
                            l_objConditonType = ConditionType.ABOVE;
                            break;
                        case 18:
                            l_objConditonType = ConditionType.BELOW;
                            break;
                        case 19:
                            break;
                        case 20:
                            break;
                    }
                    break;
                // No Bollinger rule number changes a value, so these conditions return CROSSOVER
                // with Compare(object). Compare() has already marked them BOLLLINGER by indicator
                // key. Compare(object) builds their point keys from Comaparer2's column names when
                // that table's name starts with BOL.
                case 7://BOL
                    l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                        case 11:
                            break;
                        case 12:
                            break;
                        case 13:
                            break;
                        case 14:
                            break;
                        case 15:
                            break;
                    }
                    break;
                // This branch sets nothing, and neither do the PSAR, TSI, MFI, ADOSC, ADL, OBV,
                // ROC, PIVOT, STOCKS, STO, 20, CDL, PP, CCI and MOM branches. Each returns the
                // defaults, but still reads CONDITIONTYPE, which throws when that value is missing
                // or not numeric.
                case 8://DMI
                   l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                       
                    }
                    break;
                case 11://PSAR
                     
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                       
                    }
                    break;
                case 10://TSI
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                    }
                    break;
                // RSI conditions start with RSI.Compare. Rules 3 and 4 are ENTERING and 5 and 6
                // are EXITING, all run by RSI.CompareEntering. Rules 1, 7 and 8 cross over and 2,
                // 9 and 10 cross under. Rules 11, 13 and 14 are ABOVE and 12, 15 and 16 are BELOW.
                // Any other number leaves CROSSOVER with RSI.Compare.
                case 9://RSI
                        f_objCompare = new ParameterizedThreadStart(RSI.Compare);
                   l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 2:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        case 3:
                            l_objConditonType = ConditionType.ENTERING;
                            f_objCompare = new ParameterizedThreadStart(RSI.CompareEntering);
                            break;
                        case 4:
                            l_objConditonType = ConditionType.ENTERING;
                            f_objCompare = new ParameterizedThreadStart(RSI.CompareEntering);
                            break;
                        case 5:
                            l_objConditonType = ConditionType.EXITING;
                            f_objCompare = new ParameterizedThreadStart(RSI.CompareEntering);
                            break;
                        case 6:
                            l_objConditonType = ConditionType.EXITING;
                            f_objCompare = new ParameterizedThreadStart(RSI.CompareEntering);
                            break;
                        case 7:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 8:
                            l_objConditonType = ConditionType.CROSSOVER;
                            break;
                        case 9:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        case 10:
                            l_objConditonType = ConditionType.CROSSUNDER;
                            break;
                        case 11:
                            l_objConditonType = ConditionType.ABOVE;
                            break;
                        case 12:
                            l_objConditonType = ConditionType.BELOW;
                            break;
                        case 13:
                            l_objConditonType = ConditionType.ABOVE;
                            break;
                        case 14:
                            l_objConditonType = ConditionType.ABOVE;
                            break;
                        case 15:
                            l_objConditonType = ConditionType.BELOW;
                            break;
                        case 16:
                            l_objConditonType = ConditionType.BELOW;
                            break;
                        // Rules 17 and 18 keep the ABOVE and BELOW types but hand the scan to
                        // OVERBOUGHT.Compare instead of an RSI routine.
                        case 17:
                            l_objConditonType = ConditionType.ABOVE;
                            f_objCompare = new ParameterizedThreadStart(OVERBOUGHT.Compare);
                            break;
                        case 18:
                            l_objConditonType = ConditionType.BELOW;
                            f_objCompare = new ParameterizedThreadStart(OVERBOUGHT.Compare);
                            break;
                    }
                    break;
                case 13://MFI
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 5:
                            break;
                        case 4:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                        case 11:
                            break;
                        case 12:
                            break;
                        case 13:
                            break;
                        case 15:
                            break;
                        case 14:
                            break;
                        case 16:
                            break;
                        case 17:
                            break;
                        case 18:
                            break;
                    }
                    break;
                case 14://ADOSC
                    l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                    }
                    break;
                case 15://ADL
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                    }
                    break;
                case 12://OBV
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                    }
                    break;
                case 16://ROC
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 4:
                            break;
                        case 3:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                    }
                    break;
                case 18://PIVOT
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                    }
                    break;
                case 17://STOCKS
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                        case 11:
                            break;
                        case 12:
                            break;
                        case 13:
                            break;
                        case 14:
                            break;
                        case 15:
                            break;
                        case 16:
                            break;
                    }
                    break;
                case 19://STO
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                    }
                    break;
                case 20:
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            break;
                        case 9:
                            break;
                        case 10:
                            break;
                        case 11:
                            break;
                        case 12:
                            break;
                        case 13:
                            break;
                        case 14:
                            break;
                        case 15:
                            break;
                        case 16:
                            break;
                        case 17:
                            break;
                        case 18:
                            break;
                    }
                    break;
                case 21://CDL
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                    }
                    break;
                case 26://PP
                      l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                    }
                    break;
                case 24://CCI
                     l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                    }
                    break;
                case 25://MOM
                    l_nStudyType = Convert.ToInt32(m_DataSetConditionNames.Tables[f_strCondition].Rows[0]["CONDITIONTYPE"]);
                    switch (l_nStudyType)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                    }
                    break;


            }
            // Study types without a case, such as 6, 22 or 23, leave the switch with the defaults
            // set at the top.
            return l_objConditonType;
        }

        /// <summary>
        /// Scans a price series against an EMA-of-RSI family. Indicators[1] must be an EMA_RSI
        /// whose m_objIndicators holds one indicator per value of the first indicator, named
        /// "EMA(RSI-n)". For each Comaparer1 value column, it takes the EMA indicator for the
        /// current from value and pairs that column with each of the EMA indicator's value columns.
        /// It then records the rows where the comparison flips, under the key "from-to".
        /// </summary>
        private void Compare(ConditionResult f_objCondition)
        {
            try
            {

                // from follows the first indicator's range and to follows the second's; each
                // starts at Min and advances by Step per column. Example: first Min 5 Step 1,
                // second Min 10 Step 5. The first outer column gives keys 5-10, 5-15 and 5-20, and
                // the next outer column restarts at 6-10.
                int l_nFromValue = f_objCondition.Indicators[0].Min;
                int l_nToValue = f_objCondition.Indicators[1].Min;
                // The cast throws InvalidCastException for any other indicator type. The catch
                // below logs it, and IsCompleted stays false.
                EMA_RSI l_objEmaData=(EMA_RSI)f_objCondition.Indicators[1];
                // Value columns start right after EndValue. If there is no EndValue column,
                // IndexOf returns -1 and the scan starts at column 0.
                for (int lnClosColumn = f_objCondition.Comaparer1.Columns.IndexOf("EndValue") + 1; lnClosColumn < f_objCondition.Comaparer1.Columns.Count; lnClosColumn++)
                {
                    // The key is built from the current from value, so the first indicator's Min
                    // and Step must produce names that exist in m_objIndicators.
                    Iindicator l_objEmaValue = l_objEmaData.m_objIndicators["EMA(RSI-" + l_nFromValue + ")"];
                    // to restarts at the second indicator's Min for each outer column.
                    l_nToValue = f_objCondition.Indicators[1].Min;    
                    for (int lnEmaColumn = l_objEmaValue.getData.Columns.IndexOf("EndValue") + 1; lnEmaColumn < l_objEmaValue.getData.Columns.Count; lnEmaColumn++)
                    {
                        // Scan state for one column pair. l_unFlip0 is set when a visited row is
                        // above the EMA value, l_unFlip1 when it is not. A switch from one state
                        // to the other marks a crossing.
                        bool l_Flag1 = false;
                        bool l_Flag0 = false;
                        bool l_unFlip0 = false;
                        bool l_unFlip1= false;
                        List<int> l_objBufferID = new List<int>();
                        // The close index runs from Comaparer1's last row down to 0. The EMA index
                        // starts at the EMA row count minus Comaparer1's row count and rises by
                        // one per step. Example: 100 EMA rows and 10 close rows pair close row 9
                        // with EMA row 90, and close row 0 with EMA row 99. The from < to test
                        // means a pair whose from value is not below to is never scanned.
                        for(int l_nEmaIndex = l_objEmaValue.getData.Rows.Count - f_objCondition.Comaparer1.Rows.Count, l_nCloseIndex = f_objCondition.Comaparer1.Rows.Count - 1; l_nCloseIndex >= 0  && l_nFromValue < l_nToValue ; l_nCloseIndex--, l_nEmaIndex++)//backward
                        {
                            // An EMA index out of range logs and returns from the whole method.
                            // This happens, for example, when the EMA table has fewer rows than
                            // Comaparer1 and the start index is negative. IsCompleted stays false
                            // and later pairs go unscanned.
                            if (l_nEmaIndex > l_objEmaValue.getData.Rows.Count - 1 || l_nEmaIndex < 0)
                            {
                                CErrorLog.WriteLog(m_strFormName, "Compare(ConditionResult f_objCondition)", "Message :- Comparer2 rowcount: " +(l_objEmaValue.getData.Rows.Count - 1) + " lesser "+l_nEmaIndex, 47);
                            return;
                            }
                                // Rows where either value is DBNull are skipped and leave the
                                // state unchanged, so a gap neither starts nor ends a crossing.
                                if(f_objCondition.Comaparer1.Rows.Count-1 >=l_nCloseIndex)
                                if (!Convert.IsDBNull(f_objCondition.Comaparer1.Rows[l_nCloseIndex][lnClosColumn]) && !Convert.IsDBNull(l_objEmaValue.getData.Rows[l_nEmaIndex][lnEmaColumn]))
                                {
                                    // Only strictly greater counts as above; equal values fall on
                                    // the not-above side.
                                    if (Convert.ToDouble(f_objCondition.Comaparer1.Rows[l_nCloseIndex][lnClosColumn]) > Convert.ToDouble(l_objEmaValue.getData.Rows[l_nEmaIndex][lnEmaColumn]))
                                    {
                                        // An above row visited right after a not-above row (the
                                        // previously visited row has the next higher index) has
                                        // its ID recorded for CROSSOVER conditions. For other
                                        // types the state still flips.
                                        if (l_unFlip1)
                                        {
                                            l_Flag1 = true;
                                            l_unFlip0 = true;
                                            l_Flag0 = false;
                                            l_unFlip1 = false;
                                            if (f_objCondition.ConditionType == ConditionType.CROSSOVER)
                                                l_objBufferID.Add(Convert.ToInt32(f_objCondition.Comaparer1.Rows[l_nCloseIndex]["ID"]));
                                        }
                                        else
                                        {
                                            l_unFlip0 = true;
                                        }
                                    }
                                    else
                                    {
                                        // The mirror case: a not-above row after an above one has
                                        // its ID recorded for CROSSUNDER conditions.
                                        if (l_unFlip0)
                                        {
                                            l_Flag0 = true;
                                            l_unFlip1 = true;
                                            l_unFlip0 = false;
                                            l_Flag1 = false;
                                            if (f_objCondition.ConditionType == ConditionType.CROSSUNDER)
                                                l_objBufferID.Add(Convert.ToInt32(f_objCondition.Comaparer1.Rows[l_nCloseIndex]["ID"]));
                                        }
                                        else
                                        {
                                            l_unFlip1 = true;
                                        }
                                    }
                                }
                        }
                        // Only pairs with at least one recorded row get an entry in Points, keyed
                        // like "5-15".
                        if (l_objBufferID.Count > 0)
                        {
                            f_objCondition.Points.Add(l_nFromValue.ToString() + "-" + l_nToValue, l_objBufferID);
                        }
                        // to advances with each EMA column and from with each outer column. The
                        // keys therefore follow column position, and the column order must match
                        // the Min and Step ranges.
                        l_nToValue+=f_objCondition.Indicators[1].Step;
                    }
                    l_nFromValue += f_objCondition.Indicators[0].Step;
                }
                // Reached only when every column pair was scanned without an early return or
                // exception.
                f_objCondition.IsCompleted = true;

            }
            catch (Exception PException)
            {
                CErrorLog.WriteLog(m_strFormName, "Compare(ConditionResult f_objCondition)", "Message :- " + PException.Message + " Stacktrace :- " + PException.StackTrace + "", 47);
            }
        }

        /// <summary>
        /// Thread routine for two-indicator conditions. Comaparer2's value columns form the outer
        /// loop (to), and Comaparer1's form the inner loop (from, reset to Min for each outer
        /// column). For each pair, the rows are walked from the highest index down, using the same
        /// index in both tables. It records Comaparer1 row IDs where Comaparer1's value moves above
        /// or below Comaparer2's. A condition without Comaparer2 throws on first use; the catch
        /// logs it and IsCompleted stays false.
        /// </summary>
        private void Compare(object f_objCondition)
        {
           try
            {
               // The argument must be a ConditionResult; Compare() always passes one when it
               // starts the thread.
               ConditionResult l_objCondition = (ConditionResult)f_objCondition;
                // Example: first Min 5 Step 5, second Min 20 Step 10. The first outer column gives
                // keys 5-20, then 10-20 for the next inner column. The next outer column restarts
                // at 5-30.
                int l_nFromValue = l_objCondition.Indicators[0].Min;
                int l_nToValue = l_objCondition.Indicators[1].Min;
                for (int lnColumn2 = l_objCondition.Comaparer2.Columns.IndexOf("EndValue") + 1; lnColumn2 < l_objCondition.Comaparer2.Columns.Count; lnColumn2++)
                {
                    l_nFromValue = l_objCondition.Indicators[0].Min;
                    for (int lnColumn1 = l_objCondition.Comaparer1.Columns.IndexOf("EndValue") + 1; lnColumn1 < l_objCondition.Comaparer1.Columns.Count; lnColumn1++)
                    {
                        bool l_Flag1 = false;
                        bool l_Flag0 = false;
                        bool l_unFlip0 = false;
                        bool l_unFlip1 = false;
                        List<int> l_objBufferID = new List<int>();
                        // Both tables are read at the same row number, so they must line up row
                        // for row. Pairs where from is not below to, such as 20 against 10, are
                        // skipped.
                        for (int lnIndex = l_objCondition.Comaparer1.Rows.Count - 1; lnIndex >= 0 && l_nFromValue < l_nToValue; lnIndex--)//backward
                        {
                            // Rows past the end of Comaparer2 are skipped, so a shorter second
                            // table excludes Comaparer1's highest row indices from the comparison.
                            if (l_objCondition.Comaparer2.Rows.Count - 1 >= lnIndex)
                                if (!Convert.IsDBNull(l_objCondition.Comaparer2.Rows[lnIndex][lnColumn2]) && !Convert.IsDBNull(l_objCondition.Comaparer1.Rows[lnIndex][lnColumn1]))
                                {
                                    // Only strictly greater counts as above; equal values count as
                                    // not above.
                                    if (Convert.ToDouble(l_objCondition.Comaparer1.Rows[lnIndex][lnColumn1]) > Convert.ToDouble(l_objCondition.Comaparer2.Rows[lnIndex][lnColumn2]))
                                    {
                                        // Above after not-above: the row's ID is recorded for
                                        // CROSSOVER conditions, and the state flips for every
                                        // type.
                                        if (l_unFlip1)
                                        {
                                            l_Flag1 = true;
                                            l_unFlip0 = true;
                                            l_Flag0 = false;
                                            l_unFlip1 = false;
                                            if (l_objCondition.ConditionType == ConditionType.CROSSOVER)
                                                l_objBufferID.Add(Convert.ToInt32(l_objCondition.Comaparer1.Rows[lnIndex]["ID"]));
                                        }
                                        else
                                        {
                                            l_unFlip0 = true;
                                        }
                                    }
                                    else
                                    {
                                        // Not-above after above: the row's ID is recorded for
                                        // CROSSUNDER conditions.
                                        if (l_unFlip0)
                                        {
                                            l_Flag0 = true;
                                            l_unFlip1 = true;
                                            l_unFlip0 = false;
                                            l_Flag1 = false;
                                            if (l_objCondition.ConditionType == ConditionType.CROSSUNDER)
                                                l_objBufferID.Add(Convert.ToInt32(l_objCondition.Comaparer1.Rows[lnIndex]["ID"]));
                                        }
                                        else
                                        {
                                            l_unFlip1 = true;
                                        }
                                    }
                                }
                        }
                        // Pairs with no recorded rows add nothing to Points.
                        if (l_objBufferID.Count > 0)
                        {
                            // Bollinger tables are keyed by column name instead of by the
                            // counters. Example: a Comaparer2 column named "BOL-20-2" gives the
                            // key "20-2", built from the second and third '-'-separated parts. A
                            // name with fewer parts throws.
                            if (l_objCondition.Comaparer2.TableName.StartsWith("BOL") || l_objCondition.Comaparer2.TableName.StartsWith("BOL"))
                            {
                                l_objCondition.Points.Add(
                                    l_objCondition.Comaparer2.Columns[lnColumn2].ColumnName.Split('-')[1].ToString()
                                    + "-" +
                                    l_objCondition.Comaparer2.Columns[lnColumn2].ColumnName.Split('-')[2].ToString(CultureInfo .InvariantCulture .NumberFormat),
                                    l_objBufferID);
                            }
                            else
                            {
                                // Other pairs use the counters, giving keys like "5-20".
                                l_objCondition.Points.Add(l_nFromValue.ToString() + "-" + l_nToValue, l_objBufferID);
                            }
                        }
                        // from steps with each inner Comaparer1 column and to with each outer
                        // Comaparer2 column, so the keys follow column position.
                        l_nFromValue += l_objCondition.Indicators[0].Step;
                    }
                    l_nToValue += l_objCondition.Indicators[1].Step;
                }
                // Set only after every pair has been scanned; an exception skips it.
                l_objCondition.IsCompleted = true;
            }
            catch (Exception PException)
            {
                // The failure is logged with the stack trace, and the thread ends without setting
                // IsCompleted.
                CErrorLog.WriteLog(m_strFormName, "Compare(object f_objCondition)", "Message :- " + PException.Message + " Stacktrace :- " + PException.StackTrace + "", 47);
            }
        }
    }
}

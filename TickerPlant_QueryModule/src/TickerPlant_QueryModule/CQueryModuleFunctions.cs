/*
 * Converts the integer codes chosen in the query module's condition screens into display names,
 * short codes and chart parameters, and checks the shape of a combined condition expression. The
 * lookup methods are independent switch tables, and those that take a string argument return a
 * readable name when it is empty and a short code otherwise. InfixToPostFixAndEvaluation rewrites
 * an expression of operands, '&', '|', '^' and parentheses into postfix through its reference
 * argument and reports whether the result reduces to one value. getChartBacktestInput fills a
 * caller-owned dictionary with backtest settings, using getConditionValue for comparison codes,
 * and updates the shared static CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ on every
 * call. getDataFreqFromRank and getCustomTimeFrame translate frequencies into codes and step
 * counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_TPContributors;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Has only static methods and no fields of its own; the one shared value it writes is
    /// CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ, inside getChartBacktestInput.
    /// </summary>
    class CQueryModuleFunctions
    {
        /// <summary>
        /// Maps a formula type code to a label. The switch picks both the short text and the long
        /// name, and the string argument only decides which one is returned; its content beyond
        /// being empty is never read. A code without a case leaves both strings empty, so the
        /// result is an empty string.
        /// </summary>
        public static string GetFormulaTypeFromCondition(int f_nFormulaType, string f_strFormula)
        {
            string strTypeValue = "";
            string strName = "";

           try
            {
            switch (f_nFormulaType)
            {

                case (int)TickerPlant_Common.ENUM_FORMULA_TYPE.eNUM_TTP:
                    strTypeValue = "Avg(H+L+C)";
                    strName = "Avg(High + Low + Close)";
                    break;
                case (int)TickerPlant_Common.ENUM_FORMULA_TYPE.eNUM_TTPO:
                    strTypeValue = "Avg(H+L+C+O)";
                    strName = "Avg(High+Low+Close+Today Open)";
                    break;
                case (int)TickerPlant_Common.ENUM_FORMULA_TYPE.eNUM_TTPOC:
                    strTypeValue = "Avg(H+L+O)";
                    strName = "Avg(High + Low + Today Open)";
                    break;
            }
            }
           catch (Exception ex)
            {
                CErrorLog.WriteLog("QueryModuleFunctios", "GetFormulaTypeFromCondition ", ex.Message, (Int16)ERRORLOGLEVEL.INFO);
            }
           // An empty argument returns the readable name, for example "Avg(High + Low + Close)"
           // for eNUM_TTP; any other argument, null included since "" == null is false, returns
           // the short form "Avg(H+L+C)".
           if ("" == f_strFormula)
               return strName;
           return strTypeValue;
        }
        /// <summary>
        /// Turns a bar condition code into its display text. The "-SELECT-" placeholder is returned
        /// both for the object-selected code and for every code without a case, so a caller cannot
        /// tell those apart from the result.
        /// </summary>
        public static string GetBarCondition(int f_nBarCond)
        {
            try
            {
                string strCond = "";
                switch (f_nBarCond)
                {
                    case (int)TickerPlant_Common.ENUM_TRUE_FALSE.eNUM_OBJ_SELECTED:
                        return "-SELECT-";
                    case (int)TickerPlant_Common.ENUM_BAR_COND.eNUM_BARCOND_RISING:
                        return "RISING";
                    case (int)TickerPlant_Common.ENUM_BAR_COND.eNUM_BARCOND_FALLING:
                        return "FALLING";
                    default:
                        break;
                }
            }
            catch (Exception )
            {
               
            }
           
            // Reached for unmatched codes and after any exception, giving the same placeholder as
            // the selected-object case.
            return "-SELECT-";
        }

        /// <summary>
        /// Returns the alligator line name JAW, LIPS or TEETH for its code, or an empty string for
        /// any other code, including after an exception.
        /// </summary>
        public static string GetAlligatorTypeFromCondition(int f_nAlligatorType)
        {
            string strTypeName = "";
            try
            {

                switch (f_nAlligatorType)
                {

                    case (int)TickerPlant_Common.ENUM_ALLIGATOR_TYPE.eNUM_JAW:
                        strTypeName = "JAW";
                        break;

                    case (int)TickerPlant_Common.ENUM_ALLIGATOR_TYPE.eNUM_LIPS:
                        strTypeName = "LIPS";
                        break;

                    case (int)TickerPlant_Common.ENUM_ALLIGATOR_TYPE.eNUM_TEETH:
                        strTypeName = "TEETH";
                        break;
                }
                return strTypeName;
            }

            catch (Exception )
            {
                return strTypeName;
            }
        }
        /// <summary>
        /// Maps a study type code to a readable name and a short code, returning the name when the
        /// second argument is empty and the short code otherwise. The plain and data-average
        /// variants of the simple, weighted and exponential averages share one label pair, so
        /// eNUM_SIMPLE_AVERAGE and eNUM_SIMPLE_DATA_AVG both give "Simple" or "SMA". Study codes
        /// with no case here return an empty string either way.
        /// </summary>
        public static string GetStudyTypeFromCondition(int f_nStudyType, string f_strStudyType)
        {
            string strTypeName = "";
            string strTypeValue = "";

            try
            {
            switch (f_nStudyType)
            {
                // Moving Averages
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_SIMPLE_AVERAGE:
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_SIMPLE_DATA_AVG:
                    strTypeName = "Simple";
                    strTypeValue = "SMA";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_WEIGHTED_AVERAGE:
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_WEIGHTED_DATA_AVG:
                    strTypeName = "Weighted";
                    strTypeValue = "WMA";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_EXP_AVERAGE:
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_EXP_DATA_AVG:
                    strTypeName = "Exponential";
                    strTypeValue = "EMA";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_BOLLINGER_BAND:
                    strTypeName = "Bollinger";
                    strTypeValue = "BOL";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_DONCHIAN_CHANNEL:                  
                    strTypeName = "Donchian";
                    strTypeValue = "DONCHIAN";                    
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_MACD:
                    strTypeName = "MACD";
                    strTypeValue = "MACD";
                    break;

                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_VOLUME:
                    strTypeName = "Volume";
                    strTypeValue = "VOL";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_OPEN_INTEREST:
                    strTypeName = "Open Interest";
                    strTypeValue = "OI";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_PARABOLIC_SAR:
                    strTypeName = "Parabolic SAR";
                    strTypeValue = "SAR";
                    break;
               
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_SUPERTREND:
                    strTypeName = "Super Trend";
                    strTypeValue = "ST";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_RSI:
                    strTypeName = "Relative Strength Index [RSI]";
                    strTypeValue = "RSI";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_ARON:
                    strTypeName = "Aroon Oscillator";
                    strTypeValue = "ARON";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_ATR:
                    strTypeName = "Average True Range [ATR]";
                    strTypeValue = "ATR";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_ROC:
                    strTypeName = "Rate Of Change [ROC]";
                    strTypeValue = "ROC";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_CCI:
                    strTypeName = "Commodity Channel Index [CCI]";
                    strTypeValue = "CCI";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_TRIX:
                    strTypeName = "TRIX";
                    strTypeValue = "TRIX";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_STOCHASTIC:
                    strTypeName = "Stochastic";
                    strTypeValue = "STOCHASTIC";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_PRICE:
                    strTypeName = "Price";
                    strTypeValue = "PRICE";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_ADX:
                    strTypeName = "Average Directional Index [ADX]";
                    strTypeValue = "ADX";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_WILLIAMS:
                    strTypeName = "Williams Per Rate";
                    strTypeValue = "WILLIAMS";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_PIVOT_POINT:
                    strTypeName = "Pivot Point";
                    strTypeValue = "PIVOTPOINT";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_SWING:
                    strTypeName = "Swing";
                    strTypeValue = "SWING";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_PVT:
                    strTypeName = "Price Volume Theory [PVT]";
                    strTypeValue = "PVT";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_OPM:
                    strTypeName = "Open Price Movement [OPM]";
                    strTypeValue = "OPM";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_POWER_BLASTER:
                    strTypeName = "Power Blaster";
                    strTypeValue = "POWER_BLASTER";
                    break;
                // The Ichimoku line codes, like DEMA and TEMA further down, use the same uppercase
                // text for name and short code, so the second argument makes no difference for
                // them.
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_TENKAN_SEN:
                    strTypeName = "TENKAN_SEN";
                    strTypeValue = "TENKAN_SEN";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_KIJUN_SEN:
                    strTypeName = "KIJUN_SEN";
                    strTypeValue = "KIJUN_SEN";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_SENKOU_SPAN_A:
                    strTypeName = "SENKOU_SPAN_A";
                    strTypeValue = "SENKOU_SPAN_A";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_SENKOU_SPAN_B:
                    strTypeName = "SENKOU_SPAN_B";
                    strTypeValue = "SENKOU_SPAN_B";
                    break;

                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_CHIKOU_SPAN_SENKOU_SPAN_A:
                    strTypeName = "CHIKOU_SPAN_SENKOU_SPAN_A";
                    strTypeValue = "CHIKOU_SPAN_SENKOU_SPAN_A";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_CHIKOU_SPAN_SENKOU_SPAN_B:
                    strTypeName = "CHIKOU_SPAN_SENKOU_SPAN_B";
                    strTypeValue = "CHIKOU_SPAN_SENKOU_SPAN_B";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_CHIKOU_SPAN_CLOSE:
                    strTypeName = "CHIKOU_SPAN_CLOSE";
                    strTypeValue = "CHIKOU_SPAN_CLOSE";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_CHIKOU_SPAN:
                    strTypeName = "CHIKOU";
                    strTypeValue = "CHIKOU";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_DEMA:
                    strTypeName = "DEMA";
                    strTypeValue = "DEMA";
                    break;
                case (int)TickerPlant_Common.ENUM_STUDY_TYPE.eNUM_TEMA:
                    strTypeName = "TEMA";
                    strTypeValue = "TEMA";
                    break;
            }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("QueryModuleFunctios", "GetStudyTypeFromCondition ", ex.Message, (Int16)ERRORLOGLEVEL.INFO);
            }
           // For example eNUM_RSI with an empty argument returns "Relative Strength Index [RSI]";
           // with any non-empty argument, such as "RSI", it returns "RSI".
           if ("" == f_strStudyType)
               return strTypeName;
           return strTypeValue;
        }

        /// <summary>
        /// Gives the readable name of a report frequency code; codes other than the six listed
        /// return an empty string.
        /// </summary>
        public static string GetReportFrequencyFromCondition(int f_nFrequencyValue)
        {
            string strFrequencyName = "";

            try
            {
            switch (f_nFrequencyValue)
            {
                case (int)TickerPlant_Common.ENUM_DATA_FREQUENCY.eNUM_DAILY:
                    strFrequencyName = "Daily";
                    break;
                case (int)TickerPlant_Common.ENUM_DATA_FREQUENCY.eNUM_WEEKLY:
                    strFrequencyName = "Weekly";
                    break;
                case (int)TickerPlant_Common.ENUM_DATA_FREQUENCY.eNUM_MONTHLY:
                    strFrequencyName = "Monthly";
                    break;
                case (int)TickerPlant_Common.ENUM_DATA_FREQUENCY.eNUM_QUATERLY:
                    strFrequencyName = "Quarterly";
                    break;
                case (int)TickerPlant_Common.ENUM_DATA_FREQUENCY.eNUM_HALF_YEARLY:
                    strFrequencyName = "Half Yearly";
                    break;
                case (int)TickerPlant_Common.ENUM_DATA_FREQUENCY.eNUM_YEARLY:
                    strFrequencyName = "Yearly";
                    break;
                default:
                    break;

            }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("QueryModuleFunctios", "GetReportFrequencyFromCondition ", ex.Message, (Int16)ERRORLOGLEVEL.INFO);
            }

            return strFrequencyName;
        }

        /// <summary>
        /// Maps a price field code to a name or a one-letter code: Open to O, High to H, Low to L,
        /// Close to C. The second argument carries study text: empty selects the name, otherwise
        /// the code is returned, and its content can override the mapping for Chikou and Donchian
        /// studies.
        /// </summary>
        public static string GetFieldValueFromCondition(int f_nFieldValue, string f_strFieldValue)
        {
            string strFieldName = "";
            string strFieldValue = "";
            try
            {
            switch (f_nFieldValue)
            {
                case (int)TickerPlant_Common.ENUM_FIEDL_TYPE.eNUM_OPEN:
                    strFieldName = "Open";
                    strFieldValue = "O";
                    break;
                case (int)TickerPlant_Common.ENUM_FIEDL_TYPE.eNUM_HIGH:
                    strFieldName = "High";
                    strFieldValue = "H";
                    break;
                case (int)TickerPlant_Common.ENUM_FIEDL_TYPE.eNUM_LOW:
                    strFieldName = "Low";
                    strFieldValue = "L";
                    break;
                case (int)TickerPlant_Common.ENUM_FIEDL_TYPE.eNUM_CLOSE:
                    strFieldName = "Close";
                    strFieldValue = "C";
                    break;
            }
            // When the field code is 0 and the study text contains CHIKOU in any letter case,
            // Close and "C" are used whatever the switch chose.
            if (f_nFieldValue == 0 && f_strFieldValue.ToUpper().Contains("CHIKOU"))
            {
                strFieldName = "Close";
                strFieldValue = "C";
            }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("QueryModuleFunctios", "GetFieldValueFromCondition ", ex.Message, (Int16)ERRORLOGLEVEL.INFO);
            }
            // An empty study text returns the name at once, so the Donchian remapping below
            // affects only the short code.
            if ("" == f_strFieldValue)
                return strFieldName;
            // Donchian studies reuse the Open, High and Low codes for combined inputs: Open gives
            // "HL", High gives "OHL" and Low gives "O", while Close and other codes keep the value
            // from the first switch. For example field High with "Donchian" returns "OHL" instead
            // of "H".
            if (f_strFieldValue.ToUpper().Contains("DONCHIAN"))
            {
                switch (f_nFieldValue)
                {
                    case (int)TickerPlant_Common.ENUM_FIEDL_TYPE.eNUM_OPEN:
                        strFieldName = "High Low Donchian";
                        strFieldValue = "HL";
                        break;
                    case (int)TickerPlant_Common.ENUM_FIEDL_TYPE.eNUM_HIGH:
                        strFieldName = "Open High Low Donchian";
                        strFieldValue = "OHL";
                        break;
                    case (int)TickerPlant_Common.ENUM_FIEDL_TYPE.eNUM_LOW:
                        strFieldName = "Open Donchian";
                        strFieldValue = "O";
                        break;
                }
            }
            return strFieldValue;
        }
        /// <summary>
        /// Converts an infix condition expression to postfix with a priority-table stack, writes
        /// the postfix back through the reference argument, then checks that the postfix reduces to
        /// a single value. Operands are spelled with 'C', 'R' and digits and combined with '|',
        /// '&amp;' and '^' in rising precedence, grouped by parentheses. Each character is handled
        /// on its own, so the characters of one operand leave the stack in their original order.
        /// The result reports only whether the expression is well formed; an invalid character,
        /// unbalanced parenthesis or exception gives false.
        /// </summary>
        public static bool InfixToPostFixAndEvaluation(ref string f_strExpression, string f_strStartConstant)
        {
            
            string strStartConstant = f_strStartConstant;

            string strExpression = f_strExpression;

            // Allowed characters. A character's index here selects its priority in the two tables
            // below, which line up position by position; '#' is the stack's bottom marker.
            string strValidCharecter = "#|&^CR0123456789()";

            // Priority of the character being read: '#' 0, '|' 2, '&' 3, '^' 4, operand characters
            // and '(' 5, ')' 1.
            string strStackPriority = "023455555555555551";

            // Priority of the character on top of the stack. It matches the table above except
            // that '(' drops to 1 and ')' rises to 5, so an arriving '(' outranks every operator
            // and a stacked '(', anything can be pushed over a stacked '(', and a stacked ')' is
            // popped by whatever arrives next.
            string strExpressionPriority = "023455555555555515";

            // Operator stack kept as a string with its top at index 0. It starts with the '#'
            // marker, whose priority 0 is below every incoming character except '#' itself, so
            // popping stops there.
            string strStackTop = "#";

            string strGetChar = "";

            string strChar = "";

            string strPostFixExpression = "";

            // Index of the character being read; it starts at -1 because the loop increments
            // before reading.
            int nCounter = -1;

            int nValidCharIndex = -1;


            int nStackCharPriority = -1;

            int nExpCharPriority = -1;

            int nCounterTemp = -1;

            // Parenthesis balance: +1 for each '(' and -1 for each ')' as they leave the stack. It
            // must end at 0.
            int nTempCounter = 0;

            try
            {

                // Reads one character per pass; an empty expression makes the first Substring
                // throw, which the catch turns into false. For example "C1&C2": 'C' is pushed, '1'
                // pops 'C' to the output and is pushed, '&' pops '1', then 'C' and '2' repeat the
                // pattern, leaving "2&#" to drain and giving "C1C2&".
                do
                {
                    nCounter++;
                    strGetChar = strExpression.Substring(nCounter, 1);
                    nValidCharIndex = strValidCharecter.IndexOf(strGetChar, 0);
                    // Any character outside the allowed set, including spaces and lower-case
                    // letters, fails the whole expression at once.
                    if (nValidCharIndex == -1)
                    {
                        return (false);
                    }

                    // Priority of the arriving character, from the first table.
                    nStackCharPriority = Int32.Parse(strStackPriority.Substring(nValidCharIndex, 1));

                    strChar = strStackTop.Substring(0, 1);

                    // The top always holds an accepted character or the '#' marker, so this lookup
                    // finds it.
                    nValidCharIndex = strValidCharecter.IndexOf(strChar, 0);
                    if (nValidCharIndex < 0)
                    {
                        return (false);
                    }

                    // Priority of the stack top, from the second table.
                    nExpCharPriority = Int32.Parse(strExpressionPriority.Substring(nValidCharIndex, 1));

                    // An arriving character that outranks the top is pushed, for example '&' (3)
                    // over '|' (2), or any operand character over an operator.
                    if (nStackCharPriority > nExpCharPriority)
                    {
                        strStackTop = strGetChar + strStackTop;
                    }
                    else
                    {
                        // Otherwise pop until the arriving character outranks the new top. The '#'
                        // marker stops this for every character but '#' itself; an arriving '#'
                        // pops the marker too, empties the stack and makes the next Substring
                        // throw, so the expression fails.
                        while (true)
                        {
                            // Parentheses never reach the output; only their balance is tracked.
                            // An arriving ')' has priority 1 and outranks only '#', so it flushes
                            // the whole stack, including any stacked '(', and is then pushed with
                            // stack priority 5 so the next character removes it. For example
                            // "(C1|C2)&C3" becomes "C1C2|C3&".
                            if (strChar == "(")
                            {
                                nTempCounter++;
                            }
                            else if (strChar == ")")
                            {
                                nTempCounter--;
                            }
                            else
                            {
                                strPostFixExpression = strPostFixExpression + strChar;
                            }


                            // Drops the popped top, shortening the stack string by one character.
                            strStackTop = strStackTop.Substring(1, strStackTop.Length - 1);

                            strChar = strStackTop.Substring(0, 1);

                            nValidCharIndex = strValidCharecter.IndexOf(strChar, 0);
                            if (nValidCharIndex < 0)
                            {
                                return (false);
                            }

                            nExpCharPriority = Int32.Parse(strExpressionPriority.Substring(nValidCharIndex, 1));
                            if (nStackCharPriority > nExpCharPriority)
                            {
                                break;
                            }
                        }

                        // After popping, the arriving character always goes on the stack,
                        // including ')' which the next read removes.
                        strStackTop = strGetChar + strStackTop;
                    }
                } while (nCounter < strExpression.Length - 1);

                // Drains what is left from top to bottom into the output, skipping the '#' marker
                // and counting any parentheses still stacked. The stack holds at least '#' here,
                // so the first read succeeds.
                do
                {
                    nCounterTemp++;
                    strChar = strStackTop.Substring(nCounterTemp, 1);

                    if (strChar == "(")
                    {
                        nTempCounter++;
                    }
                    else if (strChar == ")")
                    {
                        nTempCounter--;
                    }
                    else if (strChar != "#")
                    {
                        strPostFixExpression = strPostFixExpression + strChar;
                    }
                } while (nCounterTemp < strStackTop.Length - 1);

                // A nonzero balance means an unmatched parenthesis; for example "(C1|C2" leaves
                // +1. This returns false before the reference argument is changed.
                if (nTempCounter != 0)
                {
                    return (false);
                }

                // From here on the caller holds the postfix text, even when the structure check
                // below returns false.
                f_strExpression = strPostFixExpression;

                // for operator evaluation
                Stack<bool> processStack = new Stack<bool>();

                // Splits the postfix into tokens. Each occurrence of the start constant begins a
                // new operand token, and every '&', '|' and '^' becomes its own token. The digits that
                // follow an operand stay attached to it.
                strPostFixExpression = strPostFixExpression.Replace(strStartConstant, " R").Replace("&", " &").Replace("|", " |").Replace("^", " ^");

                // Every token other than '&', '|' or '^' pushes true. The evaluation therefore tests
                // the structure, not the truth of any condition, so '^' is checked as '&' is (true ^
                // true would refuse a well-formed expression). Each binary operator needs two
                // values already on the stack. An operator with too few values makes Pop throw,
                // which the catch turns into false.
                foreach (var token in strPostFixExpression.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Walks the tokens in postfix order; each operand token pushes one value and
                    // each operator replaces two values with one.
                    switch (token)
                    {
                        case "&":
                        case "|":
                        case "^":
                            // The right-hand operand was pushed last, so it is popped first.
                            bool subsequent = (bool)processStack.Pop();
                            bool previous = (bool)processStack.Pop();
                            // '|' combines with logical or; '&' and '^' both take the conditional
                            // form, which is true only when both values are true.
                            processStack.Push(token == "|" ? (previous || subsequent) : (previous ? subsequent : false));
                            break;
                        default:
                            processStack.Push(true);
                            break;
                    }
                }

                // A well-formed expression ends with exactly one value. With "C" as the start
                // constant, "C1C2&" splits into "R1", "R2" and "&" and leaves one value, while
                // "C1C2", two operands with no operator, leaves two and returns false.
                if (processStack.Count == 1)
                {
                    return (bool)processStack.Pop();
                }
                else
                {
                    return (false);
                }
            }

            catch (Exception )
            {
                // Any exception, such as an empty expression, a pop with too few values, or a null
                // or empty start constant rejected by String.Replace, gives false.
                return (false);
            }
           
        }

        /// <summary>
        /// Converts a comparison condition code, given as text, to the matching ENUM_CON_VALUE
        /// number as text. Only the four less-than and greater-than conditions have cases; any
        /// other code returns an empty string. Convert.ToInt32 is outside any try, so non-numeric
        /// text throws to the caller.
        /// </summary>
        public static string getConditionValue(string f_strCondiotnType)
        {
            string strConditionType = "";
            switch (Convert.ToInt32(f_strCondiotnType))
            {
                case (int)ENUM_CONDITION.eNUM_COND_LESS_THAN:
                    strConditionType = ((int)ENUM_CON_VALUE.eNUM_CON_LESS_THAN).ToString();
                    break;
                case (int)ENUM_CONDITION.eNUM_COND_LESS_THAN_EQUAL_TO:
                    strConditionType = ((int)ENUM_CON_VALUE.eNUM_CON_LESS_THAN_EQUAL_TO).ToString();
                    break;
                case (int)ENUM_CONDITION.eNUM_COND_GRT_THAN:
                    strConditionType = ((int)ENUM_CON_VALUE.eNUM_CON_GRT_THAN).ToString();
                    break;
                case (int)ENUM_CONDITION.eNUM_COND_GRT_THAN_EQUAL_TO:
                    strConditionType = ((int)ENUM_CON_VALUE.eNUM_CON_GRT_THAN_EQUAL_TO).ToString();
                    break;
               
            }
            return strConditionType;
        }

        /// <summary>
        /// Fills the caller's dictionary with the settings for one backtest condition: price inputs
        /// from the field text, indicator or study names from the study text, tick scan and offset
        /// values, and the condition code. Field, study, tick scan and offset texts may hold two
        /// values separated by ':' for the two sides of a comparison. Several keys are written with
        /// Dictionary.Add, which throws ArgumentException on a duplicate, so the dictionary must
        /// not already hold Tickscan, Tickscan1, Condition, IsIndicator, IsStudy, or the
        /// InputNumber, PriceInput and OFFSET keys this call writes.
        /// </summary>
        public static void getChartBacktestInput(ref Dictionary<string, string> f_objArrChartParameter,
                                                    string f_strStudyType, string f_strDataFreq, string f_strTickScan
                                                    , string f_strFieldType, string f_strCondiotnType, bool isOHLC, string f_strOffsetValue)
        {
            // Numeric input codes for the two sides; Close and unrecognised fields leave 0.
            int[] nInputNumber = { 0, 0};

            // Set when a study code maps to a chart indicator; together with isStudy it decides
            // whether names and input numbers or plain price inputs are written at the end.
            bool isIndicator = false;
            
            // Set by the study cases from Aroon onward; either flag selects the indicator branch
            // at the end.
            bool isStudy = false;

            string strPriceInput1 = "";
            string strPriceInput2 = "";

            // Condition code from getConditionValue; only some study cases fill it, and with two
            // studies the later one wins.
            string strConditionValue = "";

            // Names for up to two studies, one per ':'-separated code.
            string[] strIndicatorName ={ "", ""};
            // Starts at two indicators; each matched study case may replace it, and the last case
            // that sets it decides the value written.
            int nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_TWO_INDICATOR;

            // A "first:second" field text describes a comparison between two price inputs.
            if (f_strFieldType.Contains(":"))
            {
                // With isOHLC set the first field is skipped, so only the second side gets a name
                // and code.
                if (!isOHLC)
                {
                    switch (Convert.ToInt32(f_strFieldType.Split(':')[0]))
                    {

                        case (int)ENUM_FIEDL_TYPE.eNUM_OPEN:
                            strPriceInput1 = "Open";
                            nInputNumber[0] = ((int)ENUM_FIEDL_TYPE.eNUM_OPEN);//1
                            break;
                        case (int)ENUM_FIEDL_TYPE.eNUM_HIGH:
                            strPriceInput1 = "High";
                            nInputNumber[0] =((int)ENUM_FIEDL_TYPE.eNUM_HIGH);//2
                            break;
                        case (int)ENUM_FIEDL_TYPE.eNUM_LOW:
                            strPriceInput1 = "Low";
                            nInputNumber[0] =((int)ENUM_FIEDL_TYPE.eNUM_LOW);//3
                            break;
                        case (int)ENUM_FIEDL_TYPE.eNUM_CLOSE:
                            strPriceInput1 = "Close";
                            nInputNumber[0] = 0;
                            break;

                    }
                }

                // The second field is always read, whatever isOHLC, and Close keeps input code 0
                // as on the first side.
                switch (Convert.ToInt32(f_strFieldType.Split(':')[1]))
                {

                    case (int)ENUM_FIEDL_TYPE.eNUM_OPEN:
                        strPriceInput2 = "Open";
                        nInputNumber[1] = ((int)ENUM_FIEDL_TYPE.eNUM_OPEN);//1
                        break;
                    case (int)ENUM_FIEDL_TYPE.eNUM_HIGH:
                        strPriceInput2 = "High";
                        nInputNumber[1] = ((int)ENUM_FIEDL_TYPE.eNUM_HIGH);//2
                        break;
                    case (int)ENUM_FIEDL_TYPE.eNUM_LOW:
                        strPriceInput2 = "Low";
                        nInputNumber[1] = ((int)ENUM_FIEDL_TYPE.eNUM_LOW);//3
                        break;
                    case (int)ENUM_FIEDL_TYPE.eNUM_CLOSE:
                        strPriceInput2 = "Close";
                        nInputNumber[1] = 0;
                        break;
                }
                // When the first side has no name, because isOHLC is set or its code matched no
                // case, it copies the second side's code; for example isOHLC with a Low second
                // field sets both input numbers to the Low code.
                if (strPriceInput1 == "")
                {
                    nInputNumber[0] = nInputNumber[1];
                }
            }
            else if (f_strFieldType != "")
            {
                // A single field compares a price with its previous value, for example High gives
                // "High" and "PreviousHigh"; the input numbers stay 0.
                switch (Convert.ToInt32(f_strFieldType))
                {
                    case (int)ENUM_FIEDL_TYPE.eNUM_OPEN:
                        strPriceInput1 = "Open";
                        strPriceInput2 = "PreviousOpen";
                        break;
                    case (int)ENUM_FIEDL_TYPE.eNUM_HIGH:
                        strPriceInput1 = "High";
                        strPriceInput2 = "PreviousHigh";
                        break;
                    case (int)ENUM_FIEDL_TYPE.eNUM_LOW:
                        strPriceInput1 = "Low";
                        strPriceInput2 = "PreviousLow";
                        break;
                    case (int)ENUM_FIEDL_TYPE.eNUM_CLOSE:
                        strPriceInput1 = "Close";
                        strPriceInput2 = "PreviousClose";
                        break;
                }
            }

            // The if guards only the for statement, so a null or empty study text skips the loop.
            // At most two study codes fit, since a third would index past the two-slot name array
            // and throw.
            if (!string.IsNullOrEmpty(f_strStudyType))

            for (int i = 0; i < f_strStudyType.Split(':').Length; i++)
            {
                // Each code is parsed with Convert.ToInt32, so non-numeric text throws; a code
                // without a case changes nothing.
                switch (Convert.ToInt32(f_strStudyType.Split(':')[i]))
                {
                    case (int)ENUM_STUDY_TYPE.eNUM_SIMPLE_AVERAGE:
                        strIndicatorName[i] = "MovingAverage";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        // For the simple average the position key is recorded only when isOHLC is
                        // false; the exponential and weighted cases below record it always.
                        if (!isOHLC)
                        {
                            // The first moving average fills SUB_INDICATOR_POS and a second fills
                            // SUB_INDICATOR_POS1, with 0, 1 or 2 for simple, exponential or
                            // weighted; existing values are kept. For example codes
                            // simple:exponential with isOHLC false on an empty dictionary give 0
                            // and 1.
                            if (!(f_objArrChartParameter.ContainsKey("SUB_INDICATOR_POS")))
                                f_objArrChartParameter.Add("SUB_INDICATOR_POS", "0");
                            else if(!(f_objArrChartParameter.ContainsKey("SUB_INDICATOR_POS1")))
                                f_objArrChartParameter.Add("SUB_INDICATOR_POS1", "0");
                        }
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_EXP_AVERAGE:
                        strIndicatorName[i] = "MovingAverage";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        if(!(f_objArrChartParameter.ContainsKey("SUB_INDICATOR_POS")))
                            f_objArrChartParameter.Add("SUB_INDICATOR_POS", "1");
                        else if (!(f_objArrChartParameter.ContainsKey("SUB_INDICATOR_POS1")))
                            f_objArrChartParameter.Add("SUB_INDICATOR_POS1", "1");
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_WEIGHTED_AVERAGE:
                        strIndicatorName[i] = "MovingAverage";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        if (!(f_objArrChartParameter.ContainsKey("SUB_INDICATOR_POS")))
                            f_objArrChartParameter.Add("SUB_INDICATOR_POS", "2");
                        else if (!(f_objArrChartParameter.ContainsKey("SUB_INDICATOR_POS1")))
                            f_objArrChartParameter.Add("SUB_INDICATOR_POS1", "2");
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_SIMPLE_DATA_AVG:
                        strIndicatorName[i] = "Alligator";
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        // The data-average cases select the alligator through INDICATORTYPE 0, 1
                        // or 2; the simple case keeps an existing value, while the exponential and
                        // weighted cases overwrite it. Only the weighted case sets a condition
                        // value.
                        if (!(f_objArrChartParameter.ContainsKey("INDICATORTYPE")))
                            f_objArrChartParameter.Add("INDICATORTYPE", "0");
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_EXP_DATA_AVG:
                        strIndicatorName[i] = "Alligator";
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        if (f_objArrChartParameter.ContainsKey("INDICATORTYPE"))
                            f_objArrChartParameter["INDICATORTYPE"] = "1";
                        else
                            f_objArrChartParameter.Add("INDICATORTYPE", "1");
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_WEIGHTED_DATA_AVG:
                        strIndicatorName[i] = "Alligator";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        if (f_objArrChartParameter.ContainsKey("INDICATORTYPE"))
                            f_objArrChartParameter["INDICATORTYPE"] = "2";
                        else
                            f_objArrChartParameter.Add("INDICATORTYPE", "2");
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_DEMA:
                        strIndicatorName[i] = "Dema";
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_TWO_INDICATOR);//2
                        // DEMA uses two indicators for the four comparison conditions and one for
                        // crossover, crossunder and swing conditions; any other condition keeps
                        // the two set just above.
                        switch (Convert.ToInt32(f_strCondiotnType))
                        {
                            case (int)ENUM_CONDITION.eNUM_COND_LESS_THAN:
                            case (int)ENUM_CONDITION.eNUM_COND_LESS_THAN_EQUAL_TO:
                            case (int)ENUM_CONDITION.eNUM_COND_GRT_THAN:
                            case (int)ENUM_CONDITION.eNUM_COND_GRT_THAN_EQUAL_TO:
                                nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_TWO_INDICATOR);// 2;
                                break;
                            case (int)ENUM_CONDITION.eNUM_COND_CROSSOVER:
                            case (int)ENUM_CONDITION.eNUM_COND_CROSSUNDER:
                            case (int)ENUM_CONDITION.eNUM_COND_SWINGHIGH:
                            case (int)ENUM_CONDITION.eNUM_COND_SWINGLOW:
                                nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                                break;
                        }
                        isIndicator = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_BOLLINGER_BAND:
                        strIndicatorName[i] = "BollingerOnprice";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_TENKAN_SEN:
                    case (int)ENUM_STUDY_TYPE.eNUM_KIJUN_SEN:
                    case (int)ENUM_STUDY_TYPE.eNUM_SENKOU_SPAN_A:
                    case (int)ENUM_STUDY_TYPE.eNUM_SENKOU_SPAN_B:
                    case (int)ENUM_STUDY_TYPE.eNUM_CHIKOU_SPAN:
                    case (int)ENUM_STUDY_TYPE.eNUM_CHIKOU_SPAN_CLOSE:
                    case (int)ENUM_STUDY_TYPE.eNUM_CHIKOU_SPAN_SENKOU_SPAN_A:
                    case (int)ENUM_STUDY_TYPE.eNUM_CHIKOU_SPAN_SENKOU_SPAN_B:
                        strIndicatorName[i] = "IchiMoku";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        break;
                    // Keltner channel sets no indicator count, so it keeps the starting two unless
                    // another study in the list changes it.
                    case (int)ENUM_STUDY_TYPE.eNUM_KELTNER_CHNNAL:
                        strIndicatorName[i] = "Keltner Channnel";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_PIVOT_POINT:
                        strIndicatorName[i] = "Pivot Point";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_SUPERTREND:
                        strIndicatorName[i] = "SuperTrend";
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_SWING:
                        strIndicatorName[i] = "Swing";
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        isIndicator = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_TEMA:
                        strIndicatorName[i] = "Tema";
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_TWO_INDICATOR);//2
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_POWER_BLASTER:
                        strIndicatorName[i] = "Power Trade";
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        break;
                  
                    case (int)ENUM_STUDY_TYPE.eNUM_PARABOLIC_SAR:
                        strIndicatorName[i] = "ParabolicSAR";
                        strConditionValue = getConditionValue(f_strCondiotnType);
                        isIndicator = true;
                        nNoOfIndicator = ((int)ENUM_INDICATORS.eNUM_ONE_INDICATOR);//1
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_DONCHIAN_CHANNEL:
                        strIndicatorName[i] = "DonChian";
                        isIndicator = true;
                        nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_ONE_INDICATOR;//1
                       
                        // The first part of the field text selects the Donchian input: "1" gives
                        // "0", "2" gives "2", "3" gives "1", and anything else gives "0". Without
                        // a ':' the whole field text is compared, and the result replaces any
                        // earlier DONINPUT.
                        string nStringVar = f_strFieldType.Split(':')[0].ToString();
                        string nDonInputDecider = "0";

                        if (nStringVar == "1")
                        {
                            nDonInputDecider = "0";
                        }
                        if (nStringVar.ToString() == "2")
                        {
                            nDonInputDecider = "2";
                        }
                        if (nStringVar.ToString() == "3")
                        {
                            nDonInputDecider = "1";
                        }
                        if (!(f_objArrChartParameter.ContainsKey("DONINPUT")))
                            f_objArrChartParameter.Add("DONINPUT", nDonInputDecider);
                        else
                            f_objArrChartParameter["DONINPUT"] = nDonInputDecider;
                        break;
                  
                    case (int)ENUM_STUDY_TYPE.eNUM_ARON:
                        strIndicatorName[i] = "Aroon";
                        isStudy = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_ADX://Mods - 7,8,15,16
                        isStudy = true;                        
                        // ADX picks its name from the condition: the comparison, cross, tick,
                        // swing, flat, change, flip and zero conditions use DirectionalMovement,
                        // the four ADX turn and moving-average conditions use ADX, and any other
                        // condition leaves the name empty.
                        switch (Convert.ToInt32(f_strCondiotnType))
                        {
                            case (int)ENUM_CONDITION.eNUM_COND_LESS_THAN:
                            case (int)ENUM_CONDITION.eNUM_COND_LESS_THAN_EQUAL_TO:
                            case (int)ENUM_CONDITION.eNUM_COND_GRT_THAN:
                            case (int)ENUM_CONDITION.eNUM_COND_GRT_THAN_EQUAL_TO:
                            case (int)ENUM_CONDITION.eNUM_COND_CROSSOVER:
                            case (int)ENUM_CONDITION.eNUM_COND_CROSSUNDER:
                            case (int)ENUM_CONDITION.eNUM_COND_UP_TICK:
                            case (int)ENUM_CONDITION.eNUM_COND_DOWN_TICK:
                            case (int)ENUM_CONDITION.eNUM_COND_SWINGHIGH:
                            case (int)ENUM_CONDITION.eNUM_COND_SWINGLOW:
                            case (int)ENUM_CONDITION.eNUM_COND_FLAT:
                            case (int)ENUM_CONDITION.eNUM_COND_CHANGE:
                            case (int)ENUM_CONDITION.eNUM_COND_COLOR_CHANGE:
                            case (int)ENUM_CONDITION.eNUM_COND_FLIP:
                            case (int)ENUM_CONDITION.eNUM_COND_ABOVE_ZERO:
                            case (int)ENUM_CONDITION.eNUM_COND_BELOW_ZERO:
                                strIndicatorName[i] = "DirectionalMovement";
                                break;
                            case (int)ENUM_CONDITION.eNUM_COND_ADX_TURN_UP:
                            case (int)ENUM_CONDITION.eNUM_COND_ADX_TURN_DOWN:
                            case (int)ENUM_CONDITION.eNUM_COND_ADX_HIGHER_THAN_MA:
                            case (int)ENUM_CONDITION.eNUM_COND_ADX_LOWER_THAN_MA:
                                strIndicatorName[i] = "ADX";
                                break;
                        }
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_ATR:
                        strIndicatorName[i] = "AverageTrueRange";
                        isStudy = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_CCI:
                        strIndicatorName[i] = "CommodityChannelIndex";
                        isStudy = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_MACD:
                        strIndicatorName[i] = "MACD";
                        isStudy = true;
                        nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_ONE_INDICATOR;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_MACDLINE_SEGNALLINE:
                        strIndicatorName[i] = "MACD";
                        isStudy = true;
                        nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_ONE_INDICATOR;
                        
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_PRICE:
                        strIndicatorName[i] = "Price";
                        isStudy = true;
                        nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_ONE_INDICATOR;
                        
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_VOLUME:
                        // Volume and open interest write the first name slot whatever their
                        // position in the study list.
                        strIndicatorName[0] = "VolumeChart";
                        isStudy = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_OPEN_INTEREST:
                        strIndicatorName[0] = "OpenInterest";
                        isStudy = true;
                        break;
                  
                    case (int)ENUM_STUDY_TYPE.eNUM_ROC:
                        strIndicatorName[i] = "PriceRateOfChange";
                        isStudy = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_RSI:
                        strIndicatorName[i] = "RelativeStrengthIndex";
                        isStudy = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_TRIX:
                        strIndicatorName[i] = "TRIX";
                        nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_ONE_INDICATOR;
                        isStudy = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_WILLIAMS:
                        strIndicatorName[i] = "WilliamsPercentR";
                        isStudy = true;
                        break;
                    case (int)ENUM_STUDY_TYPE.eNUM_STOCHASTIC:
                        strIndicatorName[i] = "StochasticOscillator";
                        isStudy = true;
                        nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_ONE_INDICATOR;
                        break;
                    case (int)(ENUM_STUDY_TYPE.eNUM_CMF):
                        strIndicatorName[i] = "ChaikinMoneyFlow";
                        isStudy = true;
                        // Chaikin money flow reads the condition with ENUM_Cond_Type values rather
                        // than ENUM_CONDITION: the zero-based conditions and the two "on 30"
                        // conditions use two indicators, the plain above and below conditions one.
                        switch (Convert.ToInt32(f_strCondiotnType))
                        {
                            case (int)ENUM_Cond_Type.eNUM_Cond_AboveBelowZero:
                            case (int)ENUM_Cond_Type.eNUM_Cond_CrossoverUnderZero:
                            case (int)ENUM_Cond_Type.Cond_Below_0_On_30:
                            case (int)ENUM_Cond_Type.Cond_Above_0_On_30:
                                nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_TWO_INDICATOR;
                                break;
                            case (int)ENUM_Cond_Type.Cond_Above_30:
                            case (int)ENUM_Cond_Type.Cond_Below_30:
                            case (int)ENUM_Cond_Type.Cond_Above:
                            case (int)ENUM_Cond_Type.Cond_Below:
                                nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_ONE_INDICATOR;
                                break;
                        }
                        break;
                   
                    case (int)ENUM_STUDY_TYPE.eNUM_HVOLATILITY:
                        strIndicatorName[i] = "HistoricalVolatility";
                        isStudy = true;
                        nNoOfIndicator = (int)ENUM_INDICATORS.eNUM_TWO_INDICATOR;
                        break;
                        
                }
            }
            // TickType is the part of the frequency used below; frequency text with no case leaves
            // it 0.
            string strFrequency = "";
            int TickType = 0;
            try
            {

                switch (f_strDataFreq)
                {
                    case "Yearly":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_YEARLY).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_YEARLY;
                        break;
                    case "Daily":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_DAILY).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_DAILY;
                        break;
                    case "Tick by Tick":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_TICK_BY_TICK).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_TICK;
                        break;
                    case "1 Min":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_1MIN).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_1MIN;
                        break;
                    case "3 Min":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_3MIN).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_3MIN;
                        break;
                    case "5 Min":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_5MIN).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_5MIN;
                        break;
                    case "10 Min":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_10MIN).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_10MIN;
                        break;
                    case "15 Min":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_15MIN).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_15MIN;
                        break;
                    case "30 Min":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_30MIN).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_30MIN;
                        break;
                    case "45 Min":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_45MIN).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_15MIN;
                        break;
                    case "75 Min":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_75MIN).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_30MIN;
                        break;
                    case "1 Hour":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_1HR).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_HOURLY;
                        break;
                    case "Weekly":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_WEEKLY).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_WEEKLY;
                        break;
                    case "Monthly":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_MONTHLY).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_MONTHLY;
                        break;
                    case "Quarterly":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_QUATERLY).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_QUATERLY;
                        break;
                    case "Half Yearly":
                        strFrequency = ((int)ENUM_FREQUENCY_NAME.eNUM_HALF_YEARLY).ToString();
                        TickType = (int)ENUM_TICK_TYPE.eNUM_HALFYEARLY;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "GetFrequencyForCondition ", ex.Message, (Int16)ERRORLOGLEVEL.INFO);
            }

            // The shared value is set when it is 0 and otherwise replaced whenever the new
            // TickType is not larger, so it keeps the smallest tick type seen since it was last 0.
            // For example a stored 5 becomes 3 after a call with 3 and stays 3 after a call with
            // 7; an unrecognised frequency gives TickType 0 and resets it.
            if (CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ == 0)
            {
                CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ = TickType;
            }
            else if(!( CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ < TickType))
                {
                    CQueryModuleConstants.QUERY_MODULE_PREVIOUS_DATAFREQ = TickType;
                }

            // A "first:second" tick scan gives each side its own value and any further parts are
            // ignored; a single value is used for both sides.
            if (f_strTickScan.Contains(":"))
            {
                f_objArrChartParameter.Add("Tickscan", f_strTickScan.Split(':')[0]);
                f_objArrChartParameter.Add("Tickscan1", f_strTickScan.Split(':')[1]);
            }
            else
            {
                f_objArrChartParameter.Add("Tickscan", f_strTickScan);
                f_objArrChartParameter.Add("Tickscan1", f_strTickScan);

            }
            // Offsets are written only as a pair; text without ':' adds no offset keys.
            if (f_strOffsetValue.Contains(":"))
            {
                f_objArrChartParameter.Add("OFFSET1", f_strOffsetValue.Split(':')[0]);
                f_objArrChartParameter.Add("OFFSET2", f_strOffsetValue.Split(':')[1]);
            }

            // Always added, empty when no study case produced a condition value.
            f_objArrChartParameter.Add("Condition", strConditionValue);

            // Either flag writes names, input numbers and the indicator count; otherwise only the
            // price input names are written. IndicatorName, IndicatorName1 and NO_OF_INDICATOR may
            // already exist and are overwritten, but InputNumber and InputNumber1 must be new.
            if (isIndicator || isStudy)
            {
                if (f_objArrChartParameter.ContainsKey("IndicatorName"))
                    f_objArrChartParameter["IndicatorName"] = strIndicatorName[0];
                else
                    f_objArrChartParameter.Add("IndicatorName", strIndicatorName[0]);

                if (f_objArrChartParameter.ContainsKey("IndicatorName1"))
                    f_objArrChartParameter["IndicatorName1"] = strIndicatorName[1];
                else
                    f_objArrChartParameter.Add("IndicatorName1", strIndicatorName[1]);

                f_objArrChartParameter.Add("InputNumber", nInputNumber[0].ToString());
                f_objArrChartParameter.Add("InputNumber1", nInputNumber[1].ToString());
                if (f_objArrChartParameter.ContainsKey("NO_OF_INDICATOR"))
                    f_objArrChartParameter["NO_OF_INDICATOR"] = nNoOfIndicator.ToString(); 
                else
                    f_objArrChartParameter.Add("NO_OF_INDICATOR", nNoOfIndicator.ToString());
            }
            else
            {
                // Price input names come from the field text; for a "first:second" field with
                // isOHLC set, PriceInput1 stays empty.
                f_objArrChartParameter.Add("PriceInput1", strPriceInput1);
                f_objArrChartParameter.Add("PriceInput2", strPriceInput2);
            }
            // Stored as bool.ToString text, "True" or "False".
            f_objArrChartParameter.Add("IsIndicator", isIndicator.ToString());
            f_objArrChartParameter.Add("IsStudy", isStudy.ToString());
        }

        /// <summary>
        /// Converts a data frequency rank to the matching ENUM_FREQUENCY_NAME number as text in the
        /// reference argument; a rank without a case leaves the argument unchanged.
        /// </summary>
        public static void getDataFreqFromRank(int f_nDataFreq, ref string f_strDataFreq)
        {
            switch (f_nDataFreq)
            {
                case (int)DATA_FREQ.DataFreq_1Minute:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_1MIN)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_3Minute:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_3MIN)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_5Minute:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_5MIN)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_10Minute:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_10MIN)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_15Minute:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_15MIN)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_30Minute:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_30MIN)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_45Minute:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_45MIN)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_75Minute:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_75MIN)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_1Hour:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_1HR)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_Daily:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_DAILY)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_Weekly:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_WEEKLY)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_Monthly:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_MONTHLY)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_Tick_by_Tick:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_TICK_BY_TICK)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_Quaterly:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_QUATERLY)).ToString();
                    break;
                case (int)DATA_FREQ.DataFreq_HalfYearly:
                    f_strDataFreq = ((int)(TickerPlant_Common.ENUM_FREQUENCY_NAME.eNUM_HALF_YEARLY)).ToString();
                    break;
            }
        }
        /// <summary>
        /// Returns the number of interval steps needed to reach at least 300, which is the ceiling
        /// of 300 divided by the interval. For example "5 Min" has interval 36 and needs 9 steps (8
        /// reach only 288, 9 reach 324), "15 Min" with 12 needs exactly 25, and "1 Min" with 180
        /// needs 2.
        /// </summary>
        public static int getCustomTimeFrame(string f_strDataFreq)
        {
            int interval = 0;

            // Frequencies without a case, such as "Daily", keep interval 0.
            switch (f_strDataFreq)
            {
                case "1 Min":
                    interval = 180;
                    break;
                case "3 Min":
                    interval = 60;
                    break;
                case "5 Min":
                    interval = 36;
                    break;
                case "10 Min":
                    interval = 18;
                    break;
                case "15 Min":
                    interval = 12;
                    break;
                case "30 Min":
                    interval = 6;
                    break;
                case "1 Hour":
                    interval = 3;
                    break;
                case "45 Min":
                    interval = 4;
                    break;
                case "75 Min":
                    interval = 2;
                    break;

            }


            int nLen = 0;

            int temp = 0;
            // The interval check ends the loop at once for interval 0, so unlisted frequencies
            // return 0 instead of looping forever.
            while (temp < 300 && interval != 0)
            {
                temp += interval;
                nLen++;
            }

            return nLen;
        }
    }
}

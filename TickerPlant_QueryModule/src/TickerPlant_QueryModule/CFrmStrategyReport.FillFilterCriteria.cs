/*
 * Builds a pipe-delimited filter string for the strategy report form out of the form's own
 * settings and, for study-driven conditions, out of the first row of a named table in
 * m_DataSetReportConditionNames. FillFilterCriteria first turns the price, volume, percent-change
 * and percent-moving-average filters and the condition combo text into strings. It then branches
 * on m_nScreenerReportType: six fixed report types use hard-coded study parameters, and type 0
 * reads STUDYTYPEX from the condition table and picks a column layout for that study. Each chosen
 * value is stored in a form field and appended as "|tag=value" using the integer FILTER_TAG
 * constants. The finished string is closed with a trailing '|' and handed back through the ref
 * parameter with status 0; on any exception the error is logged and -1 is returned.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_Common;
using TickerPlant_NSE;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyReport : frmUIBaseAsync
    {
        /// <summary>
        /// These integer keys are written as decimal text before '=' in each "|tag=value" pair, so
        /// the reader of the string sees only the number and never the constant's name. The values
        /// are not contiguous (1213, 1214, 1218 to 1221 and 1233 to 1235 do not appear), so a new
        /// tag needs its own explicit value. This is the instrument key, which is appended only
        /// when the instrument combo text differs from TICKERPLANT_INSTRUMENT_EQUITY.
        /// </summary>
        private const int FILTER_TAG_INSTRUMENT = 1015;
        /// <summary>
        /// This key is the first pair written by every branch that writes anything, so a non-empty
        /// result always begins with "|1199=". In the study-driven layouts it carries the
        /// STUDYTYPEX cell, and in the fixed report types it carries a hard-coded study number.
        /// </summary>
        private const int FILTER_TAG_CHARTTYPEX = 1199;
        /// <summary>
        /// Every branch writes the operation code under this key. For the six fixed report types
        /// the code comes from the condition combo box; for type 0 it comes from the OPERATION
        /// column of the condition table.
        /// </summary>
        private const int FILTER_TAG_DSORDERY = 1200;
        /// <summary>
        /// This key carries the condition type. The ptdc and pldc report types are the only
        /// branches that leave it out of the string.
        /// </summary>
        private const int FILTER_TAG_DSORDERX = 1201;
        /// <summary>
        /// Every branch writes the price filter string, computed once before the branch, under this
        /// key.
        /// </summary>
        private const int FILTER_TAG_CHRG = 1202;
        /// <summary>
        /// Every branch writes the volume filter string under this key.
        /// </summary>
        private const int FILTER_TAG_CVOL = 1203;
        private const int FILTER_TAG_CHARTTYPEY = 1204;
        /// <summary>
        /// The moving-average keys (MVAX, MVAY) are written only by ptpvma, ptvc and the PML study.
        /// </summary>
        private const int FILTER_TAG_MVAX = 1205;
        private const int FILTER_TAG_MVAY = 1206;
        /// <summary>
        /// This single-field key is used by ptc, DETRENDEDPRICEOSCILLATOR, RSI, WILDERSRSI,
        /// WILLIAMS, PRICERATEOFCHANGE, AROONINDICATOR, PIVOTPOINTS, MACD and ACCELARATION. The
        /// PIVOTPOINTS branch fills it from PIVOTPOINTFIELDTYPE rather than FIELDTYPE.
        /// </summary>
        private const int FILTER_TAG_FIELDTYPE = 1207;
        /// <summary>
        /// Besides input-field values, this key carries m_strFileNamePeriodX2 in the STOCHASTICS
        /// group and the FIELDTYPEX cell (stored as the Bollinger input) in the
        /// VOLATILITYINDICATORS branch.
        /// </summary>
        private const int FILTER_TAG_FIELDTYPEX = 1208;
        private const int FILTER_TAG_FIELDTYPEY = 1209;
        /// <summary>
        /// This key carries the single period in the one-period layouts. The ADXINDICATOR branch
        /// writes ADXPERIOD here, and VOLATILITYINDICATORS writes PERIODX here.
        /// </summary>
        private const int FILTER_TAG_CHARTPERIOD = 1210;
        private const int FILTER_TAG_PERIODX = 1211;
        private const int FILTER_TAG_PERIODY = 1212;
        /// <summary>
        /// Every branch writes the percent-change filter string under this key. For ptdc with
        /// operation "7" the string is negated first.
        /// </summary>
        private const int FILTER_TAG_DELAY = 1215;
        /// <summary>
        /// Every branch writes the percent-moving-average filter string under this key.
        /// </summary>
        private const int FILTER_TAG_VIB = 1216;
        /// <summary>
        /// This key carries PERCENTAGEZ in every study-driven branch except ATRBAND, and it is
        /// absent from all six fixed report types.
        /// </summary>
        private const int FILTER_TAG_ZFIELD = 1217;
        /// <summary>
        /// This key carries the DATADURATION cell (m_strFileNameDataFreq); ATRBAND and the fixed
        /// report types do not write it.
        /// </summary>
        private const int FILTER_TAG_CHARTDURATION = 1222;
        /// <summary>
        /// Only the UPPERLOWER branch writes this key. It uses "3" when the table has no MULTIPLIER
        /// column.
        /// </summary>
        private const int FILTER_TAG_MULTIPLIER = 1223;
        private const int FILTER_TAG_INDICATORPERIOD = 1224;
        /// <summary>
        /// This shared value key holds different cells per study: OVERBOUGHTSOLD for RSI, WILLIAMS
        /// and AROON, ROCVALUE for rate of change, ADXVALUE for ADX, and PERIODY for the volatility
        /// branch.
        /// </summary>
        private const int FILTER_TAG_INDICATORVALUE = 1225;
        /// <summary>
        /// The overbought and oversold keys are written by RSI, WILLIAMS, PRICERATEOFCHANGE (always
        /// "0") and AROONINDICATOR.
        /// </summary>
        private const int FILTER_TAG_OVERBOUGHT = 1226;
        private const int FILTER_TAG_OVERSOLD = 1227;
        private const int FILTER_TAG_FOPTID = 1228;
        private const int FILTER_TAG_INDICATORTYPE = 1229;
        private const int FILTER_TAG_LONGPERIOD = 1230;
        private const int FILTER_TAG_SHORTPERIOD = 1231;
        private const int FILTER_TAG_SIGNALPERIOD = 1232;
        private const int FILTER_TAG_FIRSTPARAMETER = 1236;
        /// <summary>
        /// Only the ACCELARATION branch uses this key, and there it carries the MAXACC cell.
        /// </summary>
        private const int FILTER_TAG_WILLPERIOD = 1237;
        private const int FILTER_TAG_SECONDPARAMETER = 1238;
        private const int FILTER_TAG_SMALLEST = 1239;
        private const int FILTER_TAG_LARGEST = 1240;
        /// <summary>
        /// Only the AROONINDICATOR branch uses this key, and it writes the AROONPERIOD cell here.
        /// </summary>
        private const int FILTER_TAG_AROONPERIOD = 1253;
        /// <summary>
        /// The five-digit keys from here down are used by one branch each: CHAIKINMONTHLY, the
        /// Heiken-Ashi check, and the volatility exact-date flag.
        /// </summary>
        private const int FILTER_TAG_CHAIKINMONTHLYNOOFDAYS = 10055;
        private const int FILTER_TAG_HEIKEN_ASHI = 10058;
        private const int FILTER_TAG_EXACTDATE = 10065;

        /// <summary>
        /// Returns 0 after writing the finished string to f_strFilter, or -1 after logging an
        /// exception. Because f_strFilter is assigned only as the last step of the try block, a
        /// failure leaves the caller's string as it was. f_strConditionDesc names the table to read
        /// and is used only when m_nScreenerReportType is 0. The call also rewrites many form
        /// fields (the filter strings, display flags and m_strFileName values), and any field set
        /// before a failure keeps its new value.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter, string f_strConditionDesc)
        {
            // One try block covers all the table access. A missing table (Tables[name] gives
            // null), an empty table, a required column absent from Rows[0], or a cell that will
            // not convert all end in the catch below with -1.
            try
            {
                // The filter starts empty and only the matching branch appends to it. An unlisted
                // report type, or an unlisted study type under type 0, therefore yields the
                // one-character result "|".
                string lstrFilter = "";
                // The operation stays "" when the combo text matches none of the six condition
                // constants. The fixed report types then write the operation pair with an empty
                // value, as in "|1200=|".
                string lstrOperation = "";

                // The price filter is scaled by TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED before
                // conversion. Convert.ToString(double) formats with the current thread culture, so
                // the decimal separator in the string follows that culture. These four filter
                // strings are built once here and appended unchanged by every branch, except for
                // the ptdc negation below.
                m_strFilterPrice = Convert.ToString(m_dPriceFilter * TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED);
                m_strFilterVolume = Convert.ToString(m_nVolumeFilter);
                // Only an exactly empty m_strPercentChangeFilter selects the
                // TERMINAL_QUERY_MODULE_NUMBER_NEG_THOUSAND constant; null or any other text uses
                // m_dPercentChangeFilter. The text is only tested and the number comes from the
                // double field, so text "2.5" with a double of 2.5 gives "2.5".
                m_strFilterPercentChange = m_strPercentChangeFilter == "" ? Convert.ToString(TERMINAL_QUERY_MODULE_NUMBER_NEG_THOUSAND) : Convert.ToString(m_dPercentChangeFilter);
                // Same rule for the moving-average percentage. Only an empty
                // m_strPercentMovAvgFilter swaps in the NEG_THOUSAND constant; otherwise the text
                // of m_dPercentMovAvgFilter is used.
                m_strFilterPercentMovAvg = m_strPercentMovAvgFilter == "" ? Convert.ToString(TERMINAL_QUERY_MODULE_NUMBER_NEG_THOUSAND) : Convert.ToString(m_dPercentMovAvgFilter);

                // The instrument text is captured once and compared later with != against
                // TICKERPLANT_INSTRUMENT_EQUITY. That comparison is ordinal and case-sensitive, so
                // any other spelling or casing of the equity name adds an instrument pair such as
                // "|1015=<text>".
                m_strInstrumentName = m_TPComboBoxInstrument.Text;

                // The string switch compares the combo text ordinally with the QUERY_MODULE
                // condition constants, and each match becomes a digit string. Only codes 1, 2, 4,
                // 5, 6 and 7 come out of it. Type 0 replaces the operation with the OPERATION
                // column, so the combo text affects only the six fixed report types.
                switch (m_TPComboBoxCondition.Text)
                {
                    case (QUERY_MODULE_CROSS_OVER):
                        lstrOperation = Convert.ToString(1);
                        break;
                    case (QUERY_MODULE_CROSS_UNDER):
                        lstrOperation = Convert.ToString(2);
                        break;
                    case (QUERY_MODULE_TRENDING_UP):
                        lstrOperation = Convert.ToString(4);
                        break;
                    case (QUERY_MODULE_TRENDING_DOWN):
                        lstrOperation = Convert.ToString(5);
                        break;
                    case (QUERY_MODULE_POSITIVE):
                        lstrOperation = Convert.ToString(6);
                        break;
                    case (QUERY_MODULE_NEGATIVE):
                        lstrOperation = Convert.ToString(7);
                        break;
                }
                #region "Screener Report"
                // The six ScreenerReportType members are matched after casting to int, and type 0
                // is the literal study-driven case. C# rejects duplicate case labels, so none of
                // those six members can equal 0, and a new member with value 0 could not be added
                // as a separate case.
                switch (m_nScreenerReportType)
                {
                    // ptpma uses hard-coded X and Y study type 1, input 4 and period X 1; period Y
                    // comes from m_nScreenerReportTypeValue, and the condition is 5. For example,
                    // a value of 20 and combo code 1 start the string
                    // "|1199=1|1204=1|1208=4|1209=4|1211=1|1212=20|1201=5|1200=1|" before the four
                    // filter pairs.
                    case ((int)ScreenerReportType.ptpma):
                        // ptpma and ptdc are the only report types that set m_bIsPriceFiltered to
                        // true. ptpma is also the only fixed type that turns on both
                        // moving-average display flags.
                        m_bIsMovAvgDisplayed = true;
                        m_bIsPriceFiltered = true;
                        m_bIsPrevCloseDisplayed = true;
                        m_bIsPercentNetChangeDisplayed = true;
                        m_bIsPrevVolumeDisplayed = false;
                        m_bIsPercentMovAvgDisplayed = true;
                        m_strFileNameStudyTypeX = Convert.ToString(1);
                        m_strFileNameStudyTypeY = Convert.ToString(1);
                        m_strFileNameInputX = Convert.ToString(4);
                        m_strFileNameInputY = Convert.ToString(4);
                        m_strFileNamePeriodX = Convert.ToString(1);
                        // m_nScreenerReportTypeValue is the only user-set number used by the fixed
                        // types besides the four filters. Here it becomes the Y period.
                        m_strFileNamePeriodY = Convert.ToString(m_nScreenerReportTypeValue);
                        m_strFileNameCondition = Convert.ToString(5);
                        // Storing the operation in m_strReportOperation keeps the same code on the
                        // form that the DSORDERY pair below writes out.
                        m_strReportOperation = lstrOperation;
                        // These writes fix the pair order for this type. The same twelve pairs
                        // appear in the same order on every call, with only the period, operation
                        // and filter values varying.
                        lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                        lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                        lstrFilter += "|" + FILTER_TAG_FIELDTYPEX + "=" + m_strFileNameInputX;
                        lstrFilter += "|" + FILTER_TAG_FIELDTYPEY + "=" + m_strFileNameInputY;
                        lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNamePeriodX;
                        lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNamePeriodY;
                        lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                        lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                        lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                        lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                        lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                        lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                        break;

                    // ptpvma has a moving-average layout. It uses study type 7 with both
                    // moving-average values 1, volume period X 1 and Y from
                    // m_nScreenerReportTypeValue, and condition 1. Unlike ptpma it sets
                    // m_bIsPriceFiltered false and writes MVAX and MVAY instead of the X/Y
                    // study-type and input pairs.
                    case ((int)ScreenerReportType.ptpvma):
                        m_bIsMovAvgDisplayed = true;
                        m_bIsPriceFiltered = false;
                        m_bIsPrevCloseDisplayed = true;
                        m_bIsPrevVolumeDisplayed = false;
                        m_bIsPercentNetChangeDisplayed = true;
                        m_bIsPercentMovAvgDisplayed = true;
                        m_strFileNameStudyTypeX = Convert.ToString(7);
                        m_strFileNameMovAvgX = Convert.ToString(1);
                        m_strFileNameMovAvgY = Convert.ToString(1);
                        m_strFileNameVolumePeriodX = Convert.ToString(1);
                        m_strFileNameVolumePeriodY = Convert.ToString(m_nScreenerReportTypeValue);
                        m_strFileNameCondition = Convert.ToString(1);
                        m_strReportOperation = lstrOperation;
                        lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                        lstrFilter += "|" + FILTER_TAG_MVAX + "=" + m_strFileNameMovAvgX;
                        lstrFilter += "|" + FILTER_TAG_MVAY + "=" + m_strFileNameMovAvgY;
                        // The generic PERIODX and PERIODY keys carry the volume-period fields in
                        // this layout, not the price-period fields.
                        lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNameVolumePeriodX;
                        lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNameVolumePeriodY;
                        lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                        lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                        lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                        lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                        lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                        lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;

                        break;
                    // ptc has a single-period layout: study 18, field type 4, CHARTPERIOD from
                    // m_nScreenerReportTypeValue and condition 1. With a value of 5 and combo code
                    // 6 it produces "|1199=18|1210=5|1207=4|1201=1|1200=6|" followed by the four
                    // filter pairs.
                    case ((int)ScreenerReportType.ptc):

                        m_bIsMovAvgDisplayed = false;
                        m_bIsPriceFiltered = false;
                        m_bIsPrevCloseDisplayed = true;
                        m_bIsPrevVolumeDisplayed = false;
                        m_bIsPercentNetChangeDisplayed = true;
                        m_bIsPercentMovAvgDisplayed = false;
                        m_strFileNameStudyTypeX = Convert.ToString(18);
                        m_strFileNameFieldType = Convert.ToString(4);
                        m_strFileNamePeriod = Convert.ToString(m_nScreenerReportTypeValue);
                        m_strFileNameCondition = Convert.ToString(1);
                        m_strReportOperation = lstrOperation;
                        lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                        lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                        lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNameFieldType;
                        lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                        lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                        lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                        lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                        lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                        lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                        break;
                    // ptvc has the same pairs as ptpvma with the periods swapped: volume period X
                    // takes m_nScreenerReportTypeValue and Y is fixed at 1. The condition is 6
                    // rather than 1.
                    case ((int)ScreenerReportType.ptvc):
                        m_bIsMovAvgDisplayed = false;
                        m_bIsPriceFiltered = false;
                        m_bIsPrevCloseDisplayed = true;
                        m_bIsPrevVolumeDisplayed = false;
                        m_bIsPercentNetChangeDisplayed = true;
                        m_bIsPercentMovAvgDisplayed = false;
                        m_strFileNameStudyTypeX = Convert.ToString(7);
                        m_strFileNameMovAvgX = Convert.ToString(1);
                        m_strFileNameMovAvgY = Convert.ToString(1);
                        m_strFileNameVolumePeriodX = Convert.ToString(m_nScreenerReportTypeValue);
                        m_strFileNameVolumePeriodY = Convert.ToString(1);
                        m_strFileNameCondition = Convert.ToString(6);
                        m_strReportOperation = lstrOperation;
                        lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                        lstrFilter += "|" + FILTER_TAG_MVAX + "=" + m_strFileNameMovAvgX;
                        lstrFilter += "|" + FILTER_TAG_MVAY + "=" + m_strFileNameMovAvgY;
                        lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNameVolumePeriodX;
                        lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNameVolumePeriodY;
                        lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                        lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                        lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                        lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                        lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                        lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                        break;
                    // ptdc uses study 22 with period X 1 and period Y from
                    // m_nScreenerReportTypeValue. It assigns no condition and writes no DSORDERX
                    // pair, so m_strFileNameCondition keeps whatever an earlier call left there.
                    case ((int)ScreenerReportType.ptdc):
                        m_bIsMovAvgDisplayed = false;
                        m_bIsPriceFiltered = true;
                        m_bIsPrevCloseDisplayed = true;
                        m_bIsPrevVolumeDisplayed = false;
                        m_bIsPercentNetChangeDisplayed = true;
                        m_bIsPercentMovAvgDisplayed = false;
                        m_strFileNameStudyTypeX = Convert.ToString(22);
                        m_strFileNamePeriodX = Convert.ToString(1);
                        m_strFileNamePeriodY = Convert.ToString(m_nScreenerReportTypeValue);
                        m_strReportOperation = lstrOperation; ;

                        // Only operation "7", the code produced by QUERY_MODULE_NEGATIVE, changes
                        // anything here. Any other code, including an empty one, leaves the
                        // percent-change string as built above.
                        switch (m_strReportOperation)
                        {
                            case ("7"):

                                m_strFilterPercentChange = Convert.ToString(Convert.ToDouble(m_strFilterPercentChange) * -1);
                                break;
                        }
                        lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                        lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNamePeriodX;
                        lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNamePeriodY;
                        lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                        lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                        lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                        lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                        lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                        break;
                    // pldc writes the same pairs as ptdc with study 23 and without the negation
                    // step. It is the only report type that turns off the previous-close flag and
                    // turns on the previous-volume flag.
                    case ((int)ScreenerReportType.pldc):
                        m_bIsMovAvgDisplayed = false;
                        m_bIsPriceFiltered = false;
                        m_bIsPrevCloseDisplayed = false;
                        m_bIsPrevVolumeDisplayed = true;
                        m_bIsPercentNetChangeDisplayed = true;
                        m_bIsPercentMovAvgDisplayed = false;
                        m_strFileNameStudyTypeX = Convert.ToString(23);
                        m_strFileNamePeriodX = Convert.ToString(1);
                        m_strFileNamePeriodY = Convert.ToString(m_nScreenerReportTypeValue);
                        m_strReportOperation = lstrOperation;
                        lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                        lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNamePeriodX;
                        lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNamePeriodY;
                        lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                        lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                        lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                        lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                        lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                        break;
                    // Type 0 is driven by the condition table named f_strConditionDesc, and only
                    // Rows[0] of that table is read. The display flags are the same fixed set for
                    // every study. Everything else depends on the study number found in
                    // STUDYTYPEX.
                    case (0):
                        m_bIsMovAvgDisplayed = false;
                        m_bIsPriceFiltered = false;
                        m_bIsPrevCloseDisplayed = true;
                        m_bIsPrevVolumeDisplayed = false;
                        m_bIsPercentNetChangeDisplayed = true;
                        m_bIsPercentMovAvgDisplayed = false;
                        // Convert.ToInt32 on the STUDYTYPEX cell accepts numbers and numeric text.
                        // A DBNull cell throws InvalidCastException and non-numeric text throws
                        // FormatException, and both are caught below with -1.
                        int n = Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                        // n is matched against StudyType members cast to int. A value that matches
                        // no case appends nothing, so the method still returns 0 with the result
                        // "|".
                        switch (n)
                        {
                            // Six option and statistics studies share one X/Y layout: study types,
                            // input fields, periods, condition and operation, plus PERCENTAGEZ and
                            // DATADURATION. Those last two default to "0" when the table lacks the
                            // column. The other eight columns are required, because
                            // Rows[0]["NAME"] throws ArgumentException for a column that does not
                            // exist.
                            case ((int)StudyType.BINOMIALPRICING):
                            case ((int)StudyType.MONTECARLOSIMULATION):
                            case ((int)StudyType.BLACKANDSHOLES):
                            case ((int)StudyType.PRMVOLATILITIES):
                            case ((int)StudyType.PRMSTDDEV):
                            case ((int)StudyType.PRMSIGMAZ):
                                // Convert.ToString turns a DBNull cell into "", so an empty
                                // required cell gives a pair with no value, such as "|1204=",
                                // rather than an error.
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameInputX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEX"]);
                                m_strFileNameInputY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEY"]);
                                m_strFileNamePeriodX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODX"]);
                                m_strFileNamePeriodY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                // Columns.Contains guards the optional columns. A table without
                                // PERCENTAGEZ writes "|1217=0" instead of failing.
                                m_strFileNamePercentageZ = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERCENTAGEZ") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]) : Convert.ToString(0);
                                m_strFileNameDataFreq = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("DATADURATION") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]) : Convert.ToString(0);

                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEX + "=" + m_strFileNameInputX;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEY + "=" + m_strFileNameInputY;
                                lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNamePeriodX;
                                lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNamePeriodY;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                // The Heiken-Ashi pair depends on the name of the column at index
                                // 3 being exactly "HA", not on whether an HA column exists
                                // anywhere. An HA column in another position is ignored. A table
                                // with fewer than four columns throws IndexOutOfRangeException and
                                // the method returns -1.
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns[3].ToString() == "HA")
                                {
                                    m_strFileNameApplyOn = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["HA"]);
                                    lstrFilter += "|" + FILTER_TAG_HEIKEN_ASHI + "=" + m_strFileNameApplyOn;
                                }
                                // The instrument pair comes last and only for a non-equity
                                // instrument, after the optional Heiken-Ashi pair.
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;
                            // PUTCALLRATIO reads and writes the same columns and pairs as the
                            // option and statistics group above but never looks for an HA column.
                            // It therefore cannot emit the Heiken-Ashi pair.
                            case ((int)StudyType.PUTCALLRATIO):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameInputX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEX"]);
                                m_strFileNameInputY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEY"]);
                                m_strFileNamePeriodX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODX"]);
                                m_strFileNamePeriodY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNamePercentageZ = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERCENTAGEZ") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]) : Convert.ToString(0);
                                m_strFileNameDataFreq = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("DATADURATION") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]) : Convert.ToString(0);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEX + "=" + m_strFileNameInputX;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEY + "=" + m_strFileNameInputY;
                                lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNamePeriodX;
                                lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNamePeriodY;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }


                                break;
                            // VOLUMERATIO uses exactly the PUTCALLRATIO layout: eight required
                            // columns, PERCENTAGEZ and DATADURATION optional with default "0", and
                            // no HA check.
                            case ((int)StudyType.VOLUMERATIO):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameInputX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEX"]);
                                m_strFileNameInputY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEY"]);
                                m_strFileNamePeriodX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODX"]);
                                m_strFileNamePeriodY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNamePercentageZ = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERCENTAGEZ") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]) : Convert.ToString(0);
                                m_strFileNameDataFreq = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("DATADURATION") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]) : Convert.ToString(0);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEX + "=" + m_strFileNameInputX;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEY + "=" + m_strFileNameInputY;
                                lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNamePeriodX;
                                lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNamePeriodY;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }

                                break;
                            // PRICERATIO uses the same layout as PUTCALLRATIO and VOLUMERATIO, in
                            // the same pair order.
                            case ((int)StudyType.PRICERATIO):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameInputX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEX"]);
                                m_strFileNameInputY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEY"]);
                                m_strFileNamePeriodX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODX"]);
                                m_strFileNamePeriodY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNamePercentageZ = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERCENTAGEZ") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]) : Convert.ToString(0);
                                m_strFileNameDataFreq = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("DATADURATION") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]) : Convert.ToString(0);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEX + "=" + m_strFileNameInputX;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEY + "=" + m_strFileNameInputY;
                                lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNamePeriodX;
                                lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNamePeriodY;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;

                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                            // PML uses the moving-average pair shape of ptpvma, with the values
                            // read from MOVAVGX/Y, VOLPERIODX/Y, CONDITIONTYPE and OPERATION. Each
                            // of these cells passes through Convert.ToInt32 before becoming text.
                            // A double 20.0 becomes "20", 14.5 becomes "14" because halves round
                            // to even, and a DBNull or text such as "20.0" throws and returns -1.
                            case ((int)StudyType.PML):
                                m_strFileNameStudyTypeX = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]));
                                m_strFileNameMovAvgX = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["MOVAVGX"]));
                                m_strFileNameMovAvgY = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["MOVAVGY"]));
                                m_strFileNameVolumePeriodX = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["VOLPERIODX"]));
                                m_strFileNameVolumePeriodY = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["VOLPERIODY"]));
                                m_strFileNameCondition = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]));
                                m_strReportOperation = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]));
                                // PERCENTAGEZ and DATADURATION are not passed through
                                // Convert.ToInt32, so they keep their original text, such as
                                // "2.5", and default to "0" when absent.
                                m_strFileNamePercentageZ = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERCENTAGEZ") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]) : Convert.ToString(0);
                                m_strFileNameDataFreq = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("DATADURATION") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]) : Convert.ToString(0);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_MVAX + "=" + m_strFileNameMovAvgX;
                                lstrFilter += "|" + FILTER_TAG_MVAY + "=" + m_strFileNameMovAvgY;
                                lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNameVolumePeriodX;
                                lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNameVolumePeriodY;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                            // DETRENDEDPRICEOSCILLATOR uses the single-period pair shape of ptc
                            // with values from STUDYTYPEX, FIELDTYPE, PERIOD, CONDITIONTYPE and
                            // OPERATION. These five cells are normalised through Convert.ToInt32
                            // in the same way as PML.
                            case ((int)StudyType.DETRENDEDPRICEOSCILLATOR):
                                m_strFileNameStudyTypeX = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]));
                                m_strFileNameFieldType = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPE"]));
                                m_strFileNamePeriod = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIOD"]));
                                m_strFileNameCondition = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]));
                                m_strReportOperation = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]));
                                m_strFileNamePercentageZ = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERCENTAGEZ") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]) : Convert.ToString(0);
                                m_strFileNameDataFreq = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("DATADURATION") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]) : Convert.ToString(0);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNameFieldType;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                            // UPPERLOWER writes a period but no field type and adds a multiplier
                            // pair. Its integer columns are normalised through Convert.ToInt32.
                            case ((int)StudyType.UPPERLOWER):
                                m_strFileNameStudyTypeX = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]));
                                m_strFileNamePeriod = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIOD"]));
                                m_strFileNameCondition = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]));
                                m_strReportOperation = Convert.ToString(Convert.ToInt32(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]));
                                m_strFileNamePercentageZ = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERCENTAGEZ") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]) : Convert.ToString(0);
                                m_strFileNameDataFreq = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("DATADURATION") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]) : Convert.ToString(0);
                                // A table without a MULTIPLIER column writes "|1223=3". Any
                                // MULTIPLIER cell that is present is written as its raw text.
                                m_strFileNameMultiplier = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("MULTIPLIER") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["MULTIPLIER"]) : "3";
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_MULTIPLIER + "=" + m_strFileNameMultiplier;
                                // This branch checks the column at index 2 for the name "HA",
                                // where the option group and the STOCHASTICS group check index 3.
                                // A table with fewer than three columns throws and returns -1.
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns[2].ToString() == "HA")
                                {
                                    m_strFileNameApplyOn = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["HA"]);
                                    lstrFilter += "|" + FILTER_TAG_HEIKEN_ASHI + "=" + m_strFileNameApplyOn;
                                }
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                            // RSI and WILDERSRSI read every column directly with no Contains
                            // checks. The table must therefore hold STUDYTYPEX, STUDYTYPEY,
                            // CONDITIONTYPE, FIELDTYPE, PERIOD, RSIPERIOD, OVERBOUGHTSOLD,
                            // PERCENTAGEZ, OPERATION and DATADURATION, or the method returns -1.
                            case ((int)StudyType.RSI):
                            case ((int)StudyType.WILDERSRSI):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strFileNameFieldType = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPE"]);
                                m_strFileNamePeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIOD"]);
                                // The RSIPERIOD cell is stored in m_strFileNameRSIPeriod and
                                // written under the INDICATORPERIOD key.
                                m_strFileNameRSIPeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["RSIPERIOD"]);
                                // The one OVERBOUGHTSOLD cell fills the overbought, oversold and
                                // value fields. For a cell of 70, the string gets
                                // "|1225=70|1226=70|1227=70".
                                m_strFileNameRSIOverBought = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OVERBOUGHTSOLD"]);
                                m_strFileNameRSIOverSold = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OVERBOUGHTSOLD"]);
                                m_strFileNameRSIValue = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OVERBOUGHTSOLD"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNameFieldType;
                                lstrFilter += "|" + FILTER_TAG_INDICATORPERIOD + "=" + m_strFileNameRSIPeriod;
                                lstrFilter += "|" + FILTER_TAG_INDICATORVALUE + "=" + m_strFileNameRSIValue;
                                lstrFilter += "|" + FILTER_TAG_OVERBOUGHT + "=" + m_strFileNameRSIOverBought;
                                lstrFilter += "|" + FILTER_TAG_OVERSOLD + "=" + m_strFileNameRSIOverSold;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                // In this layout the four filter pairs come after the study pairs;
                                // earlier layouts put them before ZFIELD and CHARTDURATION. The
                                // order differs by branch, but each pair is still delimited by
                                // '|'.
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                            // WILLIAMS follows the RSI layout with field type fixed at 4 and the
                            // indicator period read from WILLIAMSPERIOD. It reuses the RSI-named
                            // form fields, so after this branch those fields hold Williams values.
                            case ((int)StudyType.WILLIAMS):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strFileNameFieldType = Convert.ToString(4);
                                m_strFileNamePeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIOD"]);
                                // WILLIAMSPERIOD is written under the same INDICATORPERIOD key
                                // that RSI uses.
                                m_strFileNameRSIPeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["WILLIAMSPERIOD"]);
                                m_strFileNameRSIOverBought = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OVERBOUGHTSOLD"]);
                                m_strFileNameRSIOverSold = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OVERBOUGHTSOLD"]);
                                m_strFileNameRSIValue = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OVERBOUGHTSOLD"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNameFieldType;
                                lstrFilter += "|" + FILTER_TAG_INDICATORPERIOD + "=" + m_strFileNameRSIPeriod;
                                lstrFilter += "|" + FILTER_TAG_INDICATORVALUE + "=" + m_strFileNameRSIValue;
                                lstrFilter += "|" + FILTER_TAG_OVERBOUGHT + "=" + m_strFileNameRSIOverBought;
                                lstrFilter += "|" + FILTER_TAG_OVERSOLD + "=" + m_strFileNameRSIOverSold;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                            // PRICERATEOFCHANGE reads ROCFIELDTYPE, ROCPERIOD and ROCVALUE into
                            // the RSI-named fields and writes them under the RSI keys. It does not
                            // assign m_strFileNameRSIOverBought or m_strFileNameRSIOverSold.
                            case ((int)StudyType.PRICERATEOFCHANGE):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strFileNameFieldType = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["ROCFIELDTYPE"]);
                                m_strFileNamePeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIOD"]);
                                m_strFileNameRSIPeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["ROCPERIOD"]);
                                m_strFileNameRSIValue = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["ROCVALUE"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNameFieldType;
                                lstrFilter += "|" + FILTER_TAG_INDICATORPERIOD + "=" + m_strFileNameRSIPeriod;
                                lstrFilter += "|" + FILTER_TAG_INDICATORVALUE + "=" + m_strFileNameRSIValue;
                                // The overbought and oversold pairs are literal zeros here,
                                // "|1226=0|1227=0", whatever the table holds.
                                lstrFilter += "|" + FILTER_TAG_OVERBOUGHT + "=0";
                                lstrFilter += "|" + FILTER_TAG_OVERSOLD + "=0";
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                            // AROONINDICATOR fixes field type 4 and reads AROONPERIOD and
                            // OVERBOUGHTSOLD. Its overbought and oversold pairs take
                            // m_strFileNameAROONOverBought and m_strFileNameAROONOverSold as they
                            // already stand on the form, because this method does not set them.
                            case ((int)StudyType.AROONINDICATOR):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strFileNameFieldType = Convert.ToString(4);
                                m_strFileNamePeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIOD"]);
                                m_strFileNameAROONPeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["AROONPERIOD"]);
                                m_strFileNameAROONValue = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OVERBOUGHTSOLD"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNameFieldType;
                                // The Aroon period goes under its own key rather than
                                // INDICATORPERIOD.
                                lstrFilter += "|" + FILTER_TAG_AROONPERIOD + "=" + m_strFileNameAROONPeriod;
                                lstrFilter += "|" + FILTER_TAG_INDICATORVALUE + "=" + m_strFileNameAROONValue;
                                lstrFilter += "|" + FILTER_TAG_OVERBOUGHT + "=" + m_strFileNameAROONOverBought;
                                lstrFilter += "|" + FILTER_TAG_OVERSOLD + "=" + m_strFileNameAROONOverSold;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                            // Four studies share this layout. Only CONDITIONTYPE and OPERATION are
                            // required, and every other column is read only if present. An absent
                            // column leaves the form field at its previous value, so a table
                            // without STUDYTYPEY repeats the last call's m_strFileNameStudyTypeY
                            // in the CHARTTYPEY pair.
                            case ((int)StudyType.STOCHASTICS):
                            case ((int)StudyType.ACCUMULATIONDISTRIBUTIONLINE):
                            case ((int)StudyType.CHAIKINOSCILLATOR):
                            case ((int)StudyType.MEDIANAVERAGEPRICE):
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);

                                // The Contains checks make this the most lenient layout: a minimal
                                // table with only CONDITIONTYPE and OPERATION, and at least four
                                // columns for the HA check, still produces a full set of pairs.
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("STUDYTYPEX"))
                                {
                                    m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                }
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("STUDYTYPEY"))
                                {
                                    m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                }
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("DATADURATION"))
                                {
                                    m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                }
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("FIELDTYPEX"))
                                {
                                    m_strFileNameInputX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEX"]);
                                }
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("FIELDTYPEY"))
                                {
                                    m_strFileNameInputY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEY"]);
                                }
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERIODX"))
                                {
                                    m_strFileNamePeriodX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODX"]);
                                }
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERIODY"))
                                {
                                    m_strFileNamePeriodY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODY"]);
                                }
                                // Unlike the other optional columns, PERIODX2 and PERIODY2 reset
                                // to "0" when absent, so these two pairs never carry values from
                                // an earlier call.
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERIODX2"))
                                {
                                    m_strFileNamePeriodX2 = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODX2"]);
                                }
                                else
                                {
                                    m_strFileNamePeriodX2 = Convert.ToString(0);
                                }
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERIODY2"))
                                {
                                    m_strFileNamePeriodY2 = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODY2"]);
                                }
                                else
                                {
                                    m_strFileNamePeriodY2 = Convert.ToString(0);
                                }
                                // PERCENTAGEZ keeps the earlier value when absent rather than
                                // defaulting to "0" as the option group does.
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("PERCENTAGEZ"))
                                {
                                    m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                }

                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                // The FIELDTYPEX and FIELDTYPEY pairs carry the second periods in
                                // this layout. The FIELDTYPEX and FIELDTYPEY columns read above go
                                // into m_strFileNameInputX and m_strFileNameInputY instead.
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEX + "=" + m_strFileNamePeriodX2;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEY + "=" + m_strFileNamePeriodY2;
                                lstrFilter += "|" + FILTER_TAG_PERIODX + "=" + m_strFileNamePeriodX;
                                lstrFilter += "|" + FILTER_TAG_PERIODY + "=" + m_strFileNamePeriodY;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;

                                // The Heiken-Ashi check again uses the name of the column at index
                                // 3. A table with fewer than four columns throws here, after the
                                // earlier pairs were built, and the method returns -1.
                                if (m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns[3].ToString() == "HA")
                                {
                                    m_strFileNameApplyOn = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["HA"]);
                                    lstrFilter += "|" + FILTER_TAG_HEIKEN_ASHI + "=" + m_strFileNameApplyOn;
                                }
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;
                            // PIVOTPOINTS reads nine required columns and writes the pivot field
                            // type under FIELDTYPE, the formula type under FOPTID, and the
                            // indicator type under its own key.
                            case ((int)StudyType.PIVOTPOINTS):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNamePivotPointFieldType = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PIVOTPOINTFIELDTYPE"]);
                                m_strFileNamePeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIOD"]);
                                m_strFileNameFormulaType = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FORMULATYPE"]);
                                m_strFileNameIndicatorType = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["INDICATORTYPE"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNamePivotPointFieldType;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                // FORMULATYPE is stored as m_strFileNameFormulaType and written
                                // under the FOPTID key.
                                lstrFilter += "|" + FILTER_TAG_FOPTID + "=" + m_strFileNameFormulaType;
                                lstrFilter += "|" + FILTER_TAG_INDICATORTYPE + "=" + m_strFileNameIndicatorType;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;
                            // MACD writes its three periods under the LONGPERIOD, SHORTPERIOD and
                            // SIGNALPERIOD keys and writes no CHARTPERIOD. All nine columns read
                            // here are required.
                            case ((int)StudyType.MACD):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                m_strFileNameFieldType = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPE"]);
                                m_strFileNameMACDLong = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["LONGPERIOD"]);
                                m_strFileNameMACDShort = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["SHORTPERIOD"]);
                                m_strFileNameMACDSignal = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["SIGNALPERIOD"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNameFieldType;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                // The long, short and signal values are written as raw cell text,
                                // so a cell of 26 gives "|1230=26".
                                lstrFilter += "|" + FILTER_TAG_LONGPERIOD + "=" + m_strFileNameMACDLong;
                                lstrFilter += "|" + FILTER_TAG_SHORTPERIOD + "=" + m_strFileNameMACDShort;
                                lstrFilter += "|" + FILTER_TAG_SIGNALPERIOD + "=" + m_strFileNameMACDSignal;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;
                            // ADXINDICATOR writes ADXPERIOD under CHARTPERIOD and ADXVALUE under
                            // INDICATORVALUE. It writes no field type.
                            case ((int)StudyType.ADXINDICATOR):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                m_strFileNameADXValue = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["ADXVALUE"]);
                                m_strFileNameADXPeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["ADXPERIOD"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNameADXPeriod;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_INDICATORVALUE + "=" + m_strFileNameADXValue;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;
                            // ACCELARATION reads MINACC, ACCSTEP and MAXACC, along with field
                            // type, duration, PERCENTAGEZ, condition and operation, all as
                            // required columns.
                            case ((int)StudyType.ACCELARATION):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                m_strFileNameFieldType = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPE"]);
                                m_strFileNameMinAcc = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["MINACC"]);
                                m_strFileNameAccStep = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["ACCSTEP"]);
                                m_strFileNameMaxAcc = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["MAXACC"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPE + "=" + m_strFileNameFieldType;
                                // The pairs go out as minimum, then maximum, then step, under
                                // FIRSTPARAMETER, WILLPERIOD and SECONDPARAMETER. The step is read
                                // before the maximum but written after it.
                                lstrFilter += "|" + FILTER_TAG_FIRSTPARAMETER + "=" + m_strFileNameMinAcc;
                                lstrFilter += "|" + FILTER_TAG_WILLPERIOD + "=" + m_strFileNameMaxAcc;
                                lstrFilter += "|" + FILTER_TAG_SECONDPARAMETER + "=" + m_strFileNameAccStep;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;
                            // ATRBAND is the smallest layout. It reads five columns and writes
                            // MINVALUE and MAXVALUE under SMALLEST and LARGEST. It writes no
                            // ZFIELD or CHARTDURATION pair and is the one study-driven branch with
                            // no instrument pair, even for a non-equity instrument.
                            case ((int)StudyType.ATRBAND):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameMinValue = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["MINVALUE"]);
                                m_strFileNameMaxValue = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["MAXVALUE"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_SMALLEST + "=" + m_strFileNameMinValue;
                                lstrFilter += "|" + FILTER_TAG_LARGEST + "=" + m_strFileNameMaxValue;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                break;
                            // VOLATILITYINDICATORS maps the generic columns onto Bollinger fields:
                            // FIELDTYPEX becomes the input, FIELDTYPEY the OHLC field, PERIODX the
                            // period and PERIODY the standard deviation. Each is written under the
                            // keys listed below.
                            case ((int)StudyType.VOLATILITYINDICATORS):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strFileNameBollingerInput = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEX"]);
                                m_strFileNameBollingerOHLC = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["FIELDTYPEY"]);
                                m_strFileNameBollingerPeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODX"]);
                                m_strFileNameBollingerStdDev = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIODY"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                // EXACTDATE is optional and defaults to "0". A cell that is
                                // present is kept as its raw text.
                                m_strFileNameBollingerExactDay = m_DataSetReportConditionNames.Tables[f_strConditionDesc].Columns.Contains("EXACTDATE") ? Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["EXACTDATE"]) : "0";
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEX + "=" + m_strFileNameBollingerInput;
                                lstrFilter += "|" + FILTER_TAG_FIELDTYPEY + "=" + m_strFileNameBollingerOHLC;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNameBollingerPeriod;
                                lstrFilter += "|" + FILTER_TAG_INDICATORVALUE + "=" + m_strFileNameBollingerStdDev;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }

                                // The exact-date pair is added only when the text is exactly "1",
                                // and it is the last pair in the string. A cell of "0", a missing
                                // column, or a boolean cell, which converts to "True", adds
                                // nothing.
                                if (m_strFileNameBollingerExactDay == "1")
                                {
                                    lstrFilter += "|" + FILTER_TAG_EXACTDATE + "=" + m_strFileNameBollingerExactDay;
                                }
                                break;

                            // CHAIKINMONTHLY reads eight required columns and writes the CMFPERIOD
                            // cell under the CHAIKINMONTHLYNOOFDAYS key, next to the ordinary
                            // chart period.
                            case ((int)StudyType.CHAIKINMONTHLY):
                                m_strFileNameStudyTypeX = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEX"]);
                                m_strFileNameStudyTypeY = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["STUDYTYPEY"]);
                                m_strFileNameCondition = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CONDITIONTYPE"]);
                                m_strFileNamePeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERIOD"]);
                                m_strFileNameCMFPeriod = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["CMFPERIOD"]);
                                m_strFileNamePercentageZ = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["PERCENTAGEZ"]);
                                m_strReportOperation = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["OPERATION"]);
                                m_strFileNameDataFreq = Convert.ToString(m_DataSetReportConditionNames.Tables[f_strConditionDesc].Rows[0]["DATADURATION"]);
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEX + "=" + m_strFileNameStudyTypeX;
                                lstrFilter += "|" + FILTER_TAG_CHARTTYPEY + "=" + m_strFileNameStudyTypeY;
                                lstrFilter += "|" + FILTER_TAG_CHARTPERIOD + "=" + m_strFileNamePeriod;
                                lstrFilter += "|" + FILTER_TAG_DSORDERX + "=" + m_strFileNameCondition;
                                lstrFilter += "|" + FILTER_TAG_DSORDERY + "=" + m_strReportOperation;
                                // For a CMFPERIOD cell of 21, this pair reads "|10055=21".
                                lstrFilter += "|" + FILTER_TAG_CHAIKINMONTHLYNOOFDAYS + "=" + m_strFileNameCMFPeriod;
                                lstrFilter += "|" + FILTER_TAG_ZFIELD + "=" + m_strFileNamePercentageZ;
                                lstrFilter += "|" + FILTER_TAG_CHARTDURATION + "=" + m_strFileNameDataFreq;
                                lstrFilter += "|" + FILTER_TAG_CHRG + "=" + m_strFilterPrice;
                                lstrFilter += "|" + FILTER_TAG_CVOL + "=" + m_strFilterVolume;
                                lstrFilter += "|" + FILTER_TAG_DELAY + "=" + m_strFilterPercentChange;
                                lstrFilter += "|" + FILTER_TAG_VIB + "=" + m_strFilterPercentMovAvg;
                                if (m_strInstrumentName != TICKERPLANT_INSTRUMENT_EQUITY)
                                {
                                    lstrFilter += "|" + FILTER_TAG_INSTRUMENT + "=" + m_strInstrumentName;
                                }
                                break;

                        }

                        // This break ends type 0. A study type that matched no inner case reaches
                        // it with lstrFilter still empty.
                        break;
                }
                #endregion
                // The closing '|' means a non-empty result both starts and ends with '|', so every
                // pair sits between two delimiters. For example, ptc ends in
                // "...|1215=<pct>|1216=<movavg>|".
                lstrFilter += '|';
                // Assigning the ref parameter only here keeps the caller's string untouched
                // whenever an exception is thrown earlier.
                f_strFilter = lstrFilter;
            }
            catch (Exception e)
            {
                // The log entry gets the form name, this method's name, the exception message and
                // the number 47.
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", e.Message, 47);
                // -1 tells the caller that no filter was produced and f_strFilter was not changed.
                return -1;
            }
            // 0 is returned even when no branch matched and the filter is just "|".
            return 0;


        }
    }
}

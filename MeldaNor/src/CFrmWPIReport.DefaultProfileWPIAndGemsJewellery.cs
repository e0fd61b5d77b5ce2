/*
 * Builds the default grid column layouts for two economic report views of CFrmWPIReport. One
 * layout is for index-style reports, and its columns vary with the report type string. The other
 * is a fixed layout for the gems and jewellery export report. Each method steps a local counter
 * through the caller's CUIColumnInfo. For every column it fills one m_objColumnAttr slot with an
 * ASCII internal name, a column id, an ASCII display name, an alignment and a width, and stores
 * that slot's index in the matching m_objColumnPos field. The final counter becomes
 * ColumnProperites.m_nNoOfSelectedColumns, and both methods return 0 on success or -1 after
 * logging an exception.
 */
using System;
using System.Text;
using TickerPlant_Common;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Lays out the WPI-family columns in a fixed order, skipping or swapping some by report
        /// type, and writes into f_objColumnInfo without replacing it. Some choices read the form
        /// field m_strReportType rather than the parameter, so the result depends on both. Example
        /// for Wholesale Price Index (WPI) - Monthly, with the field set the same: sDescription 0,
        /// Weight 1, nIndexValue 2, MoAgo 3, YrAgo 4, %ChngM 5, nPercentChange 6, then Key through
        /// SymbolForChartForMonth in slots 7 to 12, giving 13 columns.
        /// </summary>
        private short ReturnDefaultProfileWPI(string f_strReportType, ref CUIColumnInfo f_objColumnInfo)
        {
            // The whole layout sits in one try block, so the first slot write that throws ends the
            // method with nothing after it applied.
            try
            {
                // nCount is both the next free slot and, at the end, the number of columns. Every
                // block writes at nCount and then increments it, so the order of the blocks is the
                // column order.
                int nCount = 0;
                //--------sDescription------------
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("sDescription");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1041;
                // Internal and display names are stored as ASCII byte arrays. This description
                // column is headed Index here, while the gems layout heads the same column Item.
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Index");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Each m_objColumnPos field receives the slot index of its column. When a branch
                // skips a column, this method does not assign that field at all, so it keeps
                // whatever value it held before the call.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nCount;
                // Only the monthly WPI report gets the wider 230 description column. Any other
                // string falls to 160, including one that differs only in case or spacing, because
                // string equality in C# is exact and ordinal.
                if (f_strReportType != "Wholesale Price Index (WPI) - Monthly")
                {
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 160;
                }
                else
                {
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 230;
                }
                nCount++;

                //-----Weight---
                if (f_strReportType != "Gross Domestic Products(GDP)" && f_strReportType != "Indian Foreign Merchandise Trade" && f_strReportType != "India GSM Cell Subscribers" && f_strReportType != "Foreign Tourist Arrivals & Earnings" && f_strReportType != "Import of Edible Oils - SEA" && f_strReportType != "Export of Oilmeals - SEA" && f_strReportType != "Foreign Direct Investment(FDI) - Monthly" && f_strReportType != "Passengers Carried by Airlines on Domestic Route" && f_strReportType != "Telecom Subscribers in India")
                {
                    // Weight is added only when the parameter matches none of the nine listed
                    // report types. For those nine, nIndexValue moves up to slot 1 and every later
                    // index shifts down by one.
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("Weight");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1276;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Weight");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_WEIGHT = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                    nCount++;
                }

                // The index value column is present for every report type; its heading is
                // FrequencyValue rather than its internal name.
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("nIndexValue");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1275;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("FrequencyValue");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 120;
                nCount++;
                // When the form field equals Foreign Tourist Arrivals & Earnings, neither a
                // week-ago nor a month-ago column is added, so YrAgo follows nIndexValue directly.
                if (m_strReportType != "Foreign Tourist Arrivals & Earnings")
                {
                    // Types in this list get MoAgo with column id 1282; any other type, including
                    // an unrecognised string, gets WkAgo with 1277. The identical test further
                    // down picks between %ChngM and %ChngW, so the period of the ago column and
                    // the change column always agree for one call.
                    if (m_strReportType == "Consumer Price Index(CPI)" || f_strReportType == "Indian Foreign Merchandise Trade" || f_strReportType == "IIP Core Industry Output" || f_strReportType == "India GSM Cell Subscribers" || f_strReportType == "Wholesale Price Index (WPI) - Monthly" || f_strReportType == "Import of Edible Oils - SEA" || f_strReportType == "Export of Oilmeals - SEA" || f_strReportType == "Foreign Direct Investment(FDI) - Monthly" || f_strReportType == "Passengers Carried by Airlines on Domestic Route" || f_strReportType == "Telecom Subscribers in India")
                    {
                        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("MoAgo");
                        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1282;
                        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("*MoAgo");
                        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_MO_AGO = nCount;
                        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                        nCount++;
                    }
                    else
                    {
                        // This fallback fills TERMINAL_COLUMN_WK_AGO instead of
                        // TERMINAL_COLUMN_MO_AGO, so at most one of the two positions is assigned
                        // per call.
                        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("WkAgo");
                        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1277;
                        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("*WkAgo");
                        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_WK_AGO = nCount;
                        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                        nCount++;
                    }
                }

                // YrAgo is added for every report type and comes after the optional week or month
                // column.
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("YrAgo");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1278;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("YrAgo");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_YR_AGO = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                nCount++;
                if (m_strReportType != "Foreign Tourist Arrivals & Earnings")
                {
                    // Repeats the ago-column test so that MoAgo pairs with *ChgMoM(%) and WkAgo
                    // pairs with *ChgWoW(%).
                    if (m_strReportType == "Consumer Price Index(CPI)" || f_strReportType == "Indian Foreign Merchandise Trade" || f_strReportType == "IIP Core Industry Output" || f_strReportType == "India GSM Cell Subscribers" || f_strReportType == "Wholesale Price Index (WPI) - Monthly" || f_strReportType == "Import of Edible Oils - SEA" || f_strReportType == "Export of Oilmeals - SEA" || f_strReportType == "Foreign Direct Investment(FDI) - Monthly" || f_strReportType == "Passengers Carried by Airlines on Domestic Route" || f_strReportType == "Telecom Subscribers in India")
                    {
                        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("%ChngM");
                        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1283;
                        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("*ChgMoM(%)");
                        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PER_CHNG_M = nCount;
                        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                        nCount++;
                    }
                    else
                    {
                        // Week-based change column, reached by the same inputs that produced WkAgo
                        // above; it assigns TERMINAL_COLUMN_PER_CHNG_W only.
                        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("%ChngW");
                        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1279;
                        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("*ChgWoW(%)");
                        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PER_CHNG_W = nCount;
                        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                        nCount++;
                    }
                }
                // The year-on-year change column is unconditional, with internal name
                // nPercentChange and column id 1061, the same pair the gems layout uses.
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("nPercentChange");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1061;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("*ChgYoY(%)");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHANGE = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                nCount++;

                // The two subscriber columns appear only for the two telecom types, which makes
                // these the widest layouts at 14 slots. That count is description, nIndexValue,
                // MoAgo, YrAgo, %ChngM, nPercentChange, the two subscriber columns and six key
                // columns, with Weight excluded.
                if (f_strReportType == "India GSM Cell Subscribers" || f_strReportType == "Telecom Subscribers in India")
                {
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("SubscribersAdded");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1439;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("SubscribersAdded");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SUBSCRIBERS_ADDED = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 120;
                    nCount++;

                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("%MarketShare");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1440;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("%MarketShare");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PERCENT_MARKET_SHARE = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                    nCount++;
                }
                // Only the domestic airline passenger report gets the share-of-total column. It
                // never combines with the subscriber columns, because the two tests compare
                // against different strings.
                if (f_strReportType == "Passengers Carried by Airlines on Domestic Route")
                {
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("(%)ShareOfTotal");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1643;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("(%)ShareOfTotal");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PERCENT_SHARE_OF_TOTAL = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 120;
                    nCount++;
                }
                // The six key and chart-symbol columns are skipped when the form field names the
                // tourist or FDI report. If both the field and the parameter name the tourist
                // report, only four columns remain: description, nIndexValue, YrAgo and
                // nPercentChange.
                if (m_strReportType != "Foreign Tourist Arrivals & Earnings" && m_strReportType != "Foreign Direct Investment(FDI) - Monthly")
                {
                    //--------Key------------
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("Key");
                    // The key columns come in name pairs for the base series, the index and the
                    // month, each with its own column id, right-aligned at width 80.
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1272;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Key");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                    nCount++;
                    //--------Symbol For Chart------------
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("SymbolForChart");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1273;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("SymbolForChart");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                    nCount++;
                    //--------Key For Index
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("KeyForIndex");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1280;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("KeyForIndex");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_INDEX = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                    nCount++;
                    //--------Symbol For Chart For Index
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("SymbolForChartForIndex");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1281;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("SymbolForChartForIndex");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_INDEX = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                    nCount++;
                    //--------Key For Month
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("KeyForMonth");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1320;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("KeyForMonth");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_MONTH = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                    nCount++;
                    //--------Symbol For Chart For Month
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("SymbolForChartForMonth");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1321;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("SymbolForChartForMonth");
                    f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_MONTH = nCount;
                    f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                    nCount++;
                }
                // This count is set only after every block has run. If an exception interrupts the
                // layout, the slots already written stay changed but this count keeps its previous
                // value.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCount;

                // 0 signals success; this method's return type is short, whereas the gems method
                // returns int.
                return 0;

            }
            catch (Exception ex)
            {
                // Any failure, such as an index past the end of m_objColumnAttr, is logged at low
                // severity and reported as -1 instead of propagating.
                CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileDoubleGrid()", ex.Message, SEVERITY.LOW);
                return -1;
            }

        }

        /// <summary>
        /// Builds a fixed eight-column layout for the India gems and jewellery export report.
        /// f_strReportType is accepted but never read, so the result does not vary with it. The
        /// columns land in slots 0 to 7: sDescription, nIndexValue, MoAgo, YrAgo, %ChngM,
        /// nPercentChange, Key and SymbolForChart. Column ids and internal names match those of the
        /// WPI layout, so the same position fields are written.
        /// </summary>
        private int ReturnDefaultProfileIndiaExportGemsAndJewellery(string f_strReportType, ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                int nCount = 0;
                //--------sDescription------------
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("sDescription");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1041;
                // The description column is headed Item and fixed at width 160, with no dependence
                // on report type.
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Item");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 160;
                nCount++;

                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("nIndexValue");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1275;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("FrequencyValue");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 120;
                nCount++;

                // The period columns are always the month-based pair here, so
                // TERMINAL_COLUMN_WK_AGO and TERMINAL_COLUMN_PER_CHNG_W are never assigned by this
                // method.
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("MoAgo");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1282;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("*MoAgo");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_MO_AGO = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                nCount++;

                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("YrAgo");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1278;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("YrAgo");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_YR_AGO = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                nCount++;
                // The month-on-month change column directly follows YrAgo in slot 4, matching the
                // MoAgo column in slot 2.
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("%ChngM");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1283;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("*ChgMoM(%)");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PER_CHNG_M = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                nCount++;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("nPercentChange");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1061;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("*ChgYoY(%)");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHANGE = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
                nCount++;


                //--------Key------------
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("Key");
                // Only the base Key and SymbolForChart pair is added; the index and month key
                // columns of the WPI layout are left out, and their position fields are not set.
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1272;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                nCount++;
                //--------Symbol For Chart------------
                f_objColumnInfo.m_objColumnAttr[nCount].m_btName = ASCIIEncoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = 1273;
                f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCount;
                f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                nCount++;

                // This is 8 after a full run. As in the WPI method, an exception skips this line,
                // so the earlier count stays.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCount;

                return 0;
            }
            catch (Exception ex)
            {
                // Logs under this method's own name and returns -1, the only non-zero result this
                // method produces.
                CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileIndiaExportGemsAndJewellery()", ex.Message, SEVERITY.LOW);
                return -1;
            }
        }
    }
}

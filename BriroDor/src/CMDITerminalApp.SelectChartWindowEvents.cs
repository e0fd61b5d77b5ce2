/*
 * Builds chart titles and screen keys for the chart windows of the main MDI form, and handles
 * events raised by the chart-selection windows. GetChartTitleForExpiredContractChart splits a
 * pipe-separated contract key and, depending on segment and book type, appends a maturity date to
 * the symbol, plus a reference rate and currency pair for some cases. It then strips or adds the
 * segment's prefix. The two screen-key builders rewrite an '@'-separated screen key so that it
 * carries the chart key. The broadcast-delete handlers find the chart whose key matches, drop its
 * entry from m_objChartInfoHashTable, update the window status and forward the request to the
 * general window handlers.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using DalvaRix;
using System.Collections;
using VelviNor;
using NorviNor;
using SelveLor;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        public short GetChartTitleForExpiredContractChart(string f_strKey, string f_strSymbol, ref string f_strSymbolInfo)
        {
            try
            {
                // A null or empty key returns 0 before any parsing, so the caller's
                // f_strSymbolInfo is left as it was.
                if (f_strKey == null || f_strKey == "")
                    return (0);

                int l_nTotalToken = 1;

                // For a key such as "2|1|7|...@@3", the text after "@@" becomes the token count
                // (3) and only the part before it is split on '|'. The single-contract branches
                // below run only when the count is 1, so a count other than 1 leaves the title
                // unset. Text after "@@" that is not numeric throws and is reported as -1.
                if (f_strKey.Contains("@@"))
                {
                    l_nTotalToken = Convert.ToInt32(f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1]);
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                }

                string[] l_strKeyArray = f_strKey.Split('|');
                // The first three fields must parse as integers. A key with fewer than three
                // fields throws an index exception, which the catch turns into -1.
                int l_nSegment = Convert.ToInt32(l_strKeyArray[0]);
                int l_nBookType = Convert.ToInt32(l_strKeyArray[1]);
                int l_nMessageType = Convert.ToInt32(l_strKeyArray[2]);
                DateTime l_strExpirary;
                String l_strExpiryDate = "";

                // Each case reads its own field positions from the key. The maturity field holds
                // seconds added to a base date, which is 1970-01-01 in some cases and 1980-01-01
                // in others. For example, 86400 seconds moves the base forward by one day, and the
                // result is formatted "ddMMMyyyy" in upper case.
                switch (l_nSegment)
                {
                    case 66:
                        {
                            switch (l_nBookType)
                            {
                                // Book types 1 and 2 are handled identically. Fields 4, 6 and 7
                                // must parse as Int32 and field 8 must exist, or the call fails
                                // with -1, even though only field 6 (the maturity seconds) reaches
                                // the output.
                                case 1:
                                    {
                                        if (l_nTotalToken == 1)
                                        {
                                            Int32 l_nInstrumentId = Convert.ToInt32(l_strKeyArray[4]);
                                            ASCIIEncoding l_objEncode = new ASCIIEncoding();
                                            byte[] l_szSecurityDesc = l_objEncode.GetBytes(l_strKeyArray[8]);
                                            Int32 l_ulMaturityDate = Convert.ToInt32(l_strKeyArray[6]);
                                            Int32 l_ulAssetRedemption = Convert.ToInt32(l_strKeyArray[7]);
                                            DateTime l_strMaturityDate = new DateTime(1970, 1, 1);
                                            f_strSymbolInfo = f_strSymbol;
                                            l_strMaturityDate = l_strMaturityDate.AddSeconds(l_ulMaturityDate);
                                            l_strExpirary = l_strMaturityDate;
                                            l_strExpiryDate = l_strExpirary.ToString("ddMMMyyyy").ToUpper();
                                            f_strSymbolInfo = f_strSymbolInfo + " " + l_strExpiryDate;
                                        }
                                        break;

                                    }
                                case 2:
                                    {
                                        if (l_nTotalToken == 1)
                                        {
                                            Int32 l_nInstrumentId = Convert.ToInt32(l_strKeyArray[4]);
                                            ASCIIEncoding l_objEncode = new ASCIIEncoding();
                                            byte[] l_szSecurityDesc = l_objEncode.GetBytes(l_strKeyArray[8]);
                                            Int32 l_ulMaturityDate = Convert.ToInt32(l_strKeyArray[6]);
                                            Int32 l_ulAssetRedemption = Convert.ToInt32(l_strKeyArray[7]);
                                            DateTime l_strMaturityDate = new DateTime(1970, 1, 1);
                                            f_strSymbolInfo = f_strSymbol;
                                            l_strMaturityDate = l_strMaturityDate.AddSeconds(l_ulMaturityDate);
                                            l_strExpirary = l_strMaturityDate;
                                            l_strExpiryDate = l_strExpirary.ToString("ddMMMyyyy").ToUpper();
                                            f_strSymbolInfo = f_strSymbolInfo + " " + l_strExpiryDate;
                                        }
                                        break;

                                    }
                            }
                            break;

                        }
                    case 2:
                        {
                            // Only book type 1 is handled. In this layout, fields 3 to 6 must be
                            // valid, and field 4 holds the maturity seconds counted from 1970.
                            CTickerPlantMCXScripInfo m_objScripInfo = new CTickerPlantMCXScripInfo();

                            if (l_nBookType != 1)
                                break;

                            if (l_nTotalToken == 1)
                            {
                                Int32 l_nInstrumentId = Convert.ToInt32(l_strKeyArray[3]);
                                ASCIIEncoding l_objEncode = new ASCIIEncoding();
                                byte[] l_szSecurityDesc = l_objEncode.GetBytes(l_strKeyArray[6]);
                                Int32 l_ulMaturityDate = Convert.ToInt32(l_strKeyArray[4]);
                                Int32 l_ulAssetRedemption = Convert.ToInt32(l_strKeyArray[5]);
                                DateTime l_strMaturityDate = new DateTime(1970, 1, 1);
                                f_strSymbolInfo = f_strSymbol;
                                l_strMaturityDate = l_strMaturityDate.AddSeconds(l_ulMaturityDate);
                                l_strExpirary = l_strMaturityDate;
                                l_strExpiryDate = l_strExpirary.ToString("ddMMMyyyy").ToUpper();
                                f_strSymbolInfo = f_strSymbolInfo + " " + l_strExpiryDate;
                            }
                            break;
                        }

                    case 4:
                        {
                            if (l_nBookType != 2)
                                break;

                            // A user without privilege (4, 2) gets -1 and no title is written.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
                                return (-1);

                            // Field 6 is the currency pair and field 5 the reference rate. Field 4
                            // is the maturity, counted in seconds from 1980.
                            byte[] l_szCurPair = new byte[3];
                            ASCIIEncoding l_objEncode = new ASCIIEncoding();
                            l_szCurPair = l_objEncode.GetBytes(l_strKeyArray[6]);

                            Int32 l_ulReferenceRate = Convert.ToInt32(l_strKeyArray[5]);
                            Int32 l_ulMaturity = Convert.ToInt32(l_strKeyArray[4]);
                            DateTime l_strMaturityDate = new DateTime(1980, 1, 1);
                            string l_strReferenceRate = "";

                            // The raw rate is in hundredths: 7525 becomes 75.25 and is printed
                            // "75.25". A zero rate leaves the text empty, so the title then holds
                            // two adjacent spaces where the rate would be.
                            if (l_ulReferenceRate != 0)
                            {
                                double l_nReferenceRate = Math.Round((double)(l_ulReferenceRate) / 100, 2);
                                l_strReferenceRate = l_nReferenceRate.ToString("0.00");
                            }

                            string l_strCurPair = "";

                            // A pair that reads "XX" after trailing NULs are removed is left out
                            // of the title.
                            if (CCommonFunctions.RemoveTrailingNullChar(l_szCurPair) != "XX")
                            {
                                l_strCurPair = CCommonFunctions.RemoveTrailingNullChar(l_szCurPair);
                            }
                            f_strSymbolInfo = (f_strSymbol + " " + l_strMaturityDate.AddSeconds(l_ulMaturity).ToString("ddMMMyyyy").ToUpper() + " " + l_strReferenceRate + " " + l_strCurPair);

                            break;
                        }
                    // Same layout as the case above but with the privilege check placed first. The
                    // rate here is in ten-thousandths, so 752500 becomes "75.25".
                    case 35:
                        {
                            switch (l_nBookType)
                            {
                                case 1:
                                case 2:
                                    {
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
                                            return (-1);

                                        byte[] l_szCurPair = new byte[3];
                                        ASCIIEncoding l_objEncode = new ASCIIEncoding();
                                        l_szCurPair = l_objEncode.GetBytes(l_strKeyArray[6]);

                                        Int32 l_ulReferenceRate = Convert.ToInt32(l_strKeyArray[5]);
                                        Int32 l_ulMaturity = Convert.ToInt32(l_strKeyArray[4]);
                                        DateTime l_strMaturityDate = new DateTime(1980, 1, 1);
                                        string l_strReferenceRate = "";

                                        if (l_ulReferenceRate != 0)
                                        {
                                            double l_nReferenceRate = Math.Round((double)(l_ulReferenceRate) / 10000, 2);
                                            l_strReferenceRate = l_nReferenceRate.ToString("0.00");
                                        }

                                        string l_strCurPair = "";

                                        if (CCommonFunctions.RemoveTrailingNullChar(l_szCurPair) != "XX")
                                        {
                                            l_strCurPair = CCommonFunctions.RemoveTrailingNullChar(l_szCurPair);
                                        }
                                        f_strSymbolInfo = (f_strSymbol + " " + l_strMaturityDate.AddSeconds(l_ulMaturity).ToString("ddMMMyyyy").ToUpper() + " " + l_strReferenceRate + " " + l_strCurPair);

                                        break;
                                    }
                            }
                            break;
                        }
                    case 9:
                        {
                            if (l_nBookType != 1)
                                break;

                            if (l_nTotalToken == 1)
                            {
                                ASCIIEncoding l_objEncode = new ASCIIEncoding();
                                byte[] l_szSecurityDesc = l_objEncode.GetBytes(l_strKeyArray[8]);
                                // Field 4 carries the maturity, counted from 1980. Field 8 must
                                // still exist, or the index exception turns the result into -1.
                                Int32 l_ulMaturityDate = Convert.ToInt32(l_strKeyArray[4]);
                                DateTime l_strMaturityDate = new DateTime(1980, 1, 1);
                                f_strSymbolInfo = f_strSymbol;
                                l_strMaturityDate = l_strMaturityDate.AddSeconds(l_ulMaturityDate);
                                l_strExpirary = l_strMaturityDate;
                                l_strExpiryDate = l_strExpirary.ToString("ddMMMyyyy").ToUpper();
                                f_strSymbolInfo = f_strSymbolInfo + " " + l_strExpiryDate;
                            }
                            break;
                        }
                    case 34:
                        {
                            switch (l_nBookType)
                            {
                                // The privilege check uses the pair (34, 1). Unlike the other rate
                                // cases, the currency pair is in field 4, the maturity in field 5
                                // and the rate in field 6, and the dates are counted from 1970.
                                case 1:
                                    {
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1) == 0)
                                            return (-1);

                                        byte[] l_szCurPair = new byte[3];
                                        ASCIIEncoding l_objEncode = new ASCIIEncoding();
                                        l_szCurPair = l_objEncode.GetBytes(l_strKeyArray[4]);

                                        Int32 l_ulReferenceRate = Convert.ToInt32(l_strKeyArray[6]);
                                        Int32 l_ulMaturity = Convert.ToInt32(l_strKeyArray[5]);
                                        DateTime l_strMaturityDate = new DateTime(1970, 1, 1);
                                        string l_strReferenceRate = "";

                                        if (l_ulReferenceRate != 0)
                                        {
                                            // This rate is in ten-thousandths, the same as the
                                            // rate in the case above.
                                            double l_nReferenceRate = Math.Round((double)(l_ulReferenceRate) / 10000, 2);
                                            l_strReferenceRate = l_nReferenceRate.ToString("0.00");
                                        }

                                        string l_strCurPair = "";

                                        if (CCommonFunctions.RemoveTrailingNullChar(l_szCurPair) != "XX")
                                        {
                                            l_strCurPair = CCommonFunctions.RemoveTrailingNullChar(l_szCurPair);
                                        }
                                        f_strSymbolInfo = (f_strSymbol + " " + l_strMaturityDate.AddSeconds(l_ulMaturity).ToString("ddMMMyyyy").ToUpper() + " " + l_strReferenceRate + " " + l_strCurPair);

                                        break;
                                    }
                                case 2:
                                    {
                                        // Book type 2 produces only the symbol and the date, after
                                        // a separate privilege check with (34, 2).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2) == 0)
                                            return (-1);

                                        Int32 l_ulMaturity = Convert.ToInt32(l_strKeyArray[5]);
                                        DateTime l_strMaturityDate = new DateTime(1970, 1, 1);
                                        f_strSymbolInfo = f_strSymbol + " " + l_strMaturityDate.AddSeconds(l_ulMaturity).ToString("ddMMMyyyy").ToUpper();

                                        break;
                                    }
                            }
                            break;
                        }
                }

                // The check runs on every non-exception path, including an unmatched segment. If
                // the caller passed null, the call throws there and the method returns -1. Replace
                // removes every occurrence of the segment string, not only the leading one.
                // Message types listed in m_objMBSymbolsHashTable keep their prefix.
                if ((f_strSymbolInfo.StartsWith(CCommonFunctions.GetStringForSegment(l_nSegment)))
                    &&
                    !(CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nMessageType)))
                {
                    f_strSymbolInfo = f_strSymbolInfo.Replace(CCommonFunctions.GetStringForSegment(l_nSegment), "");
                    f_strSymbolInfo = f_strSymbolInfo.Trim();
                }


                // The segment name is then placed at the front, unless the title is empty, the
                // segment is 0 or 47, or the title contains CME, BURSAMALAYSIA or LIFFE. Stripping
                // first and prefixing after means a title never carries the prefix twice.
                if ((f_strSymbolInfo != "") && (l_nSegment != 0)
                    && !f_strSymbolInfo.Contains("CME")
                     && !f_strSymbolInfo.Contains("BURSAMALAYSIA")
                     && !f_strSymbolInfo.Contains("LIFFE"))
                {
                    if (l_nSegment != 47)
                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(l_nSegment) + " " + f_strSymbolInfo;
                }

                else
                    f_strSymbolInfo = f_strSymbolInfo;

            }
            
            catch (Exception e)
            {
                // Any exception from parsing, indexing or the called helpers is logged and
                // reported as -1. f_strSymbolInfo may by then be partly built.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart", e.Message, 1);
                return (-1);
            }

            return (0);
        }

        public short GetChartScreenKey(string f_strChartKey, ref string f_strChartScreenKey)
        {
            string[] l_strScreenKey = f_strChartScreenKey.Split('@');

            string l_strScreenName;

            if (l_strScreenKey[0] == "")
            { l_strScreenName = "TChart@" + l_strScreenKey[1]; }
            else
            { l_strScreenName = l_strScreenKey[0] + "@" + l_strScreenKey[1]; }

            l_strScreenName = l_strScreenName + "@" + f_strChartKey;

            // Elements from index 3 onward are copied back unchanged, in order.
            for (int l_nScrKeyArrayVar = 3; l_nScrKeyArrayVar < l_strScreenKey.Length; l_nScrKeyArrayVar++)
            { l_strScreenName = l_strScreenName + "@" + l_strScreenKey[l_nScrKeyArrayVar]; }

            f_strChartScreenKey = l_strScreenName;

            return (0);
        }

        public short GetPerfChartScreenKey(string f_strChartKey, ref string f_strChartScreenKey)
        {
            string[] l_strScreenKey = f_strChartScreenKey.Split('@');

            string l_strScreenName;
            string l_strPerfIndex;

            if (l_strScreenKey[0] == "")
            { l_strScreenName = "PChart@" + l_strScreenKey[1]; }
            else
            { l_strScreenName = l_strScreenKey[0] + "@" + l_strScreenKey[1]; }

            l_strPerfIndex = "";

            // Element 3 is split on '<'. If its last piece parses as an integer, that piece is
            // dropped and the others are rejoined with '<', so "IDX<A<5" yields "IDX<A".
            if (l_strScreenKey[3].Contains((char)60 + ""))
            {
                l_strPerfIndex = l_strScreenKey[3];

                // When the last piece is not numeric, the exception is swallowed before the
                // trimmed value is assigned. The whole of element 3 is then used, for example
                // "IDX<A".
                try
                {
                    int l_nIndex = Convert.ToInt32(l_strScreenKey[3].Split((char)60)[l_strScreenKey[3].Split((char)60).Length - 1]);

                    l_strPerfIndex = l_strScreenKey[3].Split((char)60)[0];

                    for (int l_Index = 1; l_Index < l_strScreenKey[3].Split((char)60).Length - 1; l_Index++)
                    {
                        l_strPerfIndex = l_strPerfIndex + (char)60 + l_strScreenKey[3].Split((char)60)[l_Index];
                    }
                }
                catch (Exception l_objException)
                {
                }
            }

            // The index is joined directly onto the chart key with no separator. Element 3 is
            // copied again in full by the loop below.
            l_strScreenName = l_strScreenName + "@" + f_strChartKey + l_strPerfIndex;

            for (int l_nScrKeyArrayVar = 3; l_nScrKeyArrayVar < l_strScreenKey.Length; l_nScrKeyArrayVar++)
            { l_strScreenName = l_strScreenName + "@" + l_strScreenKey[l_nScrKeyArrayVar]; }

            f_strChartScreenKey = l_strScreenName;

            return (0);
        }

        /// <summary>
        /// Closing the selection window only writes a log entry, and only while m_nAppInitialised
        /// is 0.
        /// </summary>
        private void m_objfrmSelectChart_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, " m_objfrmSelectChart_FormClosed()", " Applcation not initialised.", 1);
        }

        /// <summary>
        /// Same as the handler above, for the expired-contract selection window.
        /// </summary>
        private void m_objfrmExpiredSelectChart_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, " m_objfrmExpiredSelectChart_FormClosed_FormClosed()", " Applcation not initialised.", 1);
        }

        /// <summary>
        /// Forwards the window's activation state so the main form can update its window menu
        /// items.
        /// </summary>
        private void m_objfrmSelectChart_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        private void m_objfrmExpiredContractSelectChart_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }

        /// <summary>
        /// Searches the docked MDI children first and then the floating windows for chart-selection
        /// forms whose m_strKeyInfo equals the first key. For each match it drops the chart-info
        /// entry, updates the window status and forwards the request with type 1, whatever
        /// f_nControlBCastType was. An empty key array throws on element 0.
        /// </summary>
        private void m_objfrmSelectChart_BcastDeleteRequestevent(string[] f_strArrayKeyCollection, short f_nControlBCastType)
        {
            for (int l_nMDIChildrenVar = 0; l_nMDIChildrenVar < MdiChildren.Length; l_nMDIChildrenVar++)
            {
                if (MdiChildren[l_nMDIChildrenVar].Name == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objChart = (CFrmSelectChart)MdiChildren[l_nMDIChildrenVar];

                    if (l_objChart.m_strKeyInfo == f_strArrayKeyCollection[0])
                    {
                        string l_strScreenKey = "";

                        // A compact chart ends the whole search after its first match, so the
                        // floating windows are not examined. Normal charts let the scan continue,
                        // and each further match forwards the request again. Other view types are
                        // ignored.
                        if (l_objChart.ViewType == "CompactChart")
                        {
                            l_strScreenKey = l_objChart.m_strKeyInfo;
                            if (m_objChartInfoHashTable.Contains(l_strScreenKey))
                                m_objChartInfoHashTable.Remove(l_strScreenKey);

                            CheckAndUpdateWindowStatus(l_objChart.Name);
                            GeneralWindow_BcastDeleteRequestevent(f_strArrayKeyCollection, 1);
                            return;
                        }
                        else if (l_objChart.ViewType == "NormalChart")
                        {
                            l_strScreenKey = l_objChart.m_strKeyInfo;
                            if (m_objChartInfoHashTable.Contains(l_strScreenKey))
                                m_objChartInfoHashTable.Remove(l_strScreenKey);

                            CheckAndUpdateWindowStatus(l_objChart.Name);
                            GeneralWindow_BcastDeleteRequestevent(f_strArrayKeyCollection, 1);
                        }
                    }
                }
            }

            // The floating windows are reached only when no docked compact chart matched. The same
            // compact-versus-normal rule applies here.
            foreach (DictionaryEntry l_objEntry in m_objFloatWindowsCollection)
            {
                Form l_objForm = (Form)l_objEntry.Value;

                if (l_objForm.Name == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objChart = (CFrmSelectChart)l_objForm;

                    if (l_objChart.m_strKeyInfo == f_strArrayKeyCollection[0])
                    {

                        string l_strScreenKey = "";

                        if (l_objChart.ViewType == "CompactChart")
                        {
                            l_strScreenKey = l_objChart.m_strKeyInfo;
                            if (m_objChartInfoHashTable.Contains(l_strScreenKey))
                                m_objChartInfoHashTable.Remove(l_strScreenKey);

                            CheckAndUpdateWindowStatus(l_objChart.Name);
                            GeneralWindow_BcastDeleteRequestevent(f_strArrayKeyCollection, 1);
                            return;
                        }
                        else if (l_objChart.ViewType == "NormalChart")
                        {
                            l_strScreenKey = l_objChart.m_strKeyInfo;
                            if (m_objChartInfoHashTable.Contains(l_strScreenKey))
                                m_objChartInfoHashTable.Remove(l_strScreenKey);

                            CheckAndUpdateWindowStatus(l_objChart.Name);
                            GeneralWindow_BcastDeleteRequestevent(f_strArrayKeyCollection, 1);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Mirrors the handler above for index broadcasts. Each match forwards to
        /// GeneralWindow_IndicesBcastDeleteRequestevent, and compact charts again stop the search
        /// at their first match.
        /// </summary>
        private void m_objfrmSelectChart_IndicesBcastDeleteRequestevent(string[] f_strArrayKeyCollection, short f_nControlBCastType)
        {
            for (int l_nMDIChildrenVar = 0; l_nMDIChildrenVar < MdiChildren.Length; l_nMDIChildrenVar++)
            {
                if (MdiChildren[l_nMDIChildrenVar].Name == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objChart = (CFrmSelectChart)MdiChildren[l_nMDIChildrenVar];

                    if (l_objChart.m_strKeyInfo == f_strArrayKeyCollection[0])
                    {
                        string l_strScreenKey = "";

                        if (l_objChart.ViewType == "CompactChart")
                        {
                            l_strScreenKey = l_objChart.m_strKeyInfo;
                            if (m_objChartInfoHashTable.Contains(l_strScreenKey))
                                m_objChartInfoHashTable.Remove(l_strScreenKey);

                            CheckAndUpdateWindowStatus(l_objChart.Name);
                            GeneralWindow_IndicesBcastDeleteRequestevent(f_strArrayKeyCollection, 1);
                            return;
                        }
                        else if (l_objChart.ViewType == "NormalChart")
                        {
                            l_strScreenKey = l_objChart.m_strKeyInfo;
                            if (m_objChartInfoHashTable.Contains(l_strScreenKey))
                                m_objChartInfoHashTable.Remove(l_strScreenKey);

                            CheckAndUpdateWindowStatus(l_objChart.Name);
                            GeneralWindow_IndicesBcastDeleteRequestevent(f_strArrayKeyCollection, 1);
                        }
                    }
                }
            }

            foreach (DictionaryEntry l_objEntry in m_objFloatWindowsCollection)
            {
                Form l_objForm = (Form)l_objEntry.Value;

                if (l_objForm.Name == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objChart = (CFrmSelectChart)l_objForm;

                    if (l_objChart.m_strKeyInfo == f_strArrayKeyCollection[0])
                    {

                        string l_strScreenKey = "";

                        if (l_objChart.ViewType == "CompactChart")
                        {
                            l_strScreenKey = l_objChart.m_strKeyInfo;
                            if (m_objChartInfoHashTable.Contains(l_strScreenKey))
                                m_objChartInfoHashTable.Remove(l_strScreenKey);

                            CheckAndUpdateWindowStatus(l_objChart.Name);
                            GeneralWindow_IndicesBcastDeleteRequestevent(f_strArrayKeyCollection, 1);
                            return;
                        }
                        else if (l_objChart.ViewType == "NormalChart")
                        {
                            l_strScreenKey = l_objChart.m_strKeyInfo;
                            if (m_objChartInfoHashTable.Contains(l_strScreenKey))
                                m_objChartInfoHashTable.Remove(l_strScreenKey);

                            CheckAndUpdateWindowStatus(l_objChart.Name);
                            GeneralWindow_IndicesBcastDeleteRequestevent(f_strArrayKeyCollection, 1);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Performance charts skip the window search and forward straight to the general handler
        /// with type 1.
        /// </summary>
        private void m_objfrmPerformanceChart_BcastDeleteRequestevent(string[] f_strArrayKeyCollection, short f_nControlBCastType)
        {
            GeneralWindow_BcastDeleteRequestevent(f_strArrayKeyCollection, 1);
        }

        private void m_objfrmPerformanceChart_IndicesBcastDeleteRequestevent(string[] f_strArrayKeyCollection, short f_nControlBCastType)
        {
            GeneralWindow_IndicesBcastDeleteRequestevent(f_strArrayKeyCollection, 1);
        }

        /// <summary>
        /// Returns 1 for every key and view type. Neither argument is examined.
        /// </summary>
        public short CheckSelectChartWindowOpen(string f_strKey, string f_strViewType)
        {
            return 1;
        }
    }
}

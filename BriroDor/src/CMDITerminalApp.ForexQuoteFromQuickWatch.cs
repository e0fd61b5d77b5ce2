/*
 * Turns a quick-watch selection of a FOREX instrument into a touchline key and points the active
 * FOREX quote window at it. The exchange and instrument type choose the feed. International FOREX
 * spot can be overridden by an RBI reference rate from the general feed. Domestic FOREX tries the
 * contributors' spot table and falls back to cross-currency. Each lookup fills a scrip-info
 * object, and when its FT code is nonzero the feed's CreateKey combines that code with a segment
 * id, a stream number and the symbol bytes. The window is reopened only when the new key differs
 * from its current KeyInfo.
 */
using System;
using System.Windows.Forms;
using TickerPlant_NSE;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Data;
using System.Data.OleDb;
using System.Text;


namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{

		/// <summary>
		/// Source for international FOREX spot scrip lookups; the FOREX SPOT branch reads the FT
		/// code from the detail it fills.
		/// </summary>
		private TickerPlant_INTL_FOREX.CINTL_FOREXDataInfo m_objIntlFOREXDataInfo;
		/// <summary>
		/// Source for domestic contributor lookups: the spot table is tried first, and the
		/// cross-currency table only when spot yields FT code 0.
		/// </summary>
		private TickerPlant_TPContributors.CTPContributorsDataInfo m_objTPContributorsDataInfo;
		/// <summary>
		/// Source for the RBI reference-rate lookup, whose hit replaces the international spot key
		/// in the FOREX SPOT branch.
		/// </summary>
		private TickerPlant_GeneralFeed.CGeneralFeedDataInfo m_objGeneralFeedDataInfo;
        /// <summary>
        /// Returns -1 when a lookup or key build fails and ERROR_SUCCESS otherwise, including when
        /// the window already shows the key or when the exchange or instrument type has no case.
        /// </summary>
        public short ProcessFOREXQuoteFromforQuickWatch(string f_strExchange, string f_strInstrumentType, Int32 f_nMsgType, string   f_strInstrument, string f_strSymbol, string f_strGroupSeries, string f_strExpiryDate, string f_strOptionType, string f_strStrikePrice, string f_strSessionIndicator, string f_StrUniqueInfo)
        {
            // The direct cast throws if the active child is another form type, so callers must
            // have a FOREX quote window active; its KeyInfo decides whether anything is reopened.
            FrmForexQuote l_objFrmForexQuote = (FrmForexQuote)ActiveMdiChild;
            Int32 l_nStreamNo;
            Int32 l_nSegmentId;
            // Stays empty until some CreateKey succeeds; a later successful CreateKey overwrites
            // it, so the last one wins.
            string l_strKey = "";
            Int32 l_nFTCode = 0;
            string l_strTickerSymbol = "";
            switch (f_strExchange)
            {
                case "FOREX":
                    TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo l_objLorvaDexFOREXScripInfo = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo();
                    TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo l_objLorvaDexTPContributorsFOREXScripInfo = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
                    TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo l_objLorvaDexGeneralFeedScripInfo = new TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo();
                    switch (f_strInstrumentType)
                    {
                        // Segment 12 and stream 2 identify the international spot touchline; other
                        // instrument types under FOREX take no action and end in success.
                        case "SPOT":
                            l_nSegmentId = 12;
                            l_nStreamNo = 2;
                            l_strTickerSymbol = f_strSymbol.TrimEnd(' ');
                            l_nFTCode = 0;
                            // Trailing spaces are dropped and an 'S' is prefixed, so "EURUSD  "
                            // becomes "SEURUSD"; these ASCII bytes serve as key info for both the
                            // lookup and CreateKey.
                            l_strTickerSymbol = l_strTickerSymbol.Insert(0, 'S'.ToString());
                            byte[] tmpSpotKeyInfo = new Byte[21];
                            tmpSpotKeyInfo = System.Text.Encoding.ASCII.GetBytes(l_strTickerSymbol);
                            // A failed lookup is only logged; the FT code check below still
                            // decides whether a spot key is built.
                            if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripforQuickWatch(f_strSymbol, tmpSpotKeyInfo, l_objLorvaDexFOREXScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripforQuickWatch() Failed", CErrorHandler.INFO);
                            }
                            // A zero FT code means no spot scrip was filled, and no spot key is
                            // made.
                            if (0 != l_objLorvaDexFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode)
                            {
                                if (0 != l_objLorvaDexFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode)
                                {
                                    l_nFTCode = l_objLorvaDexFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
                                }
                                else
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "INTL FOREX Spot FT Code is 0 .", CErrorHandler.INFO);
                                    return -1;
                                }
                                // On success l_strKey holds the spot touchline key, which the
                                // reference-rate step below may still replace.
                                if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateKey(l_nSegmentId, l_nStreamNo, l_nFTCode, tmpSpotKeyInfo, ref l_strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "CINTL_FOREXSpotTouchlineDetail.CreateKey() Failed", CErrorHandler.INFO);
                                    return -1;
                                }
                            }
							// A fresh object, so the general-feed lookup starts from an empty
							// detail rather than from earlier data.
							l_objLorvaDexGeneralFeedScripInfo = new TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo();
                            byte[] tmpCrossKeyInfo = new Byte[26];
                            // The reference-rate lookup uses the symbol as given, without trimming
                            // or the 'S' prefix.
                            tmpCrossKeyInfo = System.Text.Encoding.ASCII.GetBytes(f_strSymbol);
							// Its return value is not checked; a hit is recognised only by a
							// nonzero FT code.
							m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateScripInfo(tmpCrossKeyInfo, ref l_objLorvaDexGeneralFeedScripInfo);
                            if(l_objLorvaDexGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode !=0)
                            {
                                // Stream 4 is used with the segment id from the scrip's message
                                // header rather than 12, and a successful key here overwrites any
                                // spot key.
                                l_nStreamNo = 4;
                                if (0 != l_objLorvaDexGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode)
                                {
                                    l_nFTCode = l_objLorvaDexGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                                }
                                else
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "GeneralFeed FOREX FT Code is 0 .", CErrorHandler.INFO);
                                    return -1;
                                }
                                if (-1 == TickerPlant_GeneralFeed.CGeneralFeedTouchlineDetail.CreateKey(l_objLorvaDexGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_nStreamNo, l_nFTCode, tmpCrossKeyInfo, ref l_strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "CGeneralFeedTouchlineDetail.CreateKey() Failed", CErrorHandler.INFO);
                                    return -1;
                                }
                            }
                            // Equal keys mean the window already shows this instrument, so success
                            // is returned without reopening.
                            if (l_strKey == l_objFrmForexQuote.KeyInfo)
                            {
                                return (short)CErrorHandler.ERROR_SUCCESS;
                            }
                            // Unlike the domestic branch, no Show() call follows a successful open
                            // here.
                            if (-1 == l_objFrmForexQuote.OpenFromQuickWatch(l_strKey))
                            {
                                return -1;
                            }
                            break;
                    }
                    break;
                case "DOMESTIC FOREX":
                    // Segment 17 is shared by the domestic spot key (stream 1) and the
                    // cross-currency key (stream 3).
                    l_nSegmentId = 17;
                    TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo l_ObjTPCScripInfo1 = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
                    switch (f_strInstrumentType)
                    {
                        case "SPOT":
                            l_nStreamNo = 1;
                            
                            // Domestic keys use the symbol as given, with no trimming or prefix.
                            l_strTickerSymbol = f_strSymbol;
                            byte[] TPCkeyInfo = new Byte[41];
                            TPCkeyInfo = System.Text.Encoding.ASCII.GetBytes(l_strTickerSymbol);
                            l_nFTCode = 0;
                            // The return value is ignored; whether spot matched is judged only
                            // from the FT code that follows.
                            m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(TPCkeyInfo, l_ObjTPCScripInfo1);
                            if (0 != l_ObjTPCScripInfo1.m_objScripDetail.m_nFTCode)
                            {
                                if (0 != l_ObjTPCScripInfo1.m_objScripDetail.m_nFTCode)
                                {
                                    l_nFTCode = l_ObjTPCScripInfo1.m_objScripDetail.m_nFTCode;
                                }
                                else
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "TPContributors SPOT FT Code is 0 .", CErrorHandler.INFO);
                                    return -1;
                                }
                                if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(l_nSegmentId, l_nStreamNo, l_nFTCode, TPCkeyInfo, ref l_strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "CTPContributorSPOTTouchlineDetail.CreateKey() Failed", CErrorHandler.INFO);
                                    return -1;
                                }
                            }
                            else if (l_ObjTPCScripInfo1.m_objScripDetail.m_nFTCode == 0)
                            {
                                // Spot gave FT code 0, so the cross-currency table is tried on
                                // stream 3, refilling the same scrip-info object.
                                l_nStreamNo = 3;

                                // A failed cross-currency lookup returns -1 without writing a log
                                // entry.
                                if ( -1 == m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(TPCkeyInfo, l_ObjTPCScripInfo1))
                                {
                                    return -1;
                                }

                                if (0 != l_ObjTPCScripInfo1.m_objScripDetail.m_nFTCode )
                                {
                                    l_nFTCode = l_ObjTPCScripInfo1.m_objScripDetail.m_nFTCode;
                                }
                                else
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "TPContributors Cross Currency FT Code is 0 .", CErrorHandler.INFO);
                                    return -1;
                                }
                                // The key is built from the cross-currency FT code with segment 17
                                // and stream 3.
                                if (-1 == TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.CreateKey(l_nSegmentId, l_nStreamNo, l_nFTCode, TPCkeyInfo, ref l_strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "CTPContributorCrossCurrencyTouchlineDetail.CreateKey() Failed", CErrorHandler.INFO);
                                    return -1;
                                }
                            }
                            else
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessGetQuotesFromforQuickWatch()", "TPContributors SPOT FT Code is 0 ", CErrorHandler.INFO);
                                return -1;
                            }


                            // As in the international branch, an unchanged key returns success
                            // without reopening the window.
                            if (l_strKey == l_objFrmForexQuote.KeyInfo)
                            {
                                return (short)CErrorHandler.ERROR_SUCCESS;
                            }
                            if (-1 == l_objFrmForexQuote.OpenFromQuickWatch(l_strKey))
                            {
                                return -1;
                            }
                            // Show() brings the window forward after it has been pointed at the
                            // new key.
                            l_objFrmForexQuote.Show();
                            break;
                    }
                    break;
            }
            // Reached after a successful open or when no case matches; only the explicit -1
            // returns signal failure.
            return (short)CErrorHandler.ERROR_SUCCESS;
        }
	}
}

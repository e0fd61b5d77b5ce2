/*
 * Turns each feed's scrip list into rows of the history grid's data table. Each Display method
 * walks one linked list by index and skips any node that is not its own scrip type or whose FT
 * code is 0. Where the feed carries dates, it drops expired contracts. It then formats the fields
 * through the shared helpers and passes them to AddScripRow, which appends the row and the
 * caller's key together. Feed dates are seconds counted from a fixed base date, and the cut-off
 * day is fetched from the timestamp event again on every expiry check. Every Display method
 * returns 0.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// The display methods FillData routes to (Tullett MM/bond/FX option, FIMMDA, SGX, the
    /// general feed's three groups, NMCE, CBOT, CME, ICE Europe softs, SMX, LIFFE, DGCX, GBOT, BFX, BCX). Each
    /// adds one row per listed scrip to m_objDataTable (exchange, symbol info, instrument, series, expiry,
    /// strike, option type, the columns the constructor builds) and the key 046 handed in to
    /// m_objArrayGridViewDataList, as the pieces' own display methods do; labels, symbol fields and strike
    /// scales are those the portfolio search window shows for the same scrips. A contract is listed while its
    /// expiry is on or after the feed's last update day (seconds from 01/01/1980, as the DCE method reads them).
    /// No file gives the instrument ids of GBOT, BFX and DGCX: 1 future, 2 option, 3 spread, 4 spot, the
    /// literal cases of the portfolio search's SMX list; a spot row has no expiry.
    /// </summary>
    public partial class CFrmIntradayHistory
    {
        /// <summary>
        /// Day zero of the feed's time scale: every expiry and timestamp in this file counts
        /// seconds from midnight of this date.
        /// </summary>
        private static readonly DateTime m_dtFeedBaseDate = new DateTime(1980, 1, 1);

        /// <summary>
        /// Gives the cut-off day for expiry checks by asking the timestamp event for the feed's
        /// last update, in the same seconds scale as the expiries.
        /// </summary>
        private DateTime GetLastUpdateDate()
        {
            // Stays 0 when nobody handles the event, so the cut-off becomes the base date itself
            // and any expiry on or after that day passes.
            int nTimeStamp = 0;
            if (m_eventGetTimeStamp != null)
            {
                m_eventGetTimeStamp(ref nTimeStamp);
            }
            // Drops the time of day so comparisons are by calendar day: 86400 seconds plus 3600
            // gives 02/01/1980 01:00, which becomes 02/01/1980.
            return m_dtFeedBaseDate.AddSeconds(nTimeStamp).Date;
        }

        /// <summary>
        /// True when the expiry's calendar day is the cut-off day or later. With a cut-off of
        /// 02/01/1980, an expiry of 90000 seconds (02/01/1980 01:00) still lists, while 86399
        /// seconds (01/01/1980 23:59:59) does not. Because the event is queried on each call, the
        /// cut-off can change between rows of one list.
        /// </summary>
        private bool IsNotExpired(double f_dExpirySeconds)
        {
            return m_dtFeedBaseDate.AddSeconds(f_dExpirySeconds).Date.CompareTo(GetLastUpdateDate()) >= 0;
        }

        private static string GetExpiryText(double f_dExpirySeconds, string f_strFormat)
        {
            // Formats in the current culture and upper-cases the result, so with English month
            // names 86400 seconds and "dd MMM yyyy" give "02 JAN 1980", and "ddMMMyyyy" gives
            // "02JAN1980". AddSeconds throws if the result falls outside DateTime's range.
            return m_dtFeedBaseDate.AddSeconds(f_dExpirySeconds).ToString(f_strFormat).ToUpper();
        }

        private static string GetStrikeText(double f_dStrikePrice, double f_dDivisor, string f_strFormat)
        {
            // A zero strike, as on a future, leaves the strike cell empty rather than showing
            // "0.0000".
            if (f_dStrikePrice == 0)
            {
                return "";
            }
            // Rounds the raw value to four places before scaling, using .NET's default
            // round-half-to-even. Example: strike 1234567 with divisor 10^2 gives 12345.67, shown
            // as "12345.6700" with format "0.0000".
            return (Math.Round(f_dStrikePrice, 4) / f_dDivisor).ToString(f_strFormat);
        }

        private static string GetOptionTypeText(byte[] f_btOptionType)
        {
            // The option type arrives as a fixed byte field; trailing nulls are stripped before
            // the comparison so a padded "XX" still matches.
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            // "XX" marks a contract with no option type, shown as an empty cell; any other code,
            // including an empty one, is shown as is.
            return strOptionType == "XX" ? "" : strOptionType;
        }

        private static string GetInstrumentText(int f_nInstrumentId)
        {
            // Ids 1 to 4 are the only ones mapped; any other id gives an empty instrument cell but
            // the row is still added.
            switch (f_nInstrumentId)
            {
                case 1: return "FUTURE";
                case 2: return "OPTION";
                case 3: return "SPREAD";
                case 4: return "SPOT";
            }
            return "";
        }

        private void AddScripRow(string f_strExchange, string f_strSymbol, string f_strInstrument, string f_strSeries,
            string f_strExpiryDate, string f_strStrikePrice, string f_strOptionType, string f_strKey)
        {
            // The values must follow the table's column order: exchange, symbol, instrument,
            // series, expiry, strike, option type.
            m_objDataTable.Rows.Add(f_strExchange, f_strSymbol, f_strInstrument, f_strSeries, f_strExpiryDate, f_strStrikePrice, f_strOptionType);
            // The key is added in the same call as the row, so the table rows and this list grow
            // in step for as long as only this method fills both.
            m_objArrayGridViewDataList.Add(f_strKey);
        }

        /// <summary>
        /// Shared by the three instrument wrappers below, which differ only in the instrument
        /// label. These scrips carry no dates, so every node with a nonzero FT code is listed with
        /// empty series, expiry, strike and option cells.
        /// </summary>
        private short DisplayTullettScripInfo(CLINKLIST f_objLinkList, string f_strInstrument, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_Tullett.CTickerPlantTullettScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_Tullett.CTickerPlantTullettScripInfo;
                // The as-cast yields null for a node of another type, which is skipped the same
                // way as a scrip with FT code 0.
                if (objScripInfo != null && objScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode != 0)
                {
                    AddScripRow("TULLETT", CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription),
                        f_strInstrument, "", "", "", "", f_strKey);
                }
            }
            return 0;
        }

        private short DisplayTullettMMScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayTullettScripInfo(f_objLinkList, "MM", f_strKey);
        }

        private short DisplayTullettBondScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayTullettScripInfo(f_objLinkList, "BOND", f_strKey);
        }

        private short DisplayTullettFXOptionScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayTullettScripInfo(f_objLinkList, "FX OPTION", f_strKey);
        }

        /// <summary>
        /// Lists every benchmark index with a nonzero FT code, showing its symbol and a fixed
        /// instrument label; no expiry filter applies.
        /// </summary>
        private short DisplayFIMMDABenchmarkIndexScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo;
                if (objScripInfo != null && objScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode != 0)
                {
                    AddScripRow("FIMMDA", CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol),
                        "Benchmark Index", "", "", "", "", f_strKey);
                }
            }
            return 0;
        }

        private short DisplaySGXFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_SGX.CTickerPlantSGXScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_SGX.CTickerPlantSGXScripInfo;
                if (objScripInfo == null || objScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_SGX.CTickerPlantSGXScripDetail objDetail = objScripInfo.m_objTickerPlantSGXScripDetail;
                // A scrip whose expiry is not checked is listed whatever its date, with no expiry shown.
                if (objDetail.m_nCheckExpiryFlag == 0 || IsNotExpired(objDetail.m_nExpiryDate))
                {
                    // Only the text after the last ':' is kept, with backslashes turned into
                    // spaces: "A:B\C" becomes "B C". With no ':', LastIndexOf gives -1, so the
                    // whole string is kept.
                    string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btExchangeSymbol);
                    strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1).Replace("\\", " ");
                    // The expiry is shown only when the flag is exactly 1. Any other nonzero flag
                    // still passes through the expiry filter but gets an empty expiry cell. The
                    // strike is scaled by 10 to the power of the scrip's own multiplier.
                    AddScripRow("SGX", CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btSymbol) + " " + strExchangeSymbol, "F&O", "",
                        objDetail.m_nCheckExpiryFlag == 1 ? GetExpiryText(objDetail.m_nExpiryDate, "dd MMM yyyy") : "",
                        GetStrikeText(objDetail.m_nStrikePrice, Math.Pow(10, objDetail.m_nStrikePriceMultiplier), "0.0000"),
                        GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
                }
            }
            return 0;
        }

        /// <summary>
        /// Shared by the three general-feed wrappers. The flag picks the long description or the
        /// short symbol for the symbol cell, and the instrument cell is read from the scrip itself
        /// instead of a fixed label. No expiry filter applies.
        /// </summary>
        private short DisplayGeneralFeedScripInfo(CLINKLIST f_objLinkList, string f_strExchange, bool f_bLongDescription, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo;
                if (objScripInfo != null && objScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    AddScripRow(f_strExchange,
                        CCommonFunctions.RemoveTrailingNullChar(f_bLongDescription ? objScripInfo.m_objTickerPlantScripDetail.m_btLongDescription : objScripInfo.m_objTickerPlantScripDetail.m_btSymbol),
                        CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objTickerPlantScripDetail.m_btInstrument), "", "", "", "", f_strKey);
                }
            }
            return 0;
        }

        private short DisplayGeneralFeedRBIRefRateScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            // This group shows the long description; the other two groups show the symbol.
            return DisplayGeneralFeedScripInfo(f_objLinkList, "FOREX", true, f_strKey);
        }

        private short DisplayGeneralFeedMoneyMarketsScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayGeneralFeedScripInfo(f_objLinkList, "MoneyMkt", false, f_strKey);
        }

        private short DisplayGeneralFeedCommodityScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayGeneralFeedScripInfo(f_objLinkList, "CMDTY", false, f_strKey);
        }

        /// <summary>
        /// Filters on the series expiry and scales the strike by 10 to the power of the price
        /// multiplier, not a strike-specific multiplier.
        /// </summary>
        private short DisplayNMCEFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_NMCE.CTickerPlantNMCEScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_NMCE.CTickerPlantNMCEScripInfo;
                if (objScripInfo == null || objScripInfo.m_objTickerPlantNMCEScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_NMCE.CTickerPlantNMCEScripDetail objDetail = objScripInfo.m_objTickerPlantNMCEScripDetail;
                if (IsNotExpired(objDetail.m_nSeriesExpiryDate))
                {
                    AddScripRow("NMCE", CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btSymbol), "F&O", "",
                        GetExpiryText(objDetail.m_nSeriesExpiryDate, "dd MMM yyyy"),
                        GetStrikeText(objDetail.m_nStrikePrice, Math.Pow(10, objDetail.m_nPriceMultiplier), "0.0000"),
                        GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
                }
            }
            return 0;
        }

        /// <summary>
        /// Shared by the two wrappers below, which pass the instrument label. The symbol cell joins
        /// the symbol and the exchange symbol with a space, and the expiry filter drops lapsed
        /// contracts.
        /// </summary>
        private short DisplayCBOTScripInfo(CLINKLIST f_objLinkList, string f_strInstrument, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_CBOT.CTickerPlantCBOTScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_CBOT.CTickerPlantCBOTScripInfo;
                if (objScripInfo == null || objScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_CBOT.CTickerPlantCBOTScripDetail objDetail = objScripInfo.m_objTickerPlantCBOTScripDetail;
                if (IsNotExpired(objDetail.m_nExpiryDate))
                {
                    AddScripRow("CBOT", CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btExchangeSymbol),
                        f_strInstrument, "", GetExpiryText(objDetail.m_nExpiryDate, "dd MMM yyyy"),
                        GetStrikeText(objDetail.m_nStrikePrice, Math.Pow(10, objDetail.m_nStrikePriceMultiplier), "0.0000"),
                        GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
                }
            }
            return 0;
        }

        private short DisplayCBOTFXIDXScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayCBOTScripInfo(f_objLinkList, "FX IDX", f_strKey);
        }

        private short DisplayCBOTCommodityScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayCBOTScripInfo(f_objLinkList, "COMMODITY", f_strKey);
        }

        /// <summary>
        /// Shows the display symbol and formats the strike with six decimals instead of four.
        /// Example: 1500000 with multiplier 6 gives "1.500000".
        /// </summary>
        private short DisplayCMEScripInfo(CLINKLIST f_objLinkList, string f_strInstrument, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_CME.CTickerPlantCMEScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_CME.CTickerPlantCMEScripInfo;
                if (objScripInfo == null || objScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_CME.CTickerPlantCMEScripDetail objDetail = objScripInfo.m_objTickerPlantCMEScripDetail;
                if (IsNotExpired(objDetail.m_nExpiryDate))
                {
                    AddScripRow("CME", CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btDisplaySymbol), f_strInstrument, "",
                        GetExpiryText(objDetail.m_nExpiryDate, "dd MMM yyyy"),
                        GetStrikeText(objDetail.m_nStrikePrice, Math.Pow(10, objDetail.m_nStrikePriceMultiplier), "0.000000"),
                        GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
                }
            }
            return 0;
        }

        private short DisplayCMECURFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayCMEScripInfo(f_objLinkList, "CUR-FAO", f_strKey);
        }

        private short DisplayCMECURIRDScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            return DisplayCMEScripInfo(f_objLinkList, "CUR-IRD", f_strKey);
        }

        /// <summary>
        /// Every listed contract gets the same instrument label; the strike uses the scrip's own
        /// power-of-ten multiplier.
        /// </summary>
        private short DisplayICEEUROPECommodityScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_ICE.CTickerPlantICEFutureScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_ICE.CTickerPlantICEFutureScripInfo;
                if (objScripInfo == null || objScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_ICE.CTickerPlantICEFutureScripDetail objDetail = objScripInfo.m_objTickerPlantICEFutureScripDetail;
                if (IsNotExpired(objDetail.m_nExpiryDate))
                {
                    AddScripRow("ICE", CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btDisplaySymbol), "COMDTY-EUR", "",
                        GetExpiryText(objDetail.m_nExpiryDate, "dd MMM yyyy"),
                        GetStrikeText(objDetail.m_nStrikePrice, Math.Pow(10, objDetail.m_nStrikePriceMultiplier), "0.0000"),
                        GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
                }
            }
            return 0;
        }

        private short DisplaySMXFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_SMX.CTickerPlantSMXScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_SMX.CTickerPlantSMXScripInfo;
                if (objScripInfo == null || objScripInfo.m_objSMXFAOScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_SMX.CTickerPlantSMXFAOScripDetail objDetail = objScripInfo.m_objSMXFAOScripDetail;
                // The SMX part's scrip detail holds no symbol, instrument id or underlying group: the row shows
                // the underlying's id as its symbol, as an F&O contract.
                if (IsNotExpired(objDetail.m_nContractExpiry))
                {
                    // The strike divisor is fixed at 100: 250075 becomes "2500.7500". The expiry
                    // uses the compact form with no spaces.
                    AddScripRow("SMX", objDetail.m_nUnderlyingUniqueIdentifier.ToString(), "F&O", "",
                        GetExpiryText(objDetail.m_nContractExpiry, "ddMMMyyyy"), GetStrikeText(objDetail.m_nStrikePrice, 100, "0.0000"),
                        GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
                }
            }
            return 0;
        }

        /// <summary>
        /// A row of the exchanges whose scrips carry an instrument id (GBOT, BFX, DGCX): a spot row is listed
        /// with no expiry, strike or option type; the others while not expired, their expiry as ddMMMyyyy.
        /// </summary>
        private void AddDerivativeRow(string f_strExchange, int f_nInstrumentId, string f_strSymbol, string f_strSeries,
            double f_dExpirySeconds, string f_strStrikePrice, string f_strOptionType, string f_strKey)
        {
            // Id 4 (spot) skips the expiry check entirely, so a spot row lists even when its
            // expiry field is 0 or already past.
            if (f_nInstrumentId == 4)
            {
                AddScripRow(f_strExchange, f_strSymbol, GetInstrumentText(f_nInstrumentId), f_strSeries, "", "", "", f_strKey);
            }
            else if (IsNotExpired(f_dExpirySeconds))
            {
                AddScripRow(f_strExchange, f_strSymbol, GetInstrumentText(f_nInstrumentId), f_strSeries,
                    GetExpiryText(f_dExpirySeconds, "ddMMMyyyy"), f_strStrikePrice, f_strOptionType, f_strKey);
            }
        }

        /// <summary>
        /// Shows the description in the symbol cell, drops expired contracts, and scales the strike
        /// by the scrip's power-of-ten multiplier.
        /// </summary>
        private short DisplayLIFFEFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo;
                if (objScripInfo == null || objScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_LIFFE.CTickerPlantLIFFEScripDetail objDetail = objScripInfo.m_objTickerPlantLIFFEScripDetail;
                if (IsNotExpired(objDetail.m_nExpiryDate))
                {
                    AddScripRow("LIFFE", CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btDescription), "F&O", "",
                        GetExpiryText(objDetail.m_nExpiryDate, "dd MMM yyyy"),
                        GetStrikeText(objDetail.m_nStrikePrice, Math.Pow(10, objDetail.m_nStrikePriceMultiplier), "0.0000"),
                        GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the commodity group as the series cell. The strike is divided by 100 and shown with
        /// two decimals (12345 gives "123.45"), while the other list format in this file uses four.
        /// </summary>
        private short DisplayDGCXFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_DGCX.CTickerPlantDGCXScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_DGCX.CTickerPlantDGCXScripInfo;
                if (objScripInfo == null || objScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_DGCX.CTickerPlantDGCXScripDetail objDetail = objScripInfo.m_objLorvaDexDGCXScripDetail;
                AddDerivativeRow("DGCX", objDetail.m_nInstrumentID, CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btDisplaySymbol),
                    CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btCommodityGroup), objDetail.m_nExpiryDate,
                    GetStrikeText(objDetail.m_nStrikePrice, 100, "0.00"), GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
            }
            return 0;
        }

        /// <summary>
        /// The same layout as the method above, read from a different scrip type, with the strike
        /// shown to four decimals.
        /// </summary>
        private short DisplayDGCXFNOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo;
                if (objScripInfo == null || objScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_DGCX.CTickerPlantDGCXFNOScripDetail objDetail = objScripInfo.m_objTickerPlantDGCXFNOScripDetail;
                AddDerivativeRow("DGCX", objDetail.m_nInstrumentId, CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btDisplaySymbol),
                    CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btCommodityGroup), objDetail.m_nExpiryDate,
                    GetStrikeText(objDetail.m_nStrikePrice, 100, "0.0000"), GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
            }
            return 0;
        }

        /// <summary>
        /// Uses the underlying group as the series cell and the contract expiry as the date. The
        /// strike is divided by 100.
        /// </summary>
        private short DisplayGBOTFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_GBOT.CTickerPlantGBOTScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_GBOT.CTickerPlantGBOTScripInfo;
                if (objScripInfo == null || objScripInfo.m_objGBOTFAOScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_GBOT.CTickerPlantGBOTScripDetail objDetail = objScripInfo.m_objGBOTFAOScripDetail;
                AddDerivativeRow("GBOT", objDetail.m_nInstrumentId, CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btDisplaySymbol),
                    CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btUnderlyingGroup), objDetail.m_nContractExpiry,
                    GetStrikeText(objDetail.m_nStrikePrice, 100, "0.0000"), GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
            }
            return 0;
        }

        /// <summary>
        /// Laid out like the method above: underlying group as series, contract expiry as the date,
        /// and the strike divided by 100.
        /// </summary>
        private short DisplayBFXFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_BFX.CTickerPlantBFXScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_BFX.CTickerPlantBFXScripInfo;
                if (objScripInfo == null || objScripInfo.m_objBFXFAOScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_BFX.CTickerPlantBFXScripDetail objDetail = objScripInfo.m_objBFXFAOScripDetail;
                AddDerivativeRow("BFX", objDetail.m_nInstrumentId, CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btDisplaySymbol),
                    CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btUnderlyingGroup), objDetail.m_nContractExpiry,
                    GetStrikeText(objDetail.m_nStrikePrice, 100, "0.0000"), GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
            }
            return 0;
        }

        private short DisplayBCXFAOScripInfo(CLINKLIST f_objLinkList, string f_strKey)
        {
            for (int i = 0; i < f_objLinkList.GetNoOfNodes(); i++)
            {
                TickerPlant_USE.CTickerPlantBCXFAOScripInfo objScripInfo = f_objLinkList.GetNode(i) as TickerPlant_USE.CTickerPlantBCXFAOScripInfo;
                if (objScripInfo == null || objScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode == 0)
                {
                    continue;
                }
                TickerPlant_USE.CTickerPlantBCXFAOScripDetail objDetail = objScripInfo.m_objTickerPlantBCXFAOScripDetail;
                // Uses the compact expiry form. The strike divisor is fixed at 10000, so 755000 is
                // shown as "75.5000".
                if (IsNotExpired(objDetail.m_nExpiryDate))
                {
                    AddScripRow("BSE-CUR", CCommonFunctions.RemoveTrailingNullChar(objDetail.m_btSymbol), "F&O", "",
                        GetExpiryText(objDetail.m_nExpiryDate, "ddMMMyyyy"), GetStrikeText(objDetail.m_nStrikePrice, 10000, "0.0000"),
                        GetOptionTypeText(objDetail.m_btOptionType), f_strKey);
                }
            }
            return 0;
        }
    }
}

/*
 * Filters live block-deal messages against the contract this bulk-deal watch window is keyed to,
 * and shows each qualifying deal as a new top row in the window's grid. ProcessFAOData splits the
 * pipe-separated m_strKeyInfo into key fields and drops any message whose header and contract
 * fields differ. For a match, it builds a segment-specific key, computes the deal's value and
 * keeps the deal only if both quantity and value exceed the thresholds held in
 * m_objBulkDealConfig. The configuration button swaps in a new threshold object, Apply re-sends
 * the request for the same key, and Get Quote reads the hidden Key column of the selected row. The
 * cell-painting handler colours cells by the buy/sell flag and records the first fully visible
 * column, which ProcessFAOData later uses to restore the current cell.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;

namespace TickerPlant_UI
{
    /// <summary>
    /// Summary description for Bulk deal WatchWindow.
    /// </summary>
    public partial class CFrmMarketWatchBulkDeal : frmUIBaseAsync
    {
        /// <summary>
        /// Returns -1 only when a segment's CreateKey rejects the contract. It returns 0 otherwise,
        /// including when the message is skipped, filtered out or an exception is logged. Every
        /// accepted row is inserted at index 0, so the grid reads newest first.
        /// </summary>
        private System.Int16 ProcessFAOData(TickerPlant_Global.CTickerPlantFAOBlockDealInfo f_objLorvaDexFAOBlockDealInfo)
        {
            Int32 nSegmentID = 0;               //  4
            Int32 nInstrumentType = 0;          //  FUTIDX
            string strInstrument = "";          //  NIFTY, "    -1", "    -2"
            Int32 nTokenNumber = 0;             //  30
            Int32 nIdentifierOfTheUnderlying = 0;//  NA in case of NSE fut and opt
            Int32 nExpiryDate = 0;              //  15SEP2009
            Int32 nStrikePrice = 0;             //  fno
            byte[] btOptionType = null;         //  FF
            byte nMarketType = 0; // NCDEX
            byte[] nInstrumentVariant = null;//NCDEX

            try
            {
                // m_strKeyInfo must hold at least the segment and instrument type. The number of
                // further fields and their order depend on that pair, as the branches below show.
                // A missing field throws and ends in the catch block.
                string[] strKeyFields = m_strKeyInfo.Split(new char[] { '|' }, StringSplitOptions.None);
                nSegmentID = Convert.ToInt32(strKeyFields[0]);
                nInstrumentType = Convert.ToInt32(strKeyFields[1]);
                // && binds tighter than ||, so this reads as three separate segment/instrument
                // pairs. Each has token, instrument name, expiry, strike and option type in fields
                // 2 to 6.
                if (nSegmentID == 4 && nInstrumentType == 2 || nSegmentID == 9 && nInstrumentType == 1 || (nSegmentID == 35 && nInstrumentType == 1))
                {
                    nTokenNumber = Convert.ToInt32(strKeyFields[2]);
                    strInstrument = Convert.ToString(strKeyFields[3]);
                    nExpiryDate = Convert.ToInt32(strKeyFields[4]);
                    nStrikePrice = Convert.ToInt32(strKeyFields[5]);
                    btOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyFields[6]);
                }
                else if ((nSegmentID == 4 && nInstrumentType == 1) || nSegmentID == 3)
                {
                    nTokenNumber = Convert.ToInt32(strKeyFields[2]);
                }
                else if (nSegmentID == 2)
                {
                    nTokenNumber = Convert.ToInt32(strKeyFields[2]);
                    nIdentifierOfTheUnderlying = Convert.ToInt32(strKeyFields[3]);
                    nExpiryDate = Convert.ToInt32(strKeyFields[4]);
                    nStrikePrice = Convert.ToInt32(strKeyFields[5]);
                    btOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyFields[6]);
                }
                else if (nSegmentID == 34)
                {
                    nTokenNumber = Convert.ToInt32(strKeyFields[2]);
                    nIdentifierOfTheUnderlying = Convert.ToInt32(strKeyFields[3]);
                    btOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyFields[4]);
                    nExpiryDate = Convert.ToInt32(strKeyFields[5]);
                    nStrikePrice = Convert.ToInt32(strKeyFields[6]);
                }
                // Fields not parsed above keep their defaults, so the message must carry those
                // same defaults to match. For example, a token-only key needs a zero expiry,
                // strike and underlying identifier in the message. Byte-array fields are compared
                // as strings after CCommonFunctions.RemoveTrailingNullChar.
                if (nSegmentID == f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId && nInstrumentType == f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType &&
                    nTokenNumber == f_objLorvaDexFAOBlockDealInfo.m_nFTCode && nIdentifierOfTheUnderlying == f_objLorvaDexFAOBlockDealInfo.m_nIdentifierOfTheUnderlying &&
                    nExpiryDate == f_objLorvaDexFAOBlockDealInfo.m_nExpiryDate && nStrikePrice == f_objLorvaDexFAOBlockDealInfo.m_nStrikePrice &&
                    strInstrument == CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFAOBlockDealInfo.m_btInstrument) &&
                    CCommonFunctions.RemoveTrailingNullChar(btOptionType) == CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexFAOBlockDealInfo.m_btOptionType))
                {

                    // A matching message is also dropped when the grid's DataSet has no table yet,
                    // or when the window's own segment differs from the message's segment.
                    if (m_objDataSet.Tables.Count > 0 && m_nSegmentID == f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId)
                    {
                        // The thresholds are reset on each message. If no configuration object
                        // exists, or no branch below matches, any quantity above 0 with a value
                        // above 0 passes.
                        m_nVolume = 0;
                        m_nValue = 0;
                        Int32 nPriceConversionRate = 100;
                        Int32 nVolumeConversionRate = 1;
                        String strPriceFormatter = "0.00";
                        double nValue = 0;
                        Int64 nKey = 0;
                        string strKey = "";
                        string strSymbolforChart = "";
                        byte[] btInstrument = null;
                        // Each case sets the price and volume scale for its segment, then passes
                        // the message's fields to that segment's CreateKey. CreateKey returns a
                        // numeric key and fills strKey, the pipe-separated string later stored in
                        // the hidden Key column. The argument lists differ by segment: MCX and
                        // MCX_SX pass the underlying identifier, NCDEX adds market type and
                        // symbol, and MCX_SX places the option type before the expiry.
                        switch (m_nSegmentID)
                        {
                            case (int)EXCHANGE_SEGMENT.NSECM:
                                nPriceConversionRate = 100;
                                nVolumeConversionRate = 1;
                                strPriceFormatter = "0.00";
                                nInstrumentType = f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nTokenNumber = f_objLorvaDexFAOBlockDealInfo.m_nFTCode;
                                btInstrument = f_objLorvaDexFAOBlockDealInfo.m_btInstrument;
                                nExpiryDate = f_objLorvaDexFAOBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = f_objLorvaDexFAOBlockDealInfo.m_nStrikePrice;
                                btOptionType = f_objLorvaDexFAOBlockDealInfo.m_btOptionType;
                                // A return of -1 from CreateKey makes the whole method return -1
                                // before any row is built.
                                nKey = CNSEFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nTokenNumber, btInstrument, nExpiryDate, nStrikePrice, btOptionType, ref strKey);
                                if (nKey == -1)
                                {
                                    return -1;
                                }

                                break;

                            case (int)EXCHANGE_SEGMENT.MCX:
                                nPriceConversionRate = 100;
                                nVolumeConversionRate = 1;
                                strPriceFormatter = "0.00";
                                nInstrumentType = f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nTokenNumber = f_objLorvaDexFAOBlockDealInfo.m_nFTCode;
                                nIdentifierOfTheUnderlying = Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nIdentifierOfTheUnderlying);
                                nExpiryDate = f_objLorvaDexFAOBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = f_objLorvaDexFAOBlockDealInfo.m_nStrikePrice;
                                btOptionType = f_objLorvaDexFAOBlockDealInfo.m_btOptionType;
                                nKey = CMCXFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nTokenNumber, nIdentifierOfTheUnderlying, nExpiryDate, nStrikePrice, btOptionType, ref strKey);
                                if (nKey == -1)
                                {
                                    return -1;
                                }
                                break;

                            case (int)EXCHANGE_SEGMENT.NCDEX:
                                nPriceConversionRate = 100;
                                nVolumeConversionRate = 1;
                                strPriceFormatter = "0.00";
                                nInstrumentType = f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nTokenNumber = f_objLorvaDexFAOBlockDealInfo.m_nFTCode;
                                btInstrument = f_objLorvaDexFAOBlockDealInfo.m_btInstrument;
                                nExpiryDate = f_objLorvaDexFAOBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = f_objLorvaDexFAOBlockDealInfo.m_nStrikePrice;
                                btOptionType = f_objLorvaDexFAOBlockDealInfo.m_btOptionType;
                                nMarketType = f_objLorvaDexFAOBlockDealInfo.m_btMarketType;
                                nInstrumentVariant = f_objLorvaDexFAOBlockDealInfo.m_btSymbol;
                                nKey = CNCDEXFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nTokenNumber, btInstrument, nExpiryDate, nStrikePrice, btOptionType, nMarketType, nInstrumentVariant, ref strKey);
                                if (nKey == -1)
                                {
                                    return -1;
                                }
                                break;

                            case (int)EXCHANGE_SEGMENT.MCX_SX:
                                // Prices in this segment carry four decimals, and quantities are
                                // scaled by 1000. For example, a close of 123456 becomes 12.3456,
                                // and a quantity of 5 counts as 5000, for a value of 61728.
                                nPriceConversionRate = 10000;
                                nVolumeConversionRate *= 1000;
                                strPriceFormatter = "0.0000";
                                nInstrumentType = f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nTokenNumber = f_objLorvaDexFAOBlockDealInfo.m_nFTCode;
                                nIdentifierOfTheUnderlying = Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nIdentifierOfTheUnderlying);
                                btOptionType = f_objLorvaDexFAOBlockDealInfo.m_btOptionType;
                                nExpiryDate = f_objLorvaDexFAOBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = f_objLorvaDexFAOBlockDealInfo.m_nStrikePrice;
                                nKey = CMCXSEFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nTokenNumber, nIdentifierOfTheUnderlying, btOptionType, nExpiryDate, nStrikePrice, ref strKey);
                                if (nKey == -1)
                                {
                                    return -1;
                                }
                                break;

                            // Uses the same four-decimal price and times-1000 volume scale as
                            // MCX_SX.
                            case (int)EXCHANGE_SEGMENT.NCX:
                                nPriceConversionRate = 10000;
                                nVolumeConversionRate *= 1000;
                                strPriceFormatter = "0.0000";
                                nInstrumentType = f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nTokenNumber = f_objLorvaDexFAOBlockDealInfo.m_nFTCode;
                                btInstrument = f_objLorvaDexFAOBlockDealInfo.m_btInstrument;
                                nExpiryDate = f_objLorvaDexFAOBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = f_objLorvaDexFAOBlockDealInfo.m_nStrikePrice;
                                btOptionType = f_objLorvaDexFAOBlockDealInfo.m_btOptionType;
                                nKey = CNCXFAOTouchlineDetail.CreateKey(m_nSegmentID, nInstrumentType, nTokenNumber, btInstrument, nExpiryDate, nStrikePrice, btOptionType, ref strKey);
                                if (nKey == -1)
                                {
                                    return -1;
                                }
                                break;

                            default:
                                break;
                        }
                        // The symbol bytes are decoded as ASCII, and padding NULs and spaces are
                        // stripped. The result serves both as the chart symbol and as the prefix
                        // of the series name.
                        strSymbolforChart = System.Text.Encoding.ASCII.GetString(f_objLorvaDexFAOBlockDealInfo.m_btSymbol).Trim('\0').Trim();
                        // MCX takes the deal value straight from the message's total block-deal
                        // value instead of deriving it from price times quantity.
                        if (m_nSegmentID == (int)EXCHANGE_SEGMENT.MCX)
                        {
                            nValue = Convert.ToDouble(f_objLorvaDexFAOBlockDealInfo.m_nTotalBlockDealValue);
                        }
                        else
                        {
                            // The division keeps the fraction. For example, a close of 12345
                            // with a conversion rate of 100 gives 123.45, so 10 lots value at
                            // 1234.5.
                            nValue = Convert.ToDouble(((double)f_objLorvaDexFAOBlockDealInfo.m_nClosePrice / nPriceConversionRate) * (f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty * nVolumeConversionRate));
                        }

                        // The first branch that matches wins. For NSECM and BSECM the instrument
                        // type also decides which threshold pair is used, and NCX reads the NSECUR
                        // fields.
                        if (m_objBulkDealConfig != null)
                        {
                            if (m_nSegmentID == (int)EXCHANGE_SEGMENT.NSECM && nInstrumentType == (int)EXCHANGE_INSTRUMENT_TYPE.FUTIDX)
                            {
                                m_nValue = m_objBulkDealConfig.m_dNSEFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nNSEFAOVolume;
                            }
                            else if (m_nSegmentID == (int)EXCHANGE_SEGMENT.NCDEX)
                            {
                                m_nValue = m_objBulkDealConfig.m_dNCDEXFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nNCDEXFAOVolume;
                            }
                            else if (m_nSegmentID == (int)EXCHANGE_SEGMENT.NCX)
                            {
                                m_nValue = m_objBulkDealConfig.m_dNSECURFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nNSECURFAOVolume;
                            }
                            else if (m_nSegmentID == (int)EXCHANGE_SEGMENT.NSECM && nInstrumentType == (int)EXCHANGE_INSTRUMENT_TYPE.EQ)
                            {
                                m_nValue = m_objBulkDealConfig.m_dNSEEQValue;
                                m_nVolume = m_objBulkDealConfig.m_nNSEEQVolume;
                            }
                            else if (m_nSegmentID == (int)EXCHANGE_SEGMENT.BSECM && nInstrumentType == (int)EXCHANGE_INSTRUMENT_TYPE.EQ)
                            {
                                m_nValue = m_objBulkDealConfig.m_dBSEEQValue;
                                m_nVolume = m_objBulkDealConfig.m_nBSEEQVolume;
                            }
                            else if (m_nSegmentID == (int)EXCHANGE_SEGMENT.MCX)
                            {
                                m_nValue = m_objBulkDealConfig.m_dMCXFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nMCXFAOVolume;
                            }
                            else if (m_nSegmentID == (int)EXCHANGE_SEGMENT.MCX_SX)
                            {
                                m_nValue = m_objBulkDealConfig.m_dMCXSXFAOValue;
                                m_nVolume = m_objBulkDealConfig.m_nMCXSXFAOVolume;
                            }
                        }

                        // Both tests are strict, so a deal exactly at either threshold is not
                        // shown.
                        if (Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty) > m_nVolume && nValue > m_nValue)
                        {
                            // The three helper columns are added to the table only when missing,
                            // so the first accepted deal creates them and later deals reuse them.
                            if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("Key");
                            }
                            if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                            }
                            if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                            }

                            // The new row is filled from the message and placed at the top of the
                            // table.
                            DataRow drow = m_objDataSet.Tables[0].NewRow();
                            drow["sSymbol"] = System.Text.Encoding.ASCII.GetString(f_objLorvaDexFAOBlockDealInfo.m_btSymbol).Trim('\0').Trim();
                            // A strike of 0 is shown without a strike, as for futures. Otherwise
                            // the strike is divided by the price conversion rate before display,
                            // so 1850000 shows as 18500. The literal "XX" is stripped from the option type.
                            if (Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nStrikePrice) == 0)
                            {
                                drow[TERMINAL_COLUMN_SSYMBOL_INFO] = System.Text.Encoding.ASCII.GetString(f_objLorvaDexFAOBlockDealInfo.m_btSymbol).Trim('\0').Trim() + " " + Convert.ToDateTime(ConvertToDate(Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nExpiryDate))).ToString("ddMMMyyyy").ToUpper().Trim() + " " + System.Text.Encoding.ASCII.GetString(f_objLorvaDexFAOBlockDealInfo.m_btOptionType).Trim('\0').Trim().Replace("XX", "");
                            }
                            else
                            {
                                drow[TERMINAL_COLUMN_SSYMBOL_INFO] = System.Text.Encoding.ASCII.GetString(f_objLorvaDexFAOBlockDealInfo.m_btSymbol).Trim('\0').Trim() + " " + Convert.ToDateTime(ConvertToDate(Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nExpiryDate))).ToString("ddMMMyyyy").ToUpper().Trim() + " " + System.Text.Encoding.ASCII.GetString(f_objLorvaDexFAOBlockDealInfo.m_btOptionType).Trim('\0').Trim().Replace("XX", "") + " " + Convert.ToDouble(f_objLorvaDexFAOBlockDealInfo.m_nStrikePrice) / nPriceConversionRate;
                            }

                            // The same key string lets Get Quote find the contract from a selected
                            // row.
                            drow["Key"] = strKey.ToString();
                            drow["SymbolForChart"] = strSymbolforChart.ToString();
                            // The expiry is read back out of the key string that CreateKey
                            // produced. Its position depends on the segment in the key's first
                            // field: field 5 for MCX_SX and field 4 otherwise.
                            string[] strKeyword = strKey.Split('|');
                            Int32 segmentID = Convert.ToInt32(strKeyword[0]);
                            if (segmentID == (int)EXCHANGE_SEGMENT.MCX_SX)
                            {
                                nExpiryDate = Convert.ToInt32(strKeyword[5]);
                            }
                            else
                            {
                                nExpiryDate = Convert.ToInt32(strKeyword[4]);
                            }
                            // The expiry is taken as seconds from a 1980 base. MCX and MCX_SX
                            // recompute the date from a 1970 base, which matches GetBaseLineDate.
                            // For example, 86400 seconds gives 02JAN1980, or 02JAN1970 for those
                            // two segments.
                            DateTime date = Convert.ToDateTime("01/01/1980");
                            date = date.AddSeconds(nExpiryDate);
                            string strDate = date.Date.ToString("ddMMMyyyy").ToUpper();
                            string strSeriesforChart = "";
                            // The series name is a segment label followed by the symbol and the
                            // expiry date, for example "NCDEX SYMBOL 15SEP2009". A segment without
                            // a case gets an empty series.
                            switch (m_nSegmentID)
                            {
                                case (int)EXCHANGE_SEGMENT.NSECM:
                                    strSeriesforChart = "NSE " + strSymbolforChart.Trim() + " " + strDate.Trim();
                                    break;
                                case (int)EXCHANGE_SEGMENT.MCX:
                                    date = Convert.ToDateTime("01/01/1970");
                                    date = date.AddSeconds(nExpiryDate);
                                    strDate = date.Date.ToString("ddMMMyyyy").ToUpper();
                                    strSeriesforChart = "MCX " + strSymbolforChart.Trim() + " " + strDate.Trim();
                                    break;
                                case (int)EXCHANGE_SEGMENT.NCX:
                                    strSeriesforChart = "NSE-CUR " + strSymbolforChart.Trim() + " " + strDate.Trim();
                                    break;
                                case (int)EXCHANGE_SEGMENT.MCX_SX:
                                    date = Convert.ToDateTime("01/01/1970");
                                    date = date.AddSeconds(nExpiryDate);
                                    strDate = date.Date.ToString("ddMMMyyyy").ToUpper();
                                    strSeriesforChart = "MCX-SX " + strSymbolforChart.Trim() + " " + strDate.Trim();
                                    break;
                                case (int)EXCHANGE_SEGMENT.NCDEX:
                                    strSeriesforChart = "NCDEX " + strSymbolforChart.Trim() + " " + strDate.Trim();
                                    break;
                                default:
                                    break;
                            }
                            drow["SeriesForChart"] = strSeriesforChart.ToString();
                            // The buy/sell indicator is stored as one character. "B" later selects
                            // the up-tick colour, and any other value selects the down-tick
                            // colour.
                            drow[TERMINAL_COLUMN_BUY_SELL_INDICATOR] = Convert.ToChar(f_objLorvaDexFAOBlockDealInfo.BuySellIndicator).ToString().Trim();
                            // The change is taken in raw price units. The percentage is a ratio,
                            // so the conversion rate cancels out. For example, a close of 10500
                            // against a previous 10000 shows "5.00".
                            double chng = f_objLorvaDexFAOBlockDealInfo.m_nClosePrice - f_objLorvaDexFAOBlockDealInfo.PreviousBDLTP;
                            if (0 != f_objLorvaDexFAOBlockDealInfo.PreviousBDLTP)
                            {
                                drow["%Change"] = Convert.ToDouble(chng / f_objLorvaDexFAOBlockDealInfo.PreviousBDLTP * 100.00).ToString("0.00");
                            }
                            else
                            {
                                // When the previous price is 0 the cell is left as DBNull, which
                                // avoids a division by zero.
                                drow["%Change"] = DBNull.Value;
                            }
                            drow[TERMINAL_COLUMN_NDIFF_VOLUME] = Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty);
                            // The last traded and average prices are scaled by the segment's rate
                            // and formatted with two or four decimals.
                            drow["nLastTradedPrice"] = (Convert.ToDouble(f_objLorvaDexFAOBlockDealInfo.m_nClosePrice) / nPriceConversionRate).ToString(strPriceFormatter);
                            drow["nAverage"] = (Convert.ToDouble(f_objLorvaDexFAOBlockDealInfo.m_nAvgPrice) / nPriceConversionRate).ToString(strPriceFormatter);

                            // Each case fills the contracts and traded-value columns. The traded
                            // value is divided by 10,000,000, so a value of 25,000,000 shows as
                            // "2.50". NSECM and NCDEX report the message's contract count. The
                            // other segments report the block-deal quantity as the contract count.
                            switch (m_nSegmentID)
                            {
                                case (int)EXCHANGE_SEGMENT.NSECM:
                                    drow["nContractsTraded"] = Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nContractTraded);
                                    drow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)f_objLorvaDexFAOBlockDealInfo.m_nClosePrice / nPriceConversionRate) * (f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty * nVolumeConversionRate) / 10000000.00).ToString("0.00");
                                    break;
                                case (int)EXCHANGE_SEGMENT.NCDEX:
                                    drow["nContractsTraded"] = Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nContractTraded);
                                    drow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)f_objLorvaDexFAOBlockDealInfo.m_nClosePrice / nPriceConversionRate) * (f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty * nVolumeConversionRate) / 10000000.00).ToString("0.00");
                                    break;
                                case (int)EXCHANGE_SEGMENT.MCX:
                                    drow["nContractsTraded"] = Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty);
                                    // MCX again uses the message's total value instead of price
                                    // times quantity.
                                    drow[TERMINAL_COLUMN_NTRADED_VALUE] = (Convert.ToDouble(f_objLorvaDexFAOBlockDealInfo.m_nTotalBlockDealValue) / 10000000.00).ToString("0.00");
                                    break;
                                case (int)EXCHANGE_SEGMENT.MCX_SX:
                                    drow["nContractsTraded"] = Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty);
                                    drow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)f_objLorvaDexFAOBlockDealInfo.m_nClosePrice / nPriceConversionRate) * (f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty * nVolumeConversionRate) / 10000000.00).ToString("0.00");
                                    break;
                                case (int)EXCHANGE_SEGMENT.NCX:
                                    drow["nContractsTraded"] = Convert.ToInt32(f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty);
                                    drow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)f_objLorvaDexFAOBlockDealInfo.m_nClosePrice / nPriceConversionRate) * (f_objLorvaDexFAOBlockDealInfo.m_nLastBlockDealQty * nVolumeConversionRate) / 10000000.00).ToString("0.00");
                                    break;
                                default:
                                    break;
                            }


                            // The message timestamp is converted with the fixed 1980 base in
                            // ConvertToDateTime, whatever the segment, and then reformatted as the
                            // "LUT" text.
                            m_strLastUpdateTime = ConvertToDateTime(f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                            m_strLastUpdateTime = (Convert.ToDateTime(m_strLastUpdateTime)).ToString("dd-MMMM-yyyy HH:mm");
                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                            // The IST suffix is added only when the configured time-zone offset is
                            // 0.
                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";

                            // The same timestamp is reformatted with the event-tracker column
                            // format for the row's date-time cell.
                            string strDateTimeFormat = ConvertToDateTime(f_objLorvaDexFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                            strDateTimeFormat = Convert.ToDateTime(strDateTimeFormat).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                            drow["dtDateTime"] = strDateTimeFormat;

                            // The test counts the grid's rows, not the table's. Once the grid
                            // holds 100 rows, the row at index 99 is removed before the new row
                            // goes in at index 0, so the list stays at 100 rows.
                            if (m_dgvGridView.Rows.Count >= 100)
                            {
                                m_objDataSet.Tables[0].Rows.RemoveAt(99);
                                m_objDataSet.Tables[0].Rows.InsertAt(drow, 0);
                                if (m_dgvGridView.Rows.Count > 0)
                                {
                                    // The three helper columns stay hidden because they exist only
                                    // for lookups.
                                    if (m_dgvGridView.Columns.Contains("Key"))
                                        m_dgvGridView.Columns["Key"].Visible = false;
                                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                    // Row 0 is the row just inserted. Its side and price cells are
                                    // coloured from its buy/sell value.
                                    if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                                    {
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                            m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                            m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                                    }
                                    else
                                    {
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                            m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                            m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                                    }
                                }

                            }
                            else
                            {
                                // Below the cap the row is simply prepended. The helper columns
                                // are then hidden and row 0 coloured as in the capped branch.
                                m_objDataSet.Tables[0].Rows.InsertAt(drow, 0);
                                if (m_dgvGridView.Columns.Contains("Key"))
                                    m_dgvGridView.Columns["Key"].Visible = false;
                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                if (m_dgvGridView.Rows.Count > 0)
                                {
                                    if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                                    {
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                            m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                            m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                                    }
                                    else
                                    {
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                            m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                            m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                                    }
                                }
                            }
                            // The table is set as the grid's data source again after each insert.
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            // The title is refreshed for the window's segment, this message's
                            // instrument type and the form's operation code.
                            ShowTitle(m_nSegmentID, nInstrumentType, "", m_nOprationCode);
                        }
                    }
                    // This runs for every matching message, whether or not it was shown. When the
                    // window is always on top, the current cell moves to row 0 in the column last
                    // recorded by the cell-painting handler.
                    if (m_nColumnIndex != -1 && m_bAlwaysOnTopFlag && m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 0)
                    {
                        m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnIndex, 0];
                        m_dgvGridView.Rows[0].Cells[m_nColumnIndex].Selected = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception is logged with level 1 and does not propagate, so the method still
                // returns 0.
                CErrorLog.WriteLog(m_strFormName, "ProcessFAOData()", e.Message, 1);
            }

            return 0;
        }

        /// <summary>
        /// The base date is always 1980 here, unlike ConvertToDate. The result is
        /// DateTime.ToString() in the current culture, and callers parse it back with
        /// Convert.ToDateTime.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            const string strBaseLineDateEPOCH = "01/01/1980 00:00:00";
            DateTime objDateTime = DateTime.Parse(strBaseLineDateEPOCH);
            double dblSeconds = Convert.ToDouble(f_dblSeconds);
            string strConvertedDateTime = objDateTime.AddSeconds(dblSeconds).ToString();
            return strConvertedDateTime.Trim();
        }

        /// <summary>
        /// Converts seconds to a date-time string using the segment's base date. It returns an
        /// empty string if parsing or adding throws.
        /// </summary>
        private string ConvertToDate(double f_dblSeconds)
        {
            try
            {

                // The base date comes from GetBaseLineDate, so MCX and MCX_SX expiries are counted
                // from 1970 and all others from 1980.
                string strBaseLineDateEPOCH = GetBaseLineDate();
                DateTime objDateTime = DateTime.Parse(strBaseLineDateEPOCH);
                double dblSeconds = Convert.ToDouble(f_dblSeconds);
                string strConvertedDateTime = objDateTime.AddSeconds(dblSeconds).ToString();
                return strConvertedDateTime.Trim();
            }

            catch (System.Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// The choice depends on the form's m_nSegmentID, not on any message, so every date
        /// converted here uses the window's own segment.
        /// </summary>
        private string GetBaseLineDate()
        {
            string strBaseLineDateEPOCH = "";
            switch (m_nSegmentID)
            {
                case (int)EXCHANGE_SEGMENT.MCX:
                case (int)EXCHANGE_SEGMENT.MCX_SX:
                    strBaseLineDateEPOCH = "01/01/1970 00:00:00";
                    break;
                default:
                    strBaseLineDateEPOCH = "01/01/1980 00:00:00";
                    break;
            }
            return strBaseLineDateEPOCH;
        }

        /// <summary>
        /// Runs on every cell paint. It recolours the buy/sell and last-traded-price cells from
        /// that row's buy/sell value, so rows keep their colours after scrolling or rebinding.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Row index -1 is the header row, which has no buy/sell value to colour.
                if (e.RowIndex != -1)
                {
                    if (m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_BUY_SELL_INDICATOR)
                    {
                        if (m_dgvGridView[e.ColumnIndex, e.RowIndex].Value.ToString() == "B")
                        {
                            m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_UpTickColor;
                        }
                        else
                        {
                            m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_DownTickColor;
                        }
                    }
                    // The price cell takes its colour from the same row's buy/sell cell, and only
                    // when that column exists.
                    if (m_dgvGridView.Columns[e.ColumnIndex].Name == "nLastTradedPrice")
                    {
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                        {
                            if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, e.RowIndex].Value.ToString() == "B")
                            {
                                m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_UpTickColor;
                            }
                            else
                            {
                                m_dgvGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = m_DownTickColor;
                            }
                        }
                    }

                }
                // Any painted column records the first fully visible column. ProcessFAOData uses
                // this index to restore the current cell after a new row arrives.
                if (e.ColumnIndex != -1)
                {
                    m_nColumnIndex = FirstCompletelyVisibleColumnIndex;
                }

            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", err.Message, 1);
            }
        }

        /// <summary>
        /// Opens the bulk-deal configuration dialog, seeded with the current threshold object.
        /// </summary>
        private void m_BtnConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                CFrmBulkDealConfig l_objFrmBulkDealConfig = new CFrmBulkDealConfig(m_objBulkDealConfig);
                // The dialog reports accepted settings through this event. Closing it without
                // applying leaves the current thresholds in place.
                l_objFrmBulkDealConfig.m_eventApplyBulkDealConfig += new CFrmBulkDealConfig.m_objApplyBulkDealConfig(l_objFrmBulkDealConfig_m_eventApplyBulkDealConfig);
                l_objFrmBulkDealConfig.TopMost = true;
                l_objFrmBulkDealConfig.ShowDialog();
                // The dialog is modal, so it is disposed explicitly once ShowDialog returns.
                l_objFrmBulkDealConfig.Dispose();
            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnConfiguration_Click()", err.Message, 1);
            }
        }

        /// <summary>
        /// Replaces the threshold object by reference. The next message passed to ProcessFAOData
        /// uses the new values.
        /// </summary>
        private void l_objFrmBulkDealConfig_m_eventApplyBulkDealConfig(CBulkDealConfig f_objBulkDealConfig)
        {
            m_objBulkDealConfig = f_objBulkDealConfig;
        }

        /// <summary>
        /// Re-sends the bulk-deal market-watch request for the window's current key, using the
        /// operation code and the unchanged m_strKeyInfo.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 nSegment = 0;
                Int32 nInstrTypeOld = 0;
                string strInstName = "";
                Int32 nExpDate = 0;
                double finalStrikePrice = 0;
                Int32 nToken = 0;
                byte[] btOption = null;
                Int32 nUndToken = 0;
                string finalOptionType = "";
                string strOption = "";

                // Splits the key the same way ProcessFAOData does. Here the segment 3 and segment
                // 2 branches also require instrument type 1. For an unmatched pair only the
                // segment and instrument type are sent, with every other field left at its
                // default.
                string[] strKeyFields = m_strKeyInfo.Split(new char[] { '|' }, StringSplitOptions.None);
                nSegment = Convert.ToInt32(strKeyFields[0]);
                nInstrTypeOld = Convert.ToInt32(strKeyFields[1]);
                if (nSegment == 4 && nInstrTypeOld == 2 || (nSegment == 9 && nInstrTypeOld == 1 || nSegment == 35 && nInstrTypeOld == 1))
                {
                    nToken = Convert.ToInt32(strKeyFields[2]);
                    strInstName = Convert.ToString(strKeyFields[3]);
                    nExpDate = Convert.ToInt32(strKeyFields[4]);
                    finalStrikePrice = Convert.ToInt32(strKeyFields[5]);
                    btOption = System.Text.Encoding.ASCII.GetBytes(strKeyFields[6]);
                }
                else if (nSegment == 4 && nInstrTypeOld == 1 || nSegment == 3 && nInstrTypeOld == 1)
                {
                    nToken = Convert.ToInt32(strKeyFields[2]);
                }
                else if (nSegment == 2 && nInstrTypeOld == 1)
                {
                    nToken = Convert.ToInt32(strKeyFields[2]);
                    nUndToken = Convert.ToInt32(strKeyFields[3]);
                    nExpDate = Convert.ToInt32(strKeyFields[4]);
                    finalStrikePrice = Convert.ToInt32(strKeyFields[5]);
                    btOption = System.Text.Encoding.ASCII.GetBytes(strKeyFields[6]);
                }
                else if (nSegment == 34 && nInstrTypeOld == 1)
                {
                    nToken = Convert.ToInt32(strKeyFields[2]);
                    nUndToken = Convert.ToInt32(strKeyFields[3]);
                    btOption = System.Text.Encoding.ASCII.GetBytes(strKeyFields[4]);
                    nExpDate = Convert.ToInt32(strKeyFields[5]);
                    finalStrikePrice = Convert.ToInt32(strKeyFields[6]);
                }

                // The option text and final option type are always sent empty, and the strike
                // travels as a double converted from the key's integer field.
                FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MARKET_WATCH_BULK_DEAL), ref m_stRequestStructure, null, (Int32)nSegment,
                            nInstrTypeOld, nToken, strOption, strInstName,
                            nUndToken, nExpDate, finalStrikePrice, btOption, finalOptionType, m_nOprationCode, m_strKeyInfo);
            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", err.Message, 1);
            }
        }

        /// <summary>
        /// Opens a quote for the contract of the selected row by handing its stored key to
        /// AttachGetQuoteEvent.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is done on an empty grid or on one with three or fewer columns.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                Int32 nInstrTypeOld = 0;
                string strKeyInfo = null;


                // Only the first selected cell's row is used, even when several cells are
                // selected.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    Int32 nRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKeyInfo = m_dgvGridView.Rows[nRow].Cells["Key"].Value.ToString();
                    }
                }

                // A row without a key, or a grid without the Key column, ends here without raising
                // the quote event.
                if (strKeyInfo == "" || strKeyInfo == null)
                    return;
                // The instrument type passed on is always 0, so the receiver has only the key
                // string to identify the contract.
                AttachGetQuoteEvent(this, strKeyInfo, nInstrTypeOld);
            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", err.Message, 3);
            }
        }
    }
}

/*
 * Turns one incoming F&O block-deal message into a row at the top of the tracker's grid, or skips
 * it. ProcessMessage first drops the message unless its segment's request code is in
 * m_ArrayListRequest and the message is exactly a CTickerPlantFAOBlockDealInfo. It then picks
 * per-segment price divisors and value floors and builds a contract key with that segment's
 * touchline CreateKey. Before the row is inserted at index 0, the deal must pass the expiry
 * filter, the volume and value thresholds from the two text boxes, the High/Low mode and the
 * filter mode chosen by the form's flags. The same call caps the grid near 100 rows and refreshes
 * the title, tag, colours and selection.
 */
using System;
using System.Text;
using FennoRel;
using TickerPlant_Global;
using System.Net.Sockets;
using Microsoft.Win32;
using TickerPlant_Common;

using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using System.Windows.Forms;
using System.Data;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_CCIL;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_INTL_FOREX;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_LME;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Tullett;
namespace TickerPlant_UI
{
    /// <summary>
    /// Event tracker form for F&amp;O bulk deals
    /// </summary>
    public partial class CFrmFAOBulkDeal : frmUIBaseAsync
    {
        #region ProcessMessage
        /// <summary>
        /// Function is used to process the message.
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        public short ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage)
        {
            // Every exit inside this block returns 0 or -1. Any exception thrown below is logged
            // in the catch and becomes -1, for example when Convert.ToInt32 fails on threshold
            // text that is not an integer.
            try
            {
                // While m_bStartStopTracker is true, every message is ignored and 0 is returned
                // before any parsing or grid work.
                if (m_bStartStopTracker == true) return (0);

                // This fresh instance first serves only as the reference type for the exact-type
                // check below. Once that check passes, it is replaced by the cast message.
                CTickerPlantFAOBlockDealInfo objBlockDealInfo = new CTickerPlantFAOBlockDealInfo();
                int nSegmentID = f_objGeneralMessage.GetSegmentId();
                int nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                // nArrayListRequested maps the message's segment to the request code searched for
                // in m_ArrayListRequest; for MCX_SX the instrument type is used as well. It stays
                // 0 for NSE, for an MCX_SX instrument other than INTR_FUTOPT or INTR_DERV, and for
                // any segment not listed.
                int nArrayListRequested = 0;

                switch (f_objGeneralMessage.GetSegmentId())
                {
                    case (short)eSegmentID.NSE_FNO:
                        nArrayListRequested = 1;
                        break;
                    case (short)eSegmentID.MCX:
                        nArrayListRequested = 2;
                        break;
                    case (short)eSegmentID.MCX_SX:
                        // MCX_SX splits by instrument type. INTR_FUTOPT asks for code 5 and
                        // INTR_DERV for code 4, so each can be requested or left out on its own.
                        switch (nInstrumentType)
                        {
                            case ((int)eInstrument.INTR_FUTOPT):
                                nArrayListRequested = 5;
                                break;
                            case ((int)eInstrument.INTR_DERV):

                                nArrayListRequested = 4;
                                break;

                        }
                        break;
                    case (short)eSegmentID.NCDEX:
                        nArrayListRequested = 3;
                        break;

                    case (short)eSegmentID.NSECUR:
                        nArrayListRequested = 6;
                        break;

                    // NSE leaves the code at 0, so an NSE message gets past the check below only
                    // if 0 is in m_ArrayListRequest.
                    case (short)eSegmentID.NSE:
                        break;

                }
                // Example: an NCDEX message maps to 3. If m_ArrayListRequest holds only 1 and 2,
                // IndexOf returns -1 and the message is skipped with 0.
                if ((m_ArrayListRequest.IndexOf(nArrayListRequested)) == -1)
                    return 0;
                // GetType equality matches only CTickerPlantFAOBlockDealInfo itself, not a
                // subclass. Any other message type falls through to the final return 0 with
                // nothing changed.
                if (f_objGeneralMessage.GetType() == objBlockDealInfo.GetType())
                {
                    objBlockDealInfo = (CTickerPlantFAOBlockDealInfo)f_objGeneralMessage;
                    // With no table in m_objDataSet there is nowhere to add a row, so the message
                    // is dropped and 0 is returned.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Both thresholds are reset on every message. They are re-read from the
                        // text boxes further down, after the segment switch has fixed nDivConv.
                        m_nVolume = 0;
                        m_nValue = 0;

                        // These defaults hold for a segment that matches no case below. An
                        // nDivConv of 0 lets any value pass the value floor, and prices are
                        // divided by 100 and shown with the two-decimal mask.
                        int nDivConv = 0;
                        int nMultConv = 100;
                        int nMultConvValueTraded = 1;
                        string strPrecisionMask = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                        double dblClosePriceForValueTraded = 0.0;
                        int nFTCode = 0;
                        int nIdentifierOfTheUnderlying = 0;
                        int nExpiryDate = 0;
                        int nStrikePrice = 0;
                        byte[] btOptionType;

                        string strKey = "";
                        string strTableName = "";
                        string strSymbolForChart = "";
                        // The segment is stored on the form before any filter runs, so it holds
                        // the segment of the last message that got this far, even if later checks
                        // reject that message.
                        m_nSegmentID = f_objGeneralMessage.GetSegmentId();
                        int nHighPrice = 0, nLowPrice = 0;
                        // Each case sets the exchange label strTableName, the value floor
                        // nDivConv, the price divisor nMultConv, the quantity multiplier
                        // nMultConvValueTraded and the display mask. It then builds strKey with
                        // that segment's CreateKey and records the key in m_objKeyArrayList.
                        // NSE_FNO, MCX and NCDEX divide prices by 100. MCX_SX and NSECUR divide
                        // prices by 10000 and multiply quantity by 1000.
                        switch (f_objGeneralMessage.GetSegmentId())
                        {
                            case ((int)eSegmentID.NSE_FNO):
                                strTableName = "NSE";
                                // nDivConv later becomes the minimum for m_nValue. For NSE_FNO, an
                                // empty Value box or a number below 5000000 is raised to 5000000.
                                nDivConv = 5000000;
                                nMultConv = 100;
                                nMultConvValueTraded = 1;
                                strPrecisionMask = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                nInstrumentType = objBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objBlockDealInfo.m_nFTCode; ;
                                byte[] btInstrument = objBlockDealInfo.m_btInstrument;
                                nExpiryDate = objBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = objBlockDealInfo.m_nStrikePrice;
                                btOptionType = objBlockDealInfo.m_btOptionType;
                                objBlockDealInfo.m_nClosePrice = objBlockDealInfo.m_nClosePrice;
                                nLowPrice = objBlockDealInfo.m_nLowPrice;
                                nHighPrice = objBlockDealInfo.m_nHighPrice;

                                // CreateKey fills strKey through the ref argument. A -1 from it
                                // ends the message with -1 before the key list or the grid is
                                // touched.
                                if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(f_objGeneralMessage.GetSegmentId(), nInstrumentType, nFTCode, btInstrument, nExpiryDate, nStrikePrice, btOptionType, ref strKey))
                                {
                                    return (-1);
                                }
                                // The key list is capped at roughly 100 entries. Once it holds
                                // more than 100, the oldest entry is removed before a new key
                                // is added. A key already in the list is never added twice.
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    // If strKey is already present when the list is over 100, the
                                    // oldest entry is still removed and nothing is added, so the
                                    // list shrinks by one.
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                break;
                            case ((int)eSegmentID.MCX):
                                nDivConv = 5000000;
                                nMultConv = 100;
                                nMultConvValueTraded = 1;
                                strPrecisionMask = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                nInstrumentType = objBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objBlockDealInfo.m_nFTCode; ;
                                // MCX builds its key from the numeric underlying identifier, where
                                // NSE_FNO uses the instrument bytes. The failure handling and the
                                // key-list cap are the same as for NSE_FNO.
                                nIdentifierOfTheUnderlying = Convert.ToInt32(objBlockDealInfo.m_nIdentifierOfTheUnderlying);
                                nExpiryDate = objBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = objBlockDealInfo.m_nStrikePrice;
                                btOptionType = objBlockDealInfo.m_btOptionType;
                                strTableName = "MCX";
                                objBlockDealInfo.m_nClosePrice = objBlockDealInfo.m_nClosePrice;
                                nLowPrice = objBlockDealInfo.m_nLowPrice;
                                nHighPrice = objBlockDealInfo.m_nHighPrice;
                                if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(f_objGeneralMessage.GetSegmentId(), nInstrumentType, nFTCode, nIdentifierOfTheUnderlying, nExpiryDate, nStrikePrice, btOptionType, ref strKey))
                                {
                                    return (-1);
                                }
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                break;
                            // NCDEX does not set nMultConvValueTraded, so it keeps the default of
                            // 1. Its key also takes the market type byte and the symbol bytes on
                            // top of the fields the other segments use.
                            case ((int)eSegmentID.NCDEX):
                                strTableName = "NCDEX";
                                nDivConv = 5000000;
                                nMultConv = 100;
                                strPrecisionMask = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                nInstrumentType = objBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objBlockDealInfo.m_nFTCode; ;
                                byte[] btInst = objBlockDealInfo.m_btInstrument;
                                nExpiryDate = objBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = objBlockDealInfo.m_nStrikePrice;
                                btOptionType = objBlockDealInfo.m_btOptionType;
                                byte btMarketType = objBlockDealInfo.m_btMarketType;
                                byte[] btSymbol = objBlockDealInfo.m_btSymbol;
                                objBlockDealInfo.m_nClosePrice = objBlockDealInfo.m_nClosePrice;
                                nLowPrice = objBlockDealInfo.m_nLowPrice;
                                nHighPrice = objBlockDealInfo.m_nHighPrice;
                                if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(f_objGeneralMessage.GetSegmentId(), nInstrumentType, nFTCode, btInst, nExpiryDate, nStrikePrice, btOptionType, btMarketType, btSymbol, ref strKey))
                                {
                                    return (-1);
                                }
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                break;
                            case ((int)eSegmentID.MCX_SX):
                                strTableName = "MCX-SX";
                                // MCX_SX and NSECUR use four-decimal prices and a value floor of
                                // 4000000. A raw close of 832500 divided by 10000 is 83.25, and
                                // each unit of quantity counts 1000 times when the traded value is
                                // computed.
                                nDivConv = 4000000;
                                nMultConv = 10000;
                                nMultConvValueTraded = 1000;
                                strPrecisionMask = TERMINAL_QUERY_MODULE_PRECISION_FOUR;
                                nInstrumentType = objBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objBlockDealInfo.m_nFTCode; ;
                                nIdentifierOfTheUnderlying = Convert.ToInt32(objBlockDealInfo.m_nIdentifierOfTheUnderlying);
                                btOptionType = objBlockDealInfo.m_btOptionType;
                                nExpiryDate = objBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = objBlockDealInfo.m_nStrikePrice;
                                objBlockDealInfo.m_nClosePrice = objBlockDealInfo.m_nClosePrice;
                                nLowPrice = objBlockDealInfo.m_nLowPrice;
                                nHighPrice = objBlockDealInfo.m_nHighPrice;
                                // The key builder is chosen by the form's m_nInstrumentType field,
                                // not by the nInstrumentType read from the message above.
                                // INTR_FUTOPT uses the DERV touchline key and any other value uses
                                // the FAO touchline key; both take the same arguments.
                                if (m_nInstrumentType == (int)eInstrument.INTR_FUTOPT)
                                {
                                    if (-1 == TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(f_objGeneralMessage.GetSegmentId(), nInstrumentType, nFTCode, nIdentifierOfTheUnderlying, btOptionType, nExpiryDate, nStrikePrice, ref strKey))
                                    {
                                        return (-1);
                                    }
                                }
                                else
                                {
                                    if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(f_objGeneralMessage.GetSegmentId(), nInstrumentType, nFTCode, nIdentifierOfTheUnderlying, btOptionType, nExpiryDate, nStrikePrice, ref strKey))
                                    {
                                        return (-1);
                                    }
                                }
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                break;
                            case ((int)eSegmentID.NSECUR):
                                strTableName = "NSE-CUR";
                                nDivConv = 4000000;
                                nMultConv = 10000;
                                nMultConvValueTraded = 1000;
                                strPrecisionMask = TERMINAL_QUERY_MODULE_PRECISION_FOUR;
                                nInstrumentType = objBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objBlockDealInfo.m_nFTCode; ;
                                byte[] btNSECURInst = objBlockDealInfo.m_btInstrument;
                                nExpiryDate = objBlockDealInfo.m_nExpiryDate;
                                nStrikePrice = objBlockDealInfo.m_nStrikePrice;
                                btOptionType = objBlockDealInfo.m_btOptionType;
                                objBlockDealInfo.m_nClosePrice = objBlockDealInfo.m_nClosePrice;
                                nLowPrice = objBlockDealInfo.m_nLowPrice;
                                nHighPrice = objBlockDealInfo.m_nHighPrice;

                                // NSECUR keys come from the TickerPlant_NCX FAO touchline builder.
                                // They are built from the instrument bytes, with the same argument
                                // shape as NSE_FNO.
                                if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(f_objGeneralMessage.GetSegmentId(), nInstrumentType, nFTCode, btNSECURInst, nExpiryDate, nStrikePrice, btOptionType, ref strKey))
                                {
                                    return (-1);
                                }
                                if (m_objKeyArrayList.Count > 100)
                                {
                                    m_objKeyArrayList.RemoveAt(0);
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                else
                                {
                                    if (!m_objKeyArrayList.Contains(strKey))
                                        m_objKeyArrayList.Add(strKey);
                                }
                                break;
                        }

                        // m_nVolume is the minimum block-deal quantity. An empty box or a number
                        // below 1 gives 1, so any deal with a quantity of at least 1 passes that
                        // part. Text that is not an integer makes Convert.ToInt32 throw, and the
                        // message ends in the catch with -1.
                        if (m_TPTextBoxVolume.Text.Trim() == "")
                        {
                            m_nVolume = 1;
                        }
                        else if (Convert.ToInt32(m_TPTextBoxVolume.Text) < 1)
                        {
                            m_nVolume = 1;
                        }
                        else
                        {
                            m_nVolume = Convert.ToInt32(m_TPTextBoxVolume.Text);
                        }

                        // The symbol bytes are decoded as ASCII, with NUL padding and spaces
                        // stripped from both ends. This cleaned symbol goes into SymbolForChart
                        // and into the series text below.
                        strSymbolForChart = Encoding.ASCII.GetString(objBlockDealInfo.m_btSymbol).Trim('\0').Trim();

                        // m_nValue is floored at the segment's nDivConv. Example for NSE_FNO: an
                        // empty box or 3000000 gives 5000000, while 8000000 is kept as typed.
                        // Non-numeric text throws here too.
                        if (m_TPTextBoxValue.Text.Trim() == "")
                        {
                            m_nValue = nDivConv;
                        }
                        else if (Convert.ToInt32(m_TPTextBoxValue.Text) < nDivConv)
                        {
                            m_nValue = nDivConv;
                        }
                        else
                        {
                            m_nValue = Convert.ToInt32(m_TPTextBoxValue.Text);
                        }


                        // MCX takes the exchange's total block-deal value as it is, with no price
                        // scaling, and that total is what gets compared against the value floor.
                        if (f_objGeneralMessage.GetSegmentId() == ((int)eSegmentID.MCX))
                        {
                            dblClosePriceForValueTraded = Convert.ToDouble(objBlockDealInfo.m_nTotalBlockDealValue);
                        }
                        else
                        {
                            // The divisions keep the fraction. With nMultConv 100, a close of 12399
                            // gives 123.99. For an option, strike is added to premium: (12399/100 +
                            // 1500000/100) × 50 = (123.99 + 15000) × 50 = 756199.5.
                            if (nStrikePrice != 0)
                            {
                                dblClosePriceForValueTraded = Convert.ToDouble(((double)objBlockDealInfo.m_nClosePrice / nMultConv + (double)objBlockDealInfo.m_nStrikePrice / nMultConv) * (objBlockDealInfo.m_nLastBlockDealQty * nMultConvValueTraded));
                            }
                            else
                            {
                                // Example for NSECUR, with nMultConv 10000 and
                                // nMultConvValueTraded 1000: a close of 832500 and a quantity of
                                // 10 give 83.25 × (10 × 1000) = 832500, which falls short of the
                                // 4000000 floor.
                                dblClosePriceForValueTraded = Convert.ToDouble(((double)objBlockDealInfo.m_nClosePrice / nMultConv) * (objBlockDealInfo.m_nLastBlockDealQty * nMultConvValueTraded));
                            }
                        }

                        // Segment IDs 0 and 34 skip this expiry filter. For every other segment, a
                        // deal with a non-zero strike is kept only when FUTURE is in
                        // m_ArrReqFilterList. The first test already rejects a non-zero strike
                        // without FUTURE, so the else-if below runs exactly when the strike is 0.
                        if (f_objGeneralMessage.GetSegmentId() != 0 && f_objGeneralMessage.GetSegmentId() != 34)
                            if (!m_ArrReqFilterList.Contains((int)eExpiryType.FUTURE) && nStrikePrice != 0)
                            {
                                return 0;
                            }
                            else if (!m_ArrReqFilterList.Contains((int)eExpiryType.FUTURE) || nStrikePrice == 0)
                            {
                                // A zero-strike deal is accepted when DERIVATIVE is in the list.
                                // If DERIVATIVE is absent but CURRENT, NEAR or FAR is selected,
                                // the deal must also match the expiry lookup below.
                                if (m_ArrReqFilterList.Contains((int)eExpiryType.CURRENT) || m_ArrReqFilterList.Contains((int)eExpiryType.NEAR) || m_ArrReqFilterList.Contains((int)eExpiryType.FAR))
                                {
                                    if (!m_ArrReqFilterList.Contains((int)eExpiryType.DERIVATIVE) && nStrikePrice == 0)
                                    {
                                        // The symbol, segment and expiry go to
                                        // GetEventExpiryListForNearNextFar, and the deal is kept
                                        // only if the result is present in m_ArrReqFilterList.
                                        // Otherwise the message ends with 0.
                                        if (!m_ArrReqFilterList.Contains(GetEventExpiryListForNearNextFar(Encoding.ASCII.GetString(objBlockDealInfo.m_btSymbol).Trim('\0').Trim(), objBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId, nExpiryDate)))
                                        {
                                            return 0;
                                        }
                                    }
                                }
                                else if (!m_ArrReqFilterList.Contains((int)eExpiryType.DERIVATIVE) && nStrikePrice == 0)
                                {
                                    // With none of CURRENT, NEAR, FAR or DERIVATIVE selected, no
                                    // zero-strike deal is shown for these segments.
                                    return 0;
                                }
                            }

                        // && binds tighter than ||, so this reads: (quantity ≥ m_nVolume and value
                        // ≥ m_nValue and m_nFlag is 0) or ((quantity ≥ m_nVolume or value ≥
                        // m_nValue) and m_nFlag is 1). Example: quantity 500 against 1000, with a
                        // value of 9000000 against 5000000, passes only when m_nFlag is 1. Any
                        // other m_nFlag value lets no deal through, and a failed deal falls to the
                        // final return 0.
                        if (Convert.ToInt32(objBlockDealInfo.m_nLastBlockDealQty) >= m_nVolume && dblClosePriceForValueTraded >= m_nValue && m_nFlag == 0 || (Convert.ToInt32(objBlockDealInfo.m_nLastBlockDealQty) >= m_nVolume || dblClosePriceForValueTraded >= m_nValue) && m_nFlag == 1)
                        {
                            // m_strLTP narrows deals by where the raw close sits in the day's
                            // range. "High" keeps deals closing at the high, "Low" keeps those at
                            // the low, and the high/low display name keeps either. Any other value
                            // applies no check.
                            switch (m_strLTP)
                            {
                                case ("High"):
                                    if (objBlockDealInfo.m_nClosePrice != objBlockDealInfo.m_nHighPrice) return (0);
                                    break;
                                case ("Low"):
                                    if (objBlockDealInfo.m_nClosePrice != objBlockDealInfo.m_nLowPrice) return (0);
                                    break;
                                case (TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW):
                                    if (objBlockDealInfo.m_nClosePrice != objBlockDealInfo.m_nLowPrice && objBlockDealInfo.m_nClosePrice != objBlockDealInfo.m_nHighPrice) return (0);
                                    break;
                            }

                            // The three helper columns are added to the table the first time they
                            // are needed, before NewRow, so the new row has them when Key,
                            // SymbolForChart and SeriesForChart are written.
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

                            // The row is built detached and enters the table only if a filter
                            // below accepts it. A rejected row is simply discarded.
                            DataRow dr = m_objDataSet.Tables[0].NewRow();

                            // The exchange column gets the label set in the segment switch, such
                            // as "NSE-CUR" or "MCX-SX".
                            dr[TERMINAL_COLUMN_SEXCHANGE] = strTableName;
                            dr["sSymbol"] = Encoding.ASCII.GetString(objBlockDealInfo.m_btSymbol).Trim('\0').Trim();
                            // The description line reads symbol, expiry date as e.g. 28MAR2024,
                            // and option type with any "XX" placeholder removed. A non-zero strike
                            // adds the strike scaled by the segment's price divisor, so 1500000
                            // shows as 15000.
                            if (Convert.ToInt32(objBlockDealInfo.m_nStrikePrice) == 0)
                            {
                                dr[TERMINAL_COLUMN_SSYMBOL_INFO] = Encoding.ASCII.GetString(objBlockDealInfo.m_btSymbol).Trim('\0').Trim() + " " + Convert.ToDateTime(ConvertToDate(Convert.ToInt32(objBlockDealInfo.m_nExpiryDate))).ToString("ddMMMyyyy").ToUpper() + " " + Encoding.ASCII.GetString(objBlockDealInfo.m_btOptionType).Trim('\0').Trim().Replace("XX", "");
                            }
                            else
                            {
                                dr[TERMINAL_COLUMN_SSYMBOL_INFO] = Encoding.ASCII.GetString(objBlockDealInfo.m_btSymbol).Trim('\0').Trim() + " " + Convert.ToDateTime(ConvertToDate(Convert.ToInt32(objBlockDealInfo.m_nExpiryDate))).ToString("ddMMMyyyy").ToUpper() + " " + Encoding.ASCII.GetString(objBlockDealInfo.m_btOptionType).Trim('\0').Trim().Replace("XX", "") + " " + Convert.ToDouble(objBlockDealInfo.m_nStrikePrice) / nMultConv;
                            }
                            // The hidden Key column holds the same string that was recorded in
                            // m_objKeyArrayList.
                            dr["Key"] = strKey.ToString();
                            dr["SymbolForChart"] = strSymbolForChart.ToString();
                            // The key is a '|'-separated string whose first field is the segment
                            // ID. The expiry seconds are read from the fifth field, or from the
                            // sixth when that segment ID is 34.
                            String[] sKeyArray = strKey.Split('|');
                            int nKeySegmentId = Convert.ToInt32(sKeyArray[0]);
                            int nExpiryDateInKey = 0;
                            if (nKeySegmentId == 34)
                            {
                                nExpiryDateInKey = Convert.ToInt32(sKeyArray[5]);
                            }
                            else
                            {
                                nExpiryDateInKey = Convert.ToInt32(sKeyArray[4]);
                            }

                            // The expiry in the key counts seconds from a base date. "01/01/1980"
                            // parses the same whether the culture reads day or month first. An
                            // expiry of 86400 seconds lands one day after the base.
                            DateTime dtSeriesForChart = Convert.ToDateTime("01/01/1980");
                            dtSeriesForChart = dtSeriesForChart.AddSeconds(nExpiryDateInKey);
                            String sMonth = dtSeriesForChart.Date.ToString("ddMMMyyyy").ToUpper();
                            String strSeriesIssue = "";
                            // For NSE_FNO the series text is the bare expiry date. NSECUR, MCX,
                            // MCX_SX and NCDEX put the exchange label and the chart symbol in
                            // front of the date. Any other segment leaves the series text empty.
                            switch (f_objGeneralMessage.GetSegmentId())
                            {
                                case ((int)eSegmentID.NSE_FNO):
                                    strSeriesIssue = sMonth.Trim();
                                    break;
                                case ((int)eSegmentID.MCX):
                                    // MCX and MCX_SX recompute the date from a 1970 base instead
                                    // of 1980, so the same seconds value lands ten years earlier
                                    // for these two segments.
                                    dtSeriesForChart = Convert.ToDateTime("01/01/1970");
                                    dtSeriesForChart = dtSeriesForChart.AddSeconds(nExpiryDateInKey);
                                    sMonth = dtSeriesForChart.Date.ToString("ddMMMyyyy").ToUpper();
                                    strSeriesIssue = "MCX " + strSymbolForChart.Trim() + " " + sMonth.Trim();
                                    break;
                                case ((int)eSegmentID.NSECUR):
                                    strSeriesIssue = "NSE-CUR " + strSymbolForChart.Trim() + " " + sMonth.Trim();
                                    break;
                                case ((int)eSegmentID.MCX_SX):
                                    dtSeriesForChart = Convert.ToDateTime("01/01/1970");
                                    dtSeriesForChart = dtSeriesForChart.AddSeconds(nExpiryDateInKey);
                                    sMonth = dtSeriesForChart.Date.ToString("ddMMMyyyy").ToUpper();
                                    strSeriesIssue = "MCX-SX " + strSymbolForChart.Trim() + " " + sMonth.Trim();
                                    break;
                                case ((int)eSegmentID.NCDEX):
                                    strSeriesIssue = "NCDEX " + strSymbolForChart.Trim() + " " + sMonth.Trim();
                                    break;
                            }
                            dr["SeriesForChart"] = strSeriesIssue.ToString();
                            // BuySellIndicator is stored as its character. The 100-row branch
                            // later reads it back to colour row 0.
                            dr[TERMINAL_COLUMN_BUY_SELL_INDICATOR] = Convert.ToChar(objBlockDealInfo.BuySellIndicator).ToString().Trim();
                            // %Change is taken against the previous block deal's price, both in
                            // raw units, so the scaling cancels out. Example: a close of 12500 and
                            // a previous price of 12000 give 500 / 12000 × 100 ≈ 4.17. A previous
                            // price of 0 leaves the cell DBNull rather than dividing by zero.
                            double dblCalPerChange = objBlockDealInfo.m_nClosePrice - objBlockDealInfo.PreviousBDLTP;
                            if (0 != objBlockDealInfo.PreviousBDLTP)
                                dr["%Change"] = ((Convert.ToDouble(dblCalPerChange / objBlockDealInfo.PreviousBDLTP) * 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO));
                            else
                                dr["%Change"] = System.DBNull.Value;

                            int nTotalVolume = objBlockDealInfo.m_nTotalVolume;
                            // A total volume of zero leaves the Volume cell empty rather than
                            // showing 0.
                            if (objBlockDealInfo.m_nTotalVolume != 0)
                                dr["Volume"] = nTotalVolume;
                            else
                                dr["Volume"] = System.DBNull.Value;
                            // The differential volume column shows this deal's own quantity,
                            // separate from the day's total held in Volume.
                            dr[TERMINAL_COLUMN_NDIFF_VOLUME] = Convert.ToInt32(objBlockDealInfo.m_nLastBlockDealQty);
                            dr["nLastTradedPrice"] = (Convert.ToDouble(objBlockDealInfo.m_nClosePrice) / nMultConv).ToString(strPrecisionMask);
                            dr["nAverage"] = (Convert.ToDouble(objBlockDealInfo.m_nAvgPrice) / nMultConv).ToString(strPrecisionMask);
                            // Contracts traded come from m_nContractTraded for NSE_FNO and NCDEX,
                            // and from the deal quantity for MCX, MCX_SX and NSECUR. Traded value
                            // is the deal value divided by 10000000, computed in float. Only
                            // NSE_FNO adds the strike for options: (123.99 + 15000) × 50 /
                            // 10000000 ≈ 0.0756 before formatting.
                            switch (f_objGeneralMessage.GetSegmentId())
                            {
                                case ((int)eSegmentID.NSE_FNO):
                                    dr["nContractsTraded"] = Convert.ToInt32(objBlockDealInfo.m_nContractTraded);
                                    if (objBlockDealInfo.m_nStrikePrice != 0)
                                        dr[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble((((float)objBlockDealInfo.m_nClosePrice / (float)nMultConv) + ((float)objBlockDealInfo.m_nStrikePrice / (float)nMultConv)) * (objBlockDealInfo.m_nLastBlockDealQty * nMultConvValueTraded) / 10000000).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    else
                                        dr[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)objBlockDealInfo.m_nClosePrice / (float)nMultConv) * (objBlockDealInfo.m_nLastBlockDealQty * nMultConvValueTraded) / 10000000).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    break;
                                case ((int)eSegmentID.NCDEX):
                                    dr["nContractsTraded"] = Convert.ToInt32(objBlockDealInfo.m_nContractTraded);
                                    dr[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)objBlockDealInfo.m_nClosePrice / (float)nMultConv) * (objBlockDealInfo.m_nLastBlockDealQty * nMultConvValueTraded) / 10000000).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    break;
                                // MCX divides the exchange's total block-deal value by 10000000
                                // directly. This matches the unscaled total used in the value
                                // threshold.
                                case ((int)eSegmentID.MCX):
                                    dr["nContractsTraded"] = Convert.ToInt32(objBlockDealInfo.m_nLastBlockDealQty);
                                    dr[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(Convert.ToDouble(objBlockDealInfo.m_nTotalBlockDealValue) / 10000000).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    break;
                                case ((int)eSegmentID.MCX_SX):
                                    dr["nContractsTraded"] = Convert.ToInt32(objBlockDealInfo.m_nLastBlockDealQty);
                                    dr[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)objBlockDealInfo.m_nClosePrice / (float)nMultConv) * (objBlockDealInfo.m_nLastBlockDealQty * nMultConvValueTraded) / 10000000).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    break;
                                case ((int)eSegmentID.NSECUR):
                                    dr["nContractsTraded"] = Convert.ToInt32(objBlockDealInfo.m_nLastBlockDealQty);
                                    dr[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)objBlockDealInfo.m_nClosePrice / (float)nMultConv) * (objBlockDealInfo.m_nLastBlockDealQty * nMultConvValueTraded) / 10000000).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    break;
                            }
                            // The message timestamp becomes the last update time used for the
                            // title and tag. It is also reformatted with the tracker's date-time
                            // format for the dtDateTime column.
                            m_strLastUpdateTime = ConvertToDateTime(objBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);

                            string dt = ConvertToDateTime(objBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                            dt = Convert.ToDateTime(dt).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                            dr["dtDateTime"] = dt;

                            // Low and high come from the values saved in the segment switch. They
                            // use the same divisor and mask as the last traded price.
                            dr["nLowPrice"] = (Convert.ToDouble(nLowPrice) / nMultConv).ToString(strPrecisionMask);
                            dr["nHighPrice"] = (Convert.ToDouble(nHighPrice) / nMultConv).ToString(strPrecisionMask);

                            // The title is rewritten only when IsTitleVisible is true. The " IST"
                            // suffix is added only when TICKERPLANT_TIME_ZONE_OFFSET is 0.
                            if (IsTitleVisible == true)
                            {
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    this.Text = m_strTitle + "     LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                }
                                else
                                {
                                    this.Text = m_strTitle + "     LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");
                                }
                            }

                            // Tag gets the same title text on every deal that reaches this point,
                            // whether or not the title is visible.
                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                            {
                                this.Tag = m_strTitle + "     LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                            }
                            else
                            {
                                this.Tag = m_strTitle + "     LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");
                            }

                            // Volume and contracts are read back from the row for the grid
                            // filters. A DBNull cell counts as 0, so a deal whose total volume is
                            // 0 fails any volume filter set above 0.
                            int nVolume1 = 0;
                            int nContract1 = 0;
                            if (dr["Volume"] != System.DBNull.Value)
                            {
                                nVolume1 = Convert.ToInt32(dr["Volume"]);
                            }
                            if (dr["nContractsTraded"] != System.DBNull.Value)
                            {
                                nContract1 = Convert.ToInt32(dr["nContractsTraded"]);
                            }


                            // When the grid holds 100 or more rows, the table row at index 99 is
                            // removed before the filters run. A deal the filters then reject still
                            // removes that bottom row.
                            if (m_dgvGridView.Rows.Count >= 100)
                            {
                                m_objDataSet.Tables[0].Rows.RemoveAt(99);
                                // Only one filter mode applies: the first true flag in this chain
                                // wins, in the order written. Each mode compares the row's volume
                                // with m_nFilterVolume, its contracts with m_nFilterContractPrice,
                                // and its parsed LTP against m_dFilterLTPMoreThan (≥) and/or
                                // m_dFilterLTPLessThan (≤). A row that passes is inserted at index
                                // 0, so the newest deal is on top.
                                if (m_bAll)
                                {
                                    // Example for m_bAll: volume 2000, contracts 40 and LTP
                                    // 123.99, against filters of 1000, 10, 100 and 200, pass all
                                    // four tests and the row is inserted. An LTP of 250 fails the
                                    // upper bound and the row is dropped.
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan && nContract1 >= m_nFilterContractPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bBothLTP)
                                {
                                    if (Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bVolLTPGreater)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bContractTradedLTPGreater)
                                {
                                    if (nContract1 >= m_nFilterContractPrice && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bVolLTPLesser)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bContractTradedLTPLesser)
                                {
                                    if (nContract1 >= m_nFilterContractPrice && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bOnlyVolGreater)
                                {
                                    if (nVolume1 >= m_nFilterVolume)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bOnlyContractTradedGreater)
                                {
                                    if (nContract1 >= m_nFilterContractPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bOnlyLTPGreater)
                                {
                                    if (Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bOnlyLTPLesser)
                                {
                                    if (Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bVolBothLTP)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bContractTradedBothLTP)
                                {
                                    if (nContract1 >= m_nFilterContractPrice && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bBothVolContractTraded)
                                {
                                    if (nContract1 >= m_nFilterContractPrice && nVolume1 >= m_nFilterVolume)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bvolContractTradedLTPLesser)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan && nContract1 >= m_nFilterContractPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bvolContractTradedLTPGreater)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && nContract1 >= m_nFilterContractPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (!m_bAll && !m_bBothLTP && !m_bVolLTPGreater && !m_bVolLTPLesser && !m_bOnlyVolGreater && !m_bOnlyLTPGreater && !m_bOnlyLTPLesser && !m_bBothVolContractTraded && !m_bOnlyContractTradedGreater && !m_bContractTradedLTPGreater && !m_bContractTradedLTPLesser && !m_bContractTradedBothLTP && !m_bvolContractTradedLTPGreater && !m_bvolContractTradedLTPLesser)
                                {
                                    // This branch is reached only when every flag above is false.
                                    // With no filter mode chosen, the deal is inserted with no
                                    // further check.
                                    m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                }
                                // Row 0 is coloured by its buy/sell cell. "B" paints the buy/sell
                                // and last-price cells in m_UpTickColor, and anything else paints
                                // them in m_DownTickColor. If the new row was rejected, row 0 is
                                // the earlier top row and gets recoloured the same way.
                                if (m_dgvGridView.Rows.Count > 0)
                                {
                                    if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                                    {
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                                        }
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                        {
                                            m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                                        }
                                    }
                                    else
                                    {
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                                        }
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                        {
                                            m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                                        }

                                    }
                                    // A %Change cell whose text equals the two-decimal mask string
                                    // itself is cleared to DBNull.
                                    if (m_dgvGridView.Columns.Contains("%Change") && m_dgvGridView.Rows[0].Cells["%Change"].Value.ToString() == TERMINAL_QUERY_MODULE_PRECISION_TWO)
                                    {
                                        m_dgvGridView.Rows[0].Cells["%Change"].Value = System.DBNull.Value;
                                    }
                                }
                            }
                            else
                            {
                                // Below 100 rows nothing is removed first. The same filter chain,
                                // in the same order, decides whether the row is inserted at the
                                // top.
                                if (m_bAll)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan && nContract1 >= m_nFilterContractPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bBothLTP)
                                {
                                    if (Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bVolLTPGreater)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bContractTradedLTPGreater)
                                {
                                    if (nContract1 >= m_nFilterContractPrice && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bVolLTPLesser)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bContractTradedLTPLesser)
                                {
                                    if (nContract1 >= m_nFilterContractPrice && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bOnlyVolGreater)
                                {
                                    if (nVolume1 >= m_nFilterVolume)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bOnlyContractTradedGreater)
                                {
                                    if (nContract1 >= m_nFilterContractPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bOnlyLTPGreater)
                                {
                                    if (Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bOnlyLTPLesser)
                                {
                                    if (Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bVolBothLTP)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bContractTradedBothLTP)
                                {
                                    if (nContract1 >= m_nFilterContractPrice && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bBothVolContractTraded)
                                {
                                    if (nContract1 >= m_nFilterContractPrice && nVolume1 >= m_nFilterVolume)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bvolContractTradedLTPLesser)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) <= m_dFilterLTPLessThan && nContract1 >= m_nFilterContractPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (m_bvolContractTradedLTPGreater)
                                {
                                    if (nVolume1 >= m_nFilterVolume && Convert.ToDouble(dr["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && nContract1 >= m_nFilterContractPrice)
                                    {
                                        m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                    }
                                }
                                else if (!m_bAll && !m_bBothLTP && !m_bVolLTPGreater && !m_bVolLTPLesser && !m_bOnlyVolGreater && !m_bOnlyLTPGreater && !m_bOnlyLTPLesser && !m_bBothVolContractTraded && !m_bOnlyContractTradedGreater && !m_bContractTradedLTPGreater && !m_bContractTradedLTPLesser && !m_bContractTradedBothLTP && !m_bvolContractTradedLTPGreater && !m_bvolContractTradedLTPLesser)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(dr, 0);
                                }
                                // In this branch the grid hides the Key, SymbolForChart and
                                // SeriesForChart helper columns once it has rows. It clears the
                                // %Change cell in the same way as the other branch.
                                if (m_dgvGridView.Rows.Count > 0)
                                {
                                    if (m_dgvGridView.Columns.Contains("Key"))
                                    {
                                        m_dgvGridView.Columns["Key"].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    {
                                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                    {
                                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains("%Change") && m_dgvGridView.Rows[0].Cells["%Change"].Value.ToString() == TERMINAL_QUERY_MODULE_PRECISION_TWO)
                                    {
                                        m_dgvGridView.Rows[0].Cells["%Change"].Value = System.DBNull.Value;
                                    }
                                }
                            }
                            // ColorText runs after either branch, whether or not the new row was
                            // inserted.
                            ColorText();

                            // When m_nColumnIndex is not -1, m_bAlwaysOnTopFlag is true and the
                            // grid has rows and columns, the current cell moves to row 0 in that
                            // column. This keeps the selection on the newest top row.
                            if (m_nColumnIndex != -1 && m_bAlwaysOnTopFlag == true && (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 0))
                            {
                                m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnIndex, 0];
                                m_dgvGridView.Rows[0].Cells[m_nColumnIndex].Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception is logged under this form's name at error level and reported as
                // -1. Any row already inserted into the table stays there.
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", exp.Message, (short)eExceptionLevel.eError);
                return (-1);
            }
            // A return of 0 covers both a displayed deal and one skipped by any check, so callers
            // cannot tell the two apart from the return value alone.
            return (0);
        }
        #endregion
    }
}

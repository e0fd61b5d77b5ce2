/*
 * Screens each incoming block-deal broadcast and, when it passes every check, adds a formatted row
 * at the top of the form's bulk-deal grid. ProcessMessage first branches on the message's segment
 * and, where it has one, instrument type. Each branch reads the message as an equity or a
 * derivative block-deal object, loads the volume and value thresholds for that market from
 * m_objBulkDealConfig, works out the deal value and builds the instrument key. The message then
 * passes through the product-type filter list, the High/Low choice in m_strLTP, the
 * m_objEventBCastHash key check and the thresholds. A passing message becomes a DataRow inserted
 * at row 0 of the form's DataSet table, with grid colours, title and hidden columns refreshed.
 * Most of this state sits in form fields shared with the rest of the partial class.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;

namespace TickerPlant_UI
{
	public partial class CFrmOnlineBulkDeal : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Handles one feed message and returns 0 both when it is ignored and when it is shown, and
        /// -1 when a key cannot be built or any exception is raised. Every early exit returns
        /// before the DataSet or grid is touched, so a skipped message leaves the form as it was.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            // Instrument type and FT code are read from each branch's message and passed to that
            // branch's CreateKey, so the key depends on them.
            int nInstrumentType=0;
            int nFTCode = 0;
            // Byte buffers for symbol, series, option type and instrument fields; each branch
            // fills only the ones its CreateKey takes.
            byte[] arrThirdCol;
            byte[] arrfourthcol;
            byte[] arrfifthcol;
            byte[] arrsixthcol;
            // Stays empty when no segment or instrument case matches, and the later
            // m_objEventBCastHash lookup then runs with the empty string.
            string strKey = string.Empty;
            string strSymbol = string.Empty;
            string strSeries = string.Empty;
            // Per-market thresholds from m_objBulkDealConfig; a deal must reach both the quantity
            // and the value limit to be shown.
            int nReqVolume = 0;
            double dReqValue = 0;
            int nLastBlockDealQty = 0;
            // Deal value in rupees that is compared with dReqValue; options add the strike to the
            // price before multiplying by quantity.
            double fValue = 0;
            // nBy is the price scale divisor, nDo the quantity multiplier and strUnit the number
            // format for prices. Equity branches never change them, so equity prices are always
            // divided by 100 and shown with the two-decimal format.
            int nBy = 100;
            int nDo = 1;
            string strUnit = TERMINAL_QUERY_MODULE_PRECISION_TWO;
            int nExpiryDate = 0;
            int nStrikePrice = 0;
            int nIdentifierOfUnderlying = 0;
            DataRow objNewDataRow = null;
            string strExchange = "";
            int nLowPrice = 0;
            int nHighPrice = 0;
            int nTotalVolume = 0;
            // Selects which message object the High/Low test reads: 0 for the equity object, 1 for
            // the derivative object, which every derivative branch sets.
            int nFilter = 0;
            // Both objects exist from the start so that code after the switch can read the one the
            // branch did not fill without hitting null.
            CTickerPlantBlockDealInfo objBlockDealInfo = new CTickerPlantBlockDealInfo();
            CTickerPlantFAOBlockDealInfo objFAOBlockDealInfo = new CTickerPlantFAOBlockDealInfo();

            try
            {
                // While the stop flag is set, every message is dropped before any decoding.
                if (m_bStopOnlineBulkDeal == true)
                    return 0;
                    int nSegmentID = f_objGeneralMessage.GetSegmentId();
                    // Unknown segments match no case, so all values keep their defaults and strKey
                    // stays empty.
                    switch(nSegmentID)
                    {
                        case   CTickerPlantConstants.TICKERPLANT_BSE_SEGMENT:
                            {
                                // A delay reported as 1 for this segment and product means the
                                // message is skipped.
                                if(CCommonFunctions.IsDelayExists(CTickerPlantConstants.TICKERPLANT_BSE_SEGMENT  , CTickerPlantConstants.TICKERPLANT_BSE_EQ )==1)
                                    return 0;
                                // An equity deal is only shown when the EQUITY product type is in
                                // the filter list.
                                if (!m_ArrReqFilterList.Contains(CGenericTerminalConstants.EQUITY))
                                    return 0;
                                // The cast fails with InvalidCastException if the message is not
                                // an equity block-deal object; the catch below then logs it and
                                // returns -1.
                                CTickerPlantBlockDealInfo objBsxTouchline = (CTickerPlantBlockDealInfo)f_objGeneralMessage;
                                objBlockDealInfo = objBsxTouchline;
                                strExchange = CTickerPlantConstants.TICKERPLANT_BSE;
                                nReqVolume = m_objBulkDealConfig.m_nBSEEQVolume;
                                dReqValue = m_objBulkDealConfig.m_dBSEEQValue;
                                nLastBlockDealQty = Convert.ToInt32(objBsxTouchline.m_nLastBlockDealQty);
                                // Deal value equals last traded price divided by 100 times the
                                // block deal quantity, and is checked later against dReqValue.
                                fValue = Convert.ToDouble((objBsxTouchline.m_nLastTradedPrice/100)*objBsxTouchline.m_nLastBlockDealQty );
                                nInstrumentType = objBsxTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objBsxTouchline.m_nFTCode;
                                arrfourthcol = objBsxTouchline.m_btSeries;
                                arrThirdCol = objBsxTouchline.m_btSymbol;
                                strSeries = CCommonFunctions.RemoveTrailingNullChar(arrfourthcol);
                                strSymbol = CCommonFunctions.RemoveTrailingNullChar(arrThirdCol);
                                // This local, like the matching ones in the other branches, is not
                                // read after it is set.
                                int  nLastTradedPrice = objBsxTouchline.m_nLastTradedPrice;
                                nLowPrice = objBsxTouchline.m_nLowPrice;
                                nHighPrice =  objBsxTouchline.m_nHighPrice;
                                nTotalVolume= objBsxTouchline.m_nTotalVolume;
                                // The key names the instrument for the broadcast-hash lookup, the
                                // key list and the hidden "Key" column; a failed build ends
                                // processing with -1.
                                if(CBSEEQMarketPictureInfo.CreateKey(nSegmentID,nInstrumentType,nFTCode,ref strKey )==-1)
                                    return -1;
                                break;
                            }
                        case   CTickerPlantConstants.TICKERPLANT_NSE_SEGMENT:
                            {
                                    // NSE messages are split again by instrument type, so equity
                                    // and derivatives get different objects, thresholds and keys.
                                    int nExchangeInstrumentType = f_objGeneralMessage.GetInstrumentType() ; 
                                    strExchange = CTickerPlantConstants.TICKERPLANT_NSE;
                                    switch(nExchangeInstrumentType)
                                    {
                                        case   CTickerPlantConstants.TICKERPLANT_NSE_EQ:
                                            {
                                                if(CCommonFunctions.IsDelayExists( CTickerPlantConstants.TICKERPLANT_NSE_SEGMENT  , CTickerPlantConstants.TICKERPLANT_NSE_EQ)==1)
                                                    return 0;
                                                if (!m_ArrReqFilterList.Contains(CGenericTerminalConstants.EQUITY))
                                                    return 0;
                                                CTickerPlantBlockDealInfo objNSEEquity = (CTickerPlantBlockDealInfo)f_objGeneralMessage;
                                                objBlockDealInfo = objNSEEquity;
                                                nReqVolume = m_objBulkDealConfig.m_nNSEEQVolume;
                                                dReqValue = m_objBulkDealConfig.m_dNSEEQValue;
                                                nLastBlockDealQty = Convert.ToInt32(objNSEEquity.m_nLastBlockDealQty);
                                                fValue = Convert.ToDouble((objNSEEquity.m_nLastTradedPrice/100)*objNSEEquity.m_nLastBlockDealQty );
                                                nInstrumentType = objNSEEquity.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                                nFTCode = objNSEEquity.m_nFTCode;
                                                arrfourthcol = objNSEEquity.m_btSeries;
                                                // The NSE equity key takes the series bytes and the
                                                // market type in addition to the segment, instrument
                                                // and FT code.
                                                byte btMarketType = objNSEEquity.m_btMarketType;
                                                arrThirdCol = objNSEEquity.m_btSymbol;
                                                strSymbol = CCommonFunctions.RemoveTrailingNullChar(arrThirdCol);
                                                arrfourthcol = objNSEEquity.m_btSeries;
                                                strSeries = CCommonFunctions.RemoveTrailingNullChar(arrfourthcol);
                                                int  nLastTradedPrice = objNSEEquity.m_nLastTradedPrice;
                                                nLowPrice = objNSEEquity.m_nLowPrice;
                                                nHighPrice =  objNSEEquity.m_nHighPrice;
                                                nTotalVolume= objNSEEquity.m_nTotalVolume;
                                                if(CNSEEQTouchlineDetail.CreateKey(nSegmentID,nInstrumentType,nFTCode,arrfourthcol,btMarketType, ref strKey) ==-1 )
                                                    return -1;
                                                break;
                                            }
                                        case CTickerPlantConstants.TICKERPLANT_NSE_FAO :
                                            {
                                                    // Unlike NSE equity, NSE derivatives have no EQUITY
                                                    // filter check here; they face the product filter
                                                    // after the switch.
                                                    if(CCommonFunctions.IsDelayExists(CTickerPlantConstants.TICKERPLANT_NSE_SEGMENT  , CTickerPlantConstants.TICKERPLANT_NSE_FAO)==1)
                                                        return 0;
                                                    // NSE derivative prices use the same scale as
                                                    // equity: divide by 100, quantity multiplier 1,
                                                    // two-decimal format.
                                                    nBy = 100;
                                                    nDo = 1;
                                                    strUnit = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                                    CTickerPlantFAOBlockDealInfo objNSEFAO = (CTickerPlantFAOBlockDealInfo)f_objGeneralMessage;
                                                    objFAOBlockDealInfo = objNSEFAO;
                                                    nReqVolume = m_objBulkDealConfig.m_nNSEFAOVolume;
                                                    dReqValue = m_objBulkDealConfig.m_dNSEFAOValue;
                                                    nLastBlockDealQty = Convert.ToInt32(objNSEFAO.m_nLastBlockDealQty);
                                                    // Futures value is close price over nBy times
                                                    // quantity times nDo; the close price stands in for
                                                    // the traded price in all derivative branches.
                                                    fValue = Convert.ToDouble((objNSEFAO.m_nClosePrice/nBy)*(objNSEFAO.m_nLastBlockDealQty * nDo ));
                                                    nInstrumentType = objNSEFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                                    nFTCode = objNSEFAO.m_nFTCode;
                                                    arrsixthcol = objNSEFAO.m_btInstrument;
                                                    nExpiryDate = objNSEFAO.m_nExpiryDate;
                                                    nStrikePrice = objNSEFAO.m_nStrikePrice;
                                                    arrfifthcol = objNSEFAO.m_btOptionType;
                                                    int  nLastTradedPrice = objNSEFAO.m_nClosePrice;
                                                    nLowPrice = objNSEFAO.m_nLowPrice;
                                                    nHighPrice =  objNSEFAO.m_nHighPrice;
                                                    nTotalVolume= objNSEFAO.m_nTotalVolume;
                                                    // Marks the message as a derivative so the High/Low
                                                    // test reads objFAOBlockDealInfo.
                                                    nFilter = 1;
                                                    // A nonzero strike marks an option, and its value
                                                    // uses close plus strike, each divided by nBy, times
                                                    // the scaled quantity.
                                                    if (nStrikePrice != 0)
                                                    {
                                                        fValue = Convert.ToDouble((((objNSEFAO.m_nClosePrice / nBy) + (objNSEFAO.m_nStrikePrice / nBy)) * (objNSEFAO.m_nLastBlockDealQty * nDo)));
                                                    }

                                                    // The NSE derivative key combines instrument name,
                                                    // expiry, strike and option type, so each contract
                                                    // gets its own key.
                                                    if (CNSEFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, arrsixthcol, nExpiryDate, nStrikePrice, arrfifthcol, ref strKey) == -1)
                                                    return -1;
                                                break;
                                            }
                                    }
                                    break;
                            }
                        case   CTickerPlantConstants.TICKERPLANT_MCX_SEGMENT:
                            {
                                // MCX has no delay check and no EQUITY check; its messages are
                                // always read as derivative objects.
                                CTickerPlantFAOBlockDealInfo objMCXFAO = (CTickerPlantFAOBlockDealInfo)f_objGeneralMessage;
                                objFAOBlockDealInfo = objMCXFAO;
                                strExchange = CTickerPlantConstants.TICKERPLANT_MCX;
                                nReqVolume = m_objBulkDealConfig.m_nMCXFAOVolume;
                                dReqValue = m_objBulkDealConfig.m_dMCXFAOValue;
                                nLastBlockDealQty = Convert.ToInt32(objMCXFAO.m_nLastBlockDealQty);
                                // For MCX the base value comes straight from the message's total
                                // block deal value rather than price times quantity; the strike
                                // test below replaces it for options.
                                fValue = Convert.ToDouble(objMCXFAO.m_nTotalBlockDealValue);
                                nBy = 100;
                                nDo = 1;
                                strUnit = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                nInstrumentType = objMCXFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                nFTCode = objMCXFAO.m_nFTCode;
                                // MCX keys use the identifier of the underlying instead of an
                                // instrument name.
                                nIdentifierOfUnderlying = Convert.ToInt32(objMCXFAO.m_nIdentifierOfTheUnderlying);
                                nExpiryDate = objMCXFAO.m_nExpiryDate;
                                nStrikePrice = objMCXFAO.m_nStrikePrice;
                                arrfifthcol = objMCXFAO.m_btOptionType;
                                int  nLastTradedPrice = objMCXFAO.m_nClosePrice;
                                nLowPrice = objMCXFAO.m_nLowPrice;
                                nHighPrice =  objMCXFAO.m_nHighPrice;
                                nTotalVolume= objMCXFAO.m_nTotalVolume;
                                nFilter = 1;
                                if (nStrikePrice != 0)
                                {
                                    fValue = Convert.ToDouble((((objMCXFAO.m_nClosePrice / nBy) + (objMCXFAO.m_nStrikePrice / nBy)) * (objMCXFAO.m_nLastBlockDealQty * nDo)));
                                }
                                // A failed MCX key ends processing with -1 like every other
                                // branch.
                                if (CMCXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, nIdentifierOfUnderlying, nExpiryDate, nStrikePrice, arrfifthcol, ref strKey) == -1)
                                    return -1;
                                break;
                            }
                        case   CTickerPlantConstants.TICKERPLANT_NCDEX_SEGMENT:
                            {
                                    // NCDEX uses the 100 scale with multiplier 1 and the
                                    // two-decimal format, and has no delay check.
                                    nBy = 100;
                                    nDo = 1;
                                    strUnit = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                    CTickerPlantFAOBlockDealInfo objNCDEXFAO = (CTickerPlantFAOBlockDealInfo)f_objGeneralMessage;
                                    objFAOBlockDealInfo = objNCDEXFAO;
                                    strExchange = CTickerPlantConstants.TICKERPLANT_NCDEX;
                                    nReqVolume = m_objBulkDealConfig.m_nNCDEXFAOVolume;
                                    dReqValue = m_objBulkDealConfig.m_dNCDEXFAOValue;
                                    nLastBlockDealQty = Convert.ToInt32(objNCDEXFAO.m_nLastBlockDealQty);
                                    fValue = Convert.ToDouble((objNCDEXFAO.m_nClosePrice/nBy)*(objNCDEXFAO.m_nLastBlockDealQty * nDo ));
                                    nInstrumentType = objNCDEXFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    nFTCode = objNCDEXFAO.m_nFTCode;
                                    arrsixthcol = objNCDEXFAO.m_btInstrument ;
                                    nExpiryDate = objNCDEXFAO.m_nExpiryDate;
                                    nStrikePrice = objNCDEXFAO.m_nStrikePrice;
                                    arrfifthcol = objNCDEXFAO.m_btOptionType;
                                    // Market type and symbol bytes are read only because the NCDEX
                                    // key needs them.
                                    byte btMarketType = objNCDEXFAO.m_btMarketType ;
                                    arrThirdCol =objNCDEXFAO.m_btSymbol  ;
                                    int  nLastTradedPrice = objNCDEXFAO.m_nClosePrice;
                                    nLowPrice = objNCDEXFAO.m_nLowPrice;
                                    nHighPrice =  objNCDEXFAO.m_nHighPrice;
                                    nTotalVolume= objNCDEXFAO.m_nTotalVolume;
                                    nFilter = 1;
                                    if (nStrikePrice != 0)
                                    {
                                        fValue = Convert.ToDouble((((objNCDEXFAO.m_nClosePrice / nBy) + (objNCDEXFAO.m_nStrikePrice / nBy)) * (objNCDEXFAO.m_nLastBlockDealQty * nDo)));
                                    }

                                    // The NCDEX key takes the most fields of any branch:
                                    // instrument, expiry, strike, option type, market type and
                                    // symbol.
                                    if (CNCDEXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, arrsixthcol, nExpiryDate, nStrikePrice, arrfifthcol, btMarketType, arrThirdCol, ref strKey) == -1)
                                    return -1;
                                break;
                            }
                         case   CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT:
                            {
                                    int nExchangeInstrumentType = f_objGeneralMessage.GetInstrumentType() ; 
                                    // The exchange label for this segment is a fixed text, not a
                                    // constant, and the same text starts its chart series label
                                    // later.
                                    strExchange = "MCX-SX";
                                    switch(nExchangeInstrumentType)
                                    {
                                        case   CTickerPlantConstants.TICKERPLANT_MCX_SX_EQ:
                                            {
                                                    // MCX-SX equity follows the same delay and EQUITY
                                                    // checks as BSE and NSE equity.
                                                    if(CCommonFunctions.IsDelayExists(CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT  , CTickerPlantConstants.TICKERPLANT_MCX_SX_EQ)==1)
                                                        return 0;
                                                    if (!m_ArrReqFilterList.Contains(CGenericTerminalConstants.EQUITY))
                                                        return 0;
                                                    CTickerPlantBlockDealInfo objMCXSEEquity = (CTickerPlantBlockDealInfo)f_objGeneralMessage;
                                                    objBlockDealInfo = objMCXSEEquity;
                                                    nReqVolume = m_objBulkDealConfig.m_nMCXSXEQVolume;
                                                    dReqValue = m_objBulkDealConfig.m_dMCXSXEQValue;
                                                    nLastBlockDealQty = Convert.ToInt32(objMCXSEEquity.m_nLastBlockDealQty);
                                                    fValue = Convert.ToDouble((objMCXSEEquity.m_nLastTradedPrice/100)*objMCXSEEquity.m_nLastBlockDealQty );
                                                    nInstrumentType = objMCXSEEquity.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                                    nFTCode = objMCXSEEquity.m_nFTCode;
                                                    arrfourthcol = objMCXSEEquity.m_btSeries;
                                                    arrThirdCol = objMCXSEEquity.m_btSymbol;
                                                    strSymbol = CCommonFunctions.RemoveTrailingNullChar(arrThirdCol);
                                                    arrfourthcol = objMCXSEEquity.m_btSeries;
                                                    strSeries = CCommonFunctions.RemoveTrailingNullChar(arrfourthcol);
                                                    int  nLastTradedPrice = objMCXSEEquity.m_nLastTradedPrice;
                                                    nLowPrice = objMCXSEEquity.m_nLowPrice;
                                                    nHighPrice =  objMCXSEEquity.m_nHighPrice;
                                                    nTotalVolume= objMCXSEEquity.m_nTotalVolume;
                                                    // This key passes the fixed market type 2 where the
                                                    // NSE equity key passes the market type read from
                                                    // the message.
                                                    if(CMCXSEEQTouchlineDetail.CreateKey(nSegmentID,nInstrumentType,nFTCode,arrfourthcol, 2, ref strKey) == -1)
                                                        return -1;
                                                    break;
                                            
                                                }
                                                // MCX-SX derivatives use the 100 scale like NSE
                                                // derivatives, unlike the MCX-SX FAO case that
                                                // follows.
                                                case   CTickerPlantConstants.TICKERPLANT_MCX_SX_DERV:
                                                    {
                                                        if(CCommonFunctions.IsDelayExists( CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT  , CTickerPlantConstants.TICKERPLANT_MCX_SX_DERV)==1)
                                                            return 0;
                                                        nBy = 100;
                                                        nDo = 1;
                                                        strUnit = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                                        CTickerPlantFAOBlockDealInfo objMCXSEDERV = (CTickerPlantFAOBlockDealInfo)f_objGeneralMessage;
                                                        objFAOBlockDealInfo = objMCXSEDERV;
                                                        nReqVolume = m_objBulkDealConfig.m_nMCXSXDERVolume;
                                                        dReqValue = m_objBulkDealConfig.m_dMCXSXDERValue;
                                                        nLastBlockDealQty = Convert.ToInt32(objMCXSEDERV.m_nLastBlockDealQty);
                                                        fValue = Convert.ToDouble((objMCXSEDERV.m_nClosePrice/nBy)*(objMCXSEDERV.m_nLastBlockDealQty * nDo ));
                                                        nInstrumentType = objMCXSEDERV.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                                        nFTCode = objMCXSEDERV.m_nFTCode;
                                                        arrsixthcol = objMCXSEDERV.m_btInstrument;
                                                        nExpiryDate = objMCXSEDERV.m_nExpiryDate;
                                                        nStrikePrice = objMCXSEDERV.m_nStrikePrice;
                                                        arrfifthcol = objMCXSEDERV.m_btOptionType;
                                                        int  nLastTradedPrice = objMCXSEDERV.m_nClosePrice;
                                                        nLowPrice = objMCXSEDERV.m_nLowPrice;
                                                        nHighPrice =  objMCXSEDERV.m_nHighPrice;
                                                        nTotalVolume= objMCXSEDERV.m_nTotalVolume;
                                                        nFilter = 1;
                                                        nIdentifierOfUnderlying = Convert.ToInt32(objMCXSEDERV.m_nIdentifierOfTheUnderlying);
                                                        if (nStrikePrice != 0)
                                                        {
                                                            fValue = Convert.ToDouble((((objMCXSEDERV.m_nClosePrice / nBy) + (objMCXSEDERV.m_nStrikePrice / nBy)) * (objMCXSEDERV.m_nLastBlockDealQty * nDo)));
                                                        }
                                                        // Argument order for this key places option type
                                                        // before expiry and strike, which differs from the
                                                        // NSE and MCX keys.
                                                        if (CMCXSEDERVTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, nIdentifierOfUnderlying, arrfifthcol,nExpiryDate, nStrikePrice, ref strKey) == -1)
                                                        return -1;
                                                    break;
                                                }
                                                case   CTickerPlantConstants.TICKERPLANT_MCX_SX_FAO:
                                                    {
                                                        if(CCommonFunctions.IsDelayExists( CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT  , CTickerPlantConstants.TICKERPLANT_MCX_SX_FAO)==1)
                                                            return 0;
                                                        // This product uses four-decimal prices: divide by
                                                        // 10000, multiply quantity by 1000, and format with
                                                        // the four-decimal format.
                                                        nBy = 10000;
                                                        nDo = 1000;
                                                        strUnit = TERMINAL_QUERY_MODULE_PRECISION_FOUR;
                                                        CTickerPlantFAOBlockDealInfo objMCXSEFAO = (CTickerPlantFAOBlockDealInfo)f_objGeneralMessage;
                                                        objFAOBlockDealInfo = objMCXSEFAO;
                                                        nReqVolume = m_objBulkDealConfig.m_nMCXSXFAOVolume;
                                                        dReqValue = m_objBulkDealConfig.m_dMCXSXFAOValue;
                                                        nLastBlockDealQty = Convert.ToInt32(objMCXSEFAO.m_nLastBlockDealQty);
                                                        // The double cast keeps the fraction of the price.
                                                        // For close 452500 and quantity 2: 452500/10000 =
                                                        // 45.25, times 2×1000 = 2000 gives 90500.
                                                        fValue = Convert.ToDouble(((double)objMCXSEFAO.m_nClosePrice/nBy)*(objMCXSEFAO.m_nLastBlockDealQty * nDo));
                                                        nInstrumentType = objMCXSEFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                                        nFTCode = objMCXSEFAO.m_nFTCode;
                                                        nIdentifierOfUnderlying = Convert.ToInt32(objMCXSEFAO.m_nIdentifierOfTheUnderlying);
                                                        arrfifthcol = objMCXSEFAO.m_btOptionType ;
                                                        nExpiryDate = objMCXSEFAO.m_nExpiryDate;
                                                        nStrikePrice = objMCXSEFAO.m_nStrikePrice;
                                                        int  nLastTradedPrice = objMCXSEFAO.m_nClosePrice;
                                                        nLowPrice = objMCXSEFAO.m_nLowPrice;
                                                        nHighPrice =  objMCXSEFAO.m_nHighPrice;
                                                        nTotalVolume= objMCXSEFAO.m_nTotalVolume;
                                                        nFilter = 1;
                                                        if (nStrikePrice != 0)
                                                        {
                                                            // With strike 450000 as well: 45.25 + 45.0 = 90.25,
                                                            // times 2000 gives 180500 as the deal value.
                                                            fValue = Convert.ToDouble(((((double)objMCXSEFAO.m_nClosePrice / nBy) + ((double)objMCXSEFAO.m_nStrikePrice / nBy)) * (objMCXSEFAO.m_nLastBlockDealQty * nDo)));
                                                        }
                                                        if (CMCXSEFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, nIdentifierOfUnderlying, arrfifthcol, nExpiryDate, nStrikePrice, ref strKey) == -1)
                                                        return -1;
                                                    break;
                                                }
                                    }
                                    break;
                            }
                         case   CTickerPlantConstants.TICKERPLANT_NCX_SEGMENT:
                            {
                                    // NSE currency deals share the four-decimal scale of the
                                    // MCX-SX FAO case.
                                    nBy = 10000;
                                    nDo = 1000;
                                    strUnit = TERMINAL_QUERY_MODULE_PRECISION_FOUR;
                                    CTickerPlantFAOBlockDealInfo objNCXFAO = (CTickerPlantFAOBlockDealInfo)f_objGeneralMessage;
                                    objFAOBlockDealInfo = objNCXFAO;
                                    // The exchange label "NSE-CUR" is reused as the prefix of this
                                    // segment's chart series label.
                                    strExchange = "NSE-CUR";
                                    nReqVolume = m_objBulkDealConfig.m_nNSECURFAOVolume;
                                    dReqValue = m_objBulkDealConfig.m_dNSECURFAOValue;
                                    nLastBlockDealQty = Convert.ToInt32(objNCXFAO.m_nLastBlockDealQty);
                                    fValue = Convert.ToDouble(((double)objNCXFAO.m_nClosePrice/nBy)*(objNCXFAO.m_nLastBlockDealQty * nDo));
                                    nInstrumentType = objNCXFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    nFTCode = objNCXFAO.m_nFTCode;
                                    arrsixthcol = objNCXFAO.m_btInstrument ;
                                    nExpiryDate = objNCXFAO.m_nExpiryDate;
                                    nStrikePrice = objNCXFAO.m_nStrikePrice;
                                    arrfifthcol = objNCXFAO.m_btOptionType ;
                                    int  nLastTradedPrice = objNCXFAO.m_nClosePrice;
                                    nLowPrice = objNCXFAO.m_nLowPrice;
                                    nHighPrice =  objNCXFAO.m_nHighPrice;
                                    nTotalVolume= objNCXFAO.m_nTotalVolume;
                                    nFilter = 1;
                                    if (nStrikePrice != 0)
                                    {
                                        fValue = Convert.ToDouble(((((double)objNCXFAO.m_nClosePrice / nBy) + ((double)objNCXFAO.m_nStrikePrice / nBy)) * (objNCXFAO.m_nLastBlockDealQty * nDo)));
                                    }
                                    // Key arguments match the NSE derivative key: instrument,
                                    // expiry, strike and option type.
                                    if (CNCXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, arrsixthcol, nExpiryDate, nStrikePrice, arrfifthcol, ref strKey) == -1)
                                    return -1;
                                break;
                            }
                    }
                // Set to 1 when the closing price meets the High/Low choice in m_strLTP; without
                // it no row is built.
                int nChange = 0;
                // The product filter below reads nStrikePrice and nExpiryDate, which stay 0 for
                // equity messages, so equity counts as strike 0 and expiry 0 here.
                if (objFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId != 0 || objFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId != CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT)
                {
                    // An option (nonzero strike) is dropped unless FAO is in the filter list.
                    if (!m_ArrReqFilterList.Contains(CGenericTerminalConstants.FAO) && nStrikePrice != 0)
                    {
                        return 0;
                    }
                    else if (!m_ArrReqFilterList.Contains(CGenericTerminalConstants.FAO) || nStrikePrice == 0)
                    {
                        // When only some of the near, next and far future buckets are chosen and
                        // FUT_OTHERS is not, a future must also match one of those buckets.
                        if ((m_ArrReqFilterList.Contains(CGenericTerminalConstants.FUT_NEAR)
                            || m_ArrReqFilterList.Contains(CGenericTerminalConstants.FUT_NEXT)
                            || m_ArrReqFilterList.Contains(CGenericTerminalConstants.FUT_FAR))
                            && !m_ArrReqFilterList.Contains(CGenericTerminalConstants.FUT_OTHERS)
                            && nStrikePrice == 0 && nExpiryDate != 0)
                        {
                            // The value returned by vr for the trimmed symbol, the segment and the
                            // expiry must be in the filter list, or the future is dropped.
                            if (!m_ArrReqFilterList.Contains(vr(
                                Encoding.ASCII.GetString(objFAOBlockDealInfo.m_btSymbol).Trim('\0').Trim(), objFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId, nExpiryDate)))
                            {
                                return 0;
                            }
                        }
                        else if (!m_ArrReqFilterList.Contains(CGenericTerminalConstants.FUT_OTHERS) && nStrikePrice == 0 && nExpiryDate != 0)
                        {
                           // A future with no bucket selected and no FUT_OTHERS entry is dropped.
                           return 0;
                        }
                        else if (!m_ArrReqFilterList.Contains(CGenericTerminalConstants.EQUITY) && nStrikePrice == 0 && nExpiryDate == 0) 
                        {
                            // Strike 0 and expiry 0 is the equity case, which needs the EQUITY
                            // entry.
                            return 0;
                        }
                    }
                }
                // m_strLTP limits rows to deals whose close equals the session high, the low,
                // either of them, or, for any other value, allows all.
                switch (m_strLTP)
                {
                    case ("High"):
                        {
                            // Derivative messages compare the FAO object's prices; equity ones
                            // compare the equity object, the only one a branch filled.
                            if (nFilter == 1)
                            {
                                // Prices are compared as raw integers before any scaling, so both
                                // sides share the same scale.
                                if (objFAOBlockDealInfo.m_nClosePrice == objFAOBlockDealInfo.m_nHighPrice)
                                    nChange = 1;
                            }
                            else
                            {
                                if (objBlockDealInfo.m_nClosePrice == objBlockDealInfo.m_nHighPrice)
                                    nChange = 1;
                            }
                            break;
                        }
                    case ("Low"):
                        {
                            if (nFilter == 1)
                            {
                                if (objFAOBlockDealInfo.m_nClosePrice == objFAOBlockDealInfo.m_nLowPrice)
                                    nChange = 1;
                            }
                            else
                            {
                                if (objBlockDealInfo.m_nClosePrice == objBlockDealInfo.m_nLowPrice)
                                    nChange = 1;
                            }
                            break;
                        }
                    // The combined option accepts a close equal to either the low or the high.
                    case (TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW):
                        {
                            if (nFilter == 1)
                            {
                                if (objFAOBlockDealInfo.m_nClosePrice == objFAOBlockDealInfo.m_nLowPrice || objFAOBlockDealInfo.m_nClosePrice == objFAOBlockDealInfo.m_nHighPrice)
                                    nChange = 1;
                            }
                            else
                            {
                                if (objBlockDealInfo.m_nClosePrice == objBlockDealInfo.m_nLowPrice || objBlockDealInfo.m_nClosePrice == objBlockDealInfo.m_nHighPrice)
                                    nChange = 1;
                            }
                            break;
                        }
                    default:
                        {
                            // Any other setting, including an empty one, lets every deal through
                            // this stage.
                            nChange = 1;
                            break;
                        }
                }

                // Only keys present in m_objEventBCastHash are shown, and only when the High/Low
                // test passed.
                if(m_objEventBCastHash.Contains(strKey) && nChange ==1)
                {
                    
                    // Saves the segment of the last shown message in a form field.
                    m_nSegmentID = f_objGeneralMessage.GetSegmentId();
                    // These hidden helper columns are added on first use, so later rows can always
                    // write Key, SymbolForChart and SeriesForChart.
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                            m_objDataSet.Tables[0].Columns.Add("Key");
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                    // Equity messages from BSE, NSE and MCX-SX take the first branch; every other
                    // message is treated as a derivative and cast to the FAO object.
                    if (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_BSE_SEGMENT || (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_NSE_SEGMENT && f_objGeneralMessage.GetInstrumentType() == CTickerPlantConstants.TICKERPLANT_NSE_EQ) || (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT && f_objGeneralMessage.GetInstrumentType() == CTickerPlantConstants.TICKERPLANT_MCX_SX_EQ))
                    {
                        // Equity rows need quantity and value at or above both limits; the
                        // derivative branch below requires strictly more than both.
                        if (nLastBlockDealQty >= nReqVolume && fValue >= dReqValue)
                        {
                            objNewDataRow = m_objDataSet.Tables[0].NewRow();
                            objNewDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = strExchange;
                            // Symbol bytes are decoded as ASCII with trailing nulls and spaces
                            // removed before display.
                            objNewDataRow["sSymbol"] = Encoding.ASCII.GetString(((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_btSymbol).Trim('\0').Trim();
                            strSymbol = Encoding.ASCII.GetString(((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_btSymbol).Trim('\0').Trim();
                            strSeries = CCommonFunctions.RemoveTrailingNullChar(((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_btSeries);
                            if (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_BSE_SEGMENT)
                            {
                                // BSE and MCX-SX labels show symbol and series, while NSE equity
                                // always shows the literal "EQ".
                                objNewDataRow[TERMINAL_COLUMN_SSYMBOL_INFO] = strSymbol + " " + strSeries;
                            }
                            else if (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_NSE_SEGMENT)
                            {
                                objNewDataRow[TERMINAL_COLUMN_SSYMBOL_INFO] = strSymbol + " " + "EQ";
                            }
                            else if (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT)
                            {
                                objNewDataRow[TERMINAL_COLUMN_SSYMBOL_INFO] = strSymbol + " " + strSeries;
                            }

                            // The buy/sell indicator byte is stored as a one-character string; the
                            // colouring below treats "B" as buy and anything else as sell.
                            objNewDataRow[TERMINAL_COLUMN_BUY_SELL_INDICATOR] = Convert.ToChar(((CTickerPlantBlockDealInfo)f_objGeneralMessage).BuySellIndicator).ToString().Trim();
                            // Equity prices are stored in units of 1/100, so 10500 is shown as 105
                            // in the two-decimal format.
                            objNewDataRow["nLastTradedPrice"] = (Convert.ToDouble(((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_nLastTradedPrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                            // Change is measured against the previous block deal price. With last
                            // 10500 and previous 10000 the difference is 500, and 500/10000×100
                            // gives 5 percent.
                            double change = ((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_nLastTradedPrice - ((CTickerPlantBlockDealInfo)f_objGeneralMessage).PreviousBDLTP;
                            // With no previous price the format string itself is stored as a
                            // placeholder, which later code replaces with DBNull in the grid.
                            if (0 != ((CTickerPlantBlockDealInfo)f_objGeneralMessage).PreviousBDLTP)
                                objNewDataRow["%Change"] = (Convert.ToDouble(change / (float)((CTickerPlantBlockDealInfo)f_objGeneralMessage).PreviousBDLTP * 100)).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                            else
                                objNewDataRow["%Change"] = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                            objNewDataRow[TERMINAL_COLUMN_NDIFF_VOLUME] = Convert.ToInt32(((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty);
                            // Traded value is price/100 times quantity, divided by
                            // TICKERPLANT_UNIT_CR; for example 10500 and 1000 give 105000 before
                            // that division.
                            objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_nLastTradedPrice / 100.0 *
                                ((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty / CTickerPlantConstants.TICKERPLANT_UNIT_CR).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                            objNewDataRow["nAverage"] = (Convert.ToDouble(((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_nAvgPrice) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                            // For equity nBy is still 100 and strUnit the two-decimal format,
                            // since equity branches never change them.
                            objNewDataRow["nLowPrice"] = ((Convert.ToDouble(nLowPrice)) / nBy).ToString(strUnit);
                            objNewDataRow["nHighPrice"] = ((Convert.ToDouble(nHighPrice)) / nBy).ToString(strUnit);
                            // A total volume of 0 is shown as an empty cell rather than a zero.
                            if (nTotalVolume != 0)
                            {
                                objNewDataRow["Volume"] = nTotalVolume;
                            }
                            else
                            {
                                objNewDataRow["Volume"] = System.DBNull.Value;
                            }
                            // Equity rows use ConvertToDate for the update time, while derivative
                            // rows use ConvertToDateTime.
                            m_strLastUpdateTime = ConvertToDate(((CTickerPlantBlockDealInfo)f_objGeneralMessage).m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        }
                    }
                    else
                    {
                        // Derivative rows need quantity and value strictly above the limits, so a
                        // deal equal to a limit is not shown.
                        if(nLastBlockDealQty > nReqVolume && fValue > dReqValue)
                        {
                            objNewDataRow = m_objDataSet.Tables[0].NewRow();
                            objNewDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = strExchange;
                            // The cast to the FAO object assumes every message reaching this
                            // branch is a derivative; any other type goes to the catch.
                            objNewDataRow["sSymbol"] = Encoding.ASCII.GetString(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_btSymbol).Trim('\0').Trim();
                            strSymbol = Encoding.ASCII.GetString(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_btSymbol).Trim('\0').Trim();

                            // The derivative label is symbol, expiry as ddMMMyyyy in upper case,
                            // and option type with any "XX" removed. Options also get the strike
                            // divided by the price scale (nBy) appended.
                            if (Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice) == 0)
                            {
                                // For a future the label ends with the option-type text after "XX"
                                // is removed, so a type made only of "XX" adds nothing but a
                                // space.
                                objNewDataRow[TERMINAL_COLUMN_SSYMBOL_INFO] = Encoding.ASCII.GetString(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_btSymbol).Trim('\0').Trim() + " " + Convert.ToDateTime(ConvertToDate(Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nExpiryDate))).ToString("ddMMMyyyy").ToUpper() + " " + (Encoding.ASCII.GetString(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_btOptionType).Trim('\0').Trim()).Replace("XX", "");
                            }
                            else
                            {
                                // Options add the strike divided by nBy, so 450000 on the
                                // four-decimal scale is shown as 45.
                                objNewDataRow[TERMINAL_COLUMN_SSYMBOL_INFO] = Encoding.ASCII.GetString(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_btSymbol).Trim('\0').Trim() + " " + Convert.ToDateTime(ConvertToDate(Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nExpiryDate))).ToString("ddMMMyyyy").ToUpper() + " " + (Encoding.ASCII.GetString(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_btOptionType).Trim('\0').Trim()).Replace("XX", "") + " " + Convert.ToDouble(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice) / nBy;
                            }
                            objNewDataRow["Key"] = strKey.ToString();
                            objNewDataRow["SymbolForChart"] = strSymbol.ToString();
                            objNewDataRow["SeriesForChart"] = strSeries.ToString();
                            // The key is read back as '|'-separated fields, with the first field
                            // compared with a segment constant.
                            string[] strKeyContent = strKey.Split('|');
                            int nInsType = Convert.ToInt32(strKeyContent[0]);
                            int nExpireDate = 0;

                            // MCX-SX keys hold expiry in field 5 and all others in field 4, which
                            // follows from the different CreateKey argument orders.
                            if (nInsType == CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT)
                            {
                                nExpireDate = Convert.ToInt32(strKeyContent[5]);
                            }
                            else
                            {
                                nExpireDate = Convert.ToInt32(strKeyContent[4]);
                            }

                            // Expiry is seconds from 1 January 1980; 86400 gives 02JAN1980. The
                            // date string reads the same in day-first and month-first cultures.
                            DateTime dtexpireDate = Convert.ToDateTime("01/01/1980");
                            dtexpireDate = dtexpireDate.AddSeconds(nExpireDate);
                            string strExpiredate = dtexpireDate.Date.ToString("ddMMMyyyy").ToUpper();
                            string strSeriesforchart = "";
                            // Only SeriesForChart depends on this choice; NSE uses the bare expiry
                            // and the other derivative segments prefix exchange and symbol.
                            switch (f_objGeneralMessage.GetSegmentId())
                            {
                                case (CTickerPlantConstants.TICKERPLANT_NSE_SEGMENT):
                                    strSeriesforchart = strExpiredate.Trim();
                                    break;
                                case (CTickerPlantConstants.TICKERPLANT_MCX_SEGMENT):
                                    // MCX expiry is counted from 1 January 1970 instead, so the
                                    // same seconds give a date ten years earlier than the 1980
                                    // base.
                                    dtexpireDate = Convert.ToDateTime("01/01/1970");
                                    dtexpireDate = dtexpireDate.AddSeconds(nExpireDate);
                                    strExpiredate = dtexpireDate.Date.ToString("ddMMMyyyy").ToUpper();
                                    strSeriesforchart = "MCX " + strSymbol.Trim() + " " + strExpiredate.Trim();
                                    break;
                                case (CTickerPlantConstants.TICKERPLANT_NCX_SEGMENT):
                                    strSeriesforchart = "NSE-CUR " + strSymbol.Trim() + " " + strExpiredate.Trim();
                                    break;
                                case (CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT):
                                    // MCX-SX is also rebased to 1970 before formatting, so only
                                    // NSE, NCX and NCDEX keep the 1980 base.
                                    dtexpireDate = Convert.ToDateTime("01/01/1970");
                                    dtexpireDate = dtexpireDate.AddSeconds(nExpireDate);
                                    strExpiredate = dtexpireDate.Date.ToString("ddMMMyyyy").ToUpper();
                                    strSeriesforchart = "MCX-SX " + strSymbol.Trim() + " " + strExpiredate.Trim();
                                    break;
                                case (CTickerPlantConstants.TICKERPLANT_NCDEX_SEGMENT):
                                    strSeriesforchart = "NCDEX " + strSymbol.Trim() + " " + strExpiredate.Trim();
                                    break;
                                case (CTickerPlantConstants.TICKERPLANT_BSE_SEGMENT):
                                    // BSE leaves the series text empty; this row's SeriesForChart
                                    // is set again after the thresholds block.
                                    break;
                            }
                            // Written here once the per-segment label is known, replacing the
                            // strSeries value set a few lines earlier.
                            objNewDataRow["SeriesForChart"] = strSeriesforchart.ToString();
                                objNewDataRow[TERMINAL_COLUMN_BUY_SELL_INDICATOR] = Convert.ToChar(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).BuySellIndicator).ToString().Trim();
                                // Derivative change uses the close price against the previous
                                // block deal price, with the same zero-previous placeholder as
                                // equity.
                                double change = ((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice - ((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).PreviousBDLTP;
                                if (0 != ((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).PreviousBDLTP)
                                    objNewDataRow["%Change"] = (Convert.ToDouble(change / (float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).PreviousBDLTP * 100)).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                else
                                    objNewDataRow["%Change"] = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                objNewDataRow[TERMINAL_COLUMN_NDIFF_VOLUME] = Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty);
                                // Prices are scaled by this branch's nBy and formatted with
                                // strUnit, so four-decimal segments show four decimals.
                                objNewDataRow["nLastTradedPrice"] = ((Convert.ToDouble(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice)) / nBy).ToString(strUnit);
                                objNewDataRow["nAverage"] = ((Convert.ToDouble(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nAvgPrice)) / nBy).ToString(strUnit);
                                objNewDataRow["nLowPrice"] = ((Convert.ToDouble(nLowPrice)) / nBy).ToString(strUnit);
                                objNewDataRow["nHighPrice"] = ((Convert.ToDouble(nHighPrice)) / nBy).ToString(strUnit);
                                if (nTotalVolume != 0)
                                {
                                    objNewDataRow["Volume"] = nTotalVolume;
                                }
                                else
                                {
                                    objNewDataRow["Volume"] = System.DBNull.Value;
                                }

                            // Segments differ in the source of the contracts-traded column: NSE
                            // and NCDEX use the contracts-traded field, the rest use the block
                            // deal quantity.
                            switch (f_objGeneralMessage.GetSegmentId())
                            {
                                case (int)CTickerPlantConstants.TICKERPLANT_NSE_SEGMENT:
                                    objNewDataRow["nContractsTraded"] = Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nContractTraded);

                                    if (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice == 0)
                                    {
                                        // Traded value for a future: close/nBy times quantity×nDo
                                        // over TICKERPLANT_UNIT_CR. Close 452500, nBy 10000 and
                                        // quantity 2×1000 give 90500 before that division.
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo) / CTickerPlantConstants.TICKERPLANT_UNIT_CR).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    else
                                    {
                                        // For options the strike over nBy is added to the close
                                        // over nBy before multiplying by the scaled quantity,
                                        // matching the threshold value.
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy) + ((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice / (float)nBy)) * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo)) / CTickerPlantConstants.TICKERPLANT_UNIT_CR)
                                                                        .ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }

                                    break;
                                case (int)CTickerPlantConstants.TICKERPLANT_NCDEX_SEGMENT:
                                    objNewDataRow["nContractsTraded"] = Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nContractTraded);

                                    if (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice == 0)
                                    {
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo) / CTickerPlantConstants.TICKERPLANT_UNIT_CR).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    else
                                    {
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy) + ((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice / (float)nBy)) * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo)) / CTickerPlantConstants.TICKERPLANT_UNIT_CR).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    break;
                                case (int)CTickerPlantConstants.TICKERPLANT_MCX_SEGMENT:
                                    // MCX shows the block deal quantity as contracts traded, the
                                    // same number used for the volume threshold.
                                    objNewDataRow["nContractsTraded"] = Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty);

                                    if (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice == 0)
                                    {
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo) / CTickerPlantConstants.TICKERPLANT_UNIT_CR)).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    else
                                    {
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy) + ((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice / (float)nBy)) * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo)) / CTickerPlantConstants.TICKERPLANT_UNIT_CR)
                                                                    .ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    break;
                                case (int)CTickerPlantConstants.TICKERPLANT_NCX_SEGMENT:
                                    objNewDataRow["nContractsTraded"] = Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty);

                                    if (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice == 0)
                                    {
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo) / CTickerPlantConstants.TICKERPLANT_UNIT_CR).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    else
                                    {
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy) + ((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice / (float)nBy)) * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo)) / CTickerPlantConstants.TICKERPLANT_UNIT_CR).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    break;
                                case (int)CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT:
                                    objNewDataRow["nContractsTraded"] = Convert.ToInt32(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty);

                                    if (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice == 0)
                                    {
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo) / CTickerPlantConstants.TICKERPLANT_UNIT_CR).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    else
                                    {
                                        objNewDataRow[TERMINAL_COLUMN_NTRADED_VALUE] = Convert.ToDouble(((((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nClosePrice / (float)nBy) + ((float)((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nStrikePrice / (float)nBy)) * (((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_nLastBlockDealQty * nDo)) / CTickerPlantConstants.TICKERPLANT_UNIT_CR)
                                                                    .ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    }
                                    break;
                            }
                            // The update time is taken from the message header timestamp, which
                            // the title and date column read below.
                            m_strLastUpdateTime = ConvertToDateTime(((CTickerPlantFAOBlockDealInfo)f_objGeneralMessage).m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                        }
                    }

                    
                    // The row stays null when the thresholds failed, so nothing below runs and the
                    // grid is untouched.
                    if (objNewDataRow != null)
                    {
                        // The key list holds recent keys without duplicates. Past 100 entries the
                        // oldest is dropped before the new key is added, so with 101 keys one is
                        // removed and the new key, if absent, brings it back to 101.
                        if(m_objKeyArrayList.Count >100)
                        {
                            m_objKeyArrayList.RemoveAt(0);
                            if(!m_objKeyArrayList.Contains(strKey))
                                m_objKeyArrayList.Add(strKey);
                        }
                        else
                        {
                            if (!m_objKeyArrayList.Contains(strKey))
                                m_objKeyArrayList.Add(strKey);
                        }

                        // m_strLastUpdateTime is parsed back to a DateTime and reformatted for the
                        // date-time column, so it must be a string Convert.ToDateTime can read.
                        string strTempDateObject = m_strLastUpdateTime;
                        strTempDateObject = Convert.ToDateTime(strTempDateObject).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                        objNewDataRow["dtDateTime"] = strTempDateObject;

                        // The title shows the last update time only when the title is visible, and
                        // adds "IST" when the time zone offset is zero.
                        if (IsTitleVisible == true)
                        {
                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                this.Text = m_strTitle + " - " + PortfolioName + "     LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                            else
                                this.Text = m_strTitle + " - " + PortfolioName + "     LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");
                        }
                        
                        // The Tag gets the same text whatever the title setting, with one more
                        // space before "LUT".
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                            this.Tag = m_strTitle + " - " + PortfolioName + "      LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                        else
                            this.Tag = m_strTitle + " - " + PortfolioName + "      LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm");
                        

                        // Key and chart symbol are written again here so equity rows, which
                        // skipped the earlier block, also carry them.
                        objNewDataRow["Key"] = strKey.ToString();
                        objNewDataRow["SymbolForChart"] = strSymbol.ToString();
                        // NSE and MCX-SX rows get strSeries and BSE rows get "BSE" and the symbol;
                        // other segments keep the label set earlier.
                        if (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_NSE_SEGMENT)
                        {
                            objNewDataRow["SeriesForChart"] = strSeries;
                        }
                        else if (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_BSE_SEGMENT)
                        {
                            objNewDataRow["SeriesForChart"] = "BSE" + "  " + strSymbol.Trim();
                        }
                        else if (f_objGeneralMessage.GetSegmentId() == CTickerPlantConstants.TICKERPLANT_MCX_SX_SEGMENT)
                        {
                            objNewDataRow["SeriesForChart"] = strSeries;
                        }
                      
                        // Volume and contracts are read back from the row, and an empty cell
                        // counts as 0 for the display filters.
                        int nvolume = 0;
                        int nOpenInterest = 0;
                        if (objNewDataRow["Volume"] != System.DBNull.Value)
                        {
                                nvolume = Convert.ToInt32(objNewDataRow["Volume"]);
                        }
                        // Equity rows never set nContractsTraded, so it holds the column's
                        // default, and anything other than DBNull must convert to an integer.
                        if (objNewDataRow["nContractsTraded"] != System.DBNull.Value)
                        {
                                nOpenInterest = Convert.ToInt32(objNewDataRow["nContractsTraded"]);
                        }
                        
                        // Once the grid holds 100 rows, the oldest row is removed after a new
                        // row has been inserted at the top. This keeps the newest deals first
                        // and caps the table near 100.
                        if(m_dgvGridView.Rows.Count >=100 )
                        {
                            // Recorded before the insert so it can tell whether a row was added.
                            int nRowCount = m_objDataSet.Tables[0].Rows.Count;
                            // The filter flags pick which of volume, last traded price range and
                            // contracts limits a row must meet before it is inserted at the top.
                            if (m_bAll == true)
                            {
                                // On a full grid the all-filters mode also requires contracts
                                // strictly above m_nFilterContractPrice, which the under-100
                                // branch does not.
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan && nOpenInterest > m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bBothLTP == true)
                            {
                                if (Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bVolLTPGreater == true)
                            {
                                // Here too the full-grid version adds a contracts test that the
                                // under-100 branch lacks for this mode.
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && nOpenInterest > m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }

                            // This is a separate if, not an else-if, so this second chain is
                            // checked whatever the first chain did.
                            if (m_bVolLTPLesser == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan && nOpenInterest > m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bOnlyVolGreater == true)
                            {
                                // Volume at least the filter volume and contracts strictly above
                                // the contract limit.
                                if (nvolume >= m_nFilterVolume && nOpenInterest > m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bOnlyLTPGreater == true)
                            {
                                if (Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bOnlyLTPLesser == true)
                            {
                                if (Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bContractTradedLTPGreater == true)
                            {
                                // Contract modes use at least m_nFilterContractPrice here, while
                                // the volume-based modes above use strictly more.
                                if (nOpenInterest >= m_nFilterContractPrice && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bContractTradedLTPLesser == true)
                            {
                                if (nOpenInterest >= m_nFilterContractPrice && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bOnlyContractTradedGreater == true)
                            {
                                if (nOpenInterest >= m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bVolBothLTP == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bContractTradedBothLTP == true)
                            {
                                if (nOpenInterest >= m_nFilterContractPrice && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bBothVolContractTraded == true)
                            {
                                if (nOpenInterest >= m_nFilterContractPrice && nvolume >= m_nFilterVolume)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bvolContractTradedLTPLesser == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan && nOpenInterest >= m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bvolContractTradedLTPGreater == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && nOpenInterest >= m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bAll == false && m_bBothLTP == false && m_bVolLTPGreater == false && m_bVolLTPLesser == false && m_bOnlyVolGreater == false && m_bOnlyLTPGreater == false && m_bOnlyLTPLesser == false && m_bBothVolContractTraded == false && m_bOnlyContractTradedGreater == false && m_bContractTradedLTPGreater == false && m_bContractTradedLTPLesser == false && m_bContractTradedBothLTP == false && m_bvolContractTradedLTPGreater == false && m_bvolContractTradedLTPLesser == false)
                            {
                                // With no filter flag set, every row that reached this point is
                                // inserted.
                                m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                            }
                            // Once a row was added, the row at index 100 is removed; in a 101-row
                            // table that is the oldest one.
                            if (m_objDataSet.Tables[0].Rows.Count > nRowCount)
                                m_objDataSet.Tables[0].Rows.RemoveAt(100);
                            // The top grid row is coloured up-tick for "B" and down-tick for any
                            // other indicator, on both the indicator and price cells.
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                                {
                                    // Each column is checked before use, since the grid may not
                                    // show these columns.
                                    if(m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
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

                                // Turns the no-previous-price placeholder into an empty cell in
                                // the grid display.
                                if ((m_dgvGridView.Columns.Contains("%Change")) && (m_dgvGridView.Rows[0].Cells["%Change"].Value.ToString() == TERMINAL_QUERY_MODULE_PRECISION_TWO))
                                    m_dgvGridView.Rows[0].Cells["%Change"].Value = System.DBNull.Value;
                            }
                        }
                        else
                        {
                            // Below 100 rows the same filter modes apply without any removal, and
                            // the all-filters mode checks only volume and the price range.
                            if (m_bAll == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bBothLTP == true)
                            {
                                if (Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bVolLTPGreater == true)
                            {
                                // Volume at least the filter volume and price at least the lower
                                // bound; no contracts test in this branch.
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bVolLTPLesser == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bOnlyVolGreater == true)
                            {
                                if (nvolume >= m_nFilterVolume)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bOnlyLTPGreater == true)
                            {
                                if (Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bOnlyLTPLesser == true)
                            {
                                if (Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bContractTradedLTPGreater == true)
                            {
                                if (nOpenInterest >= m_nFilterContractPrice && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bContractTradedLTPLesser == true)
                            {
                                if (nOpenInterest >= m_nFilterContractPrice && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bOnlyContractTradedGreater == true)
                            {
                                // Contracts at least the contract limit, the only test for this
                                // mode.
                                if (nOpenInterest >= m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bVolBothLTP == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bContractTradedBothLTP == true)
                            {
                                if (nOpenInterest >= m_nFilterContractPrice && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bBothVolContractTraded == true)
                            {
                                if (nOpenInterest >= m_nFilterContractPrice && nvolume >= m_nFilterVolume)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bvolContractTradedLTPLesser == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) <= m_dFilterLTPLessThan && nOpenInterest >= m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bvolContractTradedLTPGreater == true)
                            {
                                if (nvolume >= m_nFilterVolume && Convert.ToDouble(objNewDataRow["nLastTradedPrice"]) >= m_dFilterLTPMoreThan && nOpenInterest >= m_nFilterContractPrice)
                                {
                                    m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                                }
                            }
                            else if (m_bAll == false && m_bBothLTP == false && m_bVolLTPGreater == false && m_bVolLTPLesser == false && m_bOnlyVolGreater == false && m_bOnlyLTPGreater == false && m_bOnlyLTPLesser == false && m_bBothVolContractTraded == false && m_bOnlyContractTradedGreater == false && m_bContractTradedLTPGreater == false && m_bContractTradedLTPLesser == false && m_bContractTradedBothLTP == false && m_bvolContractTradedLTPGreater == false && m_bvolContractTradedLTPLesser == false)
                            {
                                // No filter flag set means the row is always inserted while the
                                // grid has room.
                                m_objDataSet.Tables[0].Rows.InsertAt(objNewDataRow, 0);
                            }
                        }

                        // With the always-on-top option and a saved column, focus moves to the top
                        // row in that column without leaving the cell selected.
                        if ((m_nColumnIndex != -1) && (m_bAlwaysOnTopFlag == true) && m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 0)
                        {
                            m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnIndex, 0];
                            m_dgvGridView.Rows[0].Cells[m_nColumnIndex].Selected = false;
                        }
                        // ColorText then applies the form's colouring to the grid after the
                        // insert.
                        ColorText();
                        // Runs the placeholder cleanup again for both grid sizes, since the
                        // under-100 branch did not do it.
                        if ((m_dgvGridView.Rows.Count > 0)&&(m_dgvGridView.Columns.Contains("%Change"))&& (m_dgvGridView.Rows[0].Cells["%Change"].Value.ToString() == TERMINAL_QUERY_MODULE_PRECISION_TWO))
                            m_dgvGridView.Rows[0].Cells["%Change"].Value = System.DBNull.Value;
                        // Key, SymbolForChart and SeriesForChart hold data for other features and
                        // are kept hidden from the user.
                        if (m_dgvGridView.Columns.Contains("Key"))
                            m_dgvGridView.Columns["Key"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
                // Reached both when a row was shown and when the message was filtered out after
                // key creation.
                return 0;
            }
				catch(Exception expException) 
				{
					// Errors are logged with the form name and method name, and the caller gets -1
					// instead of an exception.
					CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", expException.Message, 1);
                return -1;
				}
            
        }
	}
}

/*
 * Feeds live market messages into the option calculator form's stored prices, and checks the
 * calculator's input boxes before they are used. ProcessMessage reads the segment, instrument type
 * and message code of each CGeneralMessage. It casts the message to the matching touchline or
 * index type and builds a unique key with that type's CreateKey helper. It then passes the closing
 * price, code, timestamp and key to AddorUpdateEqData, or, with the strike price added, to
 * AddorUpdateFAOOrIndicseData. ValidateEntry checks interest rate, dividend yield, volatility and,
 * when the underlying box is ticked, spot price, in that order, and stops at the first bad field.
 * The remaining methods report the window's fixed name, bounds and state.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using TickerPlant_BFX;
    using TickerPlant_BSE;
    using TickerPlant_BSECOM;
    using TickerPlant_BSEINX;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_CBOT;
    using TickerPlant_CCIL;
    using TickerPlant_CME;
    using TickerPlant_CMOTSNews;
    using TickerPlant_Common;
    using TickerPlant_COMEX;
    using TickerPlant_CSE;
    using TickerPlant_DCE;
    using TickerPlant_DerivativePricer;
    using TickerPlant_DGCX;
    using TickerPlant_DowJonesNews;
    using TickerPlant_ECOIND;
    using TickerPlant_FBIL;
    using TickerPlant_FIMMDA;
    using TickerPlant_GBOT;
    using TickerPlant_Global;
    using TickerPlant_GlobalIndices;
    using TickerPlant_ICE;
    using TickerPlant_ICEX;
    using TickerPlant_Insurance;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_LIFFE;
    using TickerPlant_LME;
    using TickerPlant_MCX;
    using TickerPlant_MCX_SE;
    using TickerPlant_MoneyMarket;
    using TickerPlant_MutualFund;
    using TickerPlant_NCDEX;
    using TickerPlant_NCX;
    using TickerPlant_NMCE;
    using TickerPlant_NSE;
    using TickerPlant_NSECOM;
    using TickerPlant_NSEL;
    using TickerPlant_NYMEX;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_SGX;
    using TickerPlant_SMX;
    using TickerPlant_Tullett;
    using TickerPlant_TPContentsNews;
    using TickerPlant_TPContributors;
    using TickerPlant_NorviNor;
    using FennoRel;
    using TorveZo;
    using TickerPlant_USE;
    using ZALVORIX;
    using ZedGraph;

    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// Returns -1 only when a CreateKey call fails. Every other path ends with 0: unknown
        /// segments, instrument types or message codes, an active delay, and any exception such as
        /// a failed cast. f_nOnlineFlag is not read here. The header values choose the branch, so a
        /// message whose runtime type does not match its header fails the cast and is logged by the
        /// catch at the end.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                // These header values are read once into locals. The segment may be rewritten
                // below and the instrument type is overwritten for the contributors segment, so
                // the switches test these locals, not the message.
                int l_nSegmentId = f_objGeneralMessage.GetSegmentId();
                int l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();

                bool IsFreeDelay = false;
                bool IsBSeDelay = false;

                // The message code matters only in the EQ branches of NSE_CM and MCX_SX, where one
                // segment and instrument type carry both touchlines and index records.
                int l_nMsgCode = f_objGeneralMessage.GetMsgCode();

                // Both delay checks use fixed segment and instrument pairs, not the incoming
                // message's own values. When either check returns 1, every message is dropped with
                // 0, whatever its segment.
                if (1 == CCommonFunctions.IsDelayExists((int)ESegment.SEGMENT_NSE_CDS, (int)EInstrumentType.INSTRUMENT_TYPE_US_OPT))
                {
                    IsFreeDelay = true;
                }

                if (1 == CCommonFunctions.IsDelayExists((int)ESegment.SEGMENT_NSE_CD, (int)EInstrumentType.INSTRUMENT_TYPE_FUTURE))
                {
                    IsBSeDelay = true;
                }

                if (IsFreeDelay || IsBSeDelay)
                {
                    // Nothing is stored or logged on this early return.
                    return 0;
                }

                // NSE_FO messages with an EQ instrument type are handled as NSE_CM. They reach the
                // equity branch below, where the message code then chooses between touchline and
                // index handling.
                if (l_nSegmentId == (int)ESegment.SEGMENT_NSE_FO && l_nInstrumentType == (int)EInstrumentType.INSTRUMENT_TYPE_EQ)
                {
                    l_nSegmentId = (int)ESegment.SEGMENT_NSE_CM;
                }

                // Every branch follows the same steps: cast, CreateKey into a local key that
                // starts empty, then store. Segment and instrument pairs with no case here are
                // ignored and end with 0.
                switch(l_nSegmentId)
                {
                    case ((int)ESegment.SEGMENT_NSE_FO):

                        // Only FUTURE is handled in NSE_FO; other instrument types reach the break
                        // with nothing stored.
                        if ((int)EInstrumentType.INSTRUMENT_TYPE_FUTURE == l_nInstrumentType)
                        {
                            CTickerPlantNSEFAOTouchline l_objLorvaDexNSEFAOTouchline;
                            // A direct cast rather than 'as', so a mismatched runtime type throws
                            // InvalidCastException instead of yielding null.
                            l_objLorvaDexNSEFAOTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;

                            string l_strFAOUniqueKey = "";

                            // CreateKey fills the key through the ref argument and signals failure
                            // with -1. It builds the key from segment, instrument type, code,
                            // instrument, expiry, strike and option type, and the key is passed
                            // unchanged to the store call.
                            if(-1 == CNSEFAOTouchlineDetail.CreateKey(l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                      l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                      l_objLorvaDexNSEFAOTouchline.m_nFTCode,
                                                                      l_objLorvaDexNSEFAOTouchline.m_btInstrument,
                                                                      l_objLorvaDexNSEFAOTouchline.m_nExpiryDate,
                                                                      l_objLorvaDexNSEFAOTouchline.m_nStrikePrice,
                                                                      l_objLorvaDexNSEFAOTouchline.m_btOptionType, 
                                                                      ref l_strFAOUniqueKey))
                            {
                                CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)ESeverity.SEVERITY_ERROR);
                                return -1;
                            }

                            // A key ending in "XX" goes to AddorUpdateEqData, which takes no
                            // strike price; any other key goes to AddorUpdateFAOOrIndicseData with
                            // the strike. NSE_CD and MCX use the same suffix test, while NCDEX
                            // tests one field of its key instead.
                            if (l_strFAOUniqueKey.EndsWith("XX"))
                            {
                                // The closing price comes from the nested OHLC object. Together
                                // with the code, header timestamp and key, it is all that
                                // AddorUpdateEqData receives.
                                AddorUpdateEqData(l_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice,
                                                    l_objLorvaDexNSEFAOTouchline.m_nFTCode,
                                                    l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                    l_strFAOUniqueKey);

                            }
                            else
                            {
                                // The strike price is the first argument, ahead of the closing
                                // price.
                                AddorUpdateFAOOrIndicseData(l_objLorvaDexNSEFAOTouchline.m_nStrikePrice,
                                                            l_objLorvaDexNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice,
                                                            l_objLorvaDexNSEFAOTouchline.m_nFTCode,
                                                            l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                            l_strFAOUniqueKey);

                            }
                        }
                        break;

                    case ((int)ESegment.SEGMENT_NSE_CM):
                        
                        // Only EQ is handled within NSE_CM, which also covers the NSE_FO equity
                        // messages remapped above.
                        switch (l_nInstrumentType)
                        {
                            case ((int)EInstrumentType.INSTRUMENT_TYPE_EQ):

                                // Message codes other than touchline and multiple indices are
                                // ignored here.
                                switch (l_nMsgCode)
                                {
                                    case (int)EMsgCode.CODE_TOUCHLINE:
                                        {
                                            CTickerPlantNSEEQTouchline l_objLorvaDexNSEEQTouchline;
                                            l_objLorvaDexNSEEQTouchline = (CTickerPlantNSEEQTouchline)(f_objGeneralMessage);

                                            string l_strEqUniqueKey = "";
                                            // Equity touchlines are keyed by code, series and
                                            // market type, and stored with their closing price.
                                            if (-1 == CNSEEQTouchlineDetail.CreateKey(l_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                      l_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                      l_objLorvaDexNSEEQTouchline.m_nFTCode,
                                                                                      l_objLorvaDexNSEEQTouchline.m_btSeries,
                                                                                      l_objLorvaDexNSEEQTouchline.m_btMarketType,
                                                                                      ref l_strEqUniqueKey))
                                            {
                                                CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", "CNSEEQTouchlineDetail.CreateKey() Failed.", (short)ESeverity.SEVERITY_ERROR);
                                                return -1;
                                            }

                                            AddorUpdateEqData(l_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice,
                                                                l_objLorvaDexNSEEQTouchline.m_nFTCode,
                                                                l_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                                l_strEqUniqueKey);
                                            break;

                                        }
                                    case (int)EMsgCode.CODE_MULTIPLE_INDICES:
                                        {
                                            CTickerPlantNSEEQMultipleIndicesBcast l_objLorvaDexNSEEQMultiIndicesBcast;
                                            l_objLorvaDexNSEEQMultiIndicesBcast = (CTickerPlantNSEEQMultipleIndicesBcast)f_objGeneralMessage;

                                            string l_strIndexUniqueKey = "";
                                            // Index broadcasts are keyed by code alone.
                                            if (-1 == CNSEEQMultipleIndicesBcast.CreateKey(l_objLorvaDexNSEEQMultiIndicesBcast.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                           l_objLorvaDexNSEEQMultiIndicesBcast.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                           l_objLorvaDexNSEEQMultiIndicesBcast.m_nFTCode, 
                                                                                           ref l_strIndexUniqueKey))
                                            {
                                                CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", "CNSEIndexMasterInfo.CreateKey() Failed.", (short)ESeverity.SEVERITY_ERROR);
                                                return -1;
                                            }

                                            // The close index value takes the place of a closing
                                            // price, and goes through the same AddorUpdateEqData
                                            // call as equity touchlines.
                                            AddorUpdateEqData(l_objLorvaDexNSEEQMultiIndicesBcast.m_nCloseIndexValue,
                                                                l_objLorvaDexNSEEQMultiIndicesBcast.m_nFTCode,
                                                                l_objLorvaDexNSEEQMultiIndicesBcast.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                                l_strIndexUniqueKey);

                                            break;
                                        }
                                }
                                break;
                        }
                        break;

                    case ((int)ESegment.SEGMENT_NSE_CD):

                        switch (l_nInstrumentType)
                        {
                            // NSE_CD futures are cast to the NCX touchline type and keyed with
                            // CNCXFAOTouchlineDetail; other NSE_CD instrument types are ignored.
                            case ((int)EInstrumentType.INSTRUMENT_TYPE_FUTURE):

                                CTickerPlantNCXFAOTouchline l_objLorvaDexNCXFAOTouchline;
                                l_objLorvaDexNCXFAOTouchline = (CTickerPlantNCXFAOTouchline)(f_objGeneralMessage);

                                string l_strFAOUniqueKey = "";

                                if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                            l_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                            l_objLorvaDexNCXFAOTouchline.m_nFTCode,
                                                                            l_objLorvaDexNCXFAOTouchline.m_btInstrument,
                                                                            l_objLorvaDexNCXFAOTouchline.m_nExpiryDate,
                                                                            l_objLorvaDexNCXFAOTouchline.m_nStrikePrice,
                                                                            l_objLorvaDexNCXFAOTouchline.m_btOptionType,
                                                                            ref l_strFAOUniqueKey))
                                {
                                    CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)ESeverity.SEVERITY_ERROR);
                                    return -1;
                                }

                                // Same routing as the NSE_FO branch: an "XX" key stores only the
                                // closing price, and any other key also stores the strike.
                                if (l_strFAOUniqueKey.EndsWith("XX"))
                                {

                                    AddorUpdateEqData(l_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice,
                                                        l_objLorvaDexNCXFAOTouchline.m_nFTCode,
                                                        l_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                        l_strFAOUniqueKey);
                                }
                                else
                                {
                                    AddorUpdateFAOOrIndicseData(l_objLorvaDexNCXFAOTouchline.m_nStrikePrice,
                                                           l_objLorvaDexNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice,
                                                           l_objLorvaDexNCXFAOTouchline.m_nFTCode,
                                                           l_objLorvaDexNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                           l_strFAOUniqueKey);
                                }

                                break;
                            }
                        break;
                    
                    case ((int)ESegment.SEGMENT_TPCONTRIBUTORS):
                        
                        // The instrument type is overwritten with FUTURE before the inner switch.
                        // Every contributors message therefore takes that case and is cast as a
                        // forex touchline, whatever its header says.
                        l_nInstrumentType = (int)EInstrumentType.INSTRUMENT_TYPE_FUTURE;

                        switch (l_nInstrumentType)
                        {
                            
                            case ((int)EInstrumentType.INSTRUMENT_TYPE_FUTURE):

                                CLorvaDexTPContributorsFOREXTouchline l_objLorvaDexTPContributorsFOREXTouchline;
                                l_objLorvaDexTPContributorsFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)(f_objGeneralMessage);

                                string l_strTPContributorsForexUniqueKey = "";

                                // This type's header is m_objLorvaDexMsgHeader, not
                                // m_objTickerPlantMsgHeader. Its key is built from the code and
                                // the composite symbol.
                                if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(l_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId,
                                                                                      l_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType,
                                                                                      l_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode,
                                                                                      l_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol,
                                                                                      ref l_strTPContributorsForexUniqueKey))
                                {
                                    CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()",
                                                            "l_objLorvaDexTPContributorsFOREXTouchline.CreateKey() Failed.",
                                                            (short)ESeverity.SEVERITY_ERROR);

                                    return -1;
                                }

                                // Contributors data always goes to AddorUpdateEqData with its
                                // close price; no strike is passed.
                                AddorUpdateEqData(l_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice,
                                                    l_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode,
                                                    l_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgTimeStamp,
                                                    l_strTPContributorsForexUniqueKey);

                                break;
                        }

                        break;

                    case ((int)ESegment.SEGMENT_MCX_FO):
                        // Only MCX_FO futures are handled. They always go to AddorUpdateEqData
                        // with no "XX" test, even though their key includes option type, expiry
                        // and strike.
                        switch (l_nInstrumentType)
                        {
                            case ((int)EInstrumentType.INSTRUMENT_TYPE_FUTURE):
                                {
                                    CTickerPlantMCXSETouchline l_objLorvaDexMCXSETouchline = null;

                                    // The variable starts as null and is then set by a direct
                                    // cast, so a wrong type throws before CreateKey runs.
                                    l_objLorvaDexMCXSETouchline = (CTickerPlantMCXSETouchline)f_objGeneralMessage;

                                    string l_strFAOUniqueKey = "";

                                    // The argument order here is underlying identifier, option
                                    // type, expiry, strike. This differs from the NSE and MCX
                                    // CreateKey calls, which pass expiry and strike before option
                                    // type, so keep the order when editing.
                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(l_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                            l_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                            l_objLorvaDexMCXSETouchline.m_nFTCode,
                                                                            l_objLorvaDexMCXSETouchline.m_nIdentifierOfTheUnderlying,
                                                                            l_objLorvaDexMCXSETouchline.m_btMCXSEOptionType,
                                                                            l_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry,
                                                                            l_objLorvaDexMCXSETouchline.m_nMCXSEStrikePrice,
                                                                            ref l_strFAOUniqueKey))
                                    {
                                        CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", (short)ESeverity.SEVERITY_ERROR);
                                        return -1;
                                    }

                                    // MCX SE messages read their close from m_nMCXSECloseRate
                                    // rather than m_nClosingPrice.
                                    AddorUpdateEqData(l_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate,
                                                               l_objLorvaDexMCXSETouchline.m_nFTCode,
                                                               l_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                               l_strFAOUniqueKey);
                                }
                                break;
                        }
                        break;

                    case ((int)ESegment.SEGMENT_MCX_SX):
                        // MCX_SX splits by instrument type. EQ carries touchlines and index
                        // records, told apart by message code; OPT carries derivative touchlines.
                        switch (l_nInstrumentType)
                        {
                            //EQ, Indices
                            case ((int)EInstrumentType.INSTRUMENT_TYPE_EQ):

                                // Message codes other than touchline and index are ignored under
                                // EQ.
                                switch (l_nMsgCode)
                                {
                                    case (int)EMsgCode.CODE_TOUCHLINE:
                                        {
                                            CTickerPlantMCXSEEQTouchline l_objLorvaDexMCXSEEQTouchline = null;
                                            l_objLorvaDexMCXSEEQTouchline = (CTickerPlantMCXSEEQTouchline)f_objGeneralMessage;

                                            string l_strEqUniqueKey = "";

                                            // Touchlines are keyed by code, series and market
                                            // type, as in the NSE equity branch.
                                            if (-1 == CMCXSEEQTouchlineDetail.CreateKey(l_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                        l_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                        l_objLorvaDexMCXSEEQTouchline.m_nFTCode,
                                                                                        l_objLorvaDexMCXSEEQTouchline.m_btSeries,
                                                                                        l_objLorvaDexMCXSEEQTouchline.m_nMarketType,
                                                                                        ref l_strEqUniqueKey))
                                            {
                                                CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", "CMCXSEEQTouchlineDetail.CreateKey() Failed.", (short)ESeverity.SEVERITY_ERROR);
                                                return -1;
                                            }

                                            AddorUpdateEqData(l_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate,
                                                                l_objLorvaDexMCXSEEQTouchline.m_nFTCode,
                                                                l_objLorvaDexMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                                l_strEqUniqueKey);
                                            break;
                                        }

                                    case (int)EMsgCode.CODE_INDEX:
                                        {
                                            CTickerPlantMCXSEIndex l_objLorvaDexMCXSEIndex = null;
                                            l_objLorvaDexMCXSEIndex = (CTickerPlantMCXSEIndex)f_objGeneralMessage;

                                            string l_strIndexUniqueKey = "";

                                            // Index records are keyed by code alone. Their close
                                            // rate comes from the same OHLC field name as the
                                            // touchlines.
                                            if (-1 == CMCXSXIndexInfo.CreateKey(l_objLorvaDexMCXSEIndex.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                l_objLorvaDexMCXSEIndex.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                l_objLorvaDexMCXSEIndex.m_nFTCode,
                                                                                ref l_strIndexUniqueKey))
                                            {
                                                CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", "CMCXSXIndexInfo.CreateKey() Failed.", (short)ESeverity.SEVERITY_ERROR);
                                                return -1;
                                            }

                                            AddorUpdateEqData(l_objLorvaDexMCXSEIndex.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate,
                                                                            l_objLorvaDexMCXSEIndex.m_nFTCode,
                                                                            l_objLorvaDexMCXSEIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                                            l_strIndexUniqueKey);
                                            break;
                                        }
                                }
                                break;

                            //Option
                            case ((int)EInstrumentType.INSTRUMENT_TYPE_OPT):
                                {
                                    // Option touchlines always go to AddorUpdateFAOOrIndicseData
                                    // with the strike; this branch has no "XX" test.
                                    CTickerPlantMCXSEDERVTouchline l_objLorvaDexMCXSEDERVTouchline = null;
                                    l_objLorvaDexMCXSEDERVTouchline = (CTickerPlantMCXSEDERVTouchline)f_objGeneralMessage;

                                    string l_strFAOUniqueKey = "";

                                    // As in MCX_FO, option type comes before expiry and strike in
                                    // this call.
                                    if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(l_objLorvaDexMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                            l_objLorvaDexMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                            l_objLorvaDexMCXSEDERVTouchline.m_nFTCode,
                                                                            l_objLorvaDexMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier,
                                                                            l_objLorvaDexMCXSEDERVTouchline.m_btOptionType,
                                                                            l_objLorvaDexMCXSEDERVTouchline.m_nExpiryDate,
                                                                            l_objLorvaDexMCXSEDERVTouchline.m_nStrikePrice,
                                                                            ref l_strFAOUniqueKey))
                                    {
                                        CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", (short)ESeverity.SEVERITY_ERROR);
                                        return -1;
                                    }

                                    // The strike comes from m_nStrikePrice, the same field passed
                                    // to CreateKey, so the stored strike matches the one in the
                                    // key.
                                    AddorUpdateFAOOrIndicseData(l_objLorvaDexMCXSEDERVTouchline.m_nStrikePrice,
                                                           l_objLorvaDexMCXSEDERVTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate,
                                                           l_objLorvaDexMCXSEDERVTouchline.m_nFTCode,
                                                           l_objLorvaDexMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                           l_strFAOUniqueKey);
                                }

                                break;
                        }
                        break;

                    case ((int)ESegment.SEGMENT_MCX):
                        // Only OPT is handled for MCX; other instrument types are ignored.
                        switch (l_nInstrumentType)
                        {
                            //Option
                            case ((int)EInstrumentType.INSTRUMENT_TYPE_OPT):
                                {
                                    CTickerPlantMCXTouchline l_objLorvaDexMCXTouchline = null;

                                    l_objLorvaDexMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;

                                    string l_strFAOUniqueKey = "";

                                    // Here the key is built from the underlying identifier,
                                    // expiry, strike and option type, in that order.
                                    if (-1 == CMCXFAOTouchlineDetail.CreateKey(l_objLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                            l_objLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                            l_objLorvaDexMCXTouchline.m_nFTCode,
                                                                            l_objLorvaDexMCXTouchline.m_nIdentifierOfTheUnderlying,
                                                                            l_objLorvaDexMCXTouchline.m_nMCXContractExpiry,
                                                                            l_objLorvaDexMCXTouchline.m_nMCXStrikePrice,
                                                                            l_objLorvaDexMCXTouchline.m_btMCXOptionType,
                                                                            ref l_strFAOUniqueKey))
                                    {
                                        // Unlike the NSE and MCX_SX branches, a CreateKey failure
                                        // here returns -1 without writing a log entry.
                                        return -1;
                                    }

                                    // Uses the same "XX" suffix routing as NSE_FO and NSE_CD.
                                    if (l_strFAOUniqueKey.EndsWith("XX"))
                                    {

                                        AddorUpdateEqData(l_objLorvaDexMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate,
                                                            l_objLorvaDexMCXTouchline.m_nFTCode,
                                                            l_objLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                            l_strFAOUniqueKey);
                                    }
                                    else
                                    {
                                        // m_nMCXStrikePrice is the same field used in the key, so
                                        // the stored strike and the key agree.
                                        AddorUpdateFAOOrIndicseData(l_objLorvaDexMCXTouchline.m_nMCXStrikePrice,
                                                               l_objLorvaDexMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate,
                                                               l_objLorvaDexMCXTouchline.m_nFTCode,
                                                               l_objLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                               l_strFAOUniqueKey);
                                    }

                                    break;
                                }
                        }
                        break;
                    case ((int)ESegment.SEGMENT_NCDEX):
                        // Only OPT is handled for NCDEX.
                        switch (l_nInstrumentType)
                        {
                            //Option
                            case ((int)EInstrumentType.INSTRUMENT_TYPE_OPT):
                                {
                                    CTickerPlantNCDEXFAOTouchline l_objLorvaDexNCDEXFAOTouchline;
                                    l_objLorvaDexNCDEXFAOTouchline = (CTickerPlantNCDEXFAOTouchline)f_objGeneralMessage;

                                    string l_strFAOUniqueKey = "";

                                    
                                    // The NCDEX key also takes market type and symbol: nine values
                                    // in all before the ref key.
                                    if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(l_objLorvaDexNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                            l_objLorvaDexNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                            l_objLorvaDexNCDEXFAOTouchline.m_nFTCode,
                                                                            l_objLorvaDexNCDEXFAOTouchline.m_btInstrument,
                                                                            l_objLorvaDexNCDEXFAOTouchline.m_nExpiryDate,
                                                                            l_objLorvaDexNCDEXFAOTouchline.m_nStrikePrice,
                                                                            l_objLorvaDexNCDEXFAOTouchline.m_btOptionType,
                                                                            l_objLorvaDexNCDEXFAOTouchline.m_btMarketType,
                                                                            l_objLorvaDexNCDEXFAOTouchline.m_btSymbol,
                                                                            ref l_strFAOUniqueKey))
                                    {
                                        // As in the MCX branch, a failed key returns -1 with
                                        // nothing logged.
                                        return -1;
                                    }

                                    // Instead of a suffix test, the key is split on '|' and the
                                    // seventh field (index 6) is searched for "XX" anywhere in it.
                                    // For "a|b|c|d|e|f|XX", Split gives seven parts, part 6 is
                                    // "XX", and the closing price goes to AddorUpdateEqData. A key
                                    // with fewer than seven fields throws
                                    // IndexOutOfRangeException, which the outer catch logs before
                                    // returning 0.
                                    if (l_strFAOUniqueKey.Split('|')[6].Contains("XX"))
                                    {

                                        AddorUpdateEqData(l_objLorvaDexNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nClosingPrice,
                                                            l_objLorvaDexNCDEXFAOTouchline.m_nFTCode,
                                                            l_objLorvaDexNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                            l_strFAOUniqueKey);
                                    }
                                    else
                                    {
                                        AddorUpdateFAOOrIndicseData(l_objLorvaDexNCDEXFAOTouchline.m_nStrikePrice,
                                                               l_objLorvaDexNCDEXFAOTouchline.m_objTickerPlantNCDEXOHLC.m_nClosingPrice,
                                                               l_objLorvaDexNCDEXFAOTouchline.m_nFTCode,
                                                               l_objLorvaDexNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp,
                                                               l_strFAOUniqueKey);
                                    }

                                    break;
                                }
                        }
                        break;

                }

            }
            catch (Exception excep)
            {
                // Any exception is logged here, including an InvalidCastException from a message
                // whose runtime type does not match its header. The method still returns 0 below,
                // so the caller cannot tell this case from a handled message.
                CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()", excep.Message, (short)ESeverity.SEVERITY_ERROR);
            }
            return 0;
        }

        public string GetWindowName()
        {
            // Returns a fixed string equal to the class name; it does not follow the form's title.
            return "CFrmOptionCalculator";
        }

        public Rectangle GetWindowRectangle()
        {
            // Bounds is read at each call, so the value reflects the form's position and size at
            // that moment.
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            // Read together with GetWindowRectangle, this tells whether the returned bounds belong
            // to a normal, minimized or maximized window.
            return this.WindowState;
        }

        /// <summary>
        /// Checks the fields in a fixed order and returns -1 at the first rejected field, so only
        /// one message box appears per call. It returns 0 when all fields pass. Each rejection of a
        /// percentage field shows that field's message, clears the box and moves focus to it. The
        /// spot price box gets focus but keeps its text.
        /// </summary>
        private short ValidateEntry()
        {
            try
            {
                // The three percentage fields each run the same chain of text checks before
                // parsing. The chain allows at most one '.', and allows '-' only as the first
                // character.
                if (m_TxtBoxInterestRatePercent.Text != "")
                {
                    try
                    {
                        String str1 = m_TxtBoxInterestRatePercent.Text;
                        // More than one '.' gives more than two parts: "1.2.3" splits into three
                        // and is rejected.
                        var arrStr = str1.Split('.');
                        if (arrStr.Length > 2)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtBoxInterestRatePercent.Text = "";
                            m_TxtBoxInterestRatePercent.Focus();
                            return -1;
                        }
                        if (str1.Length == 1)
                        {
                            if (str1 == "." || str1 == "-")
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                                m_TxtBoxInterestRatePercent.Text = "";
                                m_TxtBoxInterestRatePercent.Focus();
                                return -1;
                            }
                        }

                        // For two or more characters, a trailing '-' ("5-") or a '-' at index 2 or
                        // later ("12-3") is rejected.
                        if (str1.Length > 1)
                        {
                            if (str1.EndsWith("-") || (str1.IndexOf('-') > 1))
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                                m_TxtBoxInterestRatePercent.Text = "";
                                m_TxtBoxInterestRatePercent.Focus();
                                return -1;
                            }
                        }
                        // This catches the remaining misplaced minus. IndexOf("-") > 0 rejects
                        // "1-2", whose '-' at index 1 passed the test above, and the two-character
                        // "-." is rejected explicitly. After these checks '-' survives only at
                        // index 0, as in "-5.5".
                        if ((str1.IndexOf(".-") > 0) || (str1.IndexOf("-") > 0) || ((str1.Length == 2) && (str1.Contains("-."))))
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtBoxInterestRatePercent.Text = "";
                            m_TxtBoxInterestRatePercent.Focus();
                            return -1;
                        }
                        double InterestRate = Convert.ToDouble(m_TxtBoxInterestRatePercent.Text);

                        // The accepted range is -1000 to 1000 inclusive: "1000" passes and
                        // "1000.5" is rejected. A passing trace: "-5.5" splits into two parts, has
                        // '-' only at index 0, and converts to -5.5, which is in range.
                        if (InterestRate < -1000 || InterestRate > 1000)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtBoxInterestRatePercent.Text = "";
                            m_TxtBoxInterestRatePercent.Focus();
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                        m_TxtBoxInterestRatePercent.Text = "";
                        m_TxtBoxInterestRatePercent.Focus();
                        // Conversion failures are the only interest rate rejections written to the
                        // error log; shape and range rejections only show the message.
                        CErrorLog.WriteLog("CFrmOptionCalculator", "ValidateEntry():InterestRate", e.Message, (short)ESeverity.SEVERITY_ERROR);
                        return -1;
                    }

                }
                else
                {
                    // An empty interest rate is rejected outright; no default value is filled in.
                    CTopMostMessageBox.Show(INFOFEED_VALIDATE_INTEREST_RATE, m_strFormTitle, MessageBoxButtons.OK);
                    m_TxtBoxInterestRatePercent.Text = "";
                    m_TxtBoxInterestRatePercent.Focus();
                    return -1;
                }
                // Dividend yield repeats the interest rate checks with its own message text and
                // log label. The blocks share no helper, so each copy holds its own rules.
                if (m_TxtboxDividendYieldPercent.Text != "")
                {
                    try
                    {
                        String str1 = m_TxtboxDividendYieldPercent.Text;
                        var arrStr = str1.Split('.');
                        if (arrStr.Length > 2)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtboxDividendYieldPercent.Text = "";
                            m_TxtboxDividendYieldPercent.Focus();
                            return -1;
                        }
                        if (str1.Length == 1)
                        {
                            if (str1 == "." || str1 == "-")
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                                m_TxtboxDividendYieldPercent.Text = "";
                                m_TxtboxDividendYieldPercent.Focus();
                                return -1;
                            }
                        }

                        if (str1.Length > 1)
                        {
                            if (str1.EndsWith("-") || (str1.IndexOf('-') > 1))
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                                m_TxtboxDividendYieldPercent.Text = "";
                                m_TxtboxDividendYieldPercent.Focus();
                                return -1;
                            }
                        }
                        // Same minus-position rules as for the interest rate.
                        if ((str1.IndexOf(".-") > 0) || (str1.IndexOf("-") > 0) || ((str1.Length == 2) && (str1.Contains("-."))))
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtboxDividendYieldPercent.Text = "";
                            m_TxtboxDividendYieldPercent.Focus();
                            return -1;
                        }
                        // The local is named InterestRate, but here it holds the dividend yield.
                        double InterestRate = Convert.ToDouble(m_TxtboxDividendYieldPercent.Text);

                        if (InterestRate < -1000 || InterestRate > 1000)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtboxDividendYieldPercent.Text = "";
                            m_TxtboxDividendYieldPercent.Focus();
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                        m_TxtboxDividendYieldPercent.Text = "";
                        m_TxtboxDividendYieldPercent.Focus();
                        // Logged under the label ValidateEntry():DividendYield, which separates
                        // these entries from the other fields' entries.
                        CErrorLog.WriteLog("CFrmOptionCalculator", "ValidateEntry():DividendYield", e.Message, (short)ESeverity.SEVERITY_ERROR);
                        return -1;
                    }
                }
                else
                {
                    // An empty dividend yield is rejected the same way as an empty interest rate.
                    CTopMostMessageBox.Show(INFOFEED_VALIDATE_DIVIDEND_YIELD, m_strFormTitle, MessageBoxButtons.OK);
                    m_TxtboxDividendYieldPercent.Text = "";
                    m_TxtboxDividendYieldPercent.Focus();
                    return -1;
                }

                // Volatility follows the same format rules, but zero and negative values are also rejected.
                if (m_TxtBoxVolatilityPercent.Text != "")
                {
                    try
                    {
                        String str1 = m_TxtBoxVolatilityPercent.Text;
                        var arrStr = str1.Split('.');
                        if (arrStr.Length > 2)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_VOLATILITY, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtBoxVolatilityPercent.Text = "";
                            m_TxtBoxVolatilityPercent.Focus();
                            return -1;
                        }
                        if (str1.Length == 1)
                        {
                            if (str1 == "." || str1 == "-")
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_VOLATILITY, m_strFormTitle, MessageBoxButtons.OK);
                                m_TxtBoxVolatilityPercent.Text = "";
                                m_TxtBoxVolatilityPercent.Focus();
                                return -1;
                            }
                        }

                        if (str1.Length > 1)
                        {
                            if (str1.EndsWith("-") || (str1.IndexOf('-') > 1))
                            {
                                CTopMostMessageBox.Show(INFOFEED_VALIDATE_VOLATILITY, m_strFormTitle, MessageBoxButtons.OK);
                                m_TxtBoxVolatilityPercent.Text = "";
                                m_TxtBoxVolatilityPercent.Focus();
                                return -1;
                            }
                        }
                        // Same shape rules as the other two fields; only the range test that
                        // follows differs.
                        if ((str1.IndexOf(".-") > 0) || (str1.IndexOf("-") > 0) || ((str1.Length == 2)&&(str1.Contains("-."))))
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_VOLATILITY, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtBoxVolatilityPercent.Text = "";
                            m_TxtBoxVolatilityPercent.Focus();
                            return -1;
                        }
                        // The local InterestRate again holds a different field's value, here the
                        // volatility.
                        double InterestRate = Convert.ToDouble(m_TxtBoxVolatilityPercent.Text);

                        // Zero and negative values are rejected for volatility only.
                        if (InterestRate <= 0 || InterestRate < -1000 || InterestRate > 1000)
                        {
                            CTopMostMessageBox.Show(INFOFEED_VALIDATE_VOLATILITY, m_strFormTitle, MessageBoxButtons.OK);
                            m_TxtBoxVolatilityPercent.Text = "";
                            m_TxtBoxVolatilityPercent.Focus();
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_VOLATILITY, m_strFormTitle, MessageBoxButtons.OK);
                        m_TxtBoxVolatilityPercent.Text = "";
                        m_TxtBoxVolatilityPercent.Focus();
                        // Logged under ValidateEntry():Volatility, which keeps these entries apart
                        // from the other two fields.
                        CErrorLog.WriteLog("CFrmOptionCalculator", "ValidateEntry():Volatility", e.Message, (short)ESeverity.SEVERITY_ERROR);
                        return -1;
                    }

                }
                else if (!m_ChkBoxImpliedVolatility.Checked)
                {
                    // An empty volatility is accepted only when m_ChkBoxImpliedVolatility is
                    // checked; with the box unchecked it is rejected here.
                    CTopMostMessageBox.Show(INFOFEED_VALIDATE_VOLATILITY, m_strFormTitle, MessageBoxButtons.OK);
                    m_TxtBoxVolatilityPercent.Text = "";
                    m_TxtBoxVolatilityPercent.Focus();
                    return -1;
                }

                // The spot price is checked only when m_chkBoxUnderlying is checked; otherwise its
                // text is never read here.
                if (m_chkBoxUnderlying.Checked)
                {
                    // An empty spot price gets the same message as an unparsable one. Unlike the
                    // percentage fields, the box is not cleared, so the typed text stays visible.
                    if (m_TxtBoxSpotPrice.Text == "")
                    {
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_UNDERLYING, m_strFormTitle, MessageBoxButtons.OK);
                        m_TxtBoxSpotPrice.Focus();
                        return -1;
                    }
                    // A non-numeric or zero spot price is rejected with a message to the user.
                    double l_dSpotPrice;
                    // double.TryParse with no culture argument uses the current culture and does
                    // not throw, so no inner try is needed here. Any nonzero number, negative
                    // values included, passes this check.
                    if(!double.TryParse(m_TxtBoxSpotPrice.Text, out l_dSpotPrice) || l_dSpotPrice == 0)
                    {
                        CTopMostMessageBox.Show(INFOFEED_VALIDATE_UNDERLYING, m_strFormTitle, MessageBoxButtons.OK);
                        m_TxtBoxSpotPrice.Focus();
                        return -1;
                    }
                }

            }
            catch (Exception excep)
            {
                // An exception raised outside the per-field handlers is logged, and the method
                // falls through to return 0, the same value as a full pass.
                CErrorLog.WriteLog("CFrmOptionCalculator", "ValidateEntry()", excep.Message, (short)ESeverity.SEVERITY_ERROR);
            }
            // 0 means every field that was checked passed.
            return 0;
        }
    }

}

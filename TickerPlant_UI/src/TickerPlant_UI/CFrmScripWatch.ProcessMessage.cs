/*
 * Filters live market-feed messages for one watched instrument and passes matching ticks to the
 * tick-watch display. ProcessMessage reads each incoming CGeneralMessage's segment, instrument
 * type and message code. It can drop messages from four commodity segments when the day filter
 * rules out the current time. It then walks a nested switch over segment, instrument and code. For
 * each handled touchline it builds the message's key and compares it with the window's stored key
 * m_strActualKeyInfoForCompare; on a match it copies the typed message into a new
 * CCommonFeedDataInfo and hands it to ProcessTickWatchData when the copy's header timestamp is
 * non-zero. Open-interest messages for NSE FAO, NCX and NCDEX only update the shared field
 * m_nCurrentOI, which later touchlines from those three branches stamp into their copies.
 */
using System;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using TickerPlant_Common;
using ZedGraph;
using System.Diagnostics;
using TorveZo;

using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_DGCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_DerivativePricer;
using TickerPlant_LME;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_BSEINX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_USE;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_UI.Properties;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

using System.Windows.Forms;

using TickerPlant_DowJonesNews;

using Tickerplant_SpreadSymbol;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_Global;

using ZALVORIX;
namespace TickerPlant_UI

{
    public partial class CFrmScripWatch : frmUIBaseAsync , IGeneralUIWindow
    {
        #region ---Message Process---
        /// <summary>
        /// Handles one feed message for this window. The return value is 0 on every path except the
        /// catch block, which returns -1. That 0 covers a message that was displayed, one dropped
        /// by the day filter, one that matched no case, and one that failed the key or timestamp
        /// test. A caller therefore learns only whether an exception occurred, not whether anything
        /// reached the display.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_OnlineFlag)
        {
            // The three header values are cast to Int32 so they can be matched against the enum
            // members in the case labels below, which are cast the same way.
            Int32 nSegmentId = 0;
            Int32 nInstrumentId = 0;
            Int32 nMsgCode = 0;
            // strCompareKey holds the key built from the incoming message. strActualKey holds the
            // window's stored key after any part up to the first "@@" is removed. Each branch that
            // compares keys assigns both before use, so no key from an earlier message carries
            // over into this one.
            string strCompareKey = "";
            string strActualKey = "";
            try
            {
                strCompareKey = "";
                // These three values drive every switch below. Any segment, instrument or code
                // with no matching label falls through the switches with no action and reaches the
                // final return 0.
                nSegmentId = (Int32)(f_objGeneralMessage.GetSegmentId());
                nInstrumentId = (Int32)(f_objGeneralMessage.GetInstrumentType());
                nMsgCode = (Int32)(f_objGeneralMessage.GetMsgCode());

                // The day filter is active only while m_ChkGridFilter is true and the first entry
                // of the days combo is selected. With any other selection, or with the flag off,
                // every message skips this date test and goes straight to the main dispatch. The
                // control fields are cast to ComboBox and DateTimePicker, so they must hold those
                // control types whenever the flag is set.
                if((m_ChkGridFilter == true) && (((ComboBox)m_ComboBoxDays).SelectedIndex == 0))
                {
                    // Only the McxComm, Nymex, Comex and PreciousMetal segments are date-checked.
                    // Messages from every other segment pass even while the filter is on.
                    switch (nSegmentId)
                    {
                        case (Int32)(UDPPortType.McxComm):
                        case (Int32)(UDPPortType.Nymex):
                        case (Int32)(UDPPortType.Comex):
                        case (Int32)(UDPPortType.PreciousMetal):
                            // A message is dropped when both picker values lie on the same side of
                            // the current time. Example: From is yesterday 09:00 and To is
                            // yesterday 17:00; both compares return negative, so the message is
                            // discarded. Example: at 14:00 with From today 09:00 and To today
                            // 23:00, one compare is negative and one positive, so the message
                            // passes. A picker value exactly equal to now compares as zero and
                            // also lets the message through. DateTime.Now is read separately for
                            // each of the four compares.
                            if (((DateTime.Compare(((DateTimePicker)m_TPDateTimePickerFilterFromDate).Value, System.DateTime.Now) < 0) && (DateTime.Compare(((DateTimePicker)m_TPDateTimePickerFilterToDate).Value, System.DateTime.Now) < 0)) ||
                                 ((DateTime.Compare(((DateTimePicker)m_TPDateTimePickerFilterFromDate).Value, System.DateTime.Now) > 0) && (DateTime.Compare(((DateTimePicker)m_TPDateTimePickerFilterToDate).Value, System.DateTime.Now) > 0))) //Filter for Day
                            {
                                // A filtered message returns 0, exactly like a handled one. No key
                                // comparison or display happens for it.
                                return 0;
                            }
                            // This break leaves only the filter switch. A message that survives
                            // the date test continues into the main dispatch below.
                            break;
                        default:
                            break;
                      
                    }
                }

                // Each segment label switches on nInstrumentId next. Some labels match that value
                // against CURRENTSOURCE members and others against InstrumentType members. The
                // innermost switch then matches the message code. Only the combinations labelled
                // below produce output or state changes.
                switch (nSegmentId)
                {
                    // BSE handles only the CURRENTSOURCE_LORVADEX instrument value. Both its
                    // touchline and equity index codes use the same copy, timestamp check and
                    // forward pattern.
                    case (Int32)(UDPPortType.Bse):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eBseTouchline:
                                        // The key is rebuilt from the message on every call, and
                                        // the result is compared with the key the window stores
                                        // for its instrument.
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);
                                        // Unlike most branches, the BSE, NSE equity, MCX equity,
                                        // MCX spot and precious-metal touchlines compare the whole
                                        // stored key without removing the "@@" prefix. The stored
                                        // key must equal the message key exactly, including any
                                        // "@@" part it contains.
                                        if (strCompareKey == m_strActualKeyInfoForCompare)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantBSEEQMarketPictureInfo objLorvaDexBSEEQMarketPictureInfo;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            // The cast assumes that segment, instrument value and
                                            // message code together identify the concrete message
                                            // class. A message of another class arriving under
                                            // this code would throw InvalidCastException, which
                                            // the catch at the end logs before returning -1.
                                            objLorvaDexBSEEQMarketPictureInfo = (CTickerPlantBSEEQMarketPictureInfo)f_objGeneralMessage;

                                            // CopyFrom moves the exchange-specific fields into the
                                            // common structure, so ProcessTickWatchData only ever
                                            // receives CCommonFeedDataInfo whichever exchange the
                                            // tick came from.
                                            objCommonFeedDataInfo.CopyFrom (objLorvaDexBSEEQMarketPictureInfo);
                                            // The timestamp is read from the copy, not from the
                                            // original message. A zero timestamp means the copy is
                                            // not sent to the display; the message is silently
                                            // ignored and the method still returns 0.
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    // Equity index messages use CTerminalBSEEQIndicesInfo rather
                                    // than the touchline class, but they flow into the same common
                                    // structure and display path. They still need the exact key
                                    // match.
                                    case (Int32)EnumMessages.eBseEqIndices:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);
                                        if (strCompareKey == m_strActualKeyInfoForCompare)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTerminalBSEEQIndicesInfo objTerminalBSEEQIndicesInfo;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objTerminalBSEEQIndicesInfo = (CTerminalBSEEQIndicesInfo)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objTerminalBSEEQIndicesInfo);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    // NSE has two sub-branches. The CURRENTSOURCE_LORVADEX instrument value
                    // carries equity touchlines and index broadcasts with exact key matching.
                    // InstrumentType.NseFAO carries FAO touchlines and open-interest broadcasts
                    // with "@@" prefix stripping.
                    case (Int32)(UDPPortType.NSE):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    // This is the NSE equity touchline, cast to
                                    // CTickerPlantNSEEQTouchline. The key must match the stored
                                    // key in full.
                                    case (Int32)EnumMessages.eNseUnpackTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);
                                        if (strCompareKey == m_strActualKeyInfoForCompare)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantNSEEQTouchline objLorvaDexNSEEQMarketPictureInfo;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objLorvaDexNSEEQMarketPictureInfo  = (CTickerPlantNSEEQTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objLorvaDexNSEEQMarketPictureInfo);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    // The multiple-indices broadcast follows the same exact-key
                                    // rule. Its copy goes to the same display path as the
                                    // touchline.
                                    case (Int32)EnumMessages.eNseMultipleIndiceseBcast:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);
                                        if (strCompareKey == m_strActualKeyInfoForCompare)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantNSEEQMultipleIndicesBcast objLorvaDexNSEEQMultipleIndices;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objLorvaDexNSEEQMultipleIndices = (CTickerPlantNSEEQMultipleIndicesBcast)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objLorvaDexNSEEQMultipleIndices );
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // NSE FAO is the first branch that pairs touchlines with open-interest
                            // messages. Matching OI broadcasts update m_nCurrentOI, and matching
                            // touchlines copy that value into the data sent for display.
                            case (Int32)(InstrumentType.NseFAO):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eNseFAOTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        // The stored key may carry a prefix joined by "@@", and
                                        // only the part after the first "@@" is compared. Example:
                                        // a stored key "X@@Y" gives strActualKey "Y", and
                                        // "X@@Y@@Z" also gives "Y" because index 1 of the split is
                                        // taken. A stored key with no "@@" is used whole.
                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        // The message key is compared with the stripped part only.
                                        // A message whose own key includes the prefix will not
                                        // match a stored key that has one.
                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantNSEFAOTouchline objLorvaDexNSEFAOTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objLorvaDexNSEFAOTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objLorvaDexNSEFAOTouchline);
                                            // The open interest comes from the latest matching OI
                                            // broadcast, not from the touchline, and it overwrites
                                            // whatever CopyFrom set in that field. If no OI
                                            // message has matched yet, the field keeps its earlier
                                            // value. The order OI-then-touchline therefore gives
                                            // the touchline a fresh figure. The NCX and NCDEX
                                            // branches also write m_nCurrentOI.
                                            objCommonFeedDataInfo.m_nOpenInterest = m_nCurrentOI;
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    // OI broadcasts never reach the display on their own. After
                                    // the same stripped-key test, they only record the figure for
                                    // the next matching touchline.
                                    case (Int32)EnumMessages.eNseFAOOpenInteresteBcast:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        if (strCompareKey == strActualKey)
                                        {
                                            // This local reuses the name objCommonFeedDataInfo,
                                            // but it holds the OI message itself. No common
                                            // structure is built in this case.
                                            CTickerPlantNSEFAOOpenInterestInfo objCommonFeedDataInfo;
                                            objCommonFeedDataInfo = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;
                                            // This assignment is the only effect of an OI message.
                                            // A touchline processed before it carries the previous
                                            // figure.
                                            m_nCurrentOI = objCommonFeedDataInfo.m_nOpenInterest;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    // The MCX equity segment has three sub-branches. McxSxEquity compares keys
                    // exactly, while the CURRENTSOURCE_LORVADEX and McxSxDerivatives branches
                    // strip the "@@" prefix first.
                    case (Int32)(UDPPortType.McxEquity):
                        switch (nInstrumentId)
                        {
                            case (Int32)(InstrumentType.McxSxEquity):
                                switch (nMsgCode)
                                {
                                    // The equity touchline is cast to CTickerPlantMCXSEEQTouchline
                                    // and needs an exact key match before it is copied.
                                    case (Int32)EnumMessages.eMcxEquityTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);
                                        if (strCompareKey == m_strActualKeyInfoForCompare)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantMCXSEEQTouchline objLorvaDexMCXSELine;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objLorvaDexMCXSELine = (CTickerPlantMCXSEEQTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom (objLorvaDexMCXSELine);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                 
                                    default:
                                        break;
                                }
                                break;
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    // Under the source instrument value, eMcxSeTouchline messages
                                    // are cast to CTickerPlantMCXSETouchline. That is a different
                                    // class from the equity branch above, so this code must carry
                                    // that class.
                                    case (Int32)EnumMessages.eMcxSeTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantMCXSETouchline objCLorvaDexMCXSETouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objCLorvaDexMCXSETouchline = (CTickerPlantMCXSETouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objCLorvaDexMCXSETouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;

                                    default:
                                        break;
                                }
                                break;
                            case (Int32)(InstrumentType.McxSxDerivatives):
                                switch (nMsgCode)
                                {
                                    // Derivatives touchlines use CTickerPlantMCXSEDERVTouchline.
                                    // Unlike the NSE FAO, NCX and NCDEX branches, this branch does
                                    // not set open interest from m_nCurrentOI.
                                    case (Int32)EnumMessages.eMcxSeDerivativesTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantMCXSEDERVTouchline objCLorvaDexMCXSEDERVTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objCLorvaDexMCXSEDERVTouchline = (CTickerPlantMCXSEDERVTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objCLorvaDexMCXSEDERVTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;

                                    default:
                                        break;
                                }
                                break;
                        }
                        break;                   
                    // The McxComm segment has two sub-branches that handle the same code,
                    // eMcxComTouchline, and cast to the same CTickerPlantMCXTouchline class. They
                    // differ only in the key test: the source branch strips the "@@" prefix, and
                    // the spot branch compares the whole stored key.
                    case (Int32)(UDPPortType.McxComm):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eMcxComTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantMCXTouchline objLorvaDexMCXTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objLorvaDexMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objLorvaDexMCXTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;

                                    default:
                                        break;
                                }
                                break;
                            case (Int32)(InstrumentType.McxCommSpot):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eMcxComTouchline:
                                        // For spot messages, a stored key "X@@Y" would have to
                                        // equal the message key "X@@Y" exactly. The source branch
                                        // above would compare against "Y" instead.
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);
                                        if (strCompareKey == m_strActualKeyInfoForCompare)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantMCXTouchline objLorvaDexMCXTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objLorvaDexMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objLorvaDexMCXTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;

                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    // NYMEX handles only futures touchlines under the source instrument value. The
                    // "@@" part of the stored key is stripped before the comparison.
                    case (Int32)(UDPPortType.Nymex):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eNymexFuturesTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantNYMEXTouchline objNymexFutures;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objNymexFutures = (CTickerPlantNYMEXTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objNymexFutures);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;                                    

                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    // NCX pairs touchlines with OI messages in the same way as NSE FAO, through
                    // the same m_nCurrentOI field.
                    case (Int32)(UDPPortType.Ncx):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eNxtFutCurTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantNCXFAOTouchline objNcxTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objNcxTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objNcxTouchline);
                                            // The OI figure written here is whatever the last
                                            // matching OI message stored, from this branch or from
                                            // the NSE FAO or NCDEX branches that write the same
                                            // field.
                                            objCommonFeedDataInfo.m_nOpenInterest = m_nCurrentOI;
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    // The NCX OI message is cast to
                                    // CTickerPlantNCXFAOOpenInterestInfo and only updates
                                    // m_nCurrentOI. Nothing is displayed.
                                    case (Int32)EnumMessages.eNxtFutCurOpenInterestInfo:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        if (strCompareKey == strActualKey)
                                        {
                                            CTickerPlantNCXFAOOpenInterestInfo objCommonFeedDataInfo;
                                            objCommonFeedDataInfo = (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
                                            m_nCurrentOI = objCommonFeedDataInfo.m_nOpenInterest;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;

                    // NCDEX follows the same touchline and open-interest pairing, with "@@"
                    // stripping on both codes.
                    case (Int32)(UDPPortType.Ncdex):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eNCDEXTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantNCDEXFAOTouchline objNcdextouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objNcdextouchline = (CTickerPlantNCDEXFAOTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objNcdextouchline);
                                            // The touchline's open interest is replaced by the
                                            // stored figure before the timestamp check. A copy
                                            // dropped for a zero timestamp still leaves
                                            // m_nCurrentOI unchanged.
                                            objCommonFeedDataInfo.m_nOpenInterest = m_nCurrentOI;
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;

                                    // The NCDEX OI message uses CTickerPlantNCDEXOpenInterest.
                                    // Like the other OI cases, it never calls
                                    // ProcessTickWatchData.
                                    case (Int32)EnumMessages.eNCDEXOpenInterest:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        if (strCompareKey == strActualKey)
                                        {
                                            CTickerPlantNCDEXOpenInterest objCommonFeedDataInfo;
                                            objCommonFeedDataInfo = (CTickerPlantNCDEXOpenInterest)f_objGeneralMessage;
                                            m_nCurrentOI = objCommonFeedDataInfo.m_nOpenInterest;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;                   
                    // COMEX handles only futures touchlines under the source instrument value. The
                    // stored key is stripped before the comparison.
                    case (Int32)(UDPPortType.Comex):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eComexFuturesTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantCOMEXTouchline objComexFTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objComexFTouchline = (CTickerPlantCOMEXTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objComexFTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;

                                    
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;

                    // This case body is wrapped in braces. The break at the end of the block still
                    // ends the case, so control does not fall into the TPContributors label.
                    case (Int32)(UDPPortType.Forex):
                        {
                            switch (nInstrumentId)
                            {
                                // Forex touchlines under the source instrument value are cast to
                                // CTickerPlantIntlFOREXTouchline.
                                case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                    switch (nMsgCode)
                                    {
                                        case (Int32)EnumMessages.eFOREXTouchline:
                                            strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                            strActualKey = m_strActualKeyInfoForCompare;
                                            if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                            {
                                                strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                            }

                                            if (strCompareKey == strActualKey)
                                            {
                                                CCommonFeedDataInfo objCommonFeedDataInfo;
                                                CTickerPlantIntlFOREXTouchline objIntlFOREXTouchline;
                                                objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                                objIntlFOREXTouchline = (CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;

                                                objCommonFeedDataInfo.CopyFrom(objIntlFOREXTouchline);
                                                if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                            }
                                            break;
                                        
                                        default:
                                            break;
                                    }
                                    break;
                                // Indus touchlines are cast to the same international forex class
                                // as the source branch, so both rely on that class's CopyFrom.
                                // Only the message code and the instrument value differ.
                                case (Int32)(InstrumentType.Indus):
                                    switch (nMsgCode)
                                    {
                                        case (Int32)EnumMessages.eINDUSTouchline:
                                            strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                            strActualKey = m_strActualKeyInfoForCompare;
                                            if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                            {
                                                strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                            }

                                            if (strCompareKey == strActualKey)
                                            {
                                                CCommonFeedDataInfo objCommonFeedDataInfo;
                                                CTickerPlantIntlFOREXTouchline objIntlFOREXTouchline;
                                                objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                                objIntlFOREXTouchline = (CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;

                                                objCommonFeedDataInfo.CopyFrom(objIntlFOREXTouchline);
                                                if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                                ProcessTickWatchData(objCommonFeedDataInfo);
                                            }
                                            break;

                                        default:
                                            break;
                                    }
                                    break;
                            }
                            break;
                        }

                    // TPContributors has three sub-branches, and all of them cast to
                    // CLorvaDexTPContributorsFOREXTouchline. The precious-metal branch uses code
                    // eTPContrbPrecM; the others use eTPContrbFOREX.
                    case (Int32)(UDPPortType.TPContributors):
                        switch (nInstrumentId)
                        {
                            case (Int32)(InstrumentType.TPContrbPreciousMetal):
                                switch (nMsgCode)
                                {
                                    // The precious-metal code is handled only under
                                    // TPContrbPreciousMetal. The same code under another
                                    // instrument value is ignored.
                                    case (Int32)EnumMessages.eTPContrbPrecM:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CLorvaDexTPContributorsFOREXTouchline objTPContributFOREXTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objTPContributFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objTPContributFOREXTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // Two labels share one body here. Messages with the
                            // CURRENTSOURCE_LORVADEX instrument value and those with
                            // TPContrbGlobalIndices are handled identically.
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                            case (Int32)(InstrumentType.TPContrbGlobalIndices):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eTPContrbFOREX:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CLorvaDexTPContributorsFOREXTouchline objTPContributFOREXTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objTPContributFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objTPContributFOREXTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // TPContrbOthers repeats the shared body's handling of eTPContrbFOREX
                            // as a separate label, with the same class and key rule.
                            case (Int32)(InstrumentType.TPContrbOthers):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eTPContrbFOREX:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CLorvaDexTPContributorsFOREXTouchline objTPContributFOREXTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objTPContributFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objTPContributFOREXTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;

                     // DGCX handles only the DgcxFNO instrument value. Its touchlines use
                     // stripped-key matching and carry no open-interest override.
                     case (Int32)(UDPPortType.Dgcx):
                        switch (nInstrumentId)
                        {
                            case (Int32)(InstrumentType.DgcxFNO):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eDgcxTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);
                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantDGCXFNOTouchline objCLorvaDexDGCXFNOTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objCLorvaDexDGCXFNOTouchline = (CTickerPlantDGCXFNOTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objCLorvaDexDGCXFNOTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    // The PreciousMetal segment is handled only for LME touchlines. It is one of
                    // the four segments subject to the day filter at the top of the method.
                    case (Int32)(UDPPortType.PreciousMetal):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eLMETouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        // The LME branch compares the whole stored key without
                                        // "@@" stripping.
                                        if (strCompareKey == m_strActualKeyInfoForCompare)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantLMETouchline objCLorvaDexLMETouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objCLorvaDexLMETouchline = (CTickerPlantLMETouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objCLorvaDexLMETouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;

                    // CBOT futures under the source instrument value and options under CbotOptions
                    // both cast to CTickerPlantCBOTTouchline. They differ only in message code.
                    case (Int32)(UDPPortType.Cbot):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eCbotFuturesTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantCBOTTouchline objCBOTFTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objCBOTFTouchline = (CTickerPlantCBOTTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objCBOTFTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case (Int32)(InstrumentType.CbotOptions):
                                switch (nMsgCode)
                                {
                                    // The options touchline uses its own code,
                                    // eCbotOptionsTouchline. A futures code arriving with the
                                    // CbotOptions instrument value is ignored.
                                    case (Int32)EnumMessages.eCbotOptionsTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantCBOTTouchline objLorvaDexCBOTOptionsTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objLorvaDexCBOTOptionsTouchline = (CTickerPlantCBOTTouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objLorvaDexCBOTOptionsTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);

                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    // CME mirrors the CBOT layout. Futures and options both cast to
                    // CTickerPlantCMETouchline, and both strip the stored key's prefix.
                    case (Int32)(UDPPortType.Cme):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eCmeFuturesTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantCMETouchline objCMEFTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objCMEFTouchline = (CTickerPlantCMETouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objCMEFTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case (Int32)(InstrumentType.CmeOptions):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eCmeOptionsTouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantCMETouchline objLorvaDexCMEOptionsTouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objLorvaDexCMEOptionsTouchline = (CTickerPlantCMETouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objLorvaDexCMEOptionsTouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                        break;
                    // Bursa Malaysia handles a single touchline code under the source instrument
                    // value, with stripped-key matching.
                    case (Int32)(UDPPortType.BurssaMalaysia):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                switch (nMsgCode)
                                {
                                    case (Int32)EnumMessages.eBURSAMALAYSIATouchline:
                                        strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                        strActualKey = m_strActualKeyInfoForCompare;
                                        if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                        {
                                            strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }

                                        if (strCompareKey == strActualKey)
                                        {
                                            CCommonFeedDataInfo objCommonFeedDataInfo;
                                            CTickerPlantBURSAMALAYSIATouchline objBURSATouchline;
                                            objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                            objBURSATouchline = (CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;

                                            objCommonFeedDataInfo.CopyFrom(objBURSATouchline);
                                            if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                            ProcessTickWatchData(objCommonFeedDataInfo);

                                        }
                                        break;

                                    default:
                                        break;
                                }
                                break;
                        }
                        break;

                    // Unlike the other segments, this one has no switch on the message code. Every
                    // message with this segment and source instrument value goes through the key
                    // test. On a match it is cast to CTickerPlantMFTouchline, so a matching
                    // message of any other class would throw and be logged by the catch.
                    case (Int32)(UDPPortType.MutualFund):
                        switch (nInstrumentId)
                        {
                            case (Int32)(CURRENTSOURCE.CURRENTSOURCE_LORVADEX):
                                strCompareKey = GetKeyInfoForWindowMessages((CGeneralMessage)f_objGeneralMessage);

                                strActualKey = m_strActualKeyInfoForCompare;
                                if (m_strActualKeyInfoForCompare.Contains("@@".ToString()))
                                {
                                    strActualKey = m_strActualKeyInfoForCompare.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                }

                                if (strCompareKey == strActualKey)
                                {
                                    CCommonFeedDataInfo objCommonFeedDataInfo;
                                    CTickerPlantMFTouchline objMutualFundTouchline;
                                    objCommonFeedDataInfo = new CCommonFeedDataInfo();
                                    objMutualFundTouchline = (CTickerPlantMFTouchline)f_objGeneralMessage;

                                    objCommonFeedDataInfo.CopyFrom(objMutualFundTouchline);
                                    if (objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp != 0)
                                    ProcessTickWatchData(objCommonFeedDataInfo);
                                }
                                break;
                        }
                        break;


                }
            }
            catch (Exception ex)
            {
                // Exceptions from casts, key building or control access in any branch land here.
                // The failure is logged as Severe under this form's name and the method label, and
                // it is not rethrown, so the caller can go on to the next message.
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, (short)ErrorLevel.Severe);
                // -1 separates a failure from the 0 that every other path returns.
                return -1;
            }
            // This return is reached after every completed dispatch, including messages that
            // matched no case or failed the key or timestamp test.
            return 0;
        }
        #endregion
    }
}

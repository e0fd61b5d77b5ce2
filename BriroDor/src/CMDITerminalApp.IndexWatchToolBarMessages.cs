/*
 * Routes incoming feed messages to the toolbar's index and price displays, and redraws the
 * matching button and arrow label. IndexWatchToolBarProcessMessage picks a handler by segment id,
 * instrument type and, for some segments, message code. It casts the message to its concrete type,
 * builds a key, and consults the shared m_IndexToolBarHashInfo table to decide whether to show it.
 * Index messages are copied into a CIndexWatchData and passed to one of the two ShowIndexInfo
 * overloads here, which turn the integer index and previous close into text, a skin-dependent
 * colour and an up, down or no arrow. When the flag is 1 and the table already holds entries, only
 * keys added by an earlier pass are shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Timers;
using System.Text;

using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_ACE;
using TickerPlant_BFX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CBOT;
using TickerPlant_CCIL;
using TickerPlant_CME;
using TickerPlant_CMOTSNews;
using TickerPlant_CSE;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using TickerPlant_DGCX;
using TickerPlant_ECOIND;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GBOT;
using TickerPlant_Global;
using TickerPlant_GeneralFeed;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_ICEX;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_NSEL;
using TickerPlant_NSECOM;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_Tullett;
using TickerPlant_TPContributors;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;
using SelveLor;
using DalvaRix;
using TordaVia;
using TorveZo;
using TickerPlant_INTL_FOREX;
using TickerPlant_USE;

using  NorviNor;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns -1 only when building a key fails, after logging it, and 0 otherwise. That
        /// includes any segment, instrument type or message code it does not handle, which are
        /// ignored without a log entry. f_nOnlineFlag picks the display path: with value 1 and a
        /// non-empty m_IndexToolBarHashInfo, only keys already in the table are shown. Any other
        /// value, or an empty table, shows the message and adds its key. Exceptions from the casts
        /// or calls in this method are not caught here.
        /// </summary>
        public short IndexWatchToolBarProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            // These three header values only choose the handler; each case then reads segment and
            // instrument type again through its concrete message's own header field when building
            // the key.
            int l_nsegmentId, l_nInstrumentType, l_nMsgCode;

            l_nsegmentId = f_objGeneralMessage.GetSegmentId();
            l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
            l_nMsgCode = f_objGeneralMessage.GetMsgCode();

            // BSE, CCIL, MCX and MCX-SX also require one message code per instrument type, while
            // NSE, INTL FOREX, COMEX and NYMEX check the instrument type only. Nested switches
            // without a default let every other combination fall through to return 0.
            switch (l_nsegmentId)
            {
                case 3://BSE
                    switch (l_nInstrumentType)
                    {
                        case (int)CMessages.EnumInstrumentTypeIN_BSE.ENUM_IT_IN_BSE_EQ_OPEN:
                            switch (l_nMsgCode)
                            {
                                // Only the indices-info message code of the BSE equity instrument
                                // type is displayed; other BSE messages with this instrument type
                                // are ignored.
                                case (int)CMessages.EnumMessageCodesIN_BSE.ENUM_MSGCODE_IN_BSE_EQ_INDICES_INFO:
                                    CIndexWatchData l_objIndexWatchData = new CIndexWatchData();
                                    // The cast relies on the message code matching the concrete
                                    // class; a message of another class would throw
                                    // InvalidCastException, which this method does not catch.
                                    TickerPlant_BSE.CTerminalBSEEQIndicesInfo l_objBSEEQIndices = (TickerPlant_BSE.CTerminalBSEEQIndicesInfo)f_objGeneralMessage;
                                    String l_szkey = "";
                                    // CreateKey fills l_szkey from segment, instrument type and FT
                                    // code. A -1 result stops processing before the table or the
                                    // toolbar is touched, so a failed key is not registered.
                                    if (-1 == TickerPlant_BSE.CBSEEQIndicesInfo.CreateKey(l_objBSEEQIndices.m_objTickerPlantMsgHeader.m_nSegmentId, l_objBSEEQIndices.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objBSEEQIndices.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode, ref l_szkey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CBSEEQIndicesInfo.CreateKey() failed.", 1);
                                        return -1;
                                    }
                                    // Worked cases: flag 1 with three keys in the table shows this
                                    // message only if its key is among them. Flag 1 with an empty
                                    // table takes the else branch, shows the message and adds the
                                    // key. Flag 0 shows it and adds the key whatever the table
                                    // holds.
                                    if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                                    {
                                        // A key not yet in the table is dropped on this path:
                                        // nothing is copied or shown, and the method still returns
                                        // 0.
                                        if (m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                        {
                                            // CopyFrom must run before ShowIndexInfo, because the
                                            // overload reads the index value, previous close and
                                            // header segment id from the filled data object.
                                            l_objIndexWatchData.CopyFrom(l_objBSEEQIndices);
                                            ShowIndexInfo(l_objIndexWatchData);
                                        }
                                    }
                                    else//online 
                                    {
                                        // The value 2 is stored against keys of index messages,
                                        // while the INTL FOREX, COMEX and NYMEX cases store 1.
                                        // Checking ContainsKey first keeps a repeated message from
                                        // adding the same key a second time.
                                        l_objIndexWatchData.CopyFrom(l_objBSEEQIndices);
                                        if (!m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                            m_IndexToolBarHashInfo.Add(l_szkey, 2);

                                        // The one-argument overload dispatches on segment 3 to the
                                        // BSE button and arrow label.
                                        ShowIndexInfo(l_objIndexWatchData);
                                    }
                                    break;
                            }
                            // Each level needs its own break as a C# switch section; a message
                            // matching no inner case leaves the switch and reaches return 0.
                            break;
                    }
                    break;
                // Segment 24 handles one touchline message. Its key mixes the message's FT code
                // with fixed literal field values rather than fields read from the message.
                case 24://CCIL
                    {
                        switch (l_nInstrumentType)
                        {
                            case (int)CMessages.EnumInstrumentTypeIN_CCIL.ENUM_IT_IN_CCIL_WI_OPEN:
                                switch (l_nMsgCode)
                                {
                                    // Only the RBI NDSOM touchline code is handled for this
                                    // instrument type.
                                    case (int)CMessages.EnumMessageCodesIN_CCIL.ENUM_MSGCODE_IN_CCIL_RBI_NDSOM_TOUCHLINE:
                                        CIndexWatchData l_objIndexWatchData = new CIndexWatchData();
                                        TickerPlant_CCIL.CCCILRBINDSOMScripInfo l_objCCILInfo = new TickerPlant_CCIL.CCCILRBINDSOMScripInfo();
                                        // The touchline is the source copied into the display
                                        // data; the key below takes only its header fields and
                                        // m_nFTCode from it.
                                        TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline l_objCCILTouchline = (TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline)f_objGeneralMessage;
                                        String l_szkey = "";
                                        byte[] l_btExchangeCode;
                                        byte[] l_btProductCode;
                                        byte[] l_btInstrumentDesc;
                                        byte[] l_btSettlementType;
                                        byte[] l_btSegment;
                                        // Convert.ToByte parses the decimal text, giving the byte
                                        // value 89, which is passed as the final field before the
                                        // key output.
                                        byte l_btExchangeSegment = Convert.ToByte("89");

                                        // Each literal is turned into its ASCII bytes so CreateKey
                                        // receives byte arrays. Being constants, the only key
                                        // inputs that vary between these touchlines are segment,
                                        // instrument type and FT code.
                                        l_btExchangeCode = ASCIIEncoding.ASCII.GetBytes("CGXX");
                                        l_btProductCode = ASCIIEncoding.ASCII.GetBytes("T1XX");
                                        l_btInstrumentDesc = ASCIIEncoding.ASCII.GetBytes("10Y GSEC YLD");
                                        l_btSettlementType = ASCIIEncoding.ASCII.GetBytes("CONT");
                                        l_btSegment = ASCIIEncoding.ASCII.GetBytes("RGLR");

                                        // Failure is handled as in the BSE case: logged, then -1
                                        // is returned before any display or table change.
                                        if (-1 == TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(l_objCCILTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objCCILTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objCCILTouchline.m_nFTCode,
                                                                           ASCIIEncoding.ASCII.GetBytes(""), l_btExchangeCode, l_btProductCode, l_btInstrumentDesc, l_btSettlementType, l_btSegment, l_btExchangeSegment,
                                                                           ref l_szkey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CBSEEQIndicesInfo.CreateKey() failed.", 1);
                                            return -1;
                                        }
                                        // Same gating as BSE: on flag 1 with a non-empty table,
                                        // the value is shown only if this key was registered
                                        // earlier.
                                        if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                                        {
                                            if (m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                            {
                                                l_objIndexWatchData.CopyFrom(l_objCCILTouchline);
                                                ShowIndexInfo(l_objIndexWatchData);
                                            }
                                        }
                                        else//online 
                                        {
                                            l_objIndexWatchData.CopyFrom(l_objCCILTouchline);
                                            if (!m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                                m_IndexToolBarHashInfo.Add(l_szkey, 2);

                                            // The one-argument overload handles segment 24 by
                                            // writing the 10-year yield button with four decimals.
                                            ShowIndexInfo(l_objIndexWatchData);
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    break;
                // MCX accepts two instrument types, each paired with its own index broadcast code.
                // Both arms cast to CTickerPlantMCXIndex and use the same key builder, so their
                // bodies differ only in the matched constants.
                case 2://MCX
                    switch (l_nInstrumentType)
                    {
                        case (int)CMessages.EnumInstrumentTypeCommodity_IN_MCX.ENUM_IT_COMMODITY_IN_DEL_MCX_OPEN:
                            switch (l_nMsgCode)
                            {
                                case (int)CMessages.EnumMessageCodesCommodity_IN_MCX.ENUM_MSGCODE_COMMODITY_IN_DEL_MCX_INDEX_BCAST:
                                    CIndexWatchData l_objIndexWatchData = new CIndexWatchData();
                                    TickerPlant_MCX.CTickerPlantMCXIndex l_objMCXIndex = (TickerPlant_MCX.CTickerPlantMCXIndex)f_objGeneralMessage;
                                    String l_szkey = "";
                                    // The key comes from the header's segment and instrument type
                                    // plus m_nFTCode, with the same -1 handling as the other
                                    // segments.
                                    if (-1 == TickerPlant_MCX.CMCXIndexInfo.CreateKey(l_objMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, l_objMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objMCXIndex.m_nFTCode, ref l_szkey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CMCXIndexInfo.CreateKey() failed.", 1);
                                        return -1;
                                    }
                                    if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                                    {
                                        if (m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                        {
                                            l_objIndexWatchData.CopyFrom(l_objMCXIndex);
                                            ShowIndexInfo(l_objIndexWatchData);
                                        }
                                    }
                                    else//online 
                                    {
                                        l_objIndexWatchData.CopyFrom(l_objMCXIndex);
                                        if (!m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                            m_IndexToolBarHashInfo.Add(l_szkey, 2);

                                        // Display goes through the segment 2 arm of the
                                        // one-argument overload, which writes the MCX index button
                                        // and label.
                                        ShowIndexInfo(l_objIndexWatchData);
                                    }
                                    break;
                            }
                            break;
                        // The options instrument type repeats the steps of the arm above; a change
                        // to one arm has to be mirrored in the other.
                        case (int)CMessages.EnumInstrumentTypeCommodity_IN_MCX.ENUM_IT_COMMODITY_IN_OPT_MCX_OPEN:
                            switch (l_nMsgCode)
                            {
                                case (int)CMessages.EnumMessageCodesCommodity_IN_MCX.ENUM_MSGCODE_COMMODITY_IN_OPT_MCX_INDEX_BCAST:
                                    CIndexWatchData l_objIndexWatchData = new CIndexWatchData();
                                    TickerPlant_MCX.CTickerPlantMCXIndex l_objMCXIndex = (TickerPlant_MCX.CTickerPlantMCXIndex)f_objGeneralMessage;
                                    String l_szkey = "";
                                    if (-1 == TickerPlant_MCX.CMCXIndexInfo.CreateKey(l_objMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, l_objMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objMCXIndex.m_nFTCode, ref l_szkey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CMCXIndexInfo.CreateKey() failed.", 1);
                                        return -1;
                                    }
                                    if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                                    {
                                        if (m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                        {
                                            l_objIndexWatchData.CopyFrom(l_objMCXIndex);
                                            ShowIndexInfo(l_objIndexWatchData);
                                        }
                                    }
                                    else//online 
                                    {
                                        l_objIndexWatchData.CopyFrom(l_objMCXIndex);
                                        if (!m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                            m_IndexToolBarHashInfo.Add(l_szkey, 2);

                                        ShowIndexInfo(l_objIndexWatchData);
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                
                // Segment 34 uses types from the TickerPlant_MCX_SE namespace for both the message
                // and the key builder.
                case 34://MCX-SX
                    switch (l_nInstrumentType)
                    {
                        case (int)CMessages.EnumInstrumentTypeCommodity_IN_MCX_SX.ENUM_IT_COMMODITY_IN_MCX_SX_FUT_OPEN:
                            switch (l_nMsgCode)
                            {
                                // Only the MCX-SX index broadcast code is handled for the futures
                                // instrument type.
                                case (int)CMessages.EnumMessageCodesCommodity_IN_MCX_SX.ENUM_MSGCODE_COMMODITY_IN_MCX_SX_INDEX_BCAST:
                                    CIndexWatchData l_objIndexWatchData = new CIndexWatchData();
                                    TickerPlant_MCX_SE.CTickerPlantMCXSEIndex l_objMCXIndex = (TickerPlant_MCX_SE.CTickerPlantMCXSEIndex)f_objGeneralMessage;
                                    String l_szkey = "";
                                    if (-1 == TickerPlant_MCX_SE.CMCXSE_EQIndexMasterInfo.CreateKey(l_objMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, l_objMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objMCXIndex.m_nFTCode, ref l_szkey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CMCXSE_EQIndexMasterInfo.CreateKey() failed.", 1);
                                        return -1;
                                    }
                                    if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                                    {
                                        if (m_IndexToolBarHashInfo.Contains(l_szkey))
                                        {
                                            l_objIndexWatchData.CopyFrom(l_objMCXIndex);
                                            ShowIndexInfo(l_objIndexWatchData);
                                        }
                                    }
                                    else//online 
                                    {
                                        l_objIndexWatchData.CopyFrom(l_objMCXIndex);
                                        if (!m_IndexToolBarHashInfo.ContainsKey(l_szkey))
                                            m_IndexToolBarHashInfo.Add(l_szkey, 2);

                                        // Shown through the segment 34 arm of the one-argument
                                        // overload, which writes the MCX-SX button and label.
                                        ShowIndexInfo(l_objIndexWatchData);
                                    }
                                    break;
                            }
                            break;
                    }
                    break; 
                
                // Segment 4 checks the instrument type only. Any message with that instrument type
                // is cast to the multiple-indices broadcast type, and a different class would make
                // the cast throw.
                case 4://NSE
                    switch (l_nInstrumentType)
                    {
                        case (int)CMessages.EnumInstrumentTypeIN_NSE.ENUM_IT_IN_NSE_EQ_OPEN:
                            CIndexWatchData l_objNIndex2ToolBarNIFTYIndexWatchData = new CIndexWatchData();
                            TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast l_objIndex2NIFTYToolBarNSEMultipleIndices = (TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast)f_objGeneralMessage;

                            String l_szkeysNSE = "";
                            // Key failure here also returns -1, before the FT code decides which
                            // toolbar button is written.
                            if (-1 == TickerPlant_NSE.CNSEEQIndexInfo.CreateKey(l_objIndex2NIFTYToolBarNSEMultipleIndices.m_objTickerPlantMsgHeader.m_nSegmentId, l_objIndex2NIFTYToolBarNSEMultipleIndices.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objIndex2NIFTYToolBarNSEMultipleIndices.m_nFTCode, ref l_szkeysNSE))
                            {
                                CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CNSEEQIndexInfo.CreateKey() failed.", 1);
                                return -1;
                            }
                            // Gated the same way as the other segments; the FT code split below
                            // happens only after the key check passes.
                            if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                            {
                                if (m_IndexToolBarHashInfo.Contains(l_szkeysNSE))
                                {
                                    l_objNIndex2ToolBarNIFTYIndexWatchData.CopyFrom(l_objIndex2NIFTYToolBarNSEMultipleIndices);
                                    // FT code 3556 goes to the one-argument overload, and every
                                    // other code goes to the two-argument overload that writes the
                                    // second NSE toolbar controls (the online path below too).
                                    if (l_objIndex2NIFTYToolBarNSEMultipleIndices.m_nFTCode != 3556)//for BANK NIFTY
                                    {
                                        ShowIndexInfo(l_objNIndex2ToolBarNIFTYIndexWatchData, l_objIndex2NIFTYToolBarNSEMultipleIndices.m_nFTCode);
                                    }
                                    else//for NIFTY
                                    {
                                        ShowIndexInfo(l_objNIndex2ToolBarNIFTYIndexWatchData);
                                    }
                                }
                            }
                            else//online 
                            {
                                // On this path the key is registered before the FT code split, so
                                // both NSE destinations share entries in the same table.
                                l_objNIndex2ToolBarNIFTYIndexWatchData.CopyFrom(l_objIndex2NIFTYToolBarNSEMultipleIndices);
                                if (!m_IndexToolBarHashInfo.ContainsKey(l_szkeysNSE))
                                    m_IndexToolBarHashInfo.Add(l_szkeysNSE, 2);

                                // Every FT code other than 3556 writes the same button, so two
                                // such indices arriving in turn overwrite each other's text and
                                // arrow.
                                if (l_objIndex2NIFTYToolBarNSEMultipleIndices.m_nFTCode != 3556)//for BANK NIFTY
                                    ShowIndexInfo(l_objNIndex2ToolBarNIFTYIndexWatchData, l_objIndex2NIFTYToolBarNSEMultipleIndices.m_nFTCode);
                                else//for NIFTY
                                    ShowIndexInfo(l_objNIndex2ToolBarNIFTYIndexWatchData);
                            }
                            break;
                    }
                    break;
                
                // Segment 17 carries a spot touchline rather than an index. Its data goes into a
                // CMarketWatchDataInfo and reaches a ShowIndexInfo overload taking that type, not
                // either of the two defined below.
                case 17://INTL FOREX
                    switch (l_nInstrumentType)
                    {
                        // Only the spot instrument type is handled; no message code is checked.
                        case (int)CMessages.EnumInstrumentTypeFX_IN_INTL_FOREX.ENUM_IT_FX_IN_INTL_FOREX_SPOT:
                            string l_skC1 = "";
                            CMarketWatchDataInfo l_objMarketWatchData = new CMarketWatchDataInfo();
                            TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline l_objINTLSpot = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                            // This message's header field is m_objLorvaDexMsgHeader, and the key
                            // takes the composite symbol bytes in addition to the FT code.
                            if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(l_objINTLSpot.m_objLorvaDexMsgHeader.m_nSegmentId, l_objINTLSpot.m_objLorvaDexMsgHeader.m_nInstrumentType, l_objINTLSpot.m_nFTCode, l_objINTLSpot.m_btCompositeSymbol, ref l_skC1))
                            {
                                CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CTPContributorSpotTouchlineDetail.CreateKey() failed.", 1);
                                return -1;
                            }
                            if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                            {

                                if (m_IndexToolBarHashInfo.Contains(l_skC1))
                                {
                                    l_objMarketWatchData.CopyFrom(l_objINTLSpot);
                                    ShowIndexInfo(l_objMarketWatchData);
                                }
                            }
                            else//online 
                            {
                                l_objMarketWatchData.CopyFrom(l_objINTLSpot);
                                if (!m_IndexToolBarHashInfo.ContainsKey(l_skC1))
                                    m_IndexToolBarHashInfo.Add(l_skC1, 1);

                                ShowIndexInfo(l_objMarketWatchData);
                            }
                            break;
                    }
                    break;
                
                // Segment 5 follows the INTL FOREX pattern. The exchange symbol bytes join the FT
                // code in the key, and the header is read from m_objTickerPlantMsgHeader.
                case 5://COMEX
                    switch (l_nInstrumentType)
                    {
                        case (int)CMessages.EnumInstrumentTypeIN_COMEX.ENUM_IT_IN_COMEX_FAO_OPEN:
                            string l_skComex = "";
                            CMarketWatchDataInfo l_objMarketWatchCOMEXData = new CMarketWatchDataInfo();
                            // TickerPlant_COMEX has no using directive above, so its types are
                            // written fully qualified.
                            TickerPlant_COMEX.CTickerPlantCOMEXTouchline l_objCOMEXSpot = (TickerPlant_COMEX.CTickerPlantCOMEXTouchline)f_objGeneralMessage;
                            if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(l_objCOMEXSpot.m_objTickerPlantMsgHeader.m_nSegmentId, l_objCOMEXSpot.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objCOMEXSpot.m_nFTCode, l_objCOMEXSpot.m_btExchangeSymbol, ref l_skComex))
                            {
                                CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CCOMEXFAOTouchlineDetail.CreateKey() failed.", 1);
                                return -1;
                            }
                            if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                            {

                                if (m_IndexToolBarHashInfo.Contains(l_skComex))
                                {
                                    l_objMarketWatchCOMEXData.CopyFrom(l_objCOMEXSpot);
                                    ShowIndexInfo(l_objMarketWatchCOMEXData);
                                }
                            }
                            else//online 
                            {
                                l_objMarketWatchCOMEXData.CopyFrom(l_objCOMEXSpot);
                                if (!m_IndexToolBarHashInfo.ContainsKey(l_skComex))
                                    m_IndexToolBarHashInfo.Add(l_skComex, 1);

                                ShowIndexInfo(l_objMarketWatchCOMEXData);
                            }
                            break;
                    }
                    break;
                
                // Segment 8 repeats the COMEX steps with the NYMEX touchline and key types, again
                // storing value 1 for new keys.
                case 8://NYMEX
                    switch (l_nInstrumentType)
                    {
                        case (int)CMessages.EnumInstrumentTypeIN_NYMEX.ENUM_IT_IN_NYMEX_FAO_OPEN:
                            string l_skNYMEX = "";
                            CMarketWatchDataInfo l_objMarketWatchNYMEXData = new CMarketWatchDataInfo();
                            TickerPlant_NYMEX.CTickerPlantNYMEXTouchline l_objNYMEXSpot = (TickerPlant_NYMEX.CTickerPlantNYMEXTouchline)f_objGeneralMessage;
                            if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(l_objNYMEXSpot.m_objTickerPlantMsgHeader.m_nSegmentId, l_objNYMEXSpot.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objNYMEXSpot.m_nFTCode, l_objNYMEXSpot.m_btExchangeSymbol, ref l_skNYMEX))
                            {
                                CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "IndexWatchToolBarProcessMessage()", "CNYMEXFAOTouchlineDetail.CreateKey() failed.", 1);
                                return -1;
                            }
                            if ((1 == f_nOnlineFlag) && (m_IndexToolBarHashInfo.Count > 0))//for market closed
                            {

                                if (m_IndexToolBarHashInfo.Contains(l_skNYMEX))
                                {
                                    l_objMarketWatchNYMEXData.CopyFrom(l_objNYMEXSpot);
                                    ShowIndexInfo(l_objMarketWatchNYMEXData);
                                }
                            }
                            else//online 
                            {
                                l_objMarketWatchNYMEXData.CopyFrom(l_objNYMEXSpot);
                                if (!m_IndexToolBarHashInfo.ContainsKey(l_skNYMEX))
                                    m_IndexToolBarHashInfo.Add(l_skNYMEX, 1);

                                ShowIndexInfo(l_objMarketWatchNYMEXData);
                            }
                            break;
                    }
                    break;

            }
            // Reached after any handled message and for every unmatched combination, so callers
            // cannot tell an ignored message from a displayed one by this value.
            return 0;
        }

        /// <summary>
        /// Writes NSE index data to m_ButtonBankNIFTYValue and m_LabelBANKNIFTYNetChangeImage; only
        /// segment id 4 in the data's header changes anything. Returns -1 for a zero index value
        /// and 0 otherwise, including after a caught exception.
        /// </summary>
        short ShowIndexInfo(CIndexWatchData f_objIndexWatchData, int f_nFtcode)
        {
            double l_ndblindex, l_ndblnetchange;
            int l_nnetchange;

            try
            {
                // An index value of 0 leaves the button's previous text, colour and arrow in
                // place. The -1 returned is ignored by IndexWatchToolBarProcessMessage.
                if (f_objIndexWatchData.m_nIndexValue == 0)
                    return -1;

                l_ndblindex = l_ndblnetchange = 0;

                // Both integers are divided by 100 and rounded to two places. Example:
                // m_nIndexValue 4512345 and previous close 4500000 give l_ndblindex 45123.45,
                // l_nnetchange 12345 and l_ndblnetchange 123.45.
                l_ndblindex = Math.Round((double)(f_objIndexWatchData.m_nIndexValue) / 100, 2);
                l_nnetchange = f_objIndexWatchData.m_nIndexValue - f_objIndexWatchData.m_nPreviousCloseIndexValue;
                l_ndblnetchange = Math.Round((double)(l_nnetchange) / 100, 2);

                // Any segment other than 4 matches no case, so the method returns 0 with the
                // toolbar unchanged.
                switch (f_objIndexWatchData.m_objTickerPlantMsgHeader.m_nSegmentId)
                {
                    case 4://NSE
                        // With a rising index, the earlier example shows as 45123.45 (+123.45).
                        // The plus is added by hand because ToString("0.00") writes no sign for
                        // positive numbers.
                        if (f_objIndexWatchData.m_nIndexValue > f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            // The BLACK skin gets GreenYellow and the Up_Arrow1_Black resource;
                            // any other skin value gets Green and Up_Arrow1.
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonBankNIFTYValue.ForeColor = Color.GreenYellow;
                                m_LabelBANKNIFTYNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                            }
                            else
                            {
                                m_ButtonBankNIFTYValue.ForeColor = Color.Green; 
                                m_LabelBANKNIFTYNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                            }
                            m_ButtonBankNIFTYValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + "+" + l_ndblnetchange.ToString("0.00") + ')';
                        }
                        else
                        {
                            // A falling or equal index gets red text with the down arrow in both
                            // skins. A negative change prints its own minus sign: 4490000 against
                            // 4500000 shows 44900.00 (-100.00).
                            m_ButtonBankNIFTYValue.ForeColor = Color.Red;
                            m_ButtonBankNIFTYValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + l_ndblnetchange.ToString("0.00") + ')';
                            m_LabelBANKNIFTYNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                        }
                        // This check must stay after the if/else above: an unchanged index first
                        // takes the red branch, then is reset here to the neutral skin colour with
                        // no arrow. For example, 4500000 against 4500000 shows 45000.00 (0.00).
                        if (f_objIndexWatchData.m_nIndexValue == f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonBankNIFTYValue.ForeColor = Color.White;
                            }
                            else
                            {
                                m_ButtonBankNIFTYValue.ForeColor = Color.Black;
                            }
                            m_ButtonBankNIFTYValue.Text = l_ndblindex.ToString("0.00") + " (" + l_ndblnetchange.ToString("0.00") + ")"; ;
                            m_LabelBANKNIFTYNetChangeImage.Image = null;
                        }
                        break;

                }


            }
            catch (Exception)
            {
                // Exceptions from control updates or resource loads are logged under the toolbar
                // file name and swallowed, and the method still returns 0.
                CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ShowIndexInfo()", "ShowIndexInfo  failed", 1);
            }
            return 0;
        }

        /// <summary>
        /// Writes index data to one of five button and arrow-label pairs, chosen by the segment id
        /// in the data's header: 3, 2, 34, 4 or 24. Returns -1 for a zero index value and 0
        /// otherwise, including for unmatched segments and caught exceptions.
        /// </summary>
        short ShowIndexInfo(CIndexWatchData f_objIndexWatchData)
        {
            double l_ndblindex, l_ndblnetchange;
            int l_nnetchange;
            try
            {
                // Zero is treated as no data, so the previous display stays as it was.
                if (f_objIndexWatchData.m_nIndexValue == 0)
                    return -1;

                l_ndblindex = l_ndblnetchange = 0;

                // Same scaling as the two-argument overload: both values are divided by 100 and
                // rounded to two places before formatting.
                l_ndblindex = Math.Round((double)(f_objIndexWatchData.m_nIndexValue) / 100, 2);
                l_nnetchange = f_objIndexWatchData.m_nIndexValue - f_objIndexWatchData.m_nPreviousCloseIndexValue;
                l_ndblnetchange = Math.Round((double)(l_nnetchange) / 100, 2);

                // The 3, 2, 34 and 4 arms share one pattern: a rise is green with a plus sign,
                // otherwise red with a down arrow, and an exact match with the previous close is
                // then reset to neutral. Segment 24 differs in scale and ordering.
                switch (f_objIndexWatchData.m_objTickerPlantMsgHeader.m_nSegmentId)
                {
                    // Segment 3 updates m_ButtonGarnoTecValue and m_LabelBSENetChangeImage.
                    case 3://BSE
                        if (f_objIndexWatchData.m_nIndexValue > f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonGarnoTecValue.ForeColor = Color.GreenYellow;
                                m_LabelBSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                            }
                            else
                            {
                                m_ButtonGarnoTecValue.ForeColor = Color.Green;
                                m_LabelBSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                            }
                            m_ButtonGarnoTecValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + "+" + l_ndblnetchange.ToString("0.00") + ')';
                        }
                        else
                        {
                            m_ButtonGarnoTecValue.ForeColor = Color.Red;
                            m_ButtonGarnoTecValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + l_ndblnetchange.ToString("0.00") + ')';
                            m_LabelBSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                        }
                        // Runs after the red branch for an unchanged value and overrides it, so
                        // the order of these two blocks matters.
                        if (f_objIndexWatchData.m_nIndexValue == f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonGarnoTecValue.ForeColor = Color.White;
                            }
                            else
                            {
                                m_ButtonGarnoTecValue.ForeColor = Color.Black;
                            }
                            m_ButtonGarnoTecValue.Text = l_ndblindex.ToString("0.00") + " (" + l_ndblnetchange.ToString("0.00") + ")"; ;
                            m_LabelBSENetChangeImage.Image = null;
                        }
                        break;

                    // Segment 2 writes the MCX index controls with the same rules; an edit to the
                    // shared pattern has to be copied into every arm.
                    case 2://MCX
                        if (f_objIndexWatchData.m_nIndexValue > f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonMCXIndexValue.ForeColor = Color.GreenYellow;
                                m_LabelMCXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                            }
                            else
                            {
                                m_ButtonMCXIndexValue.ForeColor = Color.Green;
                                m_LabelMCXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                            }
                            m_ButtonMCXIndexValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + "+" + l_ndblnetchange.ToString("0.00") + ')';
                        }
                        else
                        {
                            m_ButtonMCXIndexValue.ForeColor = Color.Red;
                            m_ButtonMCXIndexValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + l_ndblnetchange.ToString("0.00") + ')';
                            m_LabelMCXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                        }
                        if (f_objIndexWatchData.m_nIndexValue == f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonMCXIndexValue.ForeColor = Color.White;
                            }
                            else
                            {
                                m_ButtonMCXIndexValue.ForeColor = Color.Black;
                            }
                            m_ButtonMCXIndexValue.Text = l_ndblindex.ToString("0.00") + " (" + l_ndblnetchange.ToString("0.00") + ")"; ;
                            m_LabelMCXNetChangeImage.Image = null;
                        }
                        break;

                    // Segment 34 writes the MCX-SX controls with the same rise, fall and unchanged
                    // rules.
                    case 34://MCX-SX
                        if (f_objIndexWatchData.m_nIndexValue > f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonMCXSXIndexValue.ForeColor = Color.GreenYellow;
                                m_LabelMCXSXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                            }
                            else
                            {
                                m_ButtonMCXSXIndexValue.ForeColor = Color.Green;
                                m_LabelMCXSXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                            }
                            m_ButtonMCXSXIndexValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + "+" + l_ndblnetchange.ToString("0.00") + ')';
                        }
                        else
                        {
                            m_ButtonMCXSXIndexValue.ForeColor = Color.Red;
                            m_ButtonMCXSXIndexValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + l_ndblnetchange.ToString("0.00") + ')';
                            m_LabelMCXSXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                        }
                        if (f_objIndexWatchData.m_nIndexValue == f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonMCXSXIndexValue.ForeColor = Color.White;
                            }
                            else
                            {
                                m_ButtonMCXSXIndexValue.ForeColor = Color.Black;
                            }
                            m_ButtonMCXSXIndexValue.Text = l_ndblindex.ToString("0.00") + " (" + l_ndblnetchange.ToString("0.00") + ")"; ;
                            m_LabelMCXSXNetChangeImage.Image = null;
                        }
                        break;


                    // Segment 4 writes the NSE index controls, reached from the NSE handler's 3556
                    // path.
                    case 4://NSE
                        if (f_objIndexWatchData.m_nIndexValue > f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonNSEIndexValue.ForeColor = Color.GreenYellow;
                                m_LabelNSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                            }
                            else 
                            {
                                m_ButtonNSEIndexValue.ForeColor = Color.Green;
                                m_LabelNSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                            }
                            m_ButtonNSEIndexValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + "+" + l_ndblnetchange.ToString("0.00") + ')';
                        }
                        else
                        {
                            m_ButtonNSEIndexValue.ForeColor = Color.Red;
                            m_ButtonNSEIndexValue.Text = l_ndblindex.ToString("0.00") + " " + '(' + l_ndblnetchange.ToString("0.00") + ')';
                            m_LabelNSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                        }
                        if (f_objIndexWatchData.m_nIndexValue == f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonNSEIndexValue.ForeColor = Color.White;
                            }
                            else
                            {
                                m_ButtonNSEIndexValue.ForeColor = Color.Black;
                            }
                            m_ButtonNSEIndexValue.Text = l_ndblindex.ToString("0.00") + " (" + l_ndblnetchange.ToString("0.00") + ")"; ;
                            m_LabelNSENetChangeImage.Image = null;
                        }
                        break;

                    
                    // Segment 24 divides the already scaled values by 100 again and prints four
                    // decimals. For example, m_nIndexValue 71234 and previous close 71000 give
                    // 712.34 and 2.34, shown as 7.1234 (+0.0234).
                    case 24://CCIL
                        if (f_objIndexWatchData.m_nIndexValue > f_objIndexWatchData.m_nPreviousCloseIndexValue)
                        {
                            if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                            {
                                m_ButtonBank10YGSecYield.ForeColor = Color.GreenYellow;
                                m_Label10YGSecYieldImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                            }
                            else
                            {
                                m_ButtonBank10YGSecYield.ForeColor = Color.Green;
                                m_Label10YGSecYieldImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                            }
                            m_ButtonBank10YGSecYield.Text = (l_ndblindex / 100.0).ToString("0.0000") + " " + '(' + "+" + (l_ndblnetchange / 100.0).ToString("0.0000") + ')';
                        }
                        else
                        {
                            // Unlike the other arms, equality is handled inside this else branch
                            // rather than by a later override. The text carries no plus sign,
                            // since the change here is zero or negative.
                            m_ButtonBank10YGSecYield.Text = (l_ndblindex / 100.0).ToString("0.0000") + " " + '(' + (l_ndblnetchange / 100.0).ToString("0.0000") + ')';

                            // The change is converted to decimal before the sign test. A negative
                            // change such as 70900 against 71000 (-1.00, shown as 7.0900
                            // (-0.0100)) turns red with the down arrow.
                            if (System.Convert.ToDecimal(l_ndblnetchange) < 0)
                            {
                                m_ButtonBank10YGSecYield.ForeColor = Color.Red;
                                m_Label10YGSecYieldImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                            }
                            else
                            {
                                // A zero change lands here and gets the neutral skin colour with
                                // no arrow; for example, 71000 against 71000 shows 7.1000
                                // (0.0000).
                                if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                                {
                                    m_ButtonBank10YGSecYield.ForeColor = Color.White;
                                }
                                else
                                {
                                    m_ButtonBank10YGSecYield.ForeColor = Color.Black;
                                }
                                m_Label10YGSecYieldImage.Image = null; 
                            }
                        }
                        break;

                }


            }
            catch (Exception)
            {
                // Failures are logged and the method falls through to return 0, so the caller sees
                // the same result as a successful update.
                CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ShowIndexInfo()", "ShowIndexInfo  failed", 1);
            }
            return 0;
        }
    }
}
